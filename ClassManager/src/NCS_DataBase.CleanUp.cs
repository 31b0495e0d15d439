/*
 * Runs one-time data clean-up steps over the attendance tables. It converts teacher-in-lesson rows
 * from TabTeacherInLesson into TabTeacInLesson, and rebuilds per-lesson student rows in
 * TabStudInLesson from course and group membership. It can also drop the tables read by the
 * conversion and refresh student membership for courses whose period has not ended. DoCleanUp is
 * the entry point and dispatches each requested step in list order. Every read goes through the
 * shared DbCommand, DbConn and DbDataReader fields. The steps that write clear gReadOnly for their
 * run and put back the saved value when they return normally.
 */
using System;
using System.Data;
using System.Data.OleDb;
using System.Collections;
using System.Windows.Forms;

namespace ClassManager
{
	public partial class NCS_DataBase
	{
		#region Singleton Class NCS_DataBase
		/// <summary>
		/// Fills ArLi with the non-deleted students of a course, both those listed directly in the
		/// course and those reached through a student group attached to it. Returns false if
		/// reading is not allowed or the query fails. The open reader is handed to DataReaderStuTea
		/// to build the records.
		/// </summary>
		private bool ReadCourseAllStudent(long CourseID, ArrayList ArLi)
		{
			if (!AllowRead()) return false;
			string dbCmd;
			try
			{
				// The test-database form writes the membership check as two joined SELECTs
				// combined with UNION, instead of the single IN subquery used below.
				if (gUSING_TEST_DB)
				{
					dbCmd = "Select distinct S.ID, S.aName, S.AltKey, S.AltInfo " +
							"from " + GetRealTableName(BaseSize.TabStudent) + " S, " +
							GetRealTableName(BaseSize.TabCourseMember) + " CM " +
							 "where S.ID = CM.StudentID and S.Deleted = " + 0.ToString() + " UNION " +
							"Select distinct S.ID, S.aName, S.AltKey, S.AltInfo " +
							"from " + GetRealTableName(BaseSize.TabStudent) + " S, " +
							GetRealTableName(BaseSize.TabCourseGrMember) + " CGM, " +
							GetRealTableName(BaseSize.TabStudentGroup) + " SG, " +
							GetRealTableName(BaseSize.TabStudentGrMember) + " SGM " +
							 "where S.ID = SGM.StudentID and SGM.StudentGroupID = SG.ID and " +
							"SG.ID = CGM.StudentGroupID and CGM.CourseID = " + CourseID.ToString();
				}
				else
				{
					// The subquery unions direct course members with members of every group linked
					// to the course through TabCourseGrMember. With DISTINCT and IN, a student
					// reached both ways is returned once.
					dbCmd = "Select distinct S.ID, S.aName, S.AltKey, S.AltInfo " +
							"from " + GetRealTableName(BaseSize.TabStudent) + " S " +
							"where S.Deleted = " + 0.ToString() + " and " +
							"S.ID in (" +
							 "Select CM.StudentID " +
							 "from " + GetRealTableName(BaseSize.TabCourseMember) + " CM " +
							 "where CM.CourseID = " + CourseID.ToString() + " UNION " +
							 " Select SGM.StudentID " +
							 "from " + GetRealTableName(BaseSize.TabCourseGrMember) + " CGM, " +
							 GetRealTableName(BaseSize.TabStudentGroup) + " SG, " +
							 GetRealTableName(BaseSize.TabStudentGrMember) + " SGM " +
							 "where SGM.StudentGroupID = SG.ID and " +
							 "SG.ID = CGM.StudentGroupID and CGM.CourseID = " + CourseID.ToString() + ")";
				}
				DbCommand.CommandText = dbCmd;
				DbCommand.Connection= DbConn;
				// The reader is left open here and is read by DataReaderStuTea after the try
				// block.
				DbDataReader = DbCommand.ExecuteReader();
			}
			catch(System.Data.OleDb.OleDbException e)
			{
				// The dialog is given the failing SQL text from DbCommand as well as the
				// exception.
				pFrmDatabaseError = new FrmDatabaseError();
				pFrmDatabaseError.DoInit("Error in ReadCourseAllStudent", "Error Message", DbCommand.CommandText, e);
				pFrmDatabaseError.ShowDialog();
				return false;
			}
			catch(Exception e)
			{
				System.Windows.Forms.MessageBox.Show("Error in ReadCourseAllStudent:" + e.Message);
				return false;
			}
			DataReaderStuTea(ArLi, StuTeaRecordType.Student);
			return true;
		}

