/*
 * Reads student and teacher lesson-link rows into lists, controls a transaction on the main
 * connection, hands out sequence numbers over a second connection, and writes lessons and
 * student-lesson links as SQL text built by concatenation. Every write goes through
 * DoInsertCommand or DoInsertCommandIgnoreError. They run the text on DbConn inside DbTrans and
 * add the reported row count to rowsAffected. BeginTransAction resets rowsAffected, and
 * CommitTransAction or RollbackTransAction hands it back, so the count covers the writes made
 * between those calls. GetNewSequenceNumber uses its own connection and transaction, so a number
 * it hands out stays committed whatever happens to DbTrans.
 */
namespace ClassManager
{
	using System;								//	For exception handling
	using System.Data.OleDb;				//	ADO.NET Classes for accessing OLE DB data sources

	using System.Windows.Forms;			//	For Control class, Windows Controls, and Control class

	using System.Collections;				//	To access the ArrayList class

	using System.Globalization;

	public partial class NCS_DataBase
	{
		/// <summary>
		/// Appends one StuTeaInLesson per row of either the student-in-lesson or the
		/// teacher-in-lesson table, chosen by RecordType, to ArLi without clearing what is already
		/// there. It returns false if AllowRead refuses or the query cannot start, and true
		/// otherwise, including when the table has no rows.
		/// </summary>
		public	bool		_ReadAllStuTeaInLesson(	ArrayList	ArLi,
													StuTeaRecordType	RecordType)		//	StudentInLesson
		{
		 	string			cmdText;
		 	string			TableCaption;
			StuTeaInLesson	tmpStuTeaInLesson;

		 	// When reading is not allowed the method stops here, before any command or reader is
		 	// touched.
		 	if(!AllowRead())
		 	{
		 		return false;
		 	}

			try
			{
				// Only the first column differs between the two tables (StudentID or TeacherID1).
				// The other twelve columns are shared, so the loop below reads positions 0 to 12
				// the same way for both kinds.
				if(RecordType == StuTeaRecordType.Student)
				{
				 	cmdText = "Select StudentID, ";
					TableCaption = GetRealTableName(BaseSize.TabStudInLesson);
				}
				else
				{
	 			 	cmdText = "Select TeacherID1, ";
					TableCaption = GetRealTableName(BaseSize.TabTeacInLesson);
				}
			 	cmdText = cmdText + " LessonID, LessonDate, LessonFrom, LessonTo, LessonSnooze, LessonStatus, ClassRoomID, CourseID, TeacherID, DTL_Name, TimeFrom, TimeTo from "+TableCaption;
				DbCommand.CommandText = cmdText;
				DbCommand.Connection  = DbConn;
				// DbDataReader is a shared field; it stays open for the loop below and is closed
				// after all rows are read.
				DbDataReader			  = DbCommand.ExecuteReader();
			}
			catch (OleDbException eOleDbException)
			{
		 		// OLE DB failures open the error dialog with the SQL text; here the dialog is
		 		// shown each time and gErrorCount is neither checked nor raised.
		 		pFrmDatabaseError = new FrmDatabaseError();
		 		pFrmDatabaseError.DoInit("Error in ReadAllStuTeaInLesson",
		 								 "Error Message",
		 								 DbCommand.CommandText,
		 								 eOleDbException);
			 	pFrmDatabaseError.ShowDialog();
				return false;
			}
			catch (Exception eException)
			{
				// Any other exception is shown in a message box and logged, and the method returns
				// false with ArLi unchanged.
				MessageBox.Show("Error in ReadAllStuTeaInLesson:" + eException.Message);
				MyDebug.DoDebug("Error in ReadAllStuTeaInLesson:" + eException.Message);
				return false;
			}

		 	// Positions follow the select list: 0 to 9 go through DBReadNumber, and 10 to 12 are
		 	// read as strings and trimmed. RecordType is copied onto each entry, so every entry
		 	// keeps which of the two tables it came from.
		 	while (DbDataReader.Read())
		 	{
				tmpStuTeaInLesson				= new StuTeaInLesson();
				tmpStuTeaInLesson.StuTeaID	= DBReadNumber(DbDataReader,0);
				tmpStuTeaInLesson.LessonID    = DBReadNumber(DbDataReader,1);
				tmpStuTeaInLesson.LessonDate	= DBReadNumber(DbDataReader,2);
				tmpStuTeaInLesson.LessonFrom	= DBReadNumber(DbDataReader,3);
				tmpStuTeaInLesson.LessonTo	= DBReadNumber(DbDataReader,4);
				tmpStuTeaInLesson.LessonSnooze   = DBReadNumber(DbDataReader,5);
				tmpStuTeaInLesson.LessonStatus    = DBReadNumber(DbDataReader,6);
				tmpStuTeaInLesson.ClassRoomID    = DBReadNumber(DbDataReader,7);
				tmpStuTeaInLesson.CourseID		= DBReadNumber(DbDataReader,8);
				tmpStuTeaInLesson.TeacherID		= DBReadNumber(DbDataReader,9);
				tmpStuTeaInLesson.DTL_Name	    = DbDataReader.GetString(10).Trim();
				tmpStuTeaInLesson.TimeFrom	    = DbDataReader.GetString(11).Trim();
				tmpStuTeaInLesson.TimeTo		= DbDataReader.GetString(12).Trim();
				tmpStuTeaInLesson.RecordType		= RecordType;
				ArLi.Add(tmpStuTeaInLesson);
			}

			// The shared command and reader are released so the next query can reuse DbCommand and
			// DbDataReader; ADO.NET allows only one open reader per connection.
			DbCommand.Cancel();
			DbDataReader.Close();
			return true;
		}

