// Stand-in for System.Data.OleDb.OleDbException, OleDbError and OleDbErrorCollection, for this
// build: they carry the errors MariaDB reports (through MySqlConnector). A duplicate key (MariaDB
// 1062) is reported as NativeError 2627, the number SQL Server gives and the program tests for.
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using MySqlConnector;

namespace System.Data.OleDb
{
	public sealed class OleDbException : ExternalException
	{
		// HRESULTs of OLE DB: an error in the command text, and a general failure.
		internal const int DB_E_ERRORSINCOMMAND = unchecked((int)0x80040E14);
		internal const int E_FAIL = unchecked((int)0x80004005);

		private const int MariaDbDuplicateKey = 1062;
		private const int SqlServerDuplicateKey = 2627;

		private readonly OleDbErrorCollection errors;

		private OleDbException(string message, int errorCode, OleDbErrorCollection errors, Exception inner)
			: base(message, inner)
		{
			HResult = errorCode;
			Source = "MariaDB";
			this.errors = errors;
		}

		public OleDbErrorCollection Errors
		{
			get
			{
				return errors;
			}
		}

		internal static OleDbException From(MySqlException e, int errorCode)
		{
			int native = e.Number == MariaDbDuplicateKey ? SqlServerDuplicateKey : e.Number;
			string state = string.IsNullOrEmpty(e.SqlState) ? "HY000" : e.SqlState;
			OleDbError error = new OleDbError(e.Message, native, state);
			return new OleDbException(e.Message, errorCode, new OleDbErrorCollection(new OleDbError[] { error }), e);
		}

		internal static OleDbException FileNotFound(string file)
		{
			string message = "Could not find file '" + file + "'.";
			OleDbError error = new OleDbError(message, -1811, "3044");
			return new OleDbException(message, E_FAIL, new OleDbErrorCollection(new OleDbError[] { error }), null);
		}
	}

	/// <summary>
	/// This stub has no Source property, unlike the library's OleDbError; it keeps only the
	/// message, native error and SQL state.
	/// </summary>
	public sealed class OleDbError
	{
		private readonly string message;
		private readonly int nativeError;
		private readonly string sqlState;

		internal OleDbError(string message, int nativeError, string sqlState)
		{
			this.message = message;
			this.nativeError = nativeError;
			this.sqlState = sqlState;
		}

		public string Message
		{
			get
			{
				return message;
			}
		}

		public int NativeError
		{
			get
			{
				return nativeError;
			}
		}

		public string SQLState
		{
			get
			{
				return sqlState;
			}
		}
	}

	/// <summary>
	/// The library's collection implements ICollection, so foreach and CopyTo work on it; this stub
	/// offers only Count and the indexer.
	/// </summary>
	public sealed class OleDbErrorCollection
	{
		private readonly List<OleDbError> items;

		internal OleDbErrorCollection(IEnumerable<OleDbError> errors)
		{
			items = new List<OleDbError>(errors);
		}

		public int Count
		{
			get
			{
				return items.Count;
			}
		}

		public OleDbError this[int index]
		{
			get
			{
				return items[index];
			}
		}
	}
}
