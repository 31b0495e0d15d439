// Stand-in for System.Data.OleDb.OleDbCommand, OleDbDataReader and OleDbTransaction, for this
// build: the program's SQL goes unchanged to MariaDB through MySqlConnector (see
// OleDbConnection.cs); server errors come back as OleDbException.
using System;
using System.Collections.Generic;
using System.Data;
using MySqlConnector;

namespace System.Data.OleDb
{
	public class OleDbCommand
	{
		private string commandText = "";

		public OleDbCommand()
		{
		}

		public string CommandText
		{
			get
			{
				return commandText;
			}
			set
			{
				commandText = value == null ? "" : value;
			}
		}

		public OleDbConnection Connection { get; set; }

		/// <summary>
		/// Kept as set. A MariaDB transaction belongs to its connection, so every command runs in
		/// the transaction open on its connection, if any.
		/// </summary>
		public OleDbTransaction Transaction { get; set; }

		public int ExecuteNonQuery()
		{
			MySqlCommand command = Prepare("ExecuteNonQuery");
			try
			{
				return command.ExecuteNonQuery();
			}
			catch (MySqlException e)
			{
				throw OleDbException.From(e, OleDbException.DB_E_ERRORSINCOMMAND);
			}
			finally
			{
				command.Dispose();
			}
		}

		public OleDbDataReader ExecuteReader()
		{
			MySqlCommand command = Prepare("ExecuteReader");
			MySqlDataReader reader;
			try
			{
				reader = command.ExecuteReader();
			}
			catch (MySqlException e)
			{
				command.Dispose();
				throw OleDbException.From(e, OleDbException.DB_E_ERRORSINCOMMAND);
			}
			OleDbDataReader result = new OleDbDataReader(Connection, command, reader);
			Connection.ReaderOpened(result);
			return result;
		}

		/// <summary>
		/// The program calls this only once its statement has run and the rows are on their way;
		/// there is nothing left to stop, and closing the reader drops the rows not read.
		/// </summary>
		public void Cancel()
		{
		}

		private MySqlCommand Prepare(string method)
		{
			if (Connection == null)
			{
				throw new InvalidOperationException(method + ": Connection property has not been initialized.");
			}
			MySqlConnection connection = Connection.OpenInner(method);
			if (commandText.Length == 0)
			{
				throw new InvalidOperationException(method + ": CommandText property has not been initialized");
			}
			Connection.ReleaseReader();
			return new MySqlCommand(commandText, connection, Connection.InnerTransaction);
		}
	}

	public class OleDbDataReader
	{
		private OleDbConnection connection;
		private MySqlCommand command;
		private MySqlDataReader inner;
		// Rows taken in ahead when the connection was wanted for another command.
		private Queue<object[]> rows;
		private object[] current;
		private bool hasRows;
		private bool closed;

		internal OleDbDataReader(OleDbConnection connection, MySqlCommand command, MySqlDataReader inner)
		{
			this.connection = connection;
			this.command = command;
			this.inner = inner;
			hasRows = inner.HasRows;
		}

		public bool HasRows
		{
			get
			{
				CheckOpen("HasRows");
				return hasRows;
			}
		}

		public bool Read()
		{
			CheckOpen("Read");
			current = null;
			if (rows != null)
			{
				if (rows.Count == 0)
				{
					return false;
				}
				current = rows.Dequeue();
				return true;
			}
			try
			{
				if (!inner.Read())
				{
					return false;
				}
				current = new object[inner.FieldCount];
				inner.GetValues(current);
			}
			catch (MySqlException e)
			{
				throw OleDbException.From(e, OleDbException.DB_E_ERRORSINCOMMAND);
			}
			return true;
		}

		public string GetString(int ordinal)
		{
			object value = Value(ordinal);
			if (value is string)
			{
				return (string)value;
			}
			throw new InvalidCastException("Column " + ordinal + " holds a " + value.GetType().Name + ", not a string.");
		}

		/// <summary>
		/// Any whole number that fits (MariaDB gives COUNT and the like as BIGINT).
		/// </summary>
		public int GetInt32(int ordinal)
		{
			object value = Value(ordinal);
			if (IsWholeNumber(value))
			{
				return Convert.ToInt32(value);
			}
			throw new InvalidCastException("Column " + ordinal + " holds a " + value.GetType().Name + ", not an integer.");
		}