		/// <summary>
		/// Drains a query that the caller has already executed into DbDataReader, expecting a
		/// numeric ID at position 0 and strings at positions 1 to 3. It always returns true, and an
		/// empty result adds nothing to ArLi.
		/// </summary>
		private	bool		DataReaderStuTea(ArrayList ArLi,
											 StuTeaRecordType RecordType)
		{
		 	while (DbDataReader.Read())
		 	{
				StuTea	tmpStuTea	= new StuTea();
				tmpStuTea.ID    = DBReadNumber(DbDataReader,0);
				tmpStuTea.Name  = DbDataReader.GetString(1).Trim();
				tmpStuTea.AltKey= DbDataReader.GetString(2).Trim();
				tmpStuTea.AltInfo= DbDataReader.GetString(3).Trim();

				// The query supplies none of these values, so they are set to empty strings.
				// BaseStatus is NotChanged because each entry matches what is stored.
				tmpStuTea.WinLoginName       = "";
				tmpStuTea.ComLoginName       = "";
				tmpStuTea.TeacherProfile     = "";
				tmpStuTea.BaseStatus         = BaseStatus.NotChanged;
				tmpStuTea.RecordType		 = RecordType;
				ArLi.Add(tmpStuTea);
			}

			DbCommand.Cancel();
			DbDataReader.Close();
			return true;
		}

		//***************************************************
		//
		//    Transaction Section
		//
		//****************************************************
		public	bool		BeginTransAction()
		{
		 	// With no connection, a closed connection, or gInTransaction already set, it returns
		 	// false silently, so a second BeginTransAction cannot start a nested transaction.
		 	if(DbConn == null)
		 	{
		 		return false;
		 	}
		 	if(DbConn.State != System.Data.ConnectionState.Open)
		 	{
		 		return false;
			}

		 	if(gInTransaction)
		 	{
		 		return false;
		 	}

			MyDebug.DoDebug("BeginTransAction");

		 	// DoInsertCommand adds to this counter, and Commit or Rollback copies it into their
		 	// out parameter.
		 	rowsAffected = 0;
		 	try
		 	{
		 		gInTransaction = true;
		 		// ReadUncommitted lets reads made inside this transaction see changes that other
		 		// transactions have not yet committed.
		 		DbTrans = DbConn.BeginTransaction(System.Data.IsolationLevel.ReadUncommitted);
		 	}
		 	catch(OleDbException eOleDbException)
		 	{
		 		pFrmDatabaseError = new FrmDatabaseError();
		 		pFrmDatabaseError.DoInit("Error in BeginTransAction",
		 								 "Error Message",
		 								 "",
		 								 eOleDbException);
		 		// gErrorCount is shared by all the error paths that check it. The dialog appears
		 		// while the count is 0, 1 or 2, so from the fourth counted error on (count 3) the
		 		// failure only increments the count and returns false.
		 		if(gErrorCount < 3)
		 		{
							pFrmDatabaseError.ShowDialog();
				}
		 		gErrorCount++;

		 		return false;
		 	}
		 	catch(Exception eException)
		 	{
		 		// Non-OLE DB exceptions are written to the error log only, with no dialog and no
		 		// change to gErrorCount.
		 		MyDebug.DoError(eException.Message);
			 	MyDebug.DoError(eException.Source);
			 	MyDebug.DoError(eException.StackTrace);
		 		return false;
			}
		 	return true;
		}

		public	bool		CommitTransAction(out int RowsAffected)
		{
			// Every false return leaves RowsAffected at 0; only a successful commit reports the
			// running total.
			RowsAffected = 0;
		 	if(!gInTransaction)
		 	{
		 		return false;
		 	}
		 	if(DbConn == null)
		 	{
		 		return false;
		 	}
		 	if(DbConn.State != System.Data.ConnectionState.Open)
		 	{
		 		return false;
			}

			MyDebug.DoDebug("CommitTransAction");
		 	try
		 	{
		 		// The flag is cleared before Commit is called, so even a failed commit leaves
		 		// gInTransaction false and a new BeginTransAction can start.
		 		gInTransaction = false;
		 		DbTrans.Commit();
		 	}
		 	catch(OleDbException eOleDbException)
		 	{
		 		pFrmDatabaseError = new FrmDatabaseError();
		 		pFrmDatabaseError.DoInit("Error in CommitTransAction",
		 								 "Error Message",
		 								 "",
		 								 eOleDbException);
		 		if(gErrorCount < 3)
		 		{
							pFrmDatabaseError.ShowDialog();
				}
		 		gErrorCount++;

		 		return false;
		 	}
		 	catch(Exception eException)
		 	{
		 		MyDebug.DoError(eException.Message);
			 	MyDebug.DoError(eException.Source);
			 	MyDebug.DoError(eException.StackTrace);
		 		return false;
			}
			// For example, after writes that affected 3 and then 2 rows since BeginTransAction,
			// RowsAffected comes back as 5.
			RowsAffected = rowsAffected;

		 	return true;
		}

		/// <summary>
		/// Unlike commit, this does not check gInTransaction, though it clears it, and needs
		/// DbTrans to have been set by BeginTransAction.
		/// </summary>
		public	bool		RollbackTransAction(out int RowsAffected)
		{
			RowsAffected = 0;

		 	if(DbConn == null)
		 	{
		 		return false;
		 	}
		 	if(DbConn.State != System.Data.ConnectionState.Open)
		 	{
		 		return false;
			}

			MyDebug.DoDebug("RollbackTransAction");

		 	try
		 	{
		 		// As in commit, the flag is cleared before the provider call, so a failing
		 		// Rollback still leaves it false.
		 		gInTransaction = false;
		 		DbTrans.Rollback();
		 	}
		 	catch(OleDbException eOleDbException)
		 	{
		 		pFrmDatabaseError = new FrmDatabaseError();
		 		pFrmDatabaseError.DoInit("Error in RollbackTransAction",
		 								 "Error Message",
		 								 "",
		 								 eOleDbException);
		 		if(gErrorCount < 3)
		 		{
							pFrmDatabaseError.ShowDialog();
				}
		 		gErrorCount++;

		 		return false;
		 	}
		 	catch(Exception eException)
		 	{
		 		MyDebug.DoError(eException.Message);
			 	MyDebug.DoError(eException.Source);
			 	MyDebug.DoError(eException.StackTrace);
		 		return false;
			}
			// rowsAffected is not reset by the rollback, so the value reported is the count of
			// statements that were just undone.
			RowsAffected = rowsAffected;

		 	return true;
		}

