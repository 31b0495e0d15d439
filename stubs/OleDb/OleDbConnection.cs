// Stand-in for System.Data.OleDb.OleDbConnection, for this build: Mono's OleDb does not work on
// Linux, so this class (compiled into ClassManager.exe in place of Mono's) keeps the program's
// OLE DB connection strings and hands the work on to MariaDB through MySqlConnector.
// The database is Initial Catalog, or for a file Data Source (Jet) the file's name without
// extension; server, port, user and password come from CLASSMANAGER_MARIADB, where a User ID or
// Password in the OLE DB string wins.
using System;
using System.Collections.Generic;
using System.Data;
using MySqlConnector;

namespace System.Data.OleDb
{
	public class OleDbConnection
	{
		internal const string DefaultServer = "Server=127.0.0.1;Port=3306;User ID=classmanager;Password=classmanager";

		// Each connection runs the program's SQL as written: "name" is an identifier (CREATE
		// DATABASE "a b"), a backslash is an ordinary character, and new databases are utf8mb4.
		private const string SessionSettings =
			"SET SESSION sql_mode = 'STRICT_TRANS_TABLES,ERROR_FOR_DIVISION_BY_ZERO,NO_ENGINE_SUBSTITUTION,ANSI_QUOTES,NO_BACKSLASH_ESCAPES', "
			+ "character_set_server = 'utf8mb4', collation_server = 'utf8mb4_general_ci'";

		private string connectionString = "";
		private MySqlConnection inner;
		private OleDbDataReader activeReader;
		private OleDbTransaction activeTransaction;

		public OleDbConnection()
		{
		}

		public string ConnectionString
		{
			get
			{
				return connectionString;
			}
			set
			{
				if (inner != null)
				{
					throw new InvalidOperationException("Not allowed to change the 'ConnectionString' property. The connection's current state is open.");
				}
				connectionString = value == null ? "" : value;
			}
		}

		/// <summary>
		/// The Provider named in the connection string, as written there.
		/// </summary>
		public string Provider
		{
			get
			{
				string value;
				ParseOleDb(connectionString).TryGetValue("provider", out value);
				return value == null ? "" : value;
			}
		}

		/// <summary>
		/// The current database on the server while open, else the one the string maps to.
		/// </summary>
		public string Database
		{
			get
			{
				if (inner != null && inner.State == ConnectionState.Open)
				{
					return inner.Database == null ? "" : inner.Database;
				}
				string database;
				ServerSettings(connectionString, out database);
				return database;
			}
		}

		public ConnectionState State
		{
			get
			{
				if (inner != null && inner.State == ConnectionState.Open)
				{
					return ConnectionState.Open;
				}
				return ConnectionState.Closed;
			}
		}

		public void Open()
		{
			if (inner != null)
			{
				throw new InvalidOperationException("The connection is already open.");
			}
			// A Jet database is a file: where the file is gone, so is the database.
			string file = JetFile(ParseOleDb(connectionString));
			if (file != null && !FileExists(file))
			{
				throw OleDbException.FileNotFound(file);
			}
			string database;
			MySqlConnectionStringBuilder settings = ServerSettings(connectionString, out database);
			MySqlConnection connection = new MySqlConnection(settings.ConnectionString);
			try
			{
				connection.Open();
				using (MySqlCommand command = new MySqlCommand(SessionSettings, connection))
				{
					command.ExecuteNonQuery();
				}
				if (database.Length > 0)
				{
					// An unknown name goes to the server as it is, which answers "Unknown database".
					connection.ChangeDatabase(FindDatabase(connection, database) ?? database);
				}
			}
			catch (MySqlException e)
			{
				connection.Dispose();
				throw OleDbException.From(e, OleDbException.E_FAIL);
			}
			catch
			{
				connection.Dispose();
				throw;
			}
			inner = connection;
		}

		public void Close()
		{
			if (inner == null)
			{
				return;
			}
			if (activeReader != null)
			{
				activeReader.Abandon();
				activeReader = null;
			}
			if (activeTransaction != null)
			{
				// Closing the server connection rolls back what was not committed.
				activeTransaction.Abandon();
				activeTransaction = null;
			}
			inner.Dispose();
			inner = null;
		}

