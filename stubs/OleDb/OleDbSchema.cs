// Stand-in for System.Data.OleDb.OleDbSchemaGuid and the schema rowsets of
// OleDbConnection.GetOleDbSchemaTable, for this build: the OLE DB rowsets the program reads
// (Tables, Columns, Indexes, Procedures), answered from MariaDB's information_schema of the
// current database under the OLE DB column names.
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
			// The column that each OLE DB restriction, in its order, applies to.
			public int[] Restrictions;
		}

		// MariaDB has no schemas inside a database: the catalog and the schema are both the
		// database (information_schema's TABLE_SCHEMA).
		private static readonly Rowset Tables = new Rowset
		{
			Sql = "SELECT TABLE_SCHEMA, TABLE_SCHEMA, TABLE_NAME, "
				+ "CASE TABLE_TYPE WHEN 'BASE TABLE' THEN 'TABLE' ELSE TABLE_TYPE END AS T, TABLE_COMMENT, CREATE_TIME, UPDATE_TIME "
				+ "FROM information_schema.TABLES WHERE TABLE_SCHEMA = DATABASE() ORDER BY T, TABLE_NAME",
			Names = new string[] { "TABLE_CATALOG", "TABLE_SCHEMA", "TABLE_NAME", "TABLE_TYPE", "DESCRIPTION", "DATE_CREATED", "DATE_MODIFIED" },
			Types = new Type[] { typeof(string), typeof(string), typeof(string), typeof(string), typeof(string), typeof(DateTime), typeof(DateTime) },
			Restrictions = new int[] { 0, 1, 2, 3 }
		};

		private static readonly Rowset Columns = new Rowset
		{
			Sql = "SELECT TABLE_SCHEMA, TABLE_SCHEMA, TABLE_NAME, COLUMN_NAME, ORDINAL_POSITION, IS_NULLABLE = 'YES', "
				+ "CHARACTER_MAXIMUM_LENGTH, CHARACTER_OCTET_LENGTH, NUMERIC_PRECISION, NUMERIC_SCALE, COLUMN_TYPE, COLLATION_NAME, COLUMN_COMMENT "
				+ "FROM information_schema.COLUMNS WHERE TABLE_SCHEMA = DATABASE() ORDER BY TABLE_NAME, ORDINAL_POSITION",
			Names = new string[] { "TABLE_CATALOG", "TABLE_SCHEMA", "TABLE_NAME", "COLUMN_NAME", "ORDINAL_POSITION", "IS_NULLABLE",
				"CHARACTER_MAXIMUM_LENGTH", "CHARACTER_OCTET_LENGTH", "NUMERIC_PRECISION", "NUMERIC_SCALE", "TYPE_NAME", "COLLATION_NAME", "DESCRIPTION" },
			Types = new Type[] { typeof(string), typeof(string), typeof(string), typeof(string), typeof(long), typeof(bool),
				typeof(long), typeof(long), typeof(int), typeof(short), typeof(string), typeof(string), typeof(string) },
			Restrictions = new int[] { 0, 1, 2, 3 }
		};

		// One row per column of each index, as OLE DB has it; the primary key's index is PRIMARY.
		private static readonly Rowset Indexes = new Rowset
		{
			Sql = "SELECT TABLE_SCHEMA, TABLE_SCHEMA, TABLE_NAME, INDEX_SCHEMA, INDEX_SCHEMA, INDEX_NAME, INDEX_NAME = 'PRIMARY', NON_UNIQUE = 0, "
				+ "CASE INDEX_TYPE WHEN 'BTREE' THEN 1 WHEN 'HASH' THEN 2 ELSE 4 END, SEQ_IN_INDEX, COLUMN_NAME, CARDINALITY "
				+ "FROM information_schema.STATISTICS WHERE TABLE_SCHEMA = DATABASE() ORDER BY NON_UNIQUE, TABLE_NAME, INDEX_NAME, SEQ_IN_INDEX",
			Names = new string[] { "TABLE_CATALOG", "TABLE_SCHEMA", "TABLE_NAME", "INDEX_CATALOG", "INDEX_SCHEMA", "INDEX_NAME", "PRIMARY_KEY", "UNIQUE",
				"TYPE", "ORDINAL_POSITION", "COLUMN_NAME", "CARDINALITY" },
			Types = new Type[] { typeof(string), typeof(string), typeof(string), typeof(string), typeof(string), typeof(string), typeof(bool), typeof(bool),
				typeof(int), typeof(long), typeof(string), typeof(long) },
			// TABLE_CATALOG, TABLE_SCHEMA, INDEX_NAME, TYPE, TABLE_NAME
			Restrictions = new int[] { 0, 1, 5, 8, 2 }
		};

		// PROCEDURE_TYPE: 2 a procedure, 3 a function (DB_PT_PROCEDURE, DB_PT_FUNCTION).
		private static readonly Rowset Procedures = new Rowset
		{
			Sql = "SELECT ROUTINE_SCHEMA, ROUTINE_SCHEMA, ROUTINE_NAME, CASE ROUTINE_TYPE WHEN 'PROCEDURE' THEN 2 WHEN 'FUNCTION' THEN 3 ELSE 1 END, "
				+ "ROUTINE_DEFINITION, ROUTINE_COMMENT, CREATED, LAST_ALTERED "
				+ "FROM information_schema.ROUTINES WHERE ROUTINE_SCHEMA = DATABASE() ORDER BY ROUTINE_NAME",
			Names = new string[] { "PROCEDURE_CATALOG", "PROCEDURE_SCHEMA", "PROCEDURE_NAME", "PROCEDURE_TYPE", "PROCEDURE_DEFINITION", "DESCRIPTION",
				"DATE_CREATED", "DATE_MODIFIED" },
			Types = new Type[] { typeof(string), typeof(string), typeof(string), typeof(short), typeof(string), typeof(string), typeof(DateTime), typeof(DateTime) },
			Restrictions = new int[] { 0, 1, 2, 3 }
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
			if (restrictions != null && restrictions.Length > rowset.Restrictions.Length)
			{
				throw new ArgumentException("More restrictions were provided than the requested schema ('" + name + "') supports.");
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
						if (!Matches(values, rowset.Restrictions, restrictions))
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

		private static bool Matches(object[] values, int[] columns, object[] restrictions)
		{
			if (restrictions == null)
			{
				return true;
			}
			for (int i = 0; i < restrictions.Length; i++)
			{
				if (restrictions[i] == null || restrictions[i] is DBNull)
				{
					continue;
				}
				string wanted = Convert.ToString(restrictions[i], System.Globalization.CultureInfo.InvariantCulture);
				string value = Convert.ToString(values[columns[i]], System.Globalization.CultureInfo.InvariantCulture);
				if (!string.Equals(wanted, value, StringComparison.OrdinalIgnoreCase))
				{
					return false;
				}
			}
			return true;
		}
	}
}