		/// <summary>
		/// Reads the single SeqID row and writes SeqID + 1 guarded by "where SeqID = old value",
		/// then returns the old value. It returns -1 when DbConn2 is missing or closed or a step
		/// fails, and 0 when the guarded update matched no row. That 0 is why _InsertLesson keeps
		/// calling until the result is nonzero.
		/// </summary>
		private long GetNewSequenceNumber()
		{
		 	if(DbConn2 == null)
		 	{
		 		return -1;
		 	}
		 	if(DbConn2.State != System.Data.ConnectionState.Open)
		 	{
		 		return -1;
			}

		 	long	newID;
		 	try
		 	{
		 		// The test database uses the provider's default isolation; otherwise
		 		// RepeatableRead keeps the row that was read from being changed by others until
		 		// this transaction commits.
		 		if(gUSING_TEST_DB)
		 		{
			 		DbTrans2 = DbConn2.BeginTransaction();
			 	}
			 	else
			 	{
		 			DbTrans2 = DbConn2.BeginTransaction(System.Data.IsolationLevel.RepeatableRead);
			 	}
			 	DbCommand2.CommandText	= "Select SeqID from "+GetRealTableName(BaseSize.TabSequence);
			 	DbCommand2.Connection	= DbConn2;
			 	DbCommand2.Transaction	= DbTrans2;
			 	// DbCommand2.Transaction is set before execution, so both the read and the later
			 	// update or insert belong to DbTrans2.
			 	DbDataReader2			= DbCommand2.ExecuteReader();
			}
		 	catch (OleDbException eOleDbException)
		 	{
		 		pFrmDatabaseError = new FrmDatabaseError();
		 		pFrmDatabaseError.DoInit("Error in Get New Sequence Number",
		 								 "Error Message",
		 								 DbCommand2.CommandText,
		 								 eOleDbException);
		 		if(gErrorCount < 3)
		 		{
					pFrmDatabaseError.ShowDialog();
				}
		 		gErrorCount++;
		 		DbTrans2.Rollback();

				return -1;
		 	}
		 	catch(Exception eException)
		 	{
		 		MyDebug.DoError(eException.Message);
			 	MyDebug.DoError(eException.Source);
			 	MyDebug.DoError(eException.StackTrace);
				return -1;
			}

		 	int	rowsAffected;
			// Example: a stored SeqID of 41 gives newID 41 and "update ... set SeqID = 42 where
			// SeqID = 41". One row changes, the transaction commits, and 41 is returned, so the
			// next call returns 42.
			if(DbDataReader2.Read())
		 	{
				newID = DBReadNumber(DbDataReader2,0);
				try
				{
			 		// The reader must be closed before ExecuteNonQuery can run on the same
			 		// connection.
			 		DbCommand2.Cancel();
			 		DbDataReader2.Close();

			 		DbCommand2.CommandText = "update "
			 									+GetRealTableName(BaseSize.TabSequence)
			 									+" set SeqID = "
			 									+(newID + 1).ToString()
			 									+" where SeqID = "
			 									+newID.ToString();
			 		rowsAffected = DbCommand2.ExecuteNonQuery();
		 			// No row matched, meaning SeqID no longer held the value read. The transaction
		 			// still commits, and the caller sees 0 and asks again.
		 			if(rowsAffected == 0)
		 			{
		 				newID = 0;
		 			}
			 		DbTrans2.Commit();
			 	}
			 	catch (OleDbException eOleDbException)
			 	{
			 		pFrmDatabaseError = new FrmDatabaseError();
			 		pFrmDatabaseError.DoInit("Error in Get New Sequence Number",
			 								 "Error Message",
			 								 DbCommand2.CommandText,
			 								 eOleDbException);
					if(gErrorCount < 3)
					{
						pFrmDatabaseError.ShowDialog();
					}
			 		gErrorCount++;
			 		DbTrans2.Rollback();

					return -1;
				}
			}
			else
			{
			 	// An empty sequence table is seeded with 2 so that this call can hand out 1 and
			 	// the next call reads and returns 2.
			 	DbCommand2.Cancel();
		 		DbDataReader2.Close();
			 	DbCommand2.CommandText = "insert into "
			 									+GetRealTableName(BaseSize.TabSequence)
			 									+" (SeqID) values (2)";
			 	try
			 	{
			 		rowsAffected = DbCommand2.ExecuteNonQuery();
		 			if(rowsAffected == 0)
		 			{
		 				newID = -1;
		 			}
			 		DbTrans2.Commit();
			 	}
			 	catch (OleDbException eOleDbException)
			 	{
			 		pFrmDatabaseError = new FrmDatabaseError();
			 		pFrmDatabaseError.DoInit("Error in Get New Sequence Number",
			 								 "Error Message",
			 								 DbCommand2.CommandText,
			 								 eOleDbException);
					if(gErrorCount < 3)
					{
						pFrmDatabaseError.ShowDialog();
					}
			 		gErrorCount++;
			 		DbTrans2.Rollback();

					return -1;
				}

				// Reached only after the insert committed.
				newID = 1;
			}

			return newID;
		}

		/// <summary>
		/// Splits SQL text on semicolons that are outside single-quoted literals and drops the
		/// semicolons. Quote state flips on every apostrophe, so a doubled quote inside a literal
		/// flips twice and stays inside. Example: "insert ... ('a;b'); delete x" gives two pieces,
		/// the first keeping 'a;b' and the second starting with a space. Consecutive semicolons
		/// yield an empty piece, and a trailing empty piece is not added.
		/// </summary>
		private void SplitSQL(string	SplitStr,
							  ArrayList	ArLi)
		{

		 	// Text with no semicolon, or an empty string, is passed through as one item.
		 	if(SplitStr.Length == 0 || SplitStr.IndexOf(";") == -1)
		 	{
		 		ArLi.Add(SplitStr);
		 		return;
		 	}

		 	int	i				= 0;
		 	string	TmpStr		= "";
		 	char[]	TmpCharArray	= SplitStr.ToCharArray();
		 	bool		TmpSign		= false;

			for(;i<TmpCharArray.Length;i++)
			{
				if(TmpCharArray[i] == ';' && !TmpSign)
				{
		 			ArLi.Add(TmpStr);
		 			TmpStr = "";
				}
				else
				{
		 			TmpStr = TmpStr + TmpCharArray[i].ToString();
				}
				if(TmpCharArray[i] == '\'')
				{
					TmpSign = !TmpSign;
				}
			}
			if(TmpStr.Length > 0)
			{
	 			ArLi.Add(TmpStr);
			}

			return;
		}

