/*
 * Checks one table's expected column list against the live database and collects any mismatches as
 * messages in ErrorList. GetTableDef reads the OLE DB column schema for the table, marks each
 * matching ClassManagerTable entry as found and stores its schema-qualified name and length. Any
 * database column not in the list sets gReadOnly and gNoAccessAlowed. CheckTableDef only reads the
 * IsFound flags, so it must run after GetTableDef on the same list.
 */
using System;
using System.Diagnostics;
using System.Collections;
using System.Windows.Forms;
using System.Data;
using System.Data.OleDb;
using ADOX;

namespace ClassManager {
    public partial class NCS_DataBase {

        private bool GetTableDef(ArrayList TableDef, ArrayList ErrorList) {
            // The Columns schema restriction slots are catalog, schema, table and column; only the
            // table slot is filled, so matching columns from every schema are returned.
            object[] restrict = new object[4];
            restrict[0] = null;
            restrict[1] = null;
            restrict[3] = null;
            string TableName = GetTableName(TableDef);
            restrict[2] = TableName;
            DataTable tempTable;
            DataColumnCollection columns;
            string tempString;
            string tempSQL;
            ClassManagerTable tempDef;
            DataRow row;
            bool tempFound;
            int i, j;
            try {
                tempTable = DbConn.GetOleDbSchemaTable(OleDbSchemaGuid.Columns, restrict);
                columns = tempTable.Columns;
                // Check not found tables
                if (tempTable.Rows.Count == 0) {
                    // With no schema rows, each expected column is probed with a select, and a
                    // successful read marks it found; three entries mean three queries.
                    for (j = 0; j < TableDef.Count; j++) {
                        tempDef = (ClassManagerTable)TableDef[j];
                        tempSQL = "select " + tempDef.ColumnName + " from " + TableName;
                        if (DoReadField(tempSQL)) {
                            tempDef.IsFound = true;
                        }
                    }
                }

                for (i = 0; i < tempTable.Rows.Count; i++) {
                    row = tempTable.Rows[i];
                    // If no entry matches, tempString still holds this column name for the error
                    // message below.
                    tempString = GetTableField(row, columns, "COLUMN_NAME");
                    tempFound = false;  // For unknow columns Name found in table 
                    for (j = 0; j < TableDef.Count; j++) {
                        tempDef = (ClassManagerTable)TableDef[j];
                        // String.Compare here is case-sensitive, so "Name" and "NAME" do not match
                        // and the column is reported as unknown.
                        if (String.Compare(tempDef.ColumnName, tempString) == 0) {
                            tempString = GetTableField(row, columns, "TABLE_SCHEMA");
                            if (tempString.Trim().Length > 0) {
                                tempDef.RealTableName = tempString.Trim() + "." + TableName;
                            }
                            // Numeric columns store their precision as the length, and all other
                            // types store their maximum character length.
                            if (tempDef.Type == DataType.Numeric) {
                                tempDef.ColumnLength = GetTableFieldInt(row, columns, "NUMERIC_PRECISION");
                            } else {
                                tempDef.ColumnLength = GetTableFieldInt(row, columns, "CHARACTER_MAXIMUM_LENGTH");
                            }

                            tempDef.IsFound = true;
                            tempFound = true;
                            break;
                        }

                    }
                    if (!tempFound) {
                        ErrorList.Add(string.Format("Unknown column ({0}) in Table: {1}", tempString, TableName));
                        gReadOnly = true;
                        gNoAccessAlowed = true;
                    }
                }
            }
            catch (OleDbException ex) {
                // On a provider error, entries checked before the failure keep their flags, and
                // false is returned.
                pFrmDatabaseError = new FrmDatabaseError();
                pFrmDatabaseError.DoInit("GetTableDef", "Error Message", TableName, ex);
                pFrmDatabaseError.ShowDialog();
                return false;
            }
            catch (Exception ex) {
                MyDebug.DoError("GetTableDef - Error");
                MyDebug.DoError(ex.Message);
                MyDebug.DoError(ex.StackTrace);
                MessageBox.Show(ex.Message,"GetTableDef");
                return false;
                
            }
            return true;
        }

        private bool CheckTableDef(ArrayList TableDef, ArrayList ErrorList) {
            // The table name comes from the first entry, so an empty list throws here.
            ClassManagerTable tableDef = (ClassManagerTable)TableDef[0];

            if (!BaseSize.AllTable.Contains(tableDef.TableName)) {
                ErrorList.Add(string.Format("Missing table: {0}", tableDef.TableName));
            } else {
                gBlankDatabase = false;
            }

            bool TableDefPresent = true; // Assume the table definition is present

            for (int i = 0; i < TableDef.Count; i++) { // Check that the columns ares present and are defined
                tableDef = (ClassManagerTable)TableDef[i];
                if (!tableDef.IsFound) {
                    ErrorList.Add(string.Format("Missing column ({0}) in Table: {1}", tableDef.ColumnName, tableDef.TableName));
                    TableDefPresent = false;
                }
            }

            // Only missing columns make this false; a missing table alone adds a message but does
            // not change the result.
            return TableDefPresent;
        }
    }
}
