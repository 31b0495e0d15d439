/*
 * A single shared instance opens two OLE DB connections from a stored connection string and loads
 * scheduling records (classrooms, groups, lessons, courses, periods, time tables, configuration)
 * into lists or objects that callers pass in. GetInstance creates the instance on first use, and
 * its constructor connects at once; PromptDataSource edits the stored string and should run before
 * any connection opens. Each read method first checks AllowRead, then builds SQL with table names
 * from GetRealTableName over BaseSize. It runs the query through the shared DbCommand and
 * DbDataReader on DbConn, maps the columns with DBReadNumber and GetString, and closes the reader.
 * DbConn2 serves inner queries while a DbConn reader is still open. Failures show a dialog and
 * return false.
 */
using System;
using System.Data;
using System.Data.OleDb;
using System.Collections;
using System.Windows.Forms;
using MSDASC;
using ADODB;
using ADOX;

namespace ClassManager
{
	public partial class NCS_DataBase
	{
		/// <summary>
		/// Booleans are stored as integers. Queries filter on Deleted = 0, and flag columns count
		/// as true only when they equal 1.
		/// </summary>
		private const int TRUEVALUE = 1;
		private const int FALSEVALUE = 0;

		/// <summary>
		/// Holds the one shared instance, created lazily by the first GetInstance call.
		/// </summary>
		private static NCS_DataBase DataBaseInstance;

		/// <summary>
		/// Holds the last OleDbException caught while connecting, so AskForPasswordAndConnect can
		/// show it in the password dialog. ConnectDB clears it before each attempt.
		/// </summary>
		private OleDbException gOleError;

		/// <summary>
		/// DbConn carries the outer queries. DbConn2 exists so a second query can run while a
		/// reader on DbConn is still open, as ReadTimeTables does.
		/// </summary>
		private OleDbConnection DbConn;
		private OleDbConnection DbConn2;

		/// <summary>
		/// Every read method reuses DbCommand and DbDataReader. Each reader must be closed before
		/// the next query runs on DbConn.
		/// </summary>
		private OleDbCommand DbCommand;
		private OleDbCommand DbCommand2;
		private OleDbCommand DbInsCommand;

		private OleDbDataReader DbDataReader;
		private OleDbDataReader DbDataReader2;

		private OleDbTransaction DbTrans;
		private OleDbTransaction DbTrans2;

		private int rowsAffected;
		private int gErrorCount;

		private DataStructure LessonDS;
		private ConfigFile Config;

		/// <summary>
		/// While gReadOnly is true, both AllowRead and AllowWrite refuse. gUSING_TEST_DB and
		/// gNO_BLOKING_SQL are set from the provider name in TryToConnectDB.
		/// </summary>
		private bool gReadOnly;
		private bool gUSING_TEST_DB;
		private bool gNO_BLOKING_SQL;
		private bool gNoAccessAlowed;
		private bool gBlankDatabase;
		private bool gInTransaction;

		private FrmDatabaseError pFrmDatabaseError;
		private DebugToTile MyDebug;
		private Language Loc_Language;
		private ClassManagerTool Cst;

		/// <summary>
		/// Supplies the table identifiers passed to GetRealTableName. Its IsChecked flag is cleared
		/// after a successful ConnectDB and at the start of CreateTestDB.
		/// </summary>
		public ClassManagerDataBaseSize BaseSize;