		/// <summary>
		/// Writes a value as an unquoted number when it parses as a plain decimal, with an optional
		/// sign and point but no thousands separator or exponent, read in the invariant culture.
		/// For example " 0930 " becomes 930, while "12:30" or a null value goes to QuoteStr
		/// instead.
		/// </summary>
		private string NumericLiteral(string Value)
		{
			decimal	TmpNumber;
			// The styles do not allow surrounding white space, so the value is trimmed before
			// parsing.
			if(Value != null
			   && decimal.TryParse(Value.Trim(), NumberStyles.AllowLeadingSign | NumberStyles.AllowDecimalPoint, CultureInfo.InvariantCulture, out TmpNumber))
			{
				return TmpNumber.ToString(CultureInfo.InvariantCulture);
			}
			return QuoteStr(Value);
		}

		/// <summary>
		/// Runs any non-query SQL (insert, update or delete) on DbConn within DbTrans. It returns
		/// OK, RecordNotExist when no row was affected, RecordExist for native error 2627, or Fail.
		/// An empty string returns OK without touching the database.
		/// </summary>
		private	RecordStatus	DoInsertCommand(string	Str)
		{
		 	if(Str.Length == 0)
		 	{
		 		return	RecordStatus.OK;
		 	}
			int	i;
			int	TmpRows;
			bool	TmpBool;
			string	TmpStr;

		 	try
		 	{
				// In split mode each piece runs as its own command and the row counts are summed.
				// The batch counts as RecordNotExist only when the total is zero, so one affected
				// row anywhere makes it OK. Str is replaced by each piece in turn, so error
				// messages show the piece that failed.
				if(gNO_BLOKING_SQL)
				{
					TmpRows = 0;
					ArrayList		ArTmp	= new ArrayList();
					SplitSQL(Str,ArTmp);

					i = 0;
					for(;i<ArTmp.Count;i++)
					{
						Str = (string)ArTmp[i];
						MyDebug.DoDebug((string)ArTmp[i]);
						DbInsCommand.CommandText = (string)ArTmp[i];
						DbInsCommand.Connection  = DbConn;
				 		DbInsCommand.Transaction = DbTrans;
			 			TmpRows		   += DbInsCommand.ExecuteNonQuery();
					}
					// The total is added only after every piece ran, so pieces that ran before a
					// failing one are not counted in rowsAffected.
					rowsAffected += TmpRows;

			 		MyDebug.DoDebug("Rows Affected:" + TmpRows.ToString());
			 		if(TmpRows == 0)
			 		{
			 			return RecordStatus.RecordNotExist;
			 		}
				}
				else
				{
					// The whole text, semicolons included, goes to the provider as one command,
					// and rowsAffected gets whatever ExecuteNonQuery reports for it.
					DbInsCommand.CommandText = Str;
					DbInsCommand.Connection  = DbConn;
			 		DbInsCommand.Transaction = DbTrans;
			 		TmpRows			= DbInsCommand.ExecuteNonQuery();
			 		rowsAffected	+= TmpRows;
			 		MyDebug.DoDebug(Str);
			 		MyDebug.DoDebug("Rows Affected:" + TmpRows.ToString());
			 		if(TmpRows == 0)
			 		{
			 			return RecordStatus.RecordNotExist;
			 		}
				}
		 	}
		 	catch( OleDbException eOleDbException)
		 	{
		 		TmpBool = false;
				// Every error in the exception is checked. On the test database the code at
				// -198839259 returns Fail at once with the message found under
				// "Database_Mesg_AccessDB_Locked", before any 2627 found in a later entry can
				// count.
				for(i=0;i<eOleDbException.Errors.Count;i++)
				{
			 		//	Check for UNIQUE INDEX field
			 		if(eOleDbException.Errors[i].NativeError == 2627)
			 		{
			 			TmpBool = true;
			 		}
			 		if(gUSING_TEST_DB && eOleDbException.Errors[i].NativeError == -198839259)
			 		{
			 			MessageBox.Show(Loc_Language.Get("Database_Mesg_AccessDB_Locked"), Loc_Language.Get("Global_Error"));
			 			MyDebug.DoError(Loc_Language.Get("Database_Mesg_AccessDB_Locked"));
			 			MyDebug.DoError(eOleDbException.Message);
			 			MyDebug.DoError(eOleDbException.Source);
			 			MyDebug.DoError(eOleDbException.StackTrace);
			 			return RecordStatus.Fail;
			 		}
				}
		 		if(TmpBool)
		 		{
		 			// The message depends on the statement's first word, compared in upper case.
		 			// Only INSERT gets the record-exists text, and the dialog is limited by
		 			// gErrorCount as elsewhere.
		 			if(Str.ToUpper().StartsWith("INSERT"))
		 			{
		 				TmpStr = Loc_Language.Get("Database_RecordExist");
		 			}
		 			else
		 			{
						TmpStr = Loc_Language.Get("Database_Mesg_ErrorMesg");
					}
					pFrmDatabaseError = new FrmDatabaseError();
					pFrmDatabaseError.DoInit(Loc_Language.Get("Database_Mesg_NonQuery"),TmpStr,Str,eOleDbException);
					if(gErrorCount < 3)
					{
						pFrmDatabaseError.ShowDialog();
					}
					gErrorCount++;

			 		return	RecordStatus.RecordExist;
		 		}
				else
				{
					// The generic text is kept unless the statement starts with INSERT, UPDATE or
					// DELETE; at most one of these prefixes can match.
					TmpStr = Loc_Language.Get("Database_Mesg_ErrorMesg");
		 			if(Str.ToUpper().StartsWith("INSERT"))
		 			{
						TmpStr = Loc_Language.Get("Database_Mesg_ErrorInsert");
					}
		 			if(Str.ToUpper().StartsWith("UPDATE"))
		 			{
						TmpStr = Loc_Language.Get("Database_Mesg_ErrorUpdate");
					}
		 			if(Str.ToUpper().StartsWith("DELETE"))
		 			{
						TmpStr = Loc_Language.Get("Database_Mesg_ErrorDelete");
					}

					pFrmDatabaseError = new FrmDatabaseError();
					pFrmDatabaseError.DoInit(TmpStr,"",Str,eOleDbException);
					if(gErrorCount < 3)
					{
						pFrmDatabaseError.ShowDialog();
					}
					gErrorCount++;

			 		return RecordStatus.Fail;
			 	}
			}
			catch(Exception eException)
			{
		 		// Non-OLE DB exceptions are only logged; no dialog appears and gErrorCount is
		 		// unchanged.
		 		MyDebug.DoError(eException.Message);
		 		MyDebug.DoError(eException.Source);
		 		MyDebug.DoError(eException.StackTrace);

		 		return RecordStatus.Fail;
			}

		 	return RecordStatus.OK;
		}

