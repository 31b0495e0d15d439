// Stand-in for System.Data.OleDb.OleDbSchemaGuid and the schema rowsets of
// OleDbConnection.GetOleDbSchemaTable, for this build: the OLE DB rowsets the program reads
// (Tables, Columns, Indexes, Procedures), answered from MariaDB's information_schema of the
// current database with the OLE DB columns the program reads (and the one it restricts on), under
// their OLE DB names. The only restriction taken is the one the program fills: the table type of
// Tables, the table name of Columns.
using System;
using System.Data;
using MySqlConnector;

namespace System.Data.OleDb
{
	public static class OleDbSchemaGuid
	{
		// The DBSCHEMA_* GUIDs of OLE DB.
		public static readonly Guid Columns = new Guid("c8b52214-5cf3-11ce-ade5-00aa0044773d");
		public static readonly Guid Indexes = new Guid("c8b5221e-5cf3-11ce-ade5-00aa0044773d");
		public static readonly Guid Procedures = new Guid("c8b52224-5cf3-11ce-ade5-00aa0044773d");
		public static readonly Guid Tables = new Guid("c8b52229-5cf3-11ce-ade5-00aa0044773d");
	}

	internal static class OleDbSchema
	{
		private class Rowset
		{
			public string Sql;
			public string[] Names;
			public Type[] Types;
			// The position of the one OLE DB restriction taken (-1: none), and the column it applies to.
			public int Restriction = -1;
			public int Column;
		}

		private static readonly Rowset Tables = new Rowset
		{
			Sql = "SELECT TABLE_NAME, CASE TABLE_TYPE WHEN 'BASE TABLE' THEN 'TABLE' ELSE TABLE_TYPE END AS T "
				+ "FROM information_schema.TABLES WHERE TABLE_SCHEMA = DATABASE() ORDER BY T, TABLE_NAME",
			Names = new string[] { "TABLE_NAME", "TABLE_TYPE" },
			Types = new Type[] { typeof(string), typeof(string) },
			// TABLE_CATALOG, TABLE_SCHEMA, TABLE_NAME, TABLE_TYPE
			Restriction = 3,
			Column = 1
		};

		// MariaDB has no schemas inside a database: the schema is the database (TABLE_SCHEMA).
		private static readonly Rowset Columns = new Rowset
		{
			Sql = "SELECT TABLE_SCHEMA, TABLE_NAME, COLUMN_NAME, CHARACTER_MAXIMUM_LENGTH, NUMERIC_PRECISION "
				+ "FROM information_schema.COLUMNS WHERE TABLE_SCHEMA = DATABASE() ORDER BY TABLE_NAME, ORDINAL_POSITION",
			Names = new string[] { "TABLE_SCHEMA", "TABLE_NAME", "COLUMN_NAME", "CHARACTER_MAXIMUM_LENGTH", "NUMERIC_PRECISION" },
			Types = new Type[] { typeof(string), typeof(string), typeof(string), typeof(long), typeof(int) },
			// TABLE_CATALOG, TABLE_SCHEMA, TABLE_NAME, COLUMN_NAME
			Restriction = 2,
			Column = 1
		};

		// One row per column of each index, as OLE DB has it; the primary key's index is PRIMARY.
		private static readonly Rowset Indexes = new Rowset
		{
			Sql = "SELECT INDEX_NAME FROM information_schema.STATISTICS WHERE TABLE_SCHEMA = DATABASE() "
				+ "ORDER BY NON_UNIQUE, TABLE_NAME, INDEX_NAME, SEQ_IN_INDEX",
			Names = new string[] { "INDEX_NAME" },
			Types = new Type[] { typeof(string) }
		};

		private static readonly Rowset Procedures = new Rowset
		{
			Sql = "SELECT ROUTINE_NAME FROM information_schema.ROUTINES WHERE ROUTINE_SCHEMA = DATABASE() ORDER BY ROUTINE_NAME",
			Names = new string[] { "PROCEDURE_NAME" },
			Types = new Type[] { typeof(string) }
		};

		public static DataTable Read(MySqlConnection connection, MySqlTransaction transaction, Guid schema, object[] restrictions)
		{
			Rowset rowset;
			string name;
			if (schema == OleDbSchemaGuid.Tables)
			{
				rowset = Tables;
				name = "Tables";
			}
			else if (schema == OleDbSchemaGuid.Columns)
			{
				rowset = Columns;
				name = "Columns";
			}
			else if (schema == OleDbSchemaGuid.Indexes)
			{
				rowset = Indexes;
				name = "Indexes";
			}
			else if (schema == OleDbSchemaGuid.Procedures)
			{
				rowset = Procedures;
				name = "Procedures";
			}
			else
			{
				throw new ArgumentException("The " + schema.ToString() + " OleDbSchemaGuid is not a supported schema.");
			}
			string wanted = null;
			for (int i = 0; restrictions != null && i < restrictions.Length; i++)
			{
				if (restrictions[i] == null || restrictions[i] is DBNull)
				{
					continue;
				}
				if (i != rowset.Restriction)
				{
					throw new ArgumentException("Restriction " + i + " of the '" + name + "' schema is not supported.");
				}
				wanted = Convert.ToString(restrictions[i], System.Globalization.CultureInfo.InvariantCulture);
			}

			DataTable table = new DataTable(name);
			for (int i = 0; i < rowset.Names.Length; i++)
			{
				table.Columns.Add(rowset.Names[i], rowset.Types[i]);
			}
			try
			{
				using (MySqlCommand command = new MySqlCommand(rowset.Sql, connection, transaction))
				using (MySqlDataReader reader = command.ExecuteReader())
				{
					object[] values = new object[rowset.Names.Length];
					while (reader.Read())
					{
						reader.GetValues(values);
						if (wanted != null && !string.Equals(wanted, Convert.ToString(values[rowset.Column], System.Globalization.CultureInfo.InvariantCulture), StringComparison.OrdinalIgnoreCase))
						{
							continue;
						}
						DataRow row = table.NewRow();
						for (int i = 0; i < values.Length; i++)
						{
							row[i] = values[i] is DBNull ? (object)DBNull.Value : Convert.ChangeType(values[i], rowset.Types[i]);
						}
						table.Rows.Add(row);
					}
				}
			}
			catch (MySqlException e)
			{
				throw OleDbException.From(e, OleDbException.E_FAIL);
			}
			return table;
		}
	}
}