		public decimal GetDecimal(int ordinal)
		{
			object value = Value(ordinal);
			if (value is decimal || IsWholeNumber(value))
			{
				return Convert.ToDecimal(value);
			}
			throw new InvalidCastException("Column " + ordinal + " holds a " + value.GetType().Name + ", not a decimal.");
		}

		public void Close()
		{
			if (closed)
			{
				return;
			}
			closed = true;
			current = null;
			rows = null;
			connection.ReaderClosed(this);
			Release(true);
		}

		internal void ReadAhead()
		{
			if (closed || inner == null)
			{
				return;
			}
			rows = new Queue<object[]>();
			try
			{
				while (inner.Read())
				{
					object[] row = new object[inner.FieldCount];
					inner.GetValues(row);
					rows.Enqueue(row);
				}
			}
			catch (MySqlException e)
			{
				Release(false);
				throw OleDbException.From(e, OleDbException.DB_E_ERRORSINCOMMAND);
			}
			Release(true);
		}

		internal void Abandon()
		{
			closed = true;
			current = null;
			rows = null;
			// The connection closes next anyway.
			Release(false);
		}

		/// <summary>
		/// Disposes the MariaDB reader and its command. A server error on the way comes back as an
		/// OleDbException when report is true, else it is dropped.
		/// </summary>
		private void Release(bool report)
		{
			try
			{
				if (inner != null)
				{
					inner.Dispose();
				}
			}
			catch (MySqlException e)
			{
				if (report)
				{
					throw OleDbException.From(e, OleDbException.DB_E_ERRORSINCOMMAND);
				}
			}
			finally
			{
				inner = null;
				command.Dispose();
			}
		}

		private object Value(int ordinal)
		{
			CheckOpen("Get");
			if (current == null)
			{
				throw new InvalidOperationException("No data exists for the row/column.");
			}
			if (ordinal < 0 || ordinal >= current.Length)
			{
				throw new IndexOutOfRangeException("Column " + ordinal + " does not exist; the row has " + current.Length + ".");
			}
			object value = current[ordinal];
			if (value is DBNull)
			{
				throw new InvalidCastException("Column " + ordinal + " is null.");
			}
			return value;
		}

		private void CheckOpen(string method)
		{
			if (closed)
			{
				throw new InvalidOperationException("Invalid attempt to call " + method + " when reader is closed.");
			}
		}

		private static bool IsWholeNumber(object value)
		{
			return value is int || value is long || value is short || value is sbyte || value is byte
				|| value is ushort || value is uint || value is ulong
				|| (value is decimal && decimal.Truncate((decimal)value) == (decimal)value);
		}
	}

	public class OleDbTransaction
	{
		private OleDbConnection connection;
		private MySqlTransaction inner;

		internal OleDbTransaction(OleDbConnection connection, MySqlTransaction inner)
		{
			this.connection = connection;
			this.inner = inner;
		}

		/// <summary>
		/// Null once the transaction is committed or rolled back.
		/// </summary>
		public OleDbConnection Connection
		{
			get
			{
				return connection;
			}
		}

		internal MySqlTransaction Inner
		{
			get
			{
				return inner;
			}
		}

		public void Commit()
		{
			Finish(true);
		}

		public void Rollback()
		{
			Finish(false);
		}

		internal void Abandon()
		{
			connection = null;
			inner = null;
		}

		private void Finish(bool commit)
		{
			if (connection == null)
			{
				throw new InvalidOperationException("This OleDbTransaction has completed; it is no longer usable.");
			}
			OleDbConnection owner = connection;
			owner.ReleaseReader();
			try
			{
				if (commit)
				{
					inner.Commit();
				}
				else
				{
					inner.Rollback();
				}
			}
			catch (MySqlException e)
			{
				throw OleDbException.From(e, OleDbException.E_FAIL);
			}
			finally
			{
				// A failed commit leaves nothing open: the rest is rolled back.
				inner.Dispose();
				inner = null;
				connection = null;
				owner.TransactionEnded(this);
			}
		}
	}
}