		/// <summary>
		/// Runs SQL the same way as DoInsertCommand, but OLE DB failures open no dialog and leave
		/// gErrorCount alone. A 2627 error returns RecordExist quietly, and other errors are logged
		/// with each error's message, native code and SQLState before Fail is returned.
		/// </summary>
		private	RecordStatus	DoInsertCommandIgnoreError(string	Str)
		{
		 	if(Str.Length == 0)
		 	{
		 		return	RecordStatus.OK;
		 	}
			int	i;
			int	TmpRows;
			bool	TmpBool;

		 	try
		 	{
				if(gNO_BLOKING_SQL)
				{
					TmpRows = 0;
					ArrayList		ArTmp	= new ArrayList();
					SplitSQL(Str,ArTmp);

					i = 0;
					for(;i<ArTmp.Count;i++)
					{
						Str = (string)ArTmp[i];
						MyDebug.DoDebug((string)ArTmp[i]);
						DbInsCommand.CommandText = (string)ArTmp[i];
						DbInsCommand.Connection  = DbConn;
				 		DbInsCommand.Transaction = DbTrans;
			 			TmpRows		   += DbInsCommand.ExecuteNonQuery();
					}
					rowsAffected += TmpRows;

			 		MyDebug.DoDebug("Rows Affected:" + TmpRows.ToString());
			 		if(TmpRows == 0)
			 		{
			 			return RecordStatus.RecordNotExist;
			 		}
				}
				else
				{
					// The text is trimmed before execution, while the log line below records it
					// untrimmed.
					DbInsCommand.CommandText = Str.Trim();
					DbInsCommand.Connection  = DbConn;
			 		DbInsCommand.Transaction = DbTrans;
			 		TmpRows			= DbInsCommand.ExecuteNonQuery();
			 		rowsAffected	+= TmpRows;
			 		MyDebug.DoDebug(Str);
			 		MyDebug.DoDebug("Rows Affected:" + TmpRows.ToString());
			 		if(TmpRows == 0)
			 		{
			 			return RecordStatus.RecordNotExist;
			 		}
				}
		 	}
		 	catch( OleDbException eOleDbException)
		 	{
		 		TmpBool = false;
				for(i=0;i<eOleDbException.Errors.Count;i++)
				{
			 		//	Check for UNIQUE INDEX field
			 		if(eOleDbException.Errors[i].NativeError == 2627)
			 		{
			 			TmpBool = true;
			 		}
			 		// On the test database this code still shows a message box, the only visible
			 		// message this method gives.
			 		if(gUSING_TEST_DB && eOleDbException.Errors[i].NativeError == -198839259)
			 		{
			 			MessageBox.Show(Loc_Language.Get("Database_Mesg_AccessDB_Locked"), Loc_Language.Get("Global_Error"));
			 			MyDebug.DoError(Loc_Language.Get("Database_Mesg_AccessDB_Locked"));
			 			MyDebug.DoError(eOleDbException.Message);
			 			MyDebug.DoError(eOleDbException.Source);
			 			MyDebug.DoError(eOleDbException.StackTrace);
			 			return RecordStatus.Fail;
			 		}
				}
		 		if(TmpBool)
		 		{
			 		return	RecordStatus.RecordExist;
		 		}
				else
				{
					MyDebug.DoDebug("Error in DoInsertCommandIgnoreError:" + eOleDbException.Message);
					for(i=0;i<eOleDbException.Errors.Count;i++)
					{
						MyDebug.DoError(string.Format("Error  #{0}   :{1}", i.ToString(), eOleDbException.Errors[i].Message));
						MyDebug.DoError(string.Format("Native error:{0}",eOleDbException.Errors[i].NativeError.ToString()));
						MyDebug.DoError(string.Format("SQL State   :{0}",eOleDbException.Errors[i].SQLState.ToString()));
					}
			 		return RecordStatus.Fail;
			 	}
			}
			catch(Exception eException)
			{
		 		MyDebug.DoError(eException.Message);
		 		MyDebug.DoError(eException.Source);
		 		MyDebug.DoError(eException.StackTrace);

		 		return RecordStatus.Fail;
			}

		 	return RecordStatus.OK;
		}

