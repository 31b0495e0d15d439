/*
 * Provides the write, delete and dependency-check routines of the NCS_DataBase class. Each write
 * method first consults AllowWrite and then builds SQL text by concatenating table names from
 * GetRealTableName with QuoteStr-quoted values. Several statements are often joined with "; " and
 * sent through a single DoInsertCommand call. The CheckDepen_ methods instead run queries through
 * DoReadSQL, which leaves its result in the shared DbDataReader field; each caller tests HasRows
 * and must then Cancel the shared DbCommand and Close that reader before the next query can reuse
 * them. A false result from a check comes with a localized message explaining what blocks the
 * change.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using System.Data.OleDb;


namespace ClassManager
{
	public partial class NCS_DataBase
	{
		#region Database Import/Export
		// PURPOSE:  Insert StudentTeacherGroup in CourseGroupMember	
		public bool _InsertTeacherGroupInCourse(long CourseID, System.Collections.ArrayList ArLi)
		{
			// Returns false without touching the database when writing is not allowed, so callers
			// cannot tell this case apart from a failed write.
			if(!AllowWrite())
				return false;

			// Replaces the course's teacher-group links in one batch: all existing rows for the
			// course are deleted first, then one insert is appended per list entry. An empty list
			// therefore just clears the links.
			string SQL=	"Delete from "+GetRealTableName(BaseSize.TabTeachGrInCourse)+" where CourseID = "+CourseID.ToString();
						
			for(int i=0;i < ArLi.Count;i++)
			{
				StuTeaGroup		pStuTeaGroup;

				// Each ArrayList entry is cast to StuTeaGroup, so an entry of any other type
				// throws InvalidCastException here.
				pStuTeaGroup	=(StuTeaGroup)ArLi[i];
				SQL			+=	"; insert into "+GetRealTableName(BaseSize.TabTeachGrInCourse)+" "+
									"(CourseID, TeacherGroupID) values("+
									CourseID.ToString()+", "+
									pStuTeaGroup.ID.ToString()+")";
			}

			// The RecordStatus returned by DoInsertCommand is not checked, so this method returns
			// true whenever writing is allowed.
			DoInsertCommand(SQL);

			return true;
		}

		/// <summary>
		/// Change TimeTables
		/// </summary>
		/// <param name="pTimeTable"></param>
		/// <returns></returns>
		public bool InsertTimeTables(TimeTables pTimeTable)
		{
			if(!AllowWrite())
				return false;

			TimeTableElement	pTimeTableElement;
			// Starts as OK, so a timetable whose BaseStatus matches none of the three branches
			// falls through, returns true and is marked NotChanged.
			RecordStatus		pRecordStatus=RecordStatus.OK;
			string			SQL;
			int				i;

			// The three status checks are separate ifs, not else-ifs. This works because
			// BaseStatus is only reset at the end, so at most one branch matches per call.
			if(pTimeTable.BaseStatus == BaseStatus.New)
			{
				// INSERT
				long	NewID=0;
				// GetNewSequenceNumber is retried while it yields 0. A result of -1 ends the loop
				// and is treated as failure.
				while(NewID == 0)
					NewID	=GetNewSequenceNumber();
				if(NewID == -1)
					return false;

				// The new ID is written back to the object before the SQL runs, so it stays
				// assigned even if the insert fails.
				pTimeTable.ID		=NewID;

				SQL	="insert into "+GetRealTableName(BaseSize.TabTimeTables)+" "+
						"(ID, aName, StartTime, EndTime, LessonLength, RecessLength) values ("+
												NewID.ToString()																			+", "+
												QuoteStr(pTimeTable.Name)															+", "+
												QuoteStr(pTimeTable.StartTime)														+", "+
												QuoteStr(pTimeTable.EndTime)														+", "+
												pTimeTable.LessonLength.ToString()													+", "+
												pTimeTable.RecessLength.ToString()													+")";

				// Child rows are numbered by their list position: with three elements, aNumber
				// becomes 0, 1 and 2.
				for(i=0;i < pTimeTable.TimeElemets.Count;i++)
				{
					pTimeTableElement			=(TimeTableElement)pTimeTable.TimeElemets[i];

					SQL	+="; insert into "+GetRealTableName(BaseSize.TabTimeTable)+" (TimeTableID, aNumber, LessonName, TimeFrom, TimeTo) values ("+
							pTimeTable.ID.ToString()									+", "+
							i.ToString()												+", "+
							QuoteStr(pTimeTableElement.LessonName)						+", "+
							QuoteStr(pTimeTableElement.TimeFrom)						+", "+
							QuoteStr(pTimeTableElement.TimeTo)							+")";
				}

				// The parent row and all element rows go out as one batched command, and its
				// status decides the method's result.
				pRecordStatus	=DoInsertCommand(SQL);
			}

			if(pTimeTable.BaseStatus == BaseStatus.Changed)
			{
				// UPDATE
				SQL	="update "+GetRealTableName(BaseSize.TabTimeTables)+" "+
						"set "+
						"aName = "+QuoteStr(pTimeTable.Name)						+", "+
						"StartTime = "+QuoteStr(pTimeTable.StartTime)				+", "+
						"EndTime = "+QuoteStr(pTimeTable.EndTime)					+", "+
						"LessonLength = "+pTimeTable.LessonLength.ToString()		+", "+
						"RecessLength = "+pTimeTable.RecessLength.ToString()		+" "+
						"where ID = "+pTimeTable.ID.ToString()						;

				// Elements are not updated in place. All rows for the timetable are deleted and
				// the current list is re-inserted with fresh aNumber values, so removed or
				// reordered elements are handled the same way as edits.
				SQL=SQL+"; delete from "+GetRealTableName(BaseSize.TabTimeTable)+" where TimeTableID = "+pTimeTable.ID.ToString();
				for(i=0;i < pTimeTable.TimeElemets.Count;i++)
				{
					pTimeTableElement			=(TimeTableElement)pTimeTable.TimeElemets[i];
					SQL	+="; insert into "+GetRealTableName(BaseSize.TabTimeTable)+" (TimeTableID, aNumber, LessonName, TimeFrom, TimeTo) values ("+
							pTimeTable.ID.ToString()									+", "+
							i.ToString()												+", "+
							QuoteStr(pTimeTableElement.LessonName)						+", "+
							QuoteStr(pTimeTableElement.TimeFrom)						+", "+
							QuoteStr(pTimeTableElement.TimeTo)							+")";
				}

				pRecordStatus		=DoInsertCommand(SQL);
			}

			if(pTimeTable.BaseStatus == BaseStatus.Deleted)
			{
				// DELETE
				SQL		="delete from "+GetRealTableName(BaseSize.TabTimeTable)+" where TimeTableID = "+pTimeTable.ID.ToString()+
						"; delete from "+GetRealTableName(BaseSize.TabTimeTables)+" where ID = "+pTimeTable.ID.ToString();
				pRecordStatus		=DoInsertCommand(SQL);

				// A timetable that is already gone counts as successfully deleted.
				if(pRecordStatus == RecordStatus.RecordNotExist)
				{
					MyDebug.DoDebug("InsertTimeTables: RecordStatus changed to OK");
					pRecordStatus	=RecordStatus.OK;
				}
			}

			if(pRecordStatus != RecordStatus.OK)
				return false;

			// Resetting the status only after success means a failed save keeps its
			// New/Changed/Deleted flag, so a later call can try again.
			pTimeTable.BaseStatus	=BaseStatus.NotChanged;

			return true;
		}

		/// <summary>
		/// Change Configuration
		/// </summary>
		/// <param name="Key"></param>
		/// <param name="Value"></param>
		/// <returns></returns>
		public bool InsertConfiguration(string Key,string Value)
		{
			if(!AllowWrite())
				return false;

			string			SQL;
			RecordStatus	pRecordStatus;

			// Works as an upsert by key: any existing row for Key is deleted, then the new pair is
			// inserted.
			SQL	="delete from "+GetRealTableName(BaseSize.TabConfiguration)+" where Key_s = "+QuoteStr(Key);
			pRecordStatus	=DoInsertCommand(SQL);

			switch(pRecordStatus)
			{
				case RecordStatus.OK:
				// A missing row is normal for a key being stored for the first time, so it is
				// handled like a successful delete.
				case RecordStatus.RecordNotExist:
					SQL	="insert into "+GetRealTableName(BaseSize.TabConfiguration)+
							" (Key_s, Value_s) values ("+
							QuoteStr(Key)			+", "+
							QuoteStr(Value)			+")";
					pRecordStatus	=DoInsertCommand(SQL);
					if(pRecordStatus != RecordStatus.OK)
						return false;
					else
						return true;
			}

			// Any other status from the delete stops the method before the insert and reports
			// failure.
			return false;
		}

		/// <summary>
		/// saves local preferences in Sequel-database
		/// </summary>
		/// <param name="LoginName"></param>
		/// <param name="ArLi"></param>
		/// <param name="LocalConfList"></param>
		/// <returns></returns>
		public bool InsertUserConfig(string LoginName, ArrayList ArLi, ArrayList LocalConfList)
		{
			string								SQL;
			int									Idx,i,j;
			UserConfig.UserConfigItem			pUserConfigItem,pLocalConfigItem;
			bool								Found;
			long								NewID;
			ClassManagerTable						pClassManagerTable=new ClassManagerTable();

			if(!AllowWrite())
				return false;

			Idx	=0;

			// Looks up the declared length of the ValueString column so values can be trimmed to
			// fit. If no such column is listed, Idx stays 0.
			for(i=0;i < BaseSize.TabUserConfig.Count;i++)
			{
				pClassManagerTable		=(ClassManagerTable)BaseSize.TabUserConfig[i];
				if(String.Compare(pClassManagerTable.ColumnName,"ValueString") == 0)
				{
					Idx	=pClassManagerTable.ColumnLength;
					break;
				}
			}

			for(i=0;i < ArLi.Count;i++)
			{
				pUserConfigItem		=(UserConfig.UserConfigItem)ArLi[i];

				Found				=false;
				// Only the first local item with the same KeyField is compared, because of the
				// break below.
				for(j=0;j < LocalConfList.Count;j++)
				{
					pLocalConfigItem	=(UserConfig.UserConfigItem)LocalConfList[j];
					// Compare KeyField (Not That etc.)
					if(String.Compare(pLocalConfigItem.KeyField,pUserConfigItem.KeyField) == 0)
					{
						// Change values if necessary
						if(String.Compare(pLocalConfigItem.ValueString,pUserConfigItem.ValueString) != 0 ||
							pLocalConfigItem.ValueInt != pUserConfigItem.ValueInt ||
							pLocalConfigItem.PosX != pUserConfigItem.PosX ||
							pLocalConfigItem.PosY != pUserConfigItem.PosY ||
							pLocalConfigItem.PosW != pUserConfigItem.PosW ||
							pLocalConfigItem.PosH != pUserConfigItem.PosH)
						{
							// Truncates the caller's item in place. For example, with a column
							// length of 50 a 60-character value keeps its first 50 characters, and
							// the item object itself is changed.
							if(pUserConfigItem.ValueString.Length > Idx)
								pUserConfigItem.ValueString		=pUserConfigItem.ValueString.Substring(0,Idx);

							SQL	="update "+GetRealTableName(BaseSize.TabUserConfig)+" set "+
								"LoginName = "+QuoteStr(pUserConfigItem.LoginName)	+", "+
								"KeyField = "+QuoteStr(pUserConfigItem.KeyField)	+", "+
								"ValueString = "+QuoteStr(pUserConfigItem.ValueString)	+", "+
								"ValueInt = "+pUserConfigItem.ValueInt					+", "+
								"PosX = "+pUserConfigItem.PosX							+", "+
								"PosY = "+pUserConfigItem.PosY							+", "+
								"PosW = "+pUserConfigItem.PosW							+", "+
								"PosH = "+pUserConfigItem.PosH							+
								" where ID = "+pUserConfigItem.ID.ToString();

							// Update results are ignored, so a failed update still lets the method
							// return true.
							DoInsertCommand(SQL);
						}
						Found	=true;
						break;
					}
				}
				// An item without a local match but with an ID other than -1 is skipped; only
				// items flagged -1 are new.
				if(!Found && pUserConfigItem.ID == -1)	// save only new KeyFields not yet in DB
				{
					// New ID for Database
					NewID		=0;
					while(NewID == 0)
						NewID	=GetNewSequenceNumber();
					if(NewID == -1)
						return false;

					SQL	="insert into "+GetRealTableName(BaseSize.TabUserConfig)+" "+
						"(ID, LoginName, KeyField, ValueString, ValueInt, PosX, PosY, PosW, PosH) values ("+
						NewID.ToString()															+", "+
						QuoteStr(pUserConfigItem.LoginName)									+", "+
						QuoteStr(pUserConfigItem.KeyField)									+", "+
						QuoteStr(pUserConfigItem.ValueString)									+", "+
						pUserConfigItem.ValueInt												+", "+
						pUserConfigItem.PosX													+", "+
						pUserConfigItem.PosY													+", "+
						pUserConfigItem.PosW													+", "+
						pUserConfigItem.PosH													+")";
					DoInsertCommand(SQL);
					// Storing the new ID on the item means the next call will not insert it again.
					pUserConfigItem.ID	=NewID;
				}
			}
			return true;
		}

		/// <summary>
		/// deletes course and everything depend on it
		/// </summary>
		/// <param name="CourseID"></param>
		/// <returns></returns>
		public bool CleanupCourse(long CourseID)
		{
			string	SQL;
			int		Ic;

			if(!AllowWrite())
				return false;
			

			// Each delete runs in its own transaction, so an error part-way leaves the earlier
			// tables already cleared. Results are not checked, and the method returns true once
			// writing is allowed.
			SQL=		"Delete from "+GetRealTableName(BaseSize.TabCourseMember)+
						" where CourseID = "+CourseID.ToString();
			BeginTransAction();
			DoInsertCommand(SQL);
			CommitTransAction(out Ic);

			SQL=		"Delete from "+GetRealTableName(BaseSize.TabCourseGrMember)+
						" where CourseID = "+CourseID.ToString();
			BeginTransAction();
			DoInsertCommand(SQL);
			CommitTransAction(out Ic);

			SQL=		"Delete from "+GetRealTableName(BaseSize.TabStudInCourse)+
						" where CourseID = "+CourseID.ToString();
			BeginTransAction();
			DoInsertCommand(SQL);
			CommitTransAction(out Ic);

			SQL=		"Delete from "+GetRealTableName(BaseSize.TabTeacherInCourse)+
						" where CourseID = "+CourseID.ToString();
			BeginTransAction();
			DoInsertCommand(SQL);
			CommitTransAction(out Ic);

			SQL=		"Delete from "+GetRealTableName(BaseSize.TabTeacInCourse)+
						" where CourseID = "+CourseID.ToString();
			BeginTransAction();
			DoInsertCommand(SQL);
			CommitTransAction(out Ic);

			SQL=		"Delete from "+GetRealTableName(BaseSize.TabTeachGrInCourse)+
						" where CourseID = "+CourseID.ToString();
			BeginTransAction();
			DoInsertCommand(SQL);
			CommitTransAction(out Ic);

			SQL=		"Delete from "+GetRealTableName(BaseSize.TabResource)+
						" where CourseID = "+CourseID.ToString();
			BeginTransAction();
			DoInsertCommand(SQL);
			CommitTransAction(out Ic);

			// Rows keyed by LessonID are removed through a subquery on the lesson table. That is
			// why these three deletes come before the lessons themselves are deleted; afterwards
			// the subquery would find nothing.
			SQL=		"Delete from "+GetRealTableName(BaseSize.TabStudInLesson)+" where LessonID in ("+
						"select ID from "+GetRealTableName(BaseSize.TabLesson)+" where CourseID = "+CourseID.ToString()+")";
			BeginTransAction();
			DoInsertCommand(SQL);
			CommitTransAction(out Ic);

			SQL=		"Delete from "+GetRealTableName(BaseSize.TabTeacInLesson)+" where LessonID in ("+
						"select ID from "+GetRealTableName(BaseSize.TabLesson)+" where CourseID = "+CourseID.ToString()+")";
			BeginTransAction();
			DoInsertCommand(SQL);
			CommitTransAction(out Ic);

			SQL=		"Delete from "+GetRealTableName(BaseSize.TabEventLog)+" where LessonID in ("+
						"select ID from "+GetRealTableName(BaseSize.TabLesson)+" where CourseID = "+CourseID.ToString()+")";
			BeginTransAction();
			DoInsertCommand(SQL);
			CommitTransAction(out Ic);

			SQL=		"Delete from "+GetRealTableName(BaseSize.TabLesson)+" where CourseID = "+CourseID.ToString();
			BeginTransAction();
			DoInsertCommand(SQL);
			CommitTransAction(out Ic);

			// The course row itself is deleted last, after every table that refers to it by
			// CourseID.
			SQL=		"Delete from "+GetRealTableName(BaseSize.TabCourse)+" where ID = "+CourseID.ToString();
			BeginTransAction();
			DoInsertCommand(SQL);
			CommitTransAction(out Ic);

			return true;
		}
		#endregion Database Import/Export

		#region database functions for checking dependencies
		/// <summary>
		/// Runs a query on the shared DbCommand within the current connection and transaction, and
		/// stores the open reader in the DbDataReader field. Returns true when the reader is open;
		/// the caller then owns it and must close it. On failure it shows an error dialog and
		/// returns false.
		/// </summary>
		private bool DoReadSQL(string SQL,string ErrorCaption)
		{
			try
			{
				MyDebug.DoDebug("DoReadSQL:"+SQL+"   ["+ErrorCaption+"]");

				DbCommand.CommandText		=SQL;
				DbCommand.Connection			=DbConn;
				DbCommand.Transaction			=DbTrans;
				DbDataReader					=DbCommand.ExecuteReader();

				return true;
			}
			catch(OleDbException e)
			{
				// Database errors open the detailed error form with the failing SQL text, while
				// any other exception only gets a plain message box.
				pFrmDatabaseError		=new FrmDatabaseError();
                pFrmDatabaseError.DoInit(ErrorCaption, "Error Message", DbCommand.CommandText, e);
				pFrmDatabaseError.ShowDialog();
			}	 
			catch(Exception e)
			{
				MessageBox.Show(e.Message,ErrorCaption);
			}
			return false;
		}

		/// <summary>
		/// checks if something depends on the record
		/// </summary>
		/// <param name="StuTeaID"></param>
		/// <param name="RecordType"></param>
		/// <param name="Mesg"></param>
		/// <returns></returns>
		public bool CheckDepen_StuTea(long StuTeaID, StuTeaRecordType RecordType, out string Mesg)
		{
			Mesg="";

			string			SQL;

			if(!AllowWrite())
				return false;

			// Students are never blocked by this check; only teachers are looked up.
			if(RecordType == StuTeaRecordType.Student)
				return true;

			// Check Teacher
			string			Check="Check Teacher";

			// Counts a teacher as in use only through courses that are not deleted and whose
			// period is still open (Closed = 0).
			SQL		="Select C.ID from "+
						GetRealTableName(BaseSize.TabTeacherInCourse)+" TIC, "+
						GetRealTableName(BaseSize.TabCourse)+" C, "+
						GetRealTableName(BaseSize.TabPeriod)+" P "+
						"where TIC.CourseID = C.ID and C.PeriodID = P.ID and P.Closed = "+0.ToString()+" and C.Deleted = "+0.ToString()+" and TIC.TeacherID = "+StuTeaID.ToString();
			if(DoReadSQL(SQL,Check))
			{
				if(DbDataReader.HasRows)
				{
					Mesg=Loc_Language.Get("Database_DependencyTeacer");
					DbCommand.Cancel();
					DbDataReader.Close();
					return false;
				}
			}
			// This cleanup also runs after DoReadSQL failed, so a failed query still returns true
			// here.
			Mesg="";
			DbCommand.Cancel();
			DbDataReader.Close();
			return true;
		}

		/// <summary>
		/// checks is something depends on the record
		/// </summary>
		/// <param name="StuTeaGroupID"></param>
		/// <param name="RecordType"></param>
		/// <param name="Mesg"></param>
		/// <returns></returns>
		public bool CheckDepen_StuTeaGroup(long StuTeaGroupID, StuTeaRecordType RecordType, out string Mesg)
		{
			Mesg="";

			if(!AllowWrite())
				return false;

			string			SQL;
			string			Check;

			// Check Teacher
			if(RecordType == StuTeaRecordType.Teacher)
			{
				Check		="Check Teacher Group";

				SQL		="Select C.ID from "+
							GetRealTableName(BaseSize.TabTeachGrInCourse)+" TGC, "+
							GetRealTableName(BaseSize.TabCourse)+" C, "+
							GetRealTableName(BaseSize.TabPeriod)+" P "+
							"where TGC.CourseID = C.ID and C.PeriodID = P.ID and P.Closed = "+0.ToString()+" and C.Deleted = "+0.ToString()+" and TGC.TeacherGroupID = "+StuTeaGroupID.ToString();
			}
			else
			{
				Check		="Check Student Group";

				// Student groups are looked up through course group membership, while teacher
				// groups use the teacher-group link table. Both only count non-deleted courses in
				// open periods.
				SQL		="Select C.ID from "+
							GetRealTableName(BaseSize.TabCourseGrMember)+" CM, "+
							GetRealTableName(BaseSize.TabCourse)+" C, "+
							GetRealTableName(BaseSize.TabPeriod)+" P "+
							"where CM.CourseID = C.ID and C.PeriodID = P.ID and P.Closed = "+0.ToString()+" and C.Deleted = "+0.ToString()+" and CM.StudentGroupID = "+StuTeaGroupID.ToString();
			}

			if(DoReadSQL(SQL,Check))
			{
				if(DbDataReader.HasRows)
				{
					if(RecordType == StuTeaRecordType.Teacher)
						Mesg=Loc_Language.Get("Database_DependencyTeacherGroup");
					else
						Mesg=Loc_Language.Get("Database_DependencyStudentGroup");
					DbCommand.Cancel();
					DbDataReader.Close();
					return false;
				}
			}
			else
			{
				// Unlike the single-teacher check, a failed query here blocks the change and
				// reports a database error.
				Mesg=Loc_Language.Get("Database_Mesg_DatabaseError");
				return false;
			}

			DbCommand.Cancel();
			DbDataReader.Close();
			return true;
		}

		/// <summary>
		/// checks if something depends on the record: only needed in admin-software
		/// </summary>
		/// <param name="PeriodID"></param>
		/// <param name="Mesg"></param>
		/// <returns></returns>
		public bool CheckDepen_Period(long PeriodID,out string Mesg)
		{
			Mesg=""; 

			string			SQL;
			string			Check="Check Term";
			
			if(!AllowWrite())
				return false;

			// Any non-deleted course in the period blocks it, whether or not the period is closed.
			SQL="Select C.ID from "+
				GetRealTableName(BaseSize.TabCourse)+" C, "+
				GetRealTableName(BaseSize.TabPeriod)+" P "+
				"where C.PeriodID = P.ID and C.Deleted = "+0.ToString()+" and P.ID = "+PeriodID.ToString();
			if(DoReadSQL(SQL,Check))
			{
				if(DbDataReader.HasRows)
				{
					Mesg=Loc_Language.Get("Database_DependencyTerm");
					DbCommand.Cancel();
					DbDataReader.Close();
					return false;
				}
			}
			DbCommand.Cancel();
			DbDataReader.Close();
			return true;
		}

		/// <summary>
		/// checks if something depends on the record: only needed in admin-software
		/// </summary>
		/// <param name="ClassRoomID"></param>
		/// <param name="Mesg"></param>
		/// <returns></returns>
		public bool CheckDepen_ClassRoom(long ClassRoomID, out string Mesg)
		{
			Mesg="";

			string			SQL;
			string			Check="Check ClassRoom";
			
			if(!AllowWrite())
				return false;

			// Only lessons not marked deleted count as using the classroom.
			SQL=	"Select L.ID from "+
				GetRealTableName(BaseSize.TabLesson)+" L "+
				"where L.ClassRoomID = "+ClassRoomID.ToString()+" and L.Deleted = "+0.ToString();
			if(DoReadSQL(SQL,Check))
			{
				if(DbDataReader.HasRows)
				{
					Mesg=Loc_Language.Get("Database_DependencyClassRoom");
					DbCommand.Cancel();
					DbDataReader.Close();
					return false;
				}
			}
			DbCommand.Cancel();
			DbDataReader.Close();
			return true;
		}

		/// <summary>
		/// checks if something depends on the record: only needed in admin-software
		/// </summary>
		/// <param name="CourseID"></param>
		/// <param name="Mesg"></param>
		/// <param name="HasLesson"></param>
		/// <returns></returns>
		public bool CheckDepen_Course(long CourseID, out string Mesg, out bool HasLesson)
		{
			Mesg="";
			// HasLesson starts true so that every early false return also reports lessons as
			// present.
			HasLesson=true;

			string			SQL;
			string			Check="Check Course";
	
			if(!AllowWrite())
				return false;

			// The first two queries look for attendance rows in the teacher and student lesson
			// tables. Any hit blocks the course.
			SQL=	"Select LessonID from "+GetRealTableName(BaseSize.TabTeacInLesson)+" "+
				"where (TimeFrom <> '' or TimeFrom <> ' ') and CourseID = "+CourseID.ToString();
			if(DoReadSQL(SQL,Check))
			{
				if(DbDataReader.HasRows)
				{
					Mesg=Loc_Language.Get("Database_DependencyCourseLesson");
					DbCommand.Cancel();
					DbDataReader.Close();
					return false;
				}
			}
			DbCommand.Cancel();
			DbDataReader.Close();

			SQL	="Select LessonID from "+GetRealTableName(BaseSize.TabStudInLesson)+" "+
				"where (TimeFrom <> '' or TimeFrom <> ' ') and CourseID = "+CourseID.ToString();
			if(DoReadSQL(SQL,Check))
			{
				if(DbDataReader.HasRows)
				{
					Mesg=Loc_Language.Get("Database_DependencyCourseLesson");
					DbCommand.Cancel();
					DbDataReader.Close();
					return false;
				}
			}
			DbCommand.Cancel();
			DbDataReader.Close();
			// Once no attendance rows exist, HasLesson depends only on whether any lesson row
			// exists for the course. In that case the method still returns true and leaves the
			// decision to the caller.
			HasLesson=false;

			SQL=	"Select ID from "+GetRealTableName(BaseSize.TabLesson)+" where CourseID = "+CourseID.ToString();
			if(DoReadSQL(SQL,Check))
			{
				if(DbDataReader.HasRows)
				{
					HasLesson=true;
				}
			}
			DbCommand.Cancel();
			DbDataReader.Close();
			return true;
		}

		/// <summary>
		/// checks if something depends on the record: only needed in admin-software
		/// </summary>
		/// <param name="GruppingID"></param>
		/// <param name="RecordType"></param>
		/// <param name="Mesg"></param>
		/// <returns></returns>
		public bool CheckDepen_Grupping(long GruppingID,GrouppingRecordType RecordType, out string Mesg)
		{
			Mesg="";

			string			SQL;
			string			Check;

			if(!AllowWrite())
				return false;

			if(RecordType == GrouppingRecordType.ClassRoom)
			{
				Check		="Check ClassRoom Group";

				// A group is in use while any non-deleted classroom (or course) still refers to
				// it.
				SQL			="Select ID from "+GetRealTableName(BaseSize.TabClassRoom)+" where ClassRoomGrID = "+GruppingID.ToString()+" and Deleted = "+0.ToString();
			}
			else
			{
				Check		="Check Course Group";

				SQL			="Select ID from "+GetRealTableName(BaseSize.TabCourse)+" where CourseGroupID = "+GruppingID.ToString()+" and Deleted = "+0.ToString();
			}
			if(DoReadSQL(SQL,Check))
			{
				if(DbDataReader.HasRows)
				{
					if(RecordType == GrouppingRecordType.ClassRoom)
					{
						Mesg=Loc_Language.Get("Database_DependencyClassRoomGroup");
					}
					else
					{
						Mesg=Loc_Language.Get("Database_DependencyCourseGroup");
					}
					DbCommand.Cancel();
					DbDataReader.Close();
					return false;
				}
			}

			// can't delete default Groupping
			if(RecordType == GrouppingRecordType.ClassRoom)
			{
				Check		="Check ClassRoom Group";

				// The second query keeps a group marked IsDefault = 1 from being removed, even
				// when nothing refers to it.
				SQL			="Select ID from "+GetRealTableName(BaseSize.TabClassRoomGroup)+" where ID = "+GruppingID.ToString()+" and IsDefault = "+1.ToString();
			}
			else
			{
				Check		="Check Course Group";

				SQL			="Select ID from "+GetRealTableName(BaseSize.TabCourseGroup)+" where ID = "+GruppingID.ToString()+" and IsDefault = "+1.ToString();
			}

			// The reader from the first query must be closed before DoReadSQL reuses the shared
			// command.
			DbCommand.Cancel();
			DbDataReader.Close();

			if(DoReadSQL(SQL,Check))
			{
				if(DbDataReader.HasRows)
				{
					if(RecordType == GrouppingRecordType.ClassRoom)
						Mesg=Loc_Language.Get("Database_DependencyClassDefault");
					else
						Mesg=Loc_Language.Get("Database_DependencyCourseDefault");
					DbCommand.Cancel();
					DbDataReader.Close();
					return false;
				}
				DbCommand.Cancel();
				DbDataReader.Close();
			}
			else
			{
				DbCommand.Cancel();
				DbDataReader.Close();
			}
			return true;
		}

		/// <summary>
		/// checks if something depends on the record: only needed in admin-software
		/// </summary>
		/// <param name="LessonID"></param>
		/// <param name="Mesg"></param>
		/// <param name="pBaseStatus"></param>
		/// <param name="Held"></param>
		/// <returns></returns>
		public bool CheckDepen_Lesson(long LessonID, out string Mesg, BaseStatus pBaseStatus, out bool Held)
		{
			Mesg		="";
			Held		=false;

			string			SQL;
			string			Check="Check Lesson";

			if(!AllowWrite())
				return false;

			DbCommand.Transaction	=DbTrans;
			// UNION merges the teacher and student attendance lookups, so one query tells whether
			// the lesson has recorded activity.
			SQL=	"Select LessonID from "+GetRealTableName(BaseSize.TabTeacInLesson)+" "+
				"where (TimeFrom <> '' or TimeFrom <> ' ') and LessonID = "+LessonID.ToString()+" "+
				"UNION "+
				"Select LessonID from "+GetRealTableName(BaseSize.TabStudInLesson)+" "+
				"where (TimeFrom <> '' or TimeFrom <> ' ') and LessonID = "+LessonID.ToString();
			if(DoReadSQL(SQL,Check))
			{
				if(DbDataReader.HasRows)
				{
					// The message matches the intended operation: change, delete, or a generic
					// text for any other status.
					if(pBaseStatus == BaseStatus.Changed)
						Mesg=Loc_Language.Get("Database_DependencyLessonChange");
					else
						if(pBaseStatus == BaseStatus.Deleted)
							Mesg=Loc_Language.Get("Database_DependencyLessonDelete");
						else
							Mesg=Loc_Language.Get("Database_DependencyLesson");
					DbCommand.Cancel();
					DbDataReader.Close();
					// Held is set only for the attendance case. A lesson blocked because its
					// period is closed returns false with Held still false.
					Held	=true;
					return false;
				}
			}
			DbCommand.Cancel();
			DbDataReader.Close();


			DbCommand.Transaction	=DbTrans;
			SQL		="Select L.ID from "+
					GetRealTableName(BaseSize.TabLesson)+" L, "+
					GetRealTableName(BaseSize.TabCourse)+" C, "+
					GetRealTableName(BaseSize.TabPeriod)+" P "+
					"where L.CourseID = C.ID and C.PeriodID = P.ID and P.Closed = "+1.ToString()+" and L.ID = "+LessonID.ToString();
			if(DoReadSQL(SQL,Check))
			{
				if(DbDataReader.HasRows)
				{
					Mesg=Loc_Language.Get("Database_DependencyLessonClosed");
					DbCommand.Cancel();
					DbDataReader.Close();
					return false;
				}
			}
			DbCommand.Cancel();
			DbDataReader.Close();

			return true;
		}

		/// <summary>
		/// checks if something depends on the record
		/// </summary>
		/// <param name="tt"></param>
		/// <param name="Mesg"></param>
		/// <returns></returns>
		public bool CheckDepen_TimeTable(TimeTables tt, out string Mesg)
		{
			Mesg="";

			string			SQL;
			string			Check="Check TimeTable";

			if(!AllowWrite())
				return false;

			// Reads every timetable ID and returns true only when at least two rows exist, so one
			// timetable always remains after a deletion. With one row, the first Read succeeds,
			// the second fails and the method returns false.
			SQL=	"Select ID from "+GetRealTableName(BaseSize.TabTimeTables);
			if(DoReadSQL(SQL,Check))
			{
				// At least one TimeTable must remain
				if(!DbDataReader.HasRows)
				{
					Mesg=Loc_Language.Get("FrmLessonTimeMan_Mesg_CantDeleteLessonTime");
					DbCommand.Cancel();
					DbDataReader.Close();
					return false;
				}
				if(!DbDataReader.Read())
				{
					Mesg=Loc_Language.Get("FrmLessonTimeMan_Mesg_CantDeleteLessonTime");
					DbCommand.Cancel();
					DbDataReader.Close();
					return false;
				}
				if(!DbDataReader.Read())
				{
					Mesg=Loc_Language.Get("FrmLessonTimeMan_Mesg_CantDeleteLessonTime");
					DbCommand.Cancel();
					DbDataReader.Close();
					return false;
				}
			}
			DbCommand.Cancel();
			DbDataReader.Close();

			return true;
		}
		#endregion
	}
}