		/// <summary>
		/// Runs each requested clean-up step in list order. The order matters.
		/// CopyOldTeacherInLesson must run before DropTeacherInLesson, because the drop removes its
		/// source table. GenerateStudInLesson reads the teacher rows the copy writes. Values not
		/// handled by the switch are skipped. A failed copy stops the run before the drop and
		/// returns false.
		/// </summary>
		public bool DoCleanUp(ArrayList CleanUpList)
		{
			for (int i=0; i<CleanUpList.Count; i++)
			{
				// Each list element must be a boxed CleanUpFunction. Unboxing anything else throws
				// InvalidCastException.
				CleanUpFunction Fn = (CleanUpFunction) CleanUpList[i];
				switch (Fn)
				{
					case CleanUpFunction.CopyOldTeacherInLesson:
							// Only the copy step's result is checked. The other steps run
							// regardless of what they hit.
							if (!CopyOldTeacherInLesson()) return false;
							break;

					case CleanUpFunction.GenerateStudInLesson:
							GenerateStudInLesson();
							break;

					case CleanUpFunction.DropStudentInLesson:
							DropStudentInLesson();
							break;

					case CleanUpFunction.DropTeacherInLesson:
							DropTeacherInLesson();
							break;

					case CleanUpFunction.GenerateStudInCourse:
							GenerateStudInCourse();
							break;

					case CleanUpFunction.GenerateTeacInCourse:
							GenerateTeacInCourse();
							break;
				}
			}
			return true;
		}

		/// <summary>
		/// Reads every row of the teacher or student in-lesson table, as chosen by RecordType, into
		/// StuTeaInLessonOld records. Returns false if reading is not allowed or the query fails.
		/// </summary>
		private bool ReadAllStuTeaInLessonOld(ArrayList ArLi, StuTeaRecordType RecordType)
		{
			if (!AllowRead()) return false;
			string dbCmd;
			string TabName;

			try
			{
				if (RecordType == StuTeaRecordType.Student)
				{
					// Column 0 is StudentID or TeacherID depending on RecordType. Either one lands
					// in StuTeaID, and RecordType records which it was.
					dbCmd = "Select StudentID, ";
					TabName = GetRealTableName(BaseSize.TabStudentInLesson);
				}
				else
				{
					dbCmd = "Select TeacherID, ";
					TabName = GetRealTableName(BaseSize.TabTeacherInLesson);
				}
				dbCmd = dbCmd + " LessonID, TimeFrom, TimeTo, DTL_Name" +
						" from " + TabName;
				DbCommand.CommandText = dbCmd;
				DbCommand.Connection= DbConn;
				DbDataReader = DbCommand.ExecuteReader();
			}
			catch(System.Data.OleDb.OleDbException e)
			{
				pFrmDatabaseError = new FrmDatabaseError();
				pFrmDatabaseError.DoInit("Error in ReadAllStuTeaInLessonOld", "Error Message", DbCommand.CommandText, e);
				pFrmDatabaseError.ShowDialog();
				return false;
			}
			catch(Exception e)
			{
				System.Windows.Forms.MessageBox.Show("Error in ReadAllStuTeaInLessonOld:" + e.Message);
				return false;
			}
			while (DbDataReader.Read())
			{
				StuTeaInLessonOld Rec = new StuTeaInLessonOld();
				Rec.StuTeaID    = DBReadNumber(DbDataReader, 0);
				Rec.LessonID    = DBReadNumber(DbDataReader, 1);
				// TimeFrom, TimeTo and DTL_Name are read as strings and trimmed.
				Rec.TimeFrom    = DbDataReader.GetString(2).Trim();
				Rec.TimeTo      = DbDataReader.GetString(3).Trim();
				Rec.DTL_Name    = DbDataReader.GetString(4).Trim();
				Rec.RecordType  = RecordType;
				ArLi.Add(Rec);
			}
			// By this point every row has been read. The command is cancelled and the reader
			// closed so the shared DbDataReader can be reused by the next query.
			DbCommand.Cancel();
			DbDataReader.Close();
			return true;
		}
		
