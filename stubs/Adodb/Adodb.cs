// Stand-in for the COM libraries ADODB (Connection), ADOX (Catalog) and MSDASC (DataLinks), for
// this build: there is no COM on Mono/Linux. A Connection carries a connection string,
// Catalog.Create makes the database an OLE DB connection string maps to on MariaDB (as
// System.Data.OleDb's stand-in maps it), and DataLinks is a small dialog with one
// connection-string box, OK and Cancel, in place of the system's data-link dialog.
using System;
using System.Data.OleDb;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using MySqlConnector;

namespace ADODB
{
	public interface Connection
	{
		string ConnectionString { get; set; }
	}

	public class ConnectionClass : Connection
	{
		private string connectionString = "";

		public string ConnectionString
		{
			get
			{
				return connectionString;
			}
			set
			{
				connectionString = value == null ? "" : value;
			}
		}
	}
}

namespace ADOX
{
	public interface Catalog
	{
		object Create(string ConnectString);
	}

	public class CatalogClass : Catalog
	{
		private const int E_FAIL = unchecked((int)0x80004005);

		/// <summary>
		/// Creates the database the string names (Initial Catalog, or a Jet file's name) and
		/// returns a connection carrying the string. Fails, as for an existing .mdb file, when a
		/// database of that name (in any letter case) is there already; for a Jet file, when the
		/// file is there (the file stands for the database).
		/// </summary>
		public object Create(string ConnectString)
		{
			string database;
			MySqlConnectionStringBuilder settings = OleDbConnection.ServerSettings(ConnectString == null ? "" : ConnectString, out database);
			if (database.Length == 0)
			{
				throw new COMException("The connection string names no database to create.", E_FAIL);
			}
			try
			{
				using (MySqlConnection connection = new MySqlConnection(settings.ConnectionString))
				{
					connection.Open();
					// A Jet database is its file: a new file replaces whatever database was left
					// behind when the old file was deleted.
					string file = OleDbConnection.JetFile(OleDbConnection.ParseOleDb(ConnectString));
					if (file != null && OleDbConnection.FileExists(file))
					{
						throw new COMException("File already exists: " + file, E_FAIL);
					}
					string existing = OleDbConnection.FindDatabase(connection, database);
					if (existing != null && file == null)
					{
						throw new COMException("Database already exists: " + existing, E_FAIL);
					}
					string sql = "CREATE DATABASE `" + database.Replace("`", "``") + "` CHARACTER SET utf8mb4 COLLATE utf8mb4_general_ci";
					if (existing != null)
					{
						sql = "DROP DATABASE `" + existing.Replace("`", "``") + "`; " + sql;
					}
					using (MySqlCommand command = new MySqlCommand(sql, connection))
					{
						command.ExecuteNonQuery();
					}
					if (file != null)
					{
						System.IO.File.WriteAllText(file, "Stand-in for a Jet database file: the database " + database + " is kept on MariaDB.\n");
					}
				}
			}
			catch (MySqlException e)
			{
				throw new COMException(e.Message, E_FAIL);
			}
			ADODB.Connection created = new ADODB.ConnectionClass();
			created.ConnectionString = ConnectString;
			return created;
		}
	}
}

namespace MSDASC
{
	public interface DataLinks
	{
		object PromptNew();
		bool PromptEdit(ref object ppADOConnection);
	}

	public class DataLinksClass : DataLinks
	{
		/// <summary>
		/// An ADODB.Connection with the string typed, or null when cancelled.
		/// </summary>
		public object PromptNew()
		{
			string text = "";
			if (!DataLinkDialog.Prompt(ref text))
			{
				return null;
			}
			ADODB.Connection connection = new ADODB.ConnectionClass();
			connection.ConnectionString = text;
			return connection;
		}

		/// <summary>
		/// Edits the string of the boxed ADODB.Connection; true on OK.
		/// </summary>
		public bool PromptEdit(ref object ppADOConnection)
		{
			ADODB.Connection connection = ppADOConnection as ADODB.Connection;
			if (connection == null)
			{
				throw new ArgumentException("PromptEdit needs an ADODB.Connection.", "ppADOConnection");
			}
			string text = connection.ConnectionString;
			if (!DataLinkDialog.Prompt(ref text))
			{
				return false;
			}
			connection.ConnectionString = text;
			return true;
		}
	}

	internal class DataLinkDialog : Form
	{
		private TextBox textBoxConnection;

		private DataLinkDialog(string text)
		{
			Label label = new Label();
			label.AutoSize = true;
			label.Location = new Point(12, 12);
			label.Text = "Connection string (OLE DB), e.g. Provider=SQLOLEDB;Initial Catalog=ClassManager";

			textBoxConnection = new TextBox();
			textBoxConnection.Location = new Point(12, 36);
			textBoxConnection.Size = new Size(520, 20);
			textBoxConnection.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			textBoxConnection.Text = text;

			Button buttonOK = new Button();
			buttonOK.Text = "OK";
			buttonOK.DialogResult = DialogResult.OK;
			buttonOK.Location = new Point(376, 70);
			buttonOK.Size = new Size(75, 24);
			buttonOK.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;

			Button buttonCancel = new Button();
			buttonCancel.Text = "Cancel";
			buttonCancel.DialogResult = DialogResult.Cancel;
			buttonCancel.Location = new Point(457, 70);
			buttonCancel.Size = new Size(75, 24);
			buttonCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;

			Text = "Data Link Properties";
			ClientSize = new Size(544, 106);
			FormBorderStyle = FormBorderStyle.FixedDialog;
			MaximizeBox = false;
			MinimizeBox = false;
			ShowInTaskbar = false;
			StartPosition = FormStartPosition.CenterScreen;
			AcceptButton = buttonOK;
			CancelButton = buttonCancel;
			Controls.Add(label);
			Controls.Add(textBoxConnection);
			Controls.Add(buttonOK);
			Controls.Add(buttonCancel);
		}

		public static bool Prompt(ref string text)
		{
			using (DataLinkDialog dialog = new DataLinkDialog(text))
			{
				if (dialog.ShowDialog() != DialogResult.OK)
				{
					return false;
				}
				text = dialog.textBoxConnection.Text.Trim();
				return true;
			}
		}
	}
}