		/// <summary>
		/// Writes one lesson according to Lesson.BaseStatus. New inserts the lesson with teacher
		/// and student link rows, Deleted removes the links, event log rows and the lesson, and
		/// Changed updates the lesson and its links. For each status, all statements are joined by
		/// "; " and sent once through DoInsertCommand. On success, or for any other status,
		/// BaseStatus becomes NotChanged and true is returned.
		/// </summary>
		public bool		_InsertLesson(		Lesson 		Lesson,
											ArrayList	ArStudentInCourse)
		{
			if(!AllowWrite())
			{
		 		return false;
		 	}

		 	RecordStatus	TmpRS;
		 	string		cmdText;
		 	int			i;
		 	long		Seq;
		 	long		TeacherID;
		 	long		lSnooze;

			// The link tables store snooze as a number. Exactly four characters convert directly,
			// e.g. "0015" becomes 15, and any other length gives 0. Four non-digit characters make
			// Convert.ToInt32 throw out of this method, while the lesson table always keeps the
			// quoted original text.
			if(Lesson.Snooze.Length == 4)
			{
		 		lSnooze = Convert.ToInt32(Lesson.Snooze);
		 	}
		 	else
		 	{
		 		lSnooze = 0;
			}

			TmpRS =  RecordStatus.OK;
		 	if(Lesson.BaseStatus == BaseStatus.New)
		 	{
		 		cmdText   = "insert into " + GetRealTableName(BaseSize.TabLesson)
		 					  + " (ID, CourseID, AltKey, aDate, TimeFrom, TimeTo, Snooze, Status, aComment, ClassRoomID, Recurring, Deleted) values("
		 					  ;

		 		// Calls repeat while the guarded update in GetNewSequenceNumber matched nothing,
		 		// and -1 ends the method with false. Each number is committed on the second
		 		// connection, so it is used up even if the lesson command later fails, and
		 		// Lesson.ID keeps it.
		 		Seq = 0;
		 		while(Seq == 0)
		 		{
		 			Seq = GetNewSequenceNumber();
		 		}
		 		if(Seq == -1)
		 		{
		 			return false;
		 		}
		 		Lesson.ID	= Seq;
		 		// The lesson row stores date, times, snooze and comment as quoted text and Deleted
		 		// as 0, while the link rows below write the same values through NumericLiteral.
		 		cmdText  += 		  Seq.ToString()
		 					  		+ ", "
		 					  + Lesson.CourseID.ToString()
		 					  + ", "
		 					  + QuoteStr(Lesson.AltKey)
		 					  + ", "
		 					  + QuoteStr(Lesson.Date)
		 					  + ", "
		 					  + QuoteStr(Lesson.TimeFrom)
		 					  + ", "
		 					  + QuoteStr(Lesson.TimeTo)
		 					  + ", "
		 					  + QuoteStr(Lesson.Snooze)
		 					  + ", "
		 					  + Lesson.Status.ToString()
		 					  + ", "
		 					  + QuoteStr(Lesson.Comment)
		 					  + ", "
		 					  + Lesson.ClassRoomID.ToString()
		 					  + ", "
		 					  + Lesson.Recurring.ToString()
		 					  + ","
		 					  + 0.ToString ()
		 					  + ")"
		 					  ;
				// TeacherID is left holding the last teacher's ID after this loop and is written
				// on every student row below, or -1 when the lesson has no teacher.
				TeacherID	= -1;
		 		for(i=0;i<(Lesson.TeacherInLesson).Count;i++)
		 		{
		 			// Each teacher entry in memory also receives the new lesson ID. Both
		 			// TeacherID1 and TeacherID in that row get the entry's StuTeaID, and DTL_Name,
		 			// TimeFrom and TimeTo are stored as empty strings.
		 			StuTeaInLesson	tmpStuTeaInLesson=(StuTeaInLesson)Lesson.TeacherInLesson[i];
		 			tmpStuTeaInLesson.LessonID = Seq;
					TeacherID = tmpStuTeaInLesson.StuTeaID;
			 		cmdText = 		 cmdText
			 					      + "; insert into "
			 					      + GetRealTableName(BaseSize.TabTeacInLesson)
			 					      + " (TeacherID1, LessonID, LessonDate, LessonFrom, LessonTo, LessonSnooze, LessonStatus, ClassRoomID, CourseID, TeacherID, DTL_Name, TimeFrom, TimeTo) values("
			 		                                  + TeacherID.ToString()
			 					      + ", "
			 					      + Lesson.ID.ToString()
			 					      + ", "
			 					      + NumericLiteral(Lesson.Date)
			 					      + ", "
			 					      + NumericLiteral(Lesson.TimeFrom)
			    		  		      + ", "
			    		  		      + NumericLiteral(Lesson.TimeTo)
			    		  		      + ", "
			    		  		      + lSnooze.ToString()
			    		  		      + ", "
			    		  		      + Lesson.Status.ToString()
			    		  		      + ", "
			    		  		      + Lesson.ClassRoomID.ToString()
			    		  		      + ", "
			    		  		      + Lesson.CourseID.ToString()
			    		  		      + ", "
			    		  		      + TeacherID.ToString()
			    		  		      + ", "
			    		  		      + QuoteStr("")
			    		  		      + ", "
			    		  		      + QuoteStr("")
			    		  		      + ", "
			    		  		      + QuoteStr("")
			    		  		      + ")"
			 					      ;
   				}
		 		// Student rows come from ArStudentInCourse, not from the lesson. For example, two
		 		// teachers and three students make six statements: one lesson insert, two teacher
		 		// links and three student links.
		 		for(i=0;i<ArStudentInCourse.Count;i++)
		 		{
		 			StuTea	tmpStuTea=(StuTea)ArStudentInCourse[i];
			 		cmdText = 		 cmdText
			 					      + "; insert into "
			 					      + GetRealTableName(BaseSize.TabStudInLesson)
			 					      + " (StudentID, LessonID, LessonDate, LessonFrom, LessonTo, LessonSnooze, LessonStatus, ClassRoomID, CourseID, TeacherID, DTL_Name, TimeFrom, TimeTo) values("
			 					      + tmpStuTea.ID.ToString()
			 					      + ", "
			 					      + Lesson.ID.ToString()
			 					      + ", "
			 					      + NumericLiteral(Lesson.Date)
			 					      + ", "
			 					      + NumericLiteral(Lesson.TimeFrom)
			    		  		      + ", "
			    		  		      + NumericLiteral(Lesson.TimeTo)
			    		  		      + ", "
			    		  		      + lSnooze.ToString()
			    		  		      + ", "
			    		  		      + Lesson.Status.ToString()
			    		  		      + ", "
			    		  		      + Lesson.ClassRoomID.ToString()
			    		  		      + ", "
			    		  		      + Lesson.CourseID.ToString()
			    		  		      + ", "
			    		  		      + TeacherID.ToString()
			    		  		      + ", "
			    		  		      + QuoteStr("")
			    		  		      + ", "
			    		  		      + QuoteStr("")
			    		  		      + ", "
			    		  		      + QuoteStr("")
			    		  		      + ")"
			 					      ;
   				}
				// When the lesson insert succeeds at least one row is affected, so RecordNotExist
				// cannot come from this batch; a duplicate ID gives RecordExist and false.
				TmpRS = DoInsertCommand(cmdText);
			}

		 	if(Lesson.BaseStatus == BaseStatus.Deleted)
		 	{
		 		// Dependent rows go first: teacher links, event log and student links, then the
		 		// lesson row last. If the lesson and all its rows are already gone, zero rows are
		 		// affected and the method returns false.
		 		cmdText = "delete from " + GetRealTableName(BaseSize.TabTeacInLesson) + " where LessonID = " + Lesson.ID.ToString();
		 		cmdText = cmdText+ "; delete from " + GetRealTableName(BaseSize.TabEventLog) + " where LessonID = " + Lesson.ID.ToString();
		 		cmdText = cmdText+ "; delete from " + GetRealTableName(BaseSize.TabStudInLesson) + " where LessonID = " + Lesson.ID.ToString();
		 		cmdText = cmdText+ "; delete from " + GetRealTableName(BaseSize.TabLesson) + " where ID = " + Lesson.ID.ToString();
				TmpRS   = DoInsertCommand(cmdText);
			}
		 	if(Lesson.BaseStatus == BaseStatus.Changed)
		 	{
		 		// The lesson row is updated by ID with quoted text fields, while the link updates
		 		// below match every row with this LessonID.
		 		cmdText =    "update "
					  	   + GetRealTableName(BaseSize.TabLesson)
					  	   + " set "
					  	   + "aDate = "
					  	   + QuoteStr(Lesson.Date)
					  	   + " ,"
					  	   + "TimeFrom = "
					  	   + QuoteStr(Lesson.TimeFrom)
					  	   + " ,"
					  	   + "TimeTo = "
					  	   + QuoteStr(Lesson.TimeTo)
					  	   + " ,"
					  	   + "Snooze = "
					  	   + QuoteStr(Lesson.Snooze)
					  	   + " ,"
					  	   + "Status = "
					  	   + Lesson.Status.ToString()
					  	   + " ,"
					  	   + "aComment = "
					  	   + QuoteStr(Lesson.Comment)
					  	   + " ,"
					  	   + "AltKey = "
					  	   + QuoteStr(Lesson.AltKey)
					  	   + " ,"
					  	   + "ClassRoomID = "
					  	   + Lesson.ClassRoomID.ToString()
					  	   + " ,"
					  	   + "CourseID = "
					  	   + Lesson.CourseID.ToString()
					  	   + " ,"
					  	   + "Recurring = "
					  	   + Lesson.Recurring.ToString()
					  	   + " where ID = "
					  	   + Lesson.ID.ToString()
		 					  ;
				TeacherID 	= -1;
		 		// Only the first teacher entry is used, and the update applies to every teacher
		 		// row of this lesson; TeacherID1 is set only when every teacher entry names that
		 		// teacher, so the rows of different teachers keep their own.
		 		if((Lesson.TeacherInLesson).Count > 0)
		 		{
		 			StuTeaInLesson	tmpStuTeaInLesson=(StuTeaInLesson)Lesson.TeacherInLesson[0];
					TeacherID = tmpStuTeaInLesson.StuTeaID;
					// Example: teacher entries with StuTeaID 7 and 7 set TeacherID1 = 7, while 7
					// and 9 leave TeacherID1 out. The TeacherID column takes the entry's TeacherID
					// field, not its StuTeaID.
					bool OneTeacher = true;
					foreach (StuTeaInLesson tmpOther in Lesson.TeacherInLesson)
						if (tmpOther.StuTeaID != TeacherID) OneTeacher = false;
			 		cmdText = 		 cmdText
						  	   + "; update "
						  	   + GetRealTableName(BaseSize.TabTeacInLesson)
						  	   + " set "
					  	   	   + "LessonDate = "
					  	   	   + NumericLiteral(Lesson.Date)
				  	   		   + " , "
					  	   	   + "LessonFrom = "
					  	   	   + NumericLiteral(Lesson.TimeFrom)
					  	   	   + " , "
			 					      + "LessonTo = "
			 					      + NumericLiteral(Lesson.TimeTo)
			 					      + " , "
					  	   	   + "LessonSnooze = "
					  	   	   + lSnooze.ToString()
					  	   	   + " , "
					  	   	   + "LessonStatus = "
					  	   	   + Lesson.Status.ToString()
					  	   	   + " , "
					  	   	   + "ClassRoomID = "
					  	   	   + Lesson.ClassRoomID.ToString()
					  	   	   + " , "
					  	   	   + "CourseID = "
					  	   	   + Lesson.CourseID.ToString()
					  	   	   + " , "
					  	   	   + (OneTeacher
					  	   	      ? "TeacherID1 = " + tmpStuTeaInLesson.StuTeaID.ToString() + " , "
					  	   	      : "")
					  	   	   + "TeacherID = "
					  	   	   + tmpStuTeaInLesson.TeacherID.ToString()
						  	   + " where LessonID = "
						  	   + Lesson.ID.ToString()
					 	      ;
   				}
		 		// TeacherID here is the first teacher's ID, or -1 without one, and is written on
		 		// all student rows of the lesson.
		 		if(ArStudentInCourse.Count > 0)
		 		{
			 		// The contents of ArStudentInCourse are not used here; it only decides whether
			 		// the student-link update is appended at all.
			 		cmdText = cmdText
						  	   + "; update "
						  	   + GetRealTableName(BaseSize.TabStudInLesson)
						  	   + " set "
						 	   + "LessonDate = "
						 	   + NumericLiteral(Lesson.Date)
				  	   		   + " , "
						 	   + "LessonFrom = "
						 	   + NumericLiteral(Lesson.TimeFrom)
						 	   + " , "
			 					      + "LessonTo = "
			 					      + NumericLiteral(Lesson.TimeTo)
			 					      + " , "
						 	   + "LessonSnooze = "
						 	   + lSnooze.ToString()
						 	   + " , "
						 	   + "LessonStatus = "
						 	   + Lesson.Status.ToString()
						 	   + " , "
						 	   + "ClassRoomID = "
						 	   + Lesson.ClassRoomID.ToString()
						 	   + " , "
						 	   + "CourseID = "
						 	   + Lesson.CourseID.ToString()
						 	   + " , "
						  	   + "TeacherID = "
						  	   + TeacherID.ToString()
						   	 + " where LessonID = "
						  	   + Lesson.ID.ToString()
					 	      ;
   				}
				// With no teachers and no students only the lesson update runs, and a lesson ID
				// that matches no row gives RecordNotExist and false.
				TmpRS = DoInsertCommand(cmdText);
			}

		 	// TmpRS stays OK when BaseStatus is none of New, Deleted or Changed, so such a lesson
		 	// is only marked NotChanged.
		 	if(TmpRS != RecordStatus.OK)
		 	{
		 		return false;
		 	}
		 	Lesson.BaseStatus = BaseStatus.NotChanged;

		 	return true;
		}