		/// <summary>
		/// Replaces all student rows of one lesson. It first deletes every TabStudInLesson row for
		/// LessonID, then sends all inserts joined by "; " as a single command. Running it again
		/// for the same lesson therefore replaces the rows instead of adding to them.
		/// </summary>
		private bool InsertStudentInLesson(long LessonID, ArrayList pArLi)
		{
			if (!AllowWrite()) return false;
			
			StuTeaInLesson AnStuTeaInLesson;
			int i;

			string cmd = "Delete from " + GetRealTableName(BaseSize.TabStudInLesson) + " where LessonID = " +
				LessonID.ToString();
			DoInsertCommand(cmd);

			cmd = "";
			for (i=0; i<pArLi.Count; i++)
			{
				AnStuTeaInLesson = (StuTeaInLesson) pArLi[i];
				// A separator is added only between statements, so the batch has no leading "; ".
				if (cmd.Length>0) cmd = cmd +"; ";
				cmd = cmd + "insert into " + GetRealTableName(BaseSize.TabStudInLesson) +
					" (StudentID, LessonID, LessonDate, LessonFrom, LessonTo, " +
					"LessonSnooze, LessonStatus, ClassRoomID, CourseID, TeacherID, " +
					"TimeFrom, TimeTo, DTL_Name"+
					") values(" +
					AnStuTeaInLesson.StuTeaID.ToString() + ", " +
					AnStuTeaInLesson.LessonID.ToString() + ", " +
					AnStuTeaInLesson.LessonDate.ToString() + ", " +
					AnStuTeaInLesson.LessonFrom.ToString() + ", " +
					AnStuTeaInLesson.LessonTo.ToString() + ", " +
					AnStuTeaInLesson.LessonSnooze.ToString() + ", " +					
					AnStuTeaInLesson.LessonStatus.ToString() + ", " +
					AnStuTeaInLesson.ClassRoomID.ToString() + ", " +
					AnStuTeaInLesson.CourseID.ToString() + ", " +
					AnStuTeaInLesson.TeacherID.ToString() + ", " +
					QuoteStr(AnStuTeaInLesson.TimeFrom) + ", " +
					QuoteStr(AnStuTeaInLesson.TimeTo) + ", " +
					QuoteStr(AnStuTeaInLesson.DTL_Name) + " " +
					")";
			}
			DoInsertCommand(cmd);
			return true;
		}
		
		/// <summary>
		/// Appends teacher rows with no prior delete, so running it twice can duplicate rows.
		/// A failed batch is reported and returns false. An empty list returns early without
		/// touching the database.
		/// </summary>
		private bool InsertTeacherInLesson(ArrayList pArLi)
		{
			if (!AllowWrite()) return false;
			
			if (pArLi.Count==0) return true;

			StuTeaInLesson AnStuTeaInLesson;
			int i;

			string cmd = "";
			for (i=0; i<pArLi.Count; i++)
			{
				AnStuTeaInLesson = (StuTeaInLesson) pArLi[i];
				if (cmd.Length>0) cmd = cmd +"; ";
				// TeacherID1 receives the record's own StuTeaID. TeacherID receives the teacher
				// assigned to the lesson, which CopyOldTeacherInLesson may have replaced with the
				// course default.
				cmd = cmd + "insert into " + GetRealTableName(BaseSize.TabTeacInLesson) +
					" (TeacherID1, LessonID, LessonDate, LessonFrom, LessonTo, " +
					"LessonSnooze, LessonStatus, ClassRoomID, CourseID, TeacherID, " +
					"TimeFrom, TimeTo, DTL_Name"+
					") values(" +
					AnStuTeaInLesson.StuTeaID.ToString() + ", " +
					AnStuTeaInLesson.LessonID.ToString() + ", " +
					AnStuTeaInLesson.LessonDate.ToString() + ", " +
					AnStuTeaInLesson.LessonFrom.ToString() + ", " +
					AnStuTeaInLesson.LessonTo.ToString() + ", " +
					AnStuTeaInLesson.LessonSnooze.ToString() + ", " +					
					AnStuTeaInLesson.LessonStatus.ToString() + ", " +
					AnStuTeaInLesson.ClassRoomID.ToString() + ", " +
					AnStuTeaInLesson.CourseID.ToString() + ", " +
					AnStuTeaInLesson.TeacherID.ToString() + ", " +
					QuoteStr(AnStuTeaInLesson.TimeFrom) + ", " +
					QuoteStr(AnStuTeaInLesson.TimeTo) + ", " +
					QuoteStr(AnStuTeaInLesson.DTL_Name) + " " +
					")";
			}
			// Only RecordStatus.OK counts as success. Fail, RecordExist and RecordNotExist all
			// make this return false.
			return DoInsertCommand(cmd) == RecordStatus.OK;
		}