		/// <summary>
		/// Creates all connection and command objects and loads the configuration before ConnectDB,
		/// because connecting reads Config.ConnectionString. A failed connect still leaves a usable
		/// instance with DbConn closed.
		/// </summary>
		private NCS_DataBase()
		{
			DbConn = new OleDbConnection();
			DbConn2 = new OleDbConnection();
			DbCommand = new OleDbCommand();
			DbCommand2 = new OleDbCommand();
			DbInsCommand = new OleDbCommand();
			LessonDS = new DataStructure();
			Config = new ConfigFile();
			Cst = new ClassManagerTool();
			BaseSize = new ClassManagerDataBaseSize();

			gReadOnly = false;
			gNoAccessAlowed = false;
			gBlankDatabase = true;
			gUSING_TEST_DB = false;
			gNO_BLOKING_SQL = false;
			gInTransaction = false;

			gErrorCount = 0;
			 
			Loc_Language = Language.GetInstance();
			MyDebug = DebugToTile.GetInstance();

			// Tries silently first, but this call can still show a password dialog when the
			// connection string contains a user entry.
			ConnectDB();
		}
		public static NCS_DataBase GetInstance()
		{
			if (DataBaseInstance == null)
			{
				DataBaseInstance = new NCS_DataBase();
			}
			return DataBaseInstance;
		}
		/// <summary>
		/// If a connection string is stored, it is wrapped in an ADODB connection and opened in the
		/// data link edit dialog; otherwise the new-connection dialog is shown. The string is saved
		/// only when the dialog yields a result. The method returns false only when an exception is
		/// raised, so a cancelled dialog still returns true.
		/// </summary>
		public bool PromptDataSource()
		{
			// MUST BE CALLED BEFORE THE DB IS OPENED!!

			try
			{
				if (Config.ConnectionString.Length > 0)
				{
					DataLinksClass dlg = new DataLinksClass();
					
					ADODB.Connection Obj = new ADODB.ConnectionClass();
					object ConnectionString = null;

					Obj.ConnectionString = Config.ConnectionString;

					// The boxed reference points at Obj itself, so after PromptEdit the edited
					// string is read back from Obj.ConnectionString.
					ConnectionString = Obj;

					bool bSuccess = dlg.PromptEdit( ref ConnectionString );
					if (bSuccess)
					{
						Config.ConnectionString = Obj.ConnectionString;
						Config.SaveConfigFile();
					}
				}
				else
				{
					DataLinksClass dlg = new DataLinksClass();

					object Obj2;
					Obj2 = dlg.PromptNew();
					// Only a non-null result from PromptNew is cast and saved.
					if (Obj2 != null)
					{
						ADODB.Connection Obj = (ADODB.Connection)Obj2;
						Config.ConnectionString = Obj.ConnectionString;
						Config.SaveConfigFile();
					}
				}
			}
			catch (Exception e)
			{
				MessageBox.Show(Loc_Language.Get("Database_Mesg_ErrorOpenOleDB") + "\n\n"  + e.Message);
				return false;
			}
			return true;
		}
		/// <summary>
		/// Returns true only when the connection ends up Open. The stored password suffix is
		/// appended to the connection string. With Silent set, failures are not shown, but an
		/// OleDbException is still kept in gOleError.
		/// </summary>
		private bool TryToConnectDB(OleDbConnection pDbConn, bool Silent)
		{
			// Closing a connection that is not open (for example a broken one) sets its state to
			// Closed, so the open step below can run.
			if (pDbConn.State != ConnectionState.Open)
			{
				pDbConn.Close();
			}

			if (Config.ConnectionString.Length == 0)
			{
				return false;
			}

			try
			{
				// A connection that is already open keeps its current connection string and skips
				// reopening.
				if (pDbConn.State == ConnectionState.Closed)
				{
					pDbConn.ConnectionString = Config.ConnectionString + Config.Password;
					pDbConn.Open();
				}
			}
			catch (OleDbException e)
			{
				// Sets the global error
				gOleError = e;

				if (!Silent)
				{
					pFrmDatabaseError = new FrmDatabaseError();
					pFrmDatabaseError.DoInit(Loc_Language.Get("Database_Mesg_ErrorConnectDB"), Loc_Language.Get("Database_Mesg_ErrorMesg"), "", e);
					pFrmDatabaseError.ShowDialog();
				}
				return false;
			}
			catch (Exception e)
			{
				if (!Silent)
				{
					MessageBox.Show(Loc_Language.Get("Database_Mesg_ErrorOpenDB") + "\n\n" + e.Message);
				}
				return false;
			}

			// The test flag is cleared here and set again only if the provider matches, so
			// reconnecting to another provider clears it. gNO_BLOKING_SQL is only ever set here,
			// never cleared.
			gUSING_TEST_DB = false;
			if (pDbConn.State == ConnectionState.Open)
			{
				// This is a substring test by length. "Microsoft.Jet.OLEDB.4.0" upper-cases to
				// "MICROSOFT.JET.OLEDB.4.0", and removing ".JET." makes it shorter, so the
				// test-database flags are set.
				string StrippedProvider = pDbConn.Provider.ToUpper().Replace(".JET.", "");
				if (StrippedProvider.Length != pDbConn.Provider.Length)
				{
					gUSING_TEST_DB = true;
					gNO_BLOKING_SQL = true;
				}

				StrippedProvider = pDbConn.Provider.ToUpper().Replace("MSDAORA.", "");
				if (StrippedProvider.Length != pDbConn.Provider.Length)
				{
					// SQL Databases
					gNO_BLOKING_SQL = true;
				}

				return true;
			}
			else
			{
				return false;
			}
		}
		public ConnectionState GetConnectionState(out bool InProtectedMode, out bool IsBlankDatabase, out bool IsReadOnly)
		{
			InProtectedMode = gNoAccessAlowed;
			IsBlankDatabase = gBlankDatabase;
			IsReadOnly = gReadOnly;
			return DbConn.State;
		}
		public ConnectionState GetConnectionState()
		{
			return DbConn.State;
		}
		/// <summary>
		/// Builds a file path in a fixed folder under the common application data folder, creating
		/// directories as needed. It can delete the old file, then stores and saves a Jet
		/// connection string. If the existing file opens, it returns true without creating
		/// anything; otherwise it creates the file with ADOX and connects again, showing errors
		/// only for DbConn.
		/// </summary>
		public bool CreateTestDB(bool DeleteFirst)
		{
			BaseSize.IsChecked = false;
			// Creates the Class Manager Sample database
			string TS;
			string File;

			File = System.IO.Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), "Lanlevik Data");
			try
			{
				if (!System.IO.Directory.Exists(File))
				{
					System.IO.Directory.CreateDirectory(File);
				}

				File = System.IO.Path.Combine(File, "SCLS");
				if (!System.IO.Directory.Exists(File))
				{
					System.IO.Directory.CreateDirectory(File);
				}

				File = System.IO.Path.Combine(File, "ClassSrv.mdb");
			}
			catch (Exception)
			{
				// If directory creation throws, the same target path is built in one step, without
				// creating the directories.
				File = System.IO.Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), "Lanlevik Data\\SCLS\\ClassSrv.mdb");
			}

			// Deletes it first
			if (DeleteFirst)
			{
				// Failures to close or delete are ignored. An undeletable file is therefore reused
				// by the connect attempt that follows.
				try
				{
					DbConn.Close();
					DbConn2.Close();
					System.Threading.Thread.Sleep (250);
				}
				catch (Exception)
				{
				}
				try
				{
					System.IO.File.Delete(File);
					System.Threading.Thread.Sleep (250);
				}
				catch (Exception)
				{
				}
			}

			TS = "Provider='Microsoft.Jet.OLEDB.4.0';Data Source='" + File + "'";
			Config.ConnectionString = TS;
			Config.SaveConfigFile();

			bool Error = false;
 
			// Tries to Connect
			try
			{
				// Closing first matters because TryToConnectDB assigns the new connection string
				// only to a closed connection.
				DbConn.Close();		// For Good Measure -- to make sure that the flag is set properly
				DbConn2.Close();	// For Good Measure -- to make sure that the flag is set properly
				System.Threading.Thread.Sleep (100);
 				TryToConnectDB(DbConn, true);
 				TryToConnectDB(DbConn2, true);
			}
			catch (Exception)
			{
				Error = true;
			}
 
			// TryToConnectDB catches its own errors, so in practice the connection state decides
			// this test rather than the Error flag.
			if (Error==false && DbConn.State == ConnectionState.Open)
			{
					return true;
			}

			// Creates it
			try
			{
				// Creates the Database
				ADOX.Catalog cat = new ADOX.CatalogClass();
				cat.Create(TS);
				cat = null;
			}
			catch (Exception)
			{
				return false; 
			}

			// finally
			try
			{
                DbConn.ConnectionString = TS;
                DbConn2.ConnectionString = TS;
                // Only DbConn reports errors in this step, and at the end only DbConn's state
                // decides the result; DbConn2's outcome is not checked.
                TryToConnectDB(DbConn, false);
                TryToConnectDB(DbConn2, true);
            }
			catch (Exception)
			{
				return false;
			}

			if (DbConn.State != ConnectionState.Open)
			{
				return false;
			}

			return true;
		}
		public bool UsingTestDatabase()
		{
			return gUSING_TEST_DB;
		}
		public string GetConnectString()
		{
			return Config.ConnectionString;
		}
		public string GetProvider()
		{
			if (gUSING_TEST_DB)
			{
				return Loc_Language.Get("Database_Mesg_UsingTestDatabase");
			}
			else
			{
				return Loc_Language.Get("Database_Mesg_Using") + DbConn.Database;
			}
		}
		public string GetProviderString()
		{
			return DbConn.Database;
		}
		/// <summary>
		/// This is a case-sensitive substring test on the provider name. "SQLOLEDB.1" returns true,
		/// while a lower-case name would return false.
		/// </summary>
		public bool CanCreateDatabase()
		{
			// Only the SQL Server provider can create a database
			string StrippedProvider = DbConn.Provider.Replace("SQLOLEDB", "");
			if (StrippedProvider.Length != DbConn.Provider.Length)
			{
				return true;
			}
			else
			{
				return false;
			}
		}
		/// <summary>
		/// Has an effect only when connected to the test database. It closes both connections and
		/// reconnects through ConnectDB, which also resets BaseSize.IsChecked.
		/// </summary>
		public void RefreshTestDB()
		{
			if (gUSING_TEST_DB)
			{
				DbConn.Close();
				DbConn2.Close();
				System.Threading.Thread.Sleep (250);
				ConnectDB();
			}
		}
		/// <summary>
		/// A password is prompted for only when the upper-cased connection string contains ";USER".
		/// A supplied password is stored as a ";Password=..." suffix, which TryToConnectDB appends.
		/// Without one, the retry uses the previous suffix. The retry is always made on DbConn.
		/// </summary>
		private bool AskForPasswordAndConnect(OleDbConnection pDbConn, bool Silent)
		{
			if (Config.ConnectionString.Length == 0)
			{
				return false;
			}
			string TS = Config.ConnectionString.ToUpper();
			if (TS.IndexOf(";USER") != -1)
			{
				FrmPassword pass = new FrmPassword();
				pass.DoInit(gOleError);
				pass.ShowDialog();
				if (pass.HasPassword)
				{
					Config.Password = ";Password=" + pass.ThePassword;
				}
			}
			return TryToConnectDB(DbConn, Silent);
		}
		/// <summary>
		/// DbConn is connected first and may prompt for a password. DbConn2 then connects silently
		/// with the password now held in Config. If DbConn2 fails, the method returns false but
		/// DbConn stays open.
		/// </summary>
		public bool ConnectDB()
		{
			gOleError = null;
			if (Config.ConnectionString.Length == 0 && Config.ConnectionString.Length == 0)
			{
				return false;
			}
    		if (TryToConnectDB(DbConn, true) == false)
		    {
			    if (AskForPasswordAndConnect(DbConn, true) == false)
			    {
				    return false;
			    }
		    }
			gOleError = null;
    		if (TryToConnectDB(DbConn2, true) == false)
		    {
                return false;
		    }

			BaseSize.IsChecked = false;
			return true;
		}
		/// <summary>
		/// Writes the user configuration under the current Windows user name before DbConn closes,
		/// and resets the read-only and protected-mode flags. An OleDbException on either close
		/// makes the result false, but the second close is still attempted.
		/// </summary>
		public bool CloseDB()
		{
			// Called when Class Manager exits
			bool b = true;
			try
			{
				if (DbConn != null)
				{
					// Write the user file back before we close
					UserConfig User = UserConfig.GetInstance();
					User.WriteUserConfig(Environment.UserName);

					if (DbConn.State != ConnectionState.Closed)
					{
						DbConn.Close();
					}
				}
				gReadOnly = false;
				gNoAccessAlowed = false;
			}
			catch (OleDbException)
			{
				b = false;
			}
			try
			{
				if (DbConn2 != null)
				{
					if (DbConn2.State != ConnectionState.Closed)
					{
						DbConn2.Close();
					}
				}
			}
			catch (OleDbException)
			{
				b = false;
			}
			return b;
		}
		public void RefreshTestErrorCount()
		{
			gErrorCount = 0;
		}
		/// <summary>
		/// Strips double quotes, turns an empty result into one space, doubles single quotes and
		/// wraps the text in single quotes. For example, O"Brien's becomes 'OBrien''s', and an
		/// empty string becomes ' '.
		/// </summary>
		public string QuoteStr(string AString)
		{
			AString = AString.Replace("\"", "");
			if (AString.Length == 0)
			{
				AString = " ";
			}
			return "'" + AString.Replace("'", "''") + "'";
		}
		/// <summary>
		/// Tries an Int32 read first, then a Decimal read converted with Convert.ToInt32, which
		/// rounds to the nearest even integer (2.5 becomes 2). A NULL value, any other type, or a
		/// decimal outside the Int32 range falls through and returns 0, so callers cannot tell
		/// these cases from a stored 0.
		/// </summary>
		private long DBReadNumber(OleDbDataReader pReader, int pOrdinal)
		{
			// Used to compensate for differences in database engine

			// Microsoft SQL databases store numbers in INTEGER fields
			// Microdsoft Access databases store numbers in DECIMAL(38,0)
			try
			{
				long nResult;
				nResult = pReader.GetInt32(pOrdinal);
				return nResult;
			}
			catch (Exception)
			{
				// Fails, continue at next block
			}
			try
			{
				Decimal DResult;
				long nResult;
				DResult = pReader.GetDecimal(pOrdinal);
				nResult = Convert.ToInt32(DResult);
				return nResult;
			}
			catch (Exception)
			{
				// Fails, try the next one
			}

			return 0;
		}
		/// <summary>
		/// Reading requires a non-null, open DbConn and gReadOnly to be false.
		/// </summary>
		private bool AllowRead()
		{
			if (DbConn == null)
			{
				return false;
			}
			if (DbConn.State != ConnectionState.Open)
			{
				return false;
			}
			if (gReadOnly == true)
			{
				return false;
			}
			return true;
		}
		private bool AllowWrite()
		{
			if (DbConn == null)
			{
				return false;
			}
			if (DbConn.State != ConnectionState.Open)
			{
				return false;
			}
			if (gReadOnly == true)
			{
				return false;
			}
			return true;
		}
		/// <summary>
		/// Joins each classroom to its group, skips deleted rows and orders by name. Rows are
		/// appended to ArLi, which is not cleared first. Position is a zero-based running index in
		/// name order, so the third room alphabetically gets 2.
		/// </summary>
		public bool ReadClassRoom(ArrayList ArLi)
		{
			if (AllowRead() == false)
			{
				return false;
			}

            ClassRoom BaseObj;

            try
			{
				DbCommand.CommandText = "Select CR.ID, CR.aName, CRG.aName, CRG.ID, CR.AltKey "
									  +	"from " + GetRealTableName(BaseSize.TabClassRoom) + " CR, "
									  +	GetRealTableName(BaseSize.TabClassRoomGroup) + " CRG "
									  +	"where CRG.ID = CR.ClassRoomGrID and CR.Deleted = " + FALSEVALUE.ToString() + " order by CR.aName";
				DbCommand.Connection = DbConn;
				DbDataReader = DbCommand.ExecuteReader();
			}
			catch (OleDbException e)
			{
				pFrmDatabaseError = new FrmDatabaseError();
				pFrmDatabaseError.DoInit("Error in ReadClassRoom", "ErrorMessage", DbCommand.CommandText, e);
				pFrmDatabaseError.ShowDialog();
				return false; 
			}
			long Id = 0;
			while (DbDataReader.Read())
			{
				BaseObj = new ClassRoom();
				
				BaseObj.ID = DBReadNumber(DbDataReader, 0);
				BaseObj.Name = DbDataReader.GetString(1).Trim();
				BaseObj.GroupNameID = DBReadNumber(DbDataReader, 3);
				BaseObj.AltKey = DbDataReader.GetString(4).Trim();

				BaseObj.Position = Id++;
				BaseObj.BaseStatus = BaseStatus.NotChanged;

				ArLi.Add(BaseObj);
			}

			// The reader is closed before returning so the next read method can run its query on
			// DbConn.
			DbCommand.Cancel();
			DbDataReader.Close();
			return true;
		}
		/// <summary>
		/// IsDefault is true only when the stored value equals 1. Any other value, including an
		/// unreadable one that DBReadNumber turns into 0, gives false.
		/// </summary>
		public bool ReadClassRoomGroup(ArrayList ArLi)
		{
			if (AllowRead() == false)
			{
				return false;
			}

			long TempValue;
			long True = TRUEVALUE;
			Grupping BaseObj;

			try
			{
				DbCommand.CommandText = "Select ID, aName, IsDefault, AltKey from "
									  +	GetRealTableName(BaseSize.TabClassRoomGroup) + " where Deleted = "
									  +	FALSEVALUE.ToString() + " order by aName";
				DbCommand.Connection = DbConn;
				DbDataReader = DbCommand.ExecuteReader();
			}
			catch (OleDbException e)
			{
				pFrmDatabaseError = new FrmDatabaseError();
				pFrmDatabaseError.DoInit(
					"Error in ReadClassRoom", 
					"Error Message", 
					DbCommand.CommandText, 
					e);
				pFrmDatabaseError.ShowDialog();
				return false; 
			}
			while (DbDataReader.Read())
			{
				BaseObj = new Grupping();
				
				TempValue = DBReadNumber(DbDataReader, 2);

				BaseObj.ID = DBReadNumber(DbDataReader, 0);
				BaseObj.Name = DbDataReader.GetString(1).Trim();
				BaseObj.AltKey = DbDataReader.GetString(3).Trim();

				if (TempValue == True)
				{
					BaseObj.IsDefault = true;
				}
				else
				{
					BaseObj.IsDefault = false;
				}

				BaseObj.BaseStatus = BaseStatus.NotChanged;

				ArLi.Add(BaseObj);
			}

			DbCommand.Cancel();
			DbDataReader.Close();
			return true;
		}
		/// <summary>
		/// A PeriodID of -1 loads lessons from every period, ordered by AltKey; any other value
		/// keeps only lessons whose course belongs to that period, ordered by classroom ID. The
		/// joins bring in the classroom and course names, so a lesson whose classroom or course row
		/// is missing is left out.
		/// </summary>
		public bool _ReadLesson(long PeriodID, ArrayList ArLi)
		{
			if (AllowRead() == false)
			{
				return false;
			}

			string Query;
			Lesson BaseObj;

			try
			{
				// Reads all Lessons of the given Period
                Query = "Select L.ID, L.CourseID, L.ClassRoomID, L.aDate, L.TimeFrom, L.TimeTo, L.Snooze, L.Status, L.aComment, L.Recurring, CR.aName, C.aName, L.AltKey " // 0 - 12 
					  + "from " + GetRealTableName(BaseSize.TabLesson) + " L, " + GetRealTableName(BaseSize.TabClassRoom) + " CR, " + GetRealTableName(BaseSize.TabCourse) + " C "
					  + "where L.CourseID = C.ID and L.ClassRoomID = CR.ID and L.Deleted = " + FALSEVALUE.ToString();

				if (PeriodID != -1)
				{
					Query = Query + " and C.PeriodID = " + PeriodID.ToString() + " order by L.ClassRoomID";
				}
				else
				{
					Query = Query + " order by L.AltKey";
				}
				DbCommand.CommandText = Query;
				DbCommand.Connection = DbConn;
				DbDataReader = DbCommand.ExecuteReader();
			}
			catch (OleDbException e)
			{
				pFrmDatabaseError = new FrmDatabaseError();
				pFrmDatabaseError.DoInit(
					"Error in ReadLesson", 
					"Error Message", 
					DbCommand.CommandText, 
					e);
				pFrmDatabaseError.ShowDialog();
				return false; 
			}
			while (DbDataReader.Read())
			{
				BaseObj = new Lesson();
				
				BaseObj.ID            = DBReadNumber(DbDataReader, 0);
				BaseObj.CourseID      = DBReadNumber(DbDataReader, 1);
                BaseObj.ClassRoomID   = DBReadNumber(DbDataReader, 2);
				BaseObj.Date          = DbDataReader.GetString(3).Trim();
				BaseObj.TimeFrom      = DbDataReader.GetString(4).Trim();
				BaseObj.TimeTo        = DbDataReader.GetString(5).Trim();
				BaseObj.Snooze        = DbDataReader.GetString(6).Trim();
				BaseObj.Status        = DBReadNumber(DbDataReader, 7);
				BaseObj.Comment       = DbDataReader.GetString(8).Trim();
				BaseObj.Recurring     = DBReadNumber(DbDataReader, 9);
				BaseObj.ClassRoomName = DbDataReader.GetString(10).Trim();
				BaseObj.CourseName    = DbDataReader.GetString(11).Trim();
				BaseObj.AltKey        = DbDataReader.GetString(12).Trim();

				BaseObj.BaseStatus = BaseStatus.NotChanged;
				// The gte reference starts as null for every freshly loaded lesson.
				BaseObj.gte = null;

				ArLi.Add(BaseObj);
			}

			DbCommand.Cancel();
			DbDataReader.Close();
			return true;
		}
		/// <summary>
		/// Refreshes the given lesson from its ID. There is no Deleted filter, so deleted lessons
		/// still load. If no row matches, pLesson is left unchanged and the method still returns
		/// true. BaseStatus is not touched.
		/// </summary>
		public bool _ReadLesson(Lesson pLesson)
		{
			if (AllowRead() == false)
			{
				return false;
			}

			string Query;

			try
			{
                Query = "Select L.ID, L.CourseID, L.ClassRoomID, L.aDate, L.TimeFrom, L.TimeTo, L.Snooze, L.Status, L.aComment, L.Recurring, CR.aName, C.aName, L.AltKey " // 0 - 12
					  + "from " + GetRealTableName(BaseSize.TabLesson) + " L, " + GetRealTableName(BaseSize.TabClassRoom) + " CR, " + GetRealTableName(BaseSize.TabCourse) + " C "
					  + "where L.CourseID = C.ID and L.ClassRoomID = CR.ID and L.ID = " + pLesson.ID.ToString();
				DbCommand.CommandText = Query;
				DbCommand.Connection = DbConn;
				DbDataReader = DbCommand.ExecuteReader();
			}
			catch (OleDbException e)
			{
				pFrmDatabaseError = new FrmDatabaseError();
				pFrmDatabaseError.DoInit(
					"Error in ReadLesson", 
					"Error Message", 
					DbCommand.CommandText, 
					e);
				pFrmDatabaseError.ShowDialog();
				return false; 
			}
			while (DbDataReader.Read())
			{
				pLesson.ID            = DBReadNumber(DbDataReader, 0);
				pLesson.CourseID      = DBReadNumber(DbDataReader, 1);
                pLesson.ClassRoomID   = DBReadNumber(DbDataReader, 2);
				pLesson.Date          = DbDataReader.GetString(3).Trim();
				pLesson.TimeFrom      = DbDataReader.GetString(4).Trim();
				pLesson.TimeTo        = DbDataReader.GetString(5).Trim();
				pLesson.Snooze        = DbDataReader.GetString(6).Trim();
				pLesson.Status        = DBReadNumber(DbDataReader, 7);
				pLesson.Comment       = DbDataReader.GetString(8).Trim();
				pLesson.Recurring     = DBReadNumber(DbDataReader, 9);
				pLesson.ClassRoomName = DbDataReader.GetString(10).Trim();
				pLesson.CourseName    = DbDataReader.GetString(11).Trim();
				pLesson.AltKey        = DbDataReader.GetString(12).Trim();
			}

			DbCommand.Cancel();
			DbDataReader.Close();
			return true;
		}
		/// <summary>
		/// Uses the same -1 rule as the period-based _ReadLesson: -1 means all courses ordered by
		/// AltKey, and any other value filters on that period ordered by ID.
		/// </summary>
		public bool _ReadCourse(long PeriodID, ArrayList ArLi)
		{
			if (AllowRead() == false)
			{
				return false;
			}

			Course BaseObj;

			string Query;

			
			try
			{
				Query = "Select C.ID, C.aName, C.PeriodID, C.AltInfo, C.CourseGroupID, C.BackColor, C.TextColor, C.DefaultTeacher, C.AltKey " // 0-8
					  + "from " + GetRealTableName(BaseSize.TabCourse) + " C where C.Deleted = " + FALSEVALUE.ToString();
				if (PeriodID != -1)
				{
					// The unqualified PeriodID resolves to the course table, because it is the
					// only table in this query.
					Query = Query + " and PeriodID = " + PeriodID.ToString() + " order by C.ID";
				}
				else
				{
					Query = Query + " order by C.AltKey";
				}

				DbCommand.CommandText = Query;
				DbCommand.Connection = DbConn;

				DbDataReader = DbCommand.ExecuteReader();
			}
			catch (OleDbException e)
			{
				pFrmDatabaseError = new FrmDatabaseError();
				pFrmDatabaseError.DoInit(
					"Error in ReadCourse", 
					"Error Message", 
					DbCommand.CommandText, 
					e);
				pFrmDatabaseError.ShowDialog();
				return false; 
			}
			while (DbDataReader.Read())
			{
				BaseObj = new Course();
				
				BaseObj.ID               = DBReadNumber(DbDataReader, 0);
				BaseObj.Name             = DbDataReader.GetString(1).Trim();
				BaseObj.PeriodID         = DBReadNumber(DbDataReader, 2);
				BaseObj.AltInfo          = DbDataReader.GetString(3).Trim();
				BaseObj.GroupNameID      = DBReadNumber(DbDataReader, 4);
				BaseObj.BackColor        = DBReadNumber(DbDataReader, 5);
				BaseObj.TextColor        = DBReadNumber(DbDataReader, 6);
				BaseObj.DefaultTeacherID = DBReadNumber(DbDataReader, 7);
				BaseObj.AltKey           = DbDataReader.GetString(8).Trim();
				// A teacher ID of 0, whether stored or produced by DBReadNumber on a NULL or
				// unreadable value, is turned into -1.
				if (BaseObj.DefaultTeacherID == 0)
				{
					BaseObj.DefaultTeacherID = -1;
				}

				BaseObj.BaseStatus = BaseStatus.NotChanged;

				ArLi.Add(BaseObj);
			}

			DbCommand.Cancel();
			DbDataReader.Close();
			return true;
		}
		public bool ReadCourseGroup(ArrayList ArLi)
		{
			if (AllowRead() == false)
			{
				return false;
			}

			long TempValue;
			long True = TRUEVALUE;
			Grupping BaseObj;

			try
			{
                DbCommand.CommandText = "Select ID, aName, IsDefault, AltKey from " + GetRealTableName(BaseSize.TabCourseGroup) + " where Deleted = " + FALSEVALUE.ToString() + " order by aName";
				DbCommand.Connection = DbConn;
				DbDataReader = DbCommand.ExecuteReader();
			}
			catch (OleDbException e)
			{
				pFrmDatabaseError = new FrmDatabaseError();
				pFrmDatabaseError.DoInit(
					"Error in ReadCourseGroup", 
					"Error Message", 
					DbCommand.CommandText, 
					e);
				pFrmDatabaseError.ShowDialog();
				return false; 
			}
			while (DbDataReader.Read())
			{
				BaseObj = new Grupping();
				
				TempValue = DBReadNumber(DbDataReader, 2);
				
				BaseObj.ID = DBReadNumber(DbDataReader, 0);
				BaseObj.Name = DbDataReader.GetString(1).Trim();
				BaseObj.AltKey = DbDataReader.GetString(3).Trim();

				if (TempValue == True)
				{
					BaseObj.IsDefault = true;
				}
				else
				{
					BaseObj.IsDefault = false;
				}

				BaseObj.BaseStatus = BaseStatus.NotChanged;

				ArLi.Add(BaseObj);
			}

			DbCommand.Cancel();
			DbDataReader.Close();
			return true;
		}
		/// <summary>
		/// Periods are ordered by the stored DateFrom value, which is read as text. Closed and
		/// Scheduled are true only when their column equals 1.
		/// </summary>
		public bool ReadPeriod(ArrayList ArLi)
		{
			if (AllowRead() == false)
			{
				return false;
			}

			Period BaseObj;

			try
			{
                DbCommand.CommandText = "Select ID, aName, DateFrom, DateTo, Closed, Scheduled from " + GetRealTableName(BaseSize.TabPeriod) + " where Deleted = " + FALSEVALUE.ToString() + " order by DateFrom";
				DbCommand.Connection = DbConn;
				DbDataReader = DbCommand.ExecuteReader();
			}
			catch (OleDbException e)
			{
				pFrmDatabaseError = new FrmDatabaseError();
				pFrmDatabaseError.DoInit(
					"Error in ReadPeriod", 
					"Error Message", 
					DbCommand.CommandText, 
					e);
				pFrmDatabaseError.ShowDialog();
				return false; 
			}
			while (DbDataReader.Read())
			{
				BaseObj = new Period();
				
				BaseObj.ID = DBReadNumber(DbDataReader, 0);
				BaseObj.Name = DbDataReader.GetString(1).Trim();
				BaseObj.DateFrom = DbDataReader.GetString(2).Trim();
				BaseObj.DateTo = DbDataReader.GetString(3).Trim();
				BaseObj.BaseStatus = BaseStatus.NotChanged;

				if (DBReadNumber(DbDataReader, 4) == 1)
				{
					BaseObj.Closed = true;
				}
				else
				{
					BaseObj.Closed = false;
				}
				if (DBReadNumber(DbDataReader, 5) == 1)
				{
					BaseObj.Scheduled = true;
				}
				else
				{
					BaseObj.Scheduled = false;
				}

				ArLi.Add(BaseObj);
			}

			DbCommand.Cancel();
			DbDataReader.Close();
			return true;
		}
		/// <summary>
		/// RecordType chooses between the student group and teacher group tables, and each group is
		/// stamped with it. Each group is inserted into SortLi under its ID as text, so ID 42 gets
		/// the key "42".
		/// </summary>
		public bool _ReadStuTeaGroup(BinSort SortLi, StuTeaRecordType RecordType)
		{
			if (AllowRead() == false)
			{
				return false;
			}

			StuTeaGroup BaseObj;

            string Query;

			try
			{
				if (RecordType == StuTeaRecordType.Student)
				{
                    Query = "Select ID, aName, AltKey, AltInfo from " + GetRealTableName(BaseSize.TabStudentGroup) + " where Deleted = " + FALSEVALUE.ToString() + " order by aName";
				}
				else
				{
                    Query = "Select ID, aName, AltKey, AltInfo from " + GetRealTableName(BaseSize.TabTeacherGroup) + " where Deleted = " + FALSEVALUE.ToString() + " order by aName";
				}

				DbCommand.CommandText = Query;
				DbCommand.Connection = DbConn;
				DbDataReader = DbCommand.ExecuteReader();
			}
			catch (OleDbException e)
			{
				pFrmDatabaseError = new FrmDatabaseError();
				pFrmDatabaseError.DoInit(
					"Error in ReadStuTeaGroup", 
					"Error Message", 
					DbCommand.CommandText, 
					e);
				pFrmDatabaseError.ShowDialog();
				return false; 
			}
			while (DbDataReader.Read())
			{
				BaseObj = new StuTeaGroup();
				
				BaseObj.ID = DBReadNumber(DbDataReader, 0);
				BaseObj.Name = DbDataReader.GetString(1).Trim();
				BaseObj.AltKey = DbDataReader.GetString(2).Trim();
				BaseObj.AltInfo = DbDataReader.GetString(3).Trim();
				BaseObj.RecordType = RecordType;
				BaseObj.BaseStatus = BaseStatus.NotChanged;

				SortLi.Insert(BaseObj.ID.ToString(), BaseObj);
			}

			DbCommand.Cancel();
			DbDataReader.Close();
			return true;
		}
		/// <summary>
		/// For each time table read from DbConn, a second query on DbConn2 loads its elements while
		/// the outer reader is still open. That is why the inner query uses its own command and
		/// connection.
		/// </summary>
		public bool ReadTimeTables(ArrayList ArLi)
		{
			if (AllowRead() == false)
			{
				return false;
			}

			TimeTables BaseObj;

			try
			{
                DbCommand.CommandText = "Select ID, aName, StartTime, EndTime, LessonLength, RecessLength from " + GetRealTableName(BaseSize.TabTimeTables) + " order by aName";
				DbCommand.Connection = DbConn;
				DbDataReader = DbCommand.ExecuteReader();
			}
			catch (OleDbException e)
			{
				pFrmDatabaseError = new FrmDatabaseError();
				pFrmDatabaseError.DoInit(
					"Error in ReadTimeTables", 
					"Error Message", 
					DbCommand.CommandText, 
					e);
				pFrmDatabaseError.ShowDialog();
				return false; 
			}
			TimeTableElement Elem;
			while (DbDataReader.Read())
			{
				BaseObj = new TimeTables();
				
				BaseObj.ID           = DBReadNumber(DbDataReader, 0);
				BaseObj.Name         = DbDataReader.GetString(1).Trim();
				BaseObj.StartTime    = DbDataReader.GetString(2).Trim();
				BaseObj.EndTime      = DbDataReader.GetString(3).Trim();
				BaseObj.LessonLength = DBReadNumber(DbDataReader, 4);
				BaseObj.RecessLength = DBReadNumber(DbDataReader, 5);
				BaseObj.BaseStatus = BaseStatus.NotChanged;

				try
				{
					DbCommand2.CommandText = "Select TimeTableID, aNumber, LessonName, TimeFrom, TimeTo from " + GetRealTableName(BaseSize.TabTimeTable) + " where TimeTableID = " + BaseObj.ID.ToString();
					DbCommand2.Connection = DbConn2;
					DbDataReader2 = DbCommand2.ExecuteReader();

					while (DbDataReader2.Read())
					{
						Elem = new TimeTableElement();
						
						Elem.TimeTableID = DBReadNumber(DbDataReader2, 0);
						Elem.Number      = DBReadNumber(DbDataReader2, 1);
						Elem.LessonName  = DbDataReader2.GetString(2).Trim();
						Elem.TimeFrom    = DbDataReader2.GetString(3).Trim();
						Elem.TimeTo      = DbDataReader2.GetString(4).Trim();

						Elem.BaseStatus = BaseStatus.NotChanged;
						BaseObj.TimeElemets.Add(Elem);
					}
					DbCommand2.Cancel();
					DbDataReader2.Close();
				}
				catch (OleDbException e)
				{
					pFrmDatabaseError = new FrmDatabaseError();
					pFrmDatabaseError.DoInit(
						"Error in ReadTimeTables", 
						"Error Message", 
						DbCommand2.CommandText, 
						e);
					pFrmDatabaseError.ShowDialog();
					DbCommand2.Cancel();
					if (DbDataReader2 != null)
					{
						DbDataReader2.Close();
					}
				}
				ArLi.Add(BaseObj);
			}

			DbCommand.Cancel();
			DbDataReader.Close();
			return true;
		}
		/// <summary>
		/// Loads every configuration key and value pair, ordered by key, with both parts trimmed,
		/// as new items appended to ArLi.
		/// </summary>
		public bool ReadConfiguration(ArrayList ArLi)
		{
			if (AllowRead() == false)
			{
				return false;
			}

			Configuration.ConfigurationItem Item;
			string Key, Value;

			try
			{
				DbCommand.CommandText = "Select Key_s, Value_s from " + GetRealTableName(BaseSize.TabConfiguration) + " order by Key_s";
				DbCommand.Connection = DbConn;
				DbDataReader = DbCommand.ExecuteReader();
			}
			catch (OleDbException e)
			{
				pFrmDatabaseError = new FrmDatabaseError();
				pFrmDatabaseError.DoInit(
					"Error in ReadConfiguration", 
					"Error Message", 
					DbCommand.CommandText, 
					e);
				pFrmDatabaseError.ShowDialog();
				return false; 
			}
			while (DbDataReader.Read())
			{
				Key = DbDataReader.GetString(0).Trim();
				Value = DbDataReader.GetString(1).Trim();

				Item = new Configuration.ConfigurationItem();
				Item.Key = Key;
				Item.Value = Value;

				ArLi.Add(Item);
			}

			DbCommand.Cancel();
			DbDataReader.Close();
			return true;
		}
	}
}