		/// <summary>
		/// Removes the link row for every pair of a student in ArDelete and a lesson in ArLesson,
		/// then inserts a link row for every pair from ArInsert and ArLesson. Deletes are queued
		/// before inserts, and one batch may hold both. Example: 3 students to delete and 20
		/// lessons give 60 deletes; the first 50 run at once and the other 10 join the inserts.
		/// Batches already sent stay executed within DbTrans when a later one fails.
		/// </summary>
		public	bool		_UpdateStudInLesson(	ArrayList ArDelete,
													ArrayList ArInsert,
													ArrayList ArLesson)
		{
			if(!AllowWrite())
			{
		 		return false;
		 	}
		 	string	cmdText;
			int	i,j;
			long	lSnooze;
			long	TeacherID;
			long	UpdateCount;

			cmdText     = "";
			UpdateCount = 0;
			for(i=0;i<ArDelete.Count;i++)
			{
		 		StuTea	tmpStuTea = (StuTea)ArDelete[i];
				for(j=0;j<ArLesson.Count;j++)
				{
		 			Lesson tmpLesson = (Lesson)ArLesson[j];
					// The separator goes only between statements, so a batch never begins with ";
					// ", and after a flush cmdText starts empty again.
					if(cmdText.Length > 0)
					{
						cmdText = cmdText +"; ";
					}
			 		cmdText = 		 cmdText
			 					       + "delete from " + GetRealTableName(BaseSize.TabStudInLesson)
			 					       + " where StudentID = " + tmpStuTea.ID.ToString()
			 					       + " and LessonID = "	+ tmpLesson.ID.ToString();
		 			// A single counter covers both loops, so batch boundaries do not line up with
		 			// the change from deletes to inserts.
		 			UpdateCount++;
		 			// Statements are flushed in batches of 50 to keep each command short; a
		 			// failed intermediate batch makes the method return false.
		 			if(UpdateCount == 50)
		 			{
		 				UpdateCount = 0;
		 				// In split mode a batch of deletes that matches no rows at all returns
		 				// RecordNotExist, which also makes this method return false.
		 				if(DoInsertCommand(cmdText) != RecordStatus.OK)
		 				{
		 					return false;
		 				}
		 				cmdText = "";
		 			}
   				}
			}
			for(i=0;i<ArInsert.Count;i++)
			{
		 		StuTea	tmpStuTea = (StuTea)ArInsert[i];
				for(j=0;j<ArLesson.Count;j++)
				{
		 			Lesson tmpLesson = (Lesson)ArLesson[j];
					if(cmdText.Length > 0)
					{
						cmdText = cmdText +"; ";
					}
		 			// Each inserted link takes the StuTeaID of its lesson's first teacher entry,
		 			// or -1 when there is none, and snooze is converted by the same four-character
		 			// rule as in _InsertLesson.
		 			TeacherID = -1;
		 			if((tmpLesson.TeacherInLesson).Count > 0)
		 			{
		 				StuTeaInLesson	tmpStuTeaInLesson=(StuTeaInLesson)tmpLesson.TeacherInLesson[0];
						TeacherID = tmpStuTeaInLesson.StuTeaID;
		 			}
		 			if(tmpLesson.Snooze.Length == 4)
		 			{
		 				lSnooze = Convert.ToInt32(tmpLesson.Snooze);
		 			}
		 			else
		 			{
		 				lSnooze = 0;
		 			}
			 		cmdText  = 	  cmdText
			 					      + "insert into "
			 					      + GetRealTableName(BaseSize.TabStudInLesson)
			 					      + " (StudentID, LessonID, LessonDate, LessonFrom, LessonTo, LessonSnooze, LessonStatus, ClassRoomID, CourseID, TeacherID, DTL_Name, TimeFrom, TimeTo) values("
			 					      + tmpStuTea.ID.ToString()
			 					      + ", "
			 					      + tmpLesson.ID.ToString()
			 					      + ", "
			 					      + NumericLiteral(tmpLesson.Date)
			 					      + ", "
			 					      + NumericLiteral(tmpLesson.TimeFrom)
			    		  		      + ", "
			    		  		      + NumericLiteral(tmpLesson.TimeTo)
			    		  		      + ", "
			    		  		      + lSnooze.ToString()
			    		  		      + ", "
			    		  		      + tmpLesson.Status.ToString()
			    		  		      + ", "
			    		  		      + tmpLesson.ClassRoomID.ToString()
			    		  		      + ", "
			    		  		      + tmpLesson.CourseID.ToString()
			    		  		      + ", "
			    		  		      + TeacherID.ToString()
			    		  		      + ", "
			    		  		      + QuoteStr("")
			    		  		      + ", "
			    		  		      + QuoteStr("")
			    		  		      + ", "
			    		  		      + QuoteStr("")
			    		  		      + ")"
			 					      ;
		 			UpdateCount++;
		 			if(UpdateCount == 50)
		 			{
		 				UpdateCount = 0;
		 				// The same rules as for the delete batches apply: a non-OK result ends the
		 				// method with false, while earlier batches remain executed.
		 				if(DoInsertCommand(cmdText) != RecordStatus.OK)
		 				{
		 					return false;
		 				}
		 				cmdText = "";
		 			}
   				}
			}

		 	// Sends whatever is left after the last full batch; an empty string returns OK.
		 	if(DoInsertCommand(cmdText) != RecordStatus.OK)
		 	{
		 		return false;
		 	}

		 	return true;
		}
	}
}