		/// <summary>
		/// Converts old teacher-in-lesson rows to the new table. Rows whose lesson or course is
		/// missing are dropped. Rows with a lesson date that is not 8 characters long are also
		/// dropped. The read-only flag is lifted for the run and restored at the end. A batch
		/// that fails is rolled back and the copy returns false.
		/// </summary>
		private bool CopyOldTeacherInLesson()
		{
			// ArList0 holds the old teacher rows, ArList1 the lessons and ArList3 the courses.
			// ArList2 collects the converted rows waiting to be inserted.
			ArrayList ArList0 = new ArrayList();
			ArrayList ArList1 = new ArrayList();
			ArrayList ArList2 = new ArrayList();
			ArrayList ArList3 = new ArrayList();
			BinSort binIdx1, binIdx2;
			int i;
			StuTeaInLessonOld RecOld;
			StuTeaInLesson Rec;
			Lesson Les;
			Course Cou;
			bool SaveReadOnly;
			object obj;
			long LessonDate, LessonFrom, LessonTo, LessonSnooze;
			int iYear, iMonth, iDay;
			int iHour, iMinute;
			int RowsAffected;

			SaveReadOnly = gReadOnly;
			gReadOnly = false;
			ReadAllStuTeaInLessonOld(ArList0, StuTeaRecordType.Teacher);
			_ReadLesson(-1, ArList1);
			_ReadCourse(-1, ArList3);
			// Lessons and courses are indexed by their ID as a string, so each old row can find
			// its lesson and then that lesson's course.
			binIdx2 = new BinSort();
			binIdx1 = new BinSort();
			for (i=0; i<ArList1.Count; i++)
			{
				Les = (Lesson) ArList1[i];
				binIdx1.Insert(Les.ID.ToString(), Les);
			}
			for (i=0; i<ArList3.Count; i++)
			{
				Cou = (Course) ArList3[i];
				binIdx2.Insert(Cou.ID.ToString(), Cou);
			}
						
			for (i=0; i<ArList0.Count; i++)
			{
				RecOld= (StuTeaInLessonOld) ArList0[i];
				if (binIdx1.Find(RecOld.LessonID.ToString(), out obj))
				{
					Les = (Lesson) obj;
					if (binIdx2.Find(Les.CourseID.ToString(), out obj))
					{
						Cou= (Course) obj;
						if (Les.Date.Length==8)
						{
							iYear = Convert.ToInt32(Les.Date.Substring(0,4));
							iMonth = Convert.ToInt32(Les.Date.Substring(4,2));
							iDay = Convert.ToInt32(Les.Date.Substring(6,2));
							// Packs the yyyymmdd text into one integer with the same digits: year
							// times 10000, plus month times 100, plus day.
							LessonDate = (iYear*100+iMonth)*100+iDay;
							// A four-character hhmm value becomes hour*100+minute, so "0930" gives
							// 9*100+30 = 930. Any other length stores 0.
							if (Les.TimeFrom.Length ==4)
							{
								iHour = Convert.ToInt32(Les.TimeFrom.Substring(0, 2));
								iMinute = Convert.ToInt32(Les.TimeFrom.Substring(2, 2));
								LessonFrom = iHour*100+iMinute;
							}
							else
							{
								LessonFrom = 0;
							}

							if (Les.TimeTo.Length==4)
							{
								iHour = Convert.ToInt32(Les.TimeTo.Substring(0, 2));
								iMinute = Convert.ToInt32(Les.TimeTo.Substring(2, 2));
								LessonTo = iHour*100+iMinute;
							}
							else
							{
								LessonTo = 0;
							}

							// Snooze uses the same hhmm packing as the times. The student rows
							// built in GenerateStudInLesson always set it to 0 instead.
							if (Les.Snooze.Length==4)
							{
								iHour = Convert.ToInt32(Les.Snooze.Substring(0, 2));
								iMinute = Convert.ToInt32(Les.Snooze.Substring(2, 2));
								LessonSnooze = iHour*100+iMinute;
							}
							else
							{
								LessonSnooze = 0;
							}

							Rec = new StuTeaInLesson();
							Rec.LessonID    = Les.ID;
							Rec.StuTeaID    = RecOld.StuTeaID;
							Rec.RecordType  = StuTeaRecordType.Teacher;
							Rec.LessonTo    = LessonTo;
							Rec.LessonFrom  = LessonFrom;
							Rec.LessonDate  = LessonDate;
							Rec.LessonSnooze= LessonSnooze;
							Rec.LessonStatus= Les.Status;
							Rec.ClassRoomID = Les.ClassRoomID;
							Rec.CourseID    = Les.CourseID;
							Rec.TimeTo      = RecOld.TimeTo;
							Rec.TimeFrom    = RecOld.TimeFrom;
							Rec.DTL_Name    = RecOld.DTL_Name;
							// A course default teacher other than -1 overrides the teacher taken
							// from the old row.
							if (Cou.DefaultTeacherID!=-1) Rec.TeacherID = Cou.DefaultTeacherID;
							else Rec.TeacherID = RecOld.StuTeaID;
							ArList2.Add(Rec);
							// The batch is flushed once it holds 21 rows. Each flush is its own
							// transaction, so a later failure rolls back only that batch and
							// leaves earlier committed batches in the table.
							if (ArList2.Count>20)
							{
								BeginTransAction();
								if (!InsertTeacherInLesson(ArList2))
								{
									RollbackTransAction(out RowsAffected);
									gReadOnly = SaveReadOnly;
									return false;
								}
								CommitTransAction(out RowsAffected);
								ArList2.Clear();
								// Application.DoEvents lets the Windows Forms UI process messages
								// between batches during a long copy.
								Application.DoEvents();
							}
						}
					}
				}
			}
			// Writes the remainder. If the list is empty, InsertTeacherInLesson returns true
			// without touching the database, and an empty transaction is committed.
			BeginTransAction();
			bool Copied = InsertTeacherInLesson(ArList2);
			if (Copied) CommitTransAction(out RowsAffected);
			else RollbackTransAction(out RowsAffected);
			ArList2.Clear();
			gReadOnly = SaveReadOnly;
			return Copied;
		}
		