		public OleDbTransaction BeginTransaction()
		{
			// OLE DB's default isolation level.
			return BeginTransaction(IsolationLevel.ReadCommitted);
		}

		public OleDbTransaction BeginTransaction(IsolationLevel isolationLevel)
		{
			MySqlConnection connection = OpenInner("BeginTransaction");
			ReleaseReader();
			try
			{
				activeTransaction = new OleDbTransaction(this, connection.BeginTransaction(isolationLevel));
			}
			catch (MySqlException e)
			{
				throw OleDbException.From(e, OleDbException.E_FAIL);
			}
			return activeTransaction;
		}

		/// <summary>
		/// Tables, Columns, Indexes and Procedures of the current database, under the OLE DB column
		/// names; restrictions are matched without regard to case, a null one matches all.
		/// </summary>
		public DataTable GetOleDbSchemaTable(Guid schema, object[] restrictions)
		{
			MySqlConnection connection = OpenInner("GetOleDbSchemaTable");
			ReleaseReader();
			return OleDbSchema.Read(connection, InnerTransaction, schema, restrictions);
		}

		internal MySqlConnection OpenInner(string method)
		{
			if (inner == null || inner.State != ConnectionState.Open)
			{
				throw new InvalidOperationException(method + " requires an open and available Connection. The connection's current state is closed.");
			}
			return inner;
		}

		internal MySqlTransaction InnerTransaction
		{
			get
			{
				return activeTransaction == null ? null : activeTransaction.Inner;
			}
		}

		/// <summary>
		/// MariaDB serves one result at a time on a connection, where Jet and SQL Server's provider
		/// let a second command run beside an open reader: the open reader first takes in its
		/// remaining rows, so the next command has the connection to itself.
		/// </summary>
		internal void ReleaseReader()
		{
			if (activeReader != null)
			{
				OleDbDataReader reader = activeReader;
				activeReader = null;
				reader.ReadAhead();
			}
		}

		internal void ReaderOpened(OleDbDataReader reader)
		{
			activeReader = reader;
		}

		internal void ReaderClosed(OleDbDataReader reader)
		{
			if (activeReader == reader)
			{
				activeReader = null;
			}
		}

		internal void TransactionEnded(OleDbTransaction transaction)
		{
			if (activeTransaction == transaction)
			{
				activeTransaction = null;
			}
		}

		/// <summary>
		/// The server's database of that name: the one written alike, else the first that matches
		/// without regard to case; null when there is none.
		/// </summary>
		internal static string FindDatabase(MySqlConnection connection, string name)
		{
			string match = null;
			using (MySqlCommand command = new MySqlCommand("SELECT SCHEMA_NAME FROM information_schema.SCHEMATA", connection))
			using (MySqlDataReader reader = command.ExecuteReader())
			{
				while (reader.Read())
				{
					string found = reader.GetString(0);
					if (found == name)
					{
						return found;
					}
					if (match == null && string.Equals(found, name, StringComparison.OrdinalIgnoreCase))
					{
						match = found;
					}
				}
			}
			return match;
		}

		/// <summary>
		/// The MySqlConnector settings for an OLE DB connection string, without a database, and the
		/// name of the database that string maps to ("" when it names none).
		/// </summary>
		internal static MySqlConnectionStringBuilder ServerSettings(string oleDbConnectionString, out string database)
		{
			Dictionary<string, string> keys = ParseOleDb(oleDbConnectionString);
			string server = Environment.GetEnvironmentVariable("CLASSMANAGER_MARIADB");
			MySqlConnectionStringBuilder settings = new MySqlConnectionStringBuilder(string.IsNullOrEmpty(server) ? DefaultServer : server);
			string value;
			if (TryGet(keys, out value, "user id", "uid", "user", "user name"))
			{
				// OLE DB providers match account names in any letter case; MariaDB account names
				// are case-sensitive, so the ClassManager accounts are lower case.
				settings.UserID = value.ToLowerInvariant();
			}
			if (TryGet(keys, out value, "password", "pwd"))
			{
				settings.Password = value;
			}
			database = DatabaseName(keys);
			if (database.Length == 0 && settings.Database != null)
			{
				database = settings.Database;
			}
			settings.Database = "";
			settings.AllowUserVariables = true;
			settings.GuidFormat = MySqlGuidFormat.None;
			return settings;
		}