		/// <summary>
		/// Rebuilds TabStudInLesson. For every course, each lesson gets one row per student
		/// returned by ReadCourseAllStudent. The teacher is taken from the lesson's teacher rows in
		/// the new table, and the status is set to NotHeld.
		/// </summary>
		private void GenerateStudInLesson()
		{
			ArrayList ArCou, ArLesson, ArCourseLesson, ArStuTea, ArStuTeaInLesson;
			Course Cou;
			Lesson Les;
			StuTea StuTea;
			StuTeaInLesson StuTeaInLesson;
			StuTeaInLesson StuTeaInLesson1;

			ArrayList ArRec = new ArrayList();

			BinSort binIdx1;
			bool SaveReadOnly;

			SaveReadOnly = gReadOnly;
			gReadOnly = false;

			ArCou = new ArrayList();
			ArLesson = new ArrayList();
			ArCourseLesson = new ArrayList();
			ArStuTea = new ArrayList();
			ArStuTeaInLesson = new ArrayList();
			_ReadCourse(-1, ArCou);
			_ReadLesson(-1, ArLesson);
			// These teacher rows come from the new table, so they exist only after
			// CopyOldTeacherInLesson has run.
			_ReadAllStuTeaInLesson(ArRec, StuTeaRecordType.Teacher);			

			binIdx1 = new BinSort();
			int i;
			for (i=0; i<ArRec.Count; i++)
			{
				StuTeaInLesson = (StuTeaInLesson) ArRec[i];
				// Teacher rows are keyed by LessonID. Several rows may share one key.
				binIdx1.Insert(StuTeaInLesson.LessonID.ToString(), StuTeaInLesson);
			}
			long LessonDate, LessonFrom, LessonTo;
			int iYear, iMonth, iDay;
			int iHour, iMinute;
			int Idx, j, k;
			object obj;
			for (i=0; i<ArLesson.Count; i++)
			{
				Les = (Lesson) ArLesson[i];
				// Starts at the index returned for the lesson ID and walks forward. The walk
				// relies on every row for that lesson sitting in consecutive positions from there.
				binIdx1.Find(Les.ID.ToString(), out Idx);
				while (binIdx1.Get(Idx++, out obj))
				{
					StuTeaInLesson = (StuTeaInLesson) obj;
					// The first row with a different LessonID ends this lesson's run.
					if (StuTeaInLesson.LessonID!=Les.ID) break;
					// A copy of the teacher row is attached to the lesson instead of the indexed
					// object itself.
					Les.TeacherInLesson.Add(new StuTeaInLesson(StuTeaInLesson));
				}
			}

			int RowsAffected;

			for (j=0; j<ArCou.Count; j++)
			{
				Cou = (Course) ArCou[j];
				ArCourseLesson.Clear();
				ArStuTea.Clear();
				// Students are read once per course and reused for every lesson of that course.
				ReadCourseAllStudent(Cou.ID, ArStuTea);
				// Lessons are matched to the course by a linear scan of all lessons, once per
				// course.
				for (i=0; i<ArLesson.Count; i++)
				{
					Les = (Lesson) ArLesson[i];
					if (Les.CourseID!=Cou.ID) continue;
					ArCourseLesson.Add(Les);
				}
				ArStuTeaInLesson.Clear();
				for (i=0; i<ArCourseLesson.Count; i++)
				{
					Les = (Lesson) ArCourseLesson[i];
					for (k=0; k<ArStuTea.Count; k++)
					{
						StuTea = (StuTea) ArStuTea[k];
						// Unlike the copy step, there is no length check on the date here. The date
						// must be exactly 8 digits, or Substring/Convert will throw.
						iYear = Convert.ToInt32(Les.Date.Substring(0,4));
						iMonth = Convert.ToInt32(Les.Date.Substring(4,2));
						iDay = Convert.ToInt32(Les.Date.Substring(6,2));
						LessonDate = (iYear*100+iMonth)*100+iDay;

						if (Les.TimeFrom.Length==4)
						{
							iHour = Convert.ToInt32(Les.TimeFrom.Substring(0, 2));
							iMinute = Convert.ToInt32(Les.TimeFrom.Substring(2, 2));
							LessonFrom = iHour*100+iMinute;
						}
						else
						{
							LessonFrom = 0;
						}

						if (Les.TimeTo.Length==4)
						{
							iHour = Convert.ToInt32(Les.TimeTo.Substring(0, 2));
							iMinute = Convert.ToInt32(Les.TimeTo.Substring(2, 2));
							LessonTo = iHour*100+iMinute;
						}
						else
						{
							LessonTo = 0;
						}

						StuTeaInLesson = new StuTeaInLesson();
						StuTeaInLesson.LessonID    = Les.ID;
						StuTeaInLesson.StuTeaID    = StuTea.ID;
						StuTeaInLesson.RecordType  = StuTeaRecordType.Student;
						StuTeaInLesson.LessonTo    = LessonTo;
						StuTeaInLesson.LessonFrom  = LessonFrom;
						StuTeaInLesson.LessonDate  = LessonDate;
						// New rows start with no snooze, status NotHeld, teacher 0 and empty
						// times. DTL_Name is not set here.
						StuTeaInLesson.LessonSnooze= 0;
						StuTeaInLesson.LessonStatus= LessonStatus.NotHeld;
						StuTeaInLesson.TeacherID   = 0;
						StuTeaInLesson.ClassRoomID = Les.ClassRoomID;
						StuTeaInLesson.CourseID    = Les.CourseID;
						StuTeaInLesson.TimeTo      = "";
						StuTeaInLesson.TimeFrom    = "";
						// If the lesson has teacher rows, only the first one attached supplies
						// TeacherID. Otherwise TeacherID stays 0.
						if (Les.TeacherInLesson.Count>0)
						{
							StuTeaInLesson1 = (StuTeaInLesson) Les.TeacherInLesson[0];
							StuTeaInLesson.TeacherID   = StuTeaInLesson1.StuTeaID;
						}
						ArStuTeaInLesson.Add(StuTeaInLesson);
					}

					// Each lesson is written in its own transaction. Because InsertStudentInLesson
					// deletes the lesson's rows first, a lesson with no students ends up with
					// none.
					BeginTransAction();
					InsertStudentInLesson(Les.ID, ArStuTeaInLesson);
					CommitTransAction(out RowsAffected);
					Application.DoEvents();
					ArStuTeaInLesson.Clear();
				}
			}
			gReadOnly = SaveReadOnly;
		}
		