		private static string DatabaseName(Dictionary<string, string> keys)
		{
			string name;
			if (TryGet(keys, out name, "initial catalog", "database") && name.Length > 0)
			{
				return name;
			}
			name = JetFile(keys);
			if (name != null)
			{
				// C:\x\ClassSrv.mdb -> ClassSrv, whichever separator the path uses.
				name = name.Substring(Math.Max(name.LastIndexOf('\\'), name.LastIndexOf('/')) + 1);
				int dot = name.LastIndexOf('.');
				return dot > 0 ? name.Substring(0, dot) : name;
			}
			return "";
		}

		/// <summary>
		/// The file a Jet (or other file) Data Source names, else null.
		/// </summary>
		internal static string JetFile(Dictionary<string, string> keys)
		{
			string name;
			string provider;
			keys.TryGetValue("provider", out provider);
			provider = provider == null ? "" : provider.ToUpperInvariant();
			if (!TryGet(keys, out name, "initial catalog", "database") && TryGet(keys, out name, "data source") && name.Length > 0)
			{
				string upper = name.ToUpperInvariant();
				if (provider.Contains("JET") || provider.Contains(".ACE.") || name.IndexOf('\\') >= 0 || name.IndexOf('/') >= 0
					|| upper.EndsWith(".MDB") || upper.EndsWith(".ACCDB"))
				{
					return name;
				}
			}
			return null;
		}

		/// <summary>
		/// Whether a file is there, its name matched without regard to case in every part of the
		/// path (Windows paths ignore case).
		/// </summary>
		internal static bool FileExists(string file)
		{
			string[] parts = file.Split('/', '\\');
			string path = parts[0].Length == 0 ? "/" : ".";
			for (int i = 0; i < parts.Length; i++)
			{
				if (parts[i].Length == 0)
				{
					continue;
				}
				string match = null;
				if (!System.IO.Directory.Exists(path))
				{
					return false;
				}
				foreach (string entry in System.IO.Directory.GetFileSystemEntries(path))
				{
					if (string.Equals(System.IO.Path.GetFileName(entry), parts[i], StringComparison.OrdinalIgnoreCase))
					{
						match = entry;
					}
				}
				if (match == null)
				{
					return false;
				}
				path = match;
			}
			return System.IO.File.Exists(path);
		}

		private static bool TryGet(Dictionary<string, string> keys, out string value, params string[] names)
		{
			foreach (string name in names)
			{
				if (keys.TryGetValue(name, out value))
				{
					return true;
				}
			}
			value = null;
			return false;
		}

		/// <summary>
		/// Key=value pairs split on ';', keys in lower case with single spaces, values trimmed and
		/// unquoted ('..' or ".." with the quote doubled inside); a later key wins.
		/// </summary>
		internal static Dictionary<string, string> ParseOleDb(string text)
		{
			Dictionary<string, string> keys = new Dictionary<string, string>();
			int i = 0;
			while (i < text.Length)
			{
				int end = text.IndexOfAny(new char[] { '=', ';' }, i);
				if (end < 0)
				{
					break;
				}
				if (text[end] == ';')
				{
					i = end + 1;
					continue;
				}
				string key = string.Join(" ", text.Substring(i, end - i).Trim().ToLowerInvariant().Split(new char[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries));
				i = end + 1;
				while (i < text.Length && char.IsWhiteSpace(text[i]))
				{
					i++;
				}
				string value;
				if (i < text.Length && (text[i] == '\'' || text[i] == '"'))
				{
					char quote = text[i++];
					System.Text.StringBuilder sb = new System.Text.StringBuilder();
					while (i < text.Length)
					{
						if (text[i] == quote)
						{
							if (i + 1 < text.Length && text[i + 1] == quote)
							{
								sb.Append(quote);
								i += 2;
								continue;
							}
							i++;
							break;
						}
						sb.Append(text[i++]);
					}
					value = sb.ToString();
					int next = text.IndexOf(';', i);
					i = next < 0 ? text.Length : next + 1;
				}
				else
				{
					int next = text.IndexOf(';', i);
					if (next < 0)
					{
						next = text.Length;
					}
					value = text.Substring(i, next - i).Trim();
					i = next + 1;
				}
				if (key.Length > 0)
				{
					keys[key] = value;
				}
			}
			return keys;
		}
	}
}