		/// <summary>
		/// Drops the table that CopyOldTeacherInLesson reads from. It must come after the copy in
		/// DoCleanUp's list.
		/// </summary>
		private void DropTeacherInLesson()
		{
			BeginTransAction();
			DoInsertCommandIgnoreError("drop table " + GetRealTableName(BaseSize.TabTeacherInLesson));
			int RowsAffected;
			CommitTransAction(out RowsAffected);
		}

		/// <summary>
		/// Drops the student table that ReadAllStuTeaInLessonOld reads when called for students.
		/// </summary>
		private void DropStudentInLesson()
		{
			BeginTransAction();
			DoInsertCommandIgnoreError("drop table " + GetRealTableName(BaseSize.TabStudentInLesson));
			int RowsAffected;
			CommitTransAction(out RowsAffected);
		}

		/// <summary>
		/// Refreshes student membership for every course whose period has not ended, using the same
		/// direct and group membership as ReadCourseAllStudent.
		/// </summary>
		private void GenerateStudInCourse()
		{
			ArrayList ArCou = new ArrayList();
			ArrayList ArStuTea = new ArrayList();
			ArrayList ArPeriod = new ArrayList();
			Course Cou;
			Period aPeriod;

			bool SaveReadOnly;

			SaveReadOnly = gReadOnly;
			gReadOnly = false;

			_ReadCourse(-1, ArCou);
			ReadPeriod(ArPeriod);

			bool b;
			// Today is turned into a string so it can be compared with Period.DateTo as text. This
			// orders correctly only when both strings share the same fixed-width format.
			string today = Cst.DateString(DateTime.Now);

			for (int i=0; i<ArCou.Count; i++)
			{
				Cou = (Course) ArCou[i];

				b = false;
				// Looks up the course's period by ID. If no period matches, b stays false and the
				// course is still processed.
				for (int j=0; j<ArPeriod.Count; j++)
				{
					aPeriod = (Period) ArPeriod[j];
					if (aPeriod.ID == Cou.PeriodID)
					{
						// If today sorts at or before DateTo, the period is still running and the
						// course is kept. A later date marks the course to be skipped.
						if (String.Compare(today, aPeriod.DateTo)<=0) break;
						b = true;
						break;
					}
				}
				if (b) continue;

				ArStuTea.Clear();
				ReadCourseAllStudent(Cou.ID, ArStuTea);
				// The course's full student list is passed to _UpdateStudInCourse with null as its
				// first argument.
				_UpdateStudInCourse(null, ArStuTea, Cou.ID);
			}
			
			gReadOnly = SaveReadOnly;
		}

		private void GenerateTeacInCourse()
		{
		}

		/// <summary>
		/// These are the status codes returned by DoInsertCommand. InsertTeacherInLesson compares
		/// the result against OK.
		/// </summary>
		private enum RecordStatus : int
		{
			OK = 0,
			Fail = 1,
			RecordExist = 2,
			RecordNotExist = 3,
		}
		#endregion
	}
}
