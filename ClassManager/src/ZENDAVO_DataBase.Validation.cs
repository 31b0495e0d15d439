/*
 * Checks records for conflicts before they are written. Each Validate...Insert method builds
 * SELECT statements, runs them through DoReadSQL on the shared DbCommand and DbDataReader, and
 * treats any returned row as a conflict. On a conflict it puts localized text from Loc_Language
 * into Mesg and returns false, and the first conflict found ends the checks. Every query skips the
 * record's own ID and only considers rows whose Deleted column is 0, so an edited record never
 * collides with itself or with removed rows. The reader is closed after each query because the
 * next query reuses the same command and reader. The private helpers read DataRow columns by name,
 * build column definitions, list tables, indexes and procedures from OLE DB schema tables, and
 * test whether a statement executes.
 */
using System;
using System.Data;
using System.Data.OleDb;
using System.Collections;
using System.Diagnostics;
using System.Windows.Forms;

namespace ClassManager
{
	public partial class NCS_DataBase
	{
		/// <summary>
		/// Runs checks in a fixed order: the Windows login name, then the Comm login name, then
		/// either the student login name or the teacher profile, and last the AltKey across four
		/// tables. When AllowWrite() fails it returns false with Mesg still empty, so a caller can
		/// tell a refused write from a duplicate by the empty message.
		/// </summary>
		public bool ValidateStuTeaInsert(StuTea pStuTea,out string Mesg)
		{
			string strSQL;
			string strFunc;

			Mesg = "";

			if (!AllowWrite())
				return false;

			if (pStuTea.RecordType == StuTeaRecordType.Student)
			{
				// Joins each student to its login rows and keeps those of the Windows login type
				// with the same name. Example: student 12 saving WinLoginName "x" passes if only
				// student 12 holds "x", and fails if an undeleted student 30 also holds "x".
				strSQL = "Select S.ID from " +
					GetRealTableName(BaseSize.TabStudent) + " S, " +
					GetRealTableName(BaseSize.TabStudentLogin) + " SL " +
					"where S.ID = SL.StudentID and S.ID <> " + pStuTea.ID.ToString() + " and " +
					"SL.LoginType = " + QuoteStr(Cst.GetLoginTypeWinn()) + " and " +
					"SL.LoginName = " + QuoteStr(pStuTea.WinLoginName) + " and " +
					"S.Deleted = " + "0";
			}
			else
			{
				strSQL = "Select T.ID from " +						
					GetRealTableName(BaseSize.TabTeacher) + " T, " +
					GetRealTableName(BaseSize.TabTeacherLogin) + " TL " +
					"where T.ID = TL.TeacherID and T.ID <> " + pStuTea.ID.ToString() + " and " +
					"TL.LoginType = " + QuoteStr(Cst.GetLoginTypeWinn()) + " and " +
					"TL.LoginName = " + QuoteStr(pStuTea.WinLoginName) + " and " +
					"T.Deleted = " + "0";
			};
			strFunc = "Validate Student / Teacher";
			// When DoReadSQL returns false, no conflict is reported and execution falls through to
			// the Close below, so the next check still runs.
			if (DoReadSQL(strSQL,strFunc))
			{
				if (DbDataReader.HasRows)
				{
					Debug.WriteLine("Duplicate SQL : " + strSQL);

					if (pStuTea.RecordType == StuTeaRecordType.Student)
						Mesg = Loc_Language.Get("Database_ValidateStuWinLoginExist");
					else
						Mesg = Loc_Language.Get("Database_ValidateTeaWinLoginExist");

					// Cancelling the command before closing lets Close return without reading
					// through the remaining rows. The reader must be closed here because the
					// shared reader is reused by the next query.
					DbCommand.Cancel();
					DbDataReader.Close();

					return false;
				}
			}
			DbCommand.Cancel();
			DbDataReader.Close();

			// The second check has the same shape as the first, but uses the Comm login type and
			// ComLoginName.
			if (pStuTea.RecordType == StuTeaRecordType.Student)
			{
				strSQL = "Select S.ID from " +
					GetRealTableName(BaseSize.TabStudent) + " S, " +
					GetRealTableName(BaseSize.TabStudentLogin) + " SL " +
					"where S.ID = SL.StudentID and S.ID <> " + pStuTea.ID.ToString() + " and " +
					"SL.LoginType = " + QuoteStr(Cst.GetLoginTypeComm()) + " and " +
					"SL.LoginName = " + QuoteStr(pStuTea.ComLoginName) + " and " +
					"S.Deleted = " + "0";
			}
			else
			{
				strSQL = "Select T.ID from " +
					GetRealTableName(BaseSize.TabTeacher) + " T, " +
					GetRealTableName(BaseSize.TabTeacherLogin) + " TL " +
					"where T.ID = TL.TeacherID and T.ID <> " + pStuTea.ID.ToString() + " and " +
					"TL.LoginType = " + QuoteStr(Cst.GetLoginTypeComm()) + " and " +
					"TL.LoginName = " + QuoteStr(pStuTea.ComLoginName) + " and " +
					"T.Deleted = " + "0";
			};
			if (DoReadSQL(strSQL,strFunc))
			{
				if (DbDataReader.HasRows)
				{
					Debug.WriteLine("Duplicate SQL : " + strSQL);

					if (pStuTea.RecordType == StuTeaRecordType.Student)
						Mesg = Loc_Language.Get("Database_ValidateStuComNameExist");
					else
						Mesg = Loc_Language.Get("Database_ValidateTeaComNameExist");

					DbCommand.Cancel();
					DbDataReader.Close();

					return false;
				}
			}
			DbCommand.Cancel();
			DbDataReader.Close();

			// The third check depends on the type. Students are matched by StudentLoginName under
			// the student-name login type, and teachers by TeacherProfile under the profile login
			// type, each only within its own tables.
			if (pStuTea.RecordType == StuTeaRecordType.Student)
			{
				strSQL = "Select S.ID from " +
					GetRealTableName(BaseSize.TabStudent) + " S, " +
					GetRealTableName(BaseSize.TabStudentLogin) + " SL " +
					"where S.ID = SL.StudentID and S.ID <> " + pStuTea.ID.ToString() + " and " +
					"SL.LoginType = " + QuoteStr(Cst.GetLoginTypeStudName()) + " and " +
					"SL.LoginName = " + QuoteStr(pStuTea.StudentLoginName) + " and " +
					"S.Deleted = " + "0";

				if (DoReadSQL(strSQL,strFunc))
				{
					if (DbDataReader.HasRows)
					{
						Debug.WriteLine("Duplicate SQL : " + strSQL);
					
						Mesg = Loc_Language.Get("Database_ValidateStuLoginNameExist");
					
						DbCommand.Cancel();
						DbDataReader.Close();

						return false;
					}
				}
				DbCommand.Cancel();
				DbDataReader.Close();
			}
			else
			{
				strSQL = "Select T.ID from " +
					GetRealTableName(BaseSize.TabTeacher) + " T, " +
					GetRealTableName(BaseSize.TabTeacherLogin) + " TL " +
					"where T.ID = TL.TeacherID and T.ID <> " + pStuTea.ID.ToString() + " and " +
					"TL.LoginType = " + QuoteStr(Cst.GetLoginTypeProf()) + " and " +
					"TL.LoginName = " + QuoteStr(pStuTea.TeacherProfile) + " and " +
					"T.Deleted = " + "0";

				if (DoReadSQL(strSQL,strFunc))
				{
					if (DbDataReader.HasRows)
					{
						Debug.WriteLine("Duplicate SQL : " + strSQL);
					
						Mesg = Loc_Language.Get("Database_ValidateTeaProfNameExist");
					
						DbCommand.Cancel();
						DbDataReader.Close();

						return false;
					}
				}
				DbCommand.Cancel();
				DbDataReader.Close();
			}

			// Trim is used only for this emptiness test; the queries compare the untrimmed AltKey.
			// For example, "  " skips all four queries, while " A1" is searched as " A1". AltKey
			// must not be null, because Trim is called on it.
			if (String.Compare(pStuTea.AltKey.Trim(),"") != 0)
			{
				// An AltKey must be unique across the student, teacher, student group and teacher
				// group tables. All four tables are searched whatever the RecordType; only the
				// message text depends on it. The same ID exclusion is applied in each table.
				strSQL = "Select S.ID from " +
					GetRealTableName(BaseSize.TabStudent) + " S " +
					"where S.ID <> " + pStuTea.ID.ToString() + " and " +
					"S.AltKey = " + QuoteStr(pStuTea.AltKey) + " and " +
					"S.Deleted = " + "0";
				if (DoReadSQL(strSQL,strFunc))
				{
					if (DbDataReader.HasRows)
					{
						Debug.WriteLine("Duplicate SQL : " + strSQL);
					
						if (pStuTea.RecordType == StuTeaRecordType.Student)
							Mesg = Loc_Language.Get("Database_ValidateStuForeignExist");
						else
							Mesg = Loc_Language.Get("Database_ValidateTeaForeignExist");
					
						DbCommand.Cancel();
						DbDataReader.Close();

						return false;
					}
				}
				DbCommand.Cancel();
				DbDataReader.Close();

				strSQL = "Select S.ID from " +
					GetRealTableName(BaseSize.TabTeacher) + " S " +
					"where S.ID <> " + pStuTea.ID.ToString() + " and " +
					"S.AltKey = " + QuoteStr(pStuTea.AltKey) + " and " +
					"S.Deleted = " + "0";
				if (DoReadSQL(strSQL,strFunc))
				{
					if (DbDataReader.HasRows)
					{
						Debug.WriteLine("Duplicate SQL : " + strSQL);
					
						if (pStuTea.RecordType == StuTeaRecordType.Student)
							Mesg = Loc_Language.Get("Database_ValidateStuForeignExist");
						else
							Mesg = Loc_Language.Get("Database_ValidateTeaForeignExist");
					
						DbCommand.Cancel();
						DbDataReader.Close();

						return false;
					}
				}
				DbCommand.Cancel();
				DbDataReader.Close();

				strSQL = "Select S.ID from " +
					GetRealTableName(BaseSize.TabStudentGroup) + " S " +
					"where S.ID <> " + pStuTea.ID.ToString() + " and " +
					"S.AltKey = " + QuoteStr(pStuTea.AltKey) + " and " +
					"S.Deleted = " + "0";
				if (DoReadSQL(strSQL,strFunc))
				{
					if (DbDataReader.HasRows)
					{
						Debug.WriteLine("Duplicate SQL : " + strSQL);
					
						if (pStuTea.RecordType == StuTeaRecordType.Student)
							Mesg = Loc_Language.Get("Database_ValidateStuForeignExist");
						else
							Mesg = Loc_Language.Get("Database_ValidateTeaForeignExist");
					
						DbCommand.Cancel();
						DbDataReader.Close();

						return false;
					}
				}
				DbCommand.Cancel();
				DbDataReader.Close();

				strSQL = "Select S.ID from " +
					GetRealTableName(BaseSize.TabTeacherGroup) + " S " +
					"where S.ID <> " + pStuTea.ID.ToString() + " and " +
					"S.AltKey = " + QuoteStr(pStuTea.AltKey) + " and " +
					"S.Deleted = " + "0";
				if (DoReadSQL(strSQL,strFunc))
				{
					if (DbDataReader.HasRows)
					{
						Debug.WriteLine("Duplicate SQL : " + strSQL);
					
						if (pStuTea.RecordType == StuTeaRecordType.Student)
							Mesg = Loc_Language.Get("Database_ValidateStuForeignExist");
						else
							Mesg = Loc_Language.Get("Database_ValidateTeaForeignExist");
					
						DbCommand.Cancel();
						DbDataReader.Close();

						return false;
					}
				}
				DbCommand.Cancel();
				DbDataReader.Close();
			
			}

			DbCommand.Cancel();
			DbDataReader.Close();

			// This point is reached only when no query returned a row.
			return true;
		}


		/// <summary>
		/// First makes sure the AltKey is not used by any student group, teacher group, student or
		/// teacher. Then it makes sure the group name is unique among groups of the same kind.
		/// AllowWrite failing returns false with an empty Mesg.
		/// </summary>
		public bool ValidateStuTeaGroupInsert(StuTeaGroup pStuTeaGroup,out string Mesg)
		{
			string strSQL;
			string strFunc;

			Mesg = "";

			if (!AllowWrite())
				return false;

			strFunc = "Validate Student / Teacher Group";
			
			// As for students and teachers, a blank or whitespace-only AltKey skips the
			// cross-table checks, and a null AltKey would throw on Trim.
			if (String.Compare(pStuTeaGroup.AltKey.Trim(),"") != 0)
			{
				strSQL = "Select S.ID from " +
					GetRealTableName(BaseSize.TabStudentGroup) + " S " +
					"where S.ID <> " + pStuTeaGroup.ID.ToString() + " and " +
					"S.AltKey = " + QuoteStr(pStuTeaGroup.AltKey) + " and " +
					"S.Deleted = " + "0";
				if (DoReadSQL(strSQL,strFunc))
				{
					if (DbDataReader.HasRows)
					{
						Debug.WriteLine("Duplicate SQL : " + strSQL);
					
						if (pStuTeaGroup.RecordType == StuTeaRecordType.Student)
							Mesg = Loc_Language.Get("Database_ValidateStuGrForeignExist");
						else
							Mesg = Loc_Language.Get("Database_ValidateTeaGrForeignExist");
					
						DbCommand.Cancel();
						DbDataReader.Close();

						return false;
					}
				}
				DbCommand.Cancel();
				DbDataReader.Close();

				strSQL = "Select S.ID from " +
					GetRealTableName(BaseSize.TabTeacherGroup) + " S " +
					"where S.ID <> " + pStuTeaGroup.ID.ToString() + " and " +
					"S.AltKey = " + QuoteStr(pStuTeaGroup.AltKey) + " and " +
					"S.Deleted = " + "0";
				if (DoReadSQL(strSQL,strFunc))
				{
					if (DbDataReader.HasRows)
					{
						Debug.WriteLine("Duplicate SQL : " + strSQL);
					
						if (pStuTeaGroup.RecordType == StuTeaRecordType.Student)
							Mesg = Loc_Language.Get("Database_ValidateStuGrForeignExist");
						else
							Mesg = Loc_Language.Get("Database_ValidateTeaGrForeignExist");
					
						DbCommand.Cancel();
						DbDataReader.Close();

						return false;
					}
				}
				DbCommand.Cancel();
				DbDataReader.Close();

				strSQL = "Select S.ID from " +
					GetRealTableName(BaseSize.TabStudent) + " S " +
					"where S.ID <> " + pStuTeaGroup.ID.ToString() + " and " +
					"S.AltKey = " + QuoteStr(pStuTeaGroup.AltKey) + " and " +
					"S.Deleted = " + "0";
				if (DoReadSQL(strSQL,strFunc))
				{
					if (DbDataReader.HasRows)
					{
						Debug.WriteLine("Duplicate SQL : " + strSQL);
					
						if (pStuTeaGroup.RecordType == StuTeaRecordType.Student)
							Mesg = Loc_Language.Get("Database_ValidateStuGrForeignExist");
						else
							Mesg = Loc_Language.Get("Database_ValidateTeaGrForeignExist");
					
						DbCommand.Cancel();
						DbDataReader.Close();

						return false;
					}
				}
				DbCommand.Cancel();
				DbDataReader.Close();

				strSQL = "Select S.ID from " +
					GetRealTableName(BaseSize.TabTeacher) + " S " +
					"where S.ID <> " + pStuTeaGroup.ID.ToString() + " and " +
					"S.AltKey = " + QuoteStr(pStuTeaGroup.AltKey) + " and " +
					"S.Deleted = " + "0";
				if (DoReadSQL(strSQL,strFunc))
				{
					if (DbDataReader.HasRows)
					{
						Debug.WriteLine("Duplicate SQL : " + strSQL);
					
						if (pStuTeaGroup.RecordType == StuTeaRecordType.Student)
							Mesg = Loc_Language.Get("Database_ValidateStuGrForeignExist");
						else
							Mesg = Loc_Language.Get("Database_ValidateTeaGrForeignExist");
					
						DbCommand.Cancel();
						DbDataReader.Close();

						return false;
					}
				}
				DbCommand.Cancel();
				DbDataReader.Close();
			}
			
			// Name uniqueness is checked only inside the table that matches RecordType, so a
			// student group and a teacher group may share a name. The name is not trimmed or
			// tested for emptiness before the query.
			if (pStuTeaGroup.RecordType == StuTeaRecordType.Student)
			{
				strSQL = "Select S.ID from " +
					GetRealTableName(BaseSize.TabStudentGroup) + " S " +
					"where S.ID <> " + pStuTeaGroup.ID.ToString() + " and " +
					"S.aName = " + QuoteStr(pStuTeaGroup.Name) + " and " +
					"S.Deleted = " + "0";
				if (DoReadSQL(strSQL,strFunc))
				{
					if (DbDataReader.HasRows)
					{
						Debug.WriteLine("Duplicate SQL : " + strSQL);
					
						Mesg = Loc_Language.Get("Database_ValidateStuGrNameExist");
					
						DbCommand.Cancel();
						DbDataReader.Close();

						return false;
					}
				}
				DbCommand.Cancel();
				DbDataReader.Close();
			}
			else
			{
				strSQL = "Select S.ID from " +
					GetRealTableName(BaseSize.TabTeacherGroup) + " S " +
					"where S.ID <> " + pStuTeaGroup.ID.ToString() + " and " +
					"S.aName = " + QuoteStr(pStuTeaGroup.Name) + " and " +
					"S.Deleted = " + "0";
				if (DoReadSQL(strSQL,strFunc))
				{
					if (DbDataReader.HasRows)
					{
						Debug.WriteLine("Duplicate SQL : " + strSQL);
					
						Mesg = Loc_Language.Get("Database_ValidateTeaGrNameExist");
					
						DbCommand.Cancel();
						DbDataReader.Close();

						return false;
					}
				}
				DbCommand.Cancel();
				DbDataReader.Close();
			}

			return true;
		}


		/// <summary>
		/// Three checks run in order: the term name is unique, no other term overlaps the date
		/// range, and no existing lesson of this term's courses falls outside the new range.
		/// </summary>
		public bool ValidatePeriodInsert(Period pPeriod,out string Mesg)
		{
			string strSQL;
			string strFunc;

			Mesg = "";

			if (!AllowWrite())
				return false;

			strFunc = "Validate Term";
			
			// The name must be unique among all undeleted periods, with no grouping by any other
			// column.
			strSQL = "Select ID from " + GetRealTableName(BaseSize.TabPeriod) + " where " +
				"ID <> " + pPeriod.ID.ToString() + " and " +
				"aName = " + QuoteStr(pPeriod.Name) + " and " +
				"Deleted = " + "0";

			if (DoReadSQL(strSQL,strFunc))
			{
				if (DbDataReader.HasRows)
				{
					Debug.WriteLine("Duplicate SQL : " + strSQL);
					
					Mesg = Loc_Language.Get("Database_ValidateTermNameExist");
					
					DbCommand.Cancel();
					DbDataReader.Close();

					return false;
				}
			}
			DbCommand.Cancel();
			DbDataReader.Close();

			// Check Overlap
			strSQL = "select ID from " + GetRealTableName(BaseSize.TabPeriod) + " where " +
				"ID <> " + pPeriod.ID.ToString() + " and " +
				" Deleted = " + "0" + " and " +
				" ((DateFrom >= " + QuoteStr(pPeriod.DateFrom) + " and " +
				" DateFrom <= " + QuoteStr(pPeriod.DateTo) + ") or ( " +
				" DateTo >= " + QuoteStr(pPeriod.DateFrom) + " and " +
				" DateTo <= " + QuoteStr(pPeriod.DateTo) + ") or ( " +
				" DateFrom <= " + QuoteStr(pPeriod.DateFrom) + " and " +
				" DateTo >= " + QuoteStr(pPeriod.DateTo) +
				"))";

			// Another term overlaps if it starts inside the new range, ends inside it, or fully
			// encloses it; all bounds are inclusive. Example: new term 1 Mar to 31 Mar. A term 15
			// Feb to 10 Mar matches the second test, 1 Feb to 30 Apr matches the third, and 5 Mar
			// to 20 Mar matches the first. A term ending on 1 Mar also counts as overlapping.
			if (DoReadSQL(strSQL,strFunc))
			{
				if (DbDataReader.HasRows)
				{
					Debug.WriteLine("Period Overlap SQL : " + strSQL);
					
					Mesg = Loc_Language.Get("Database_ValidateTermOverlapping");
					
					DbCommand.Cancel();
					DbDataReader.Close();

					return false;
				}
			}
			DbCommand.Cancel();
			DbDataReader.Close();

			// Lesson at the end still with out Term
			strSQL = "select P.ID from " +
			GetRealTableName(BaseSize.TabPeriod) + " P, "+
			GetRealTableName(BaseSize.TabCourse) + " C, " +
			GetRealTableName(BaseSize.TabLesson) + " L " +
			"where P.ID = " + pPeriod.ID.ToString() + " and " +
			"P.ID = C.PeriodID and " +
			"C.ID = L.CourseID and " +
			"P.Deleted = " + "0" + " and " +
			"L.Deleted = " + "0" + " and " +
			"C.Deleted = " + "0" + " and (" +
			"L.aDate < " + QuoteStr(pPeriod.DateFrom) + " or " +
			"L.aDate > " + QuoteStr(pPeriod.DateTo) + ")";;

			// Looks up lessons of undeleted courses that belong to the stored period with this ID,
			// keeping those dated before DateFrom or after DateTo. Example: narrowing a term from
			// 1 Sep to 30 Jun down to 1 Sep to 31 Jan fails if a lesson exists on 15 Mar. A period
			// with no courses returns no row.
			if (DoReadSQL(strSQL,strFunc))
			{
				if (DbDataReader.HasRows)
				{
					Debug.WriteLine("Same Lesson Date with out Term SQL : " + strSQL);
					
					Mesg = Loc_Language.Get("Database_ValidateTermExcludeLesson");
					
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
		/// Checks that the course name is unique within the same period and course group, and that
		/// a non-empty AltKey is unique among courses. It also rejects a change of period for a
		/// course that already has lessons.
		/// </summary>
		public bool ValidateCourseInsert(Course pCourse,out string Mesg)
		{
			string strSQL;
			string strFunc;

			Mesg = "";

			if (!AllowWrite())
				return false;

			strFunc = "Validate Course";
			
			// PeriodID and GroupNameID are appended unquoted, as numbers. The same course name is
			// accepted in a different period or a different course group.
			strSQL = "Select ID from " + GetRealTableName(BaseSize.TabCourse) + " where " +
				"ID <> " + pCourse.ID.ToString() + " and " +
				"aName = " + QuoteStr(pCourse.Name) + " and " +
				"PeriodID = " + pCourse.PeriodID + " and " +
				"CourseGroupID = " + pCourse.GroupNameID + " and " +
				"Deleted = " + "0";

			if (DoReadSQL(strSQL,strFunc))
			{
				if (DbDataReader.HasRows)
				{
					Debug.WriteLine("Duplicate SQL : " + strSQL);
					
					Mesg = Loc_Language.Get("Database_ValidateCourseNameExist");
					
					DbCommand.Cancel();
					DbDataReader.Close();

					return false;
				}
			}
			DbCommand.Cancel();
			DbDataReader.Close();

			// Unlike the student and teacher checks, there is no Trim here, so an AltKey of spaces
			// only is still searched. An empty AltKey skips the query.
			if (pCourse.AltKey.Length > 0)
			{
				strSQL = "Select ID from " + GetRealTableName(BaseSize.TabCourse) + " where " +
					"ID <> " + pCourse.ID.ToString() + " and " +
					"AltKey = " + QuoteStr(pCourse.AltKey) + " and " +
					"Deleted = " + "0";

				if (DoReadSQL(strSQL,strFunc))
				{
					if (DbDataReader.HasRows)
					{
						Debug.WriteLine("Duplicate SQL : " + strSQL);
					
						Mesg = Loc_Language.Get("Database_ValidateCourseAltKeyExist");

						DbCommand.Cancel();
						DbDataReader.Close();

						return false;
					}
				}
				DbCommand.Cancel();
				DbDataReader.Close();
			}
			// The query compares the stored course row with the new PeriodID. Example: course 7 is
			// stored with PeriodID 2 and has lessons; saving it with PeriodID 3 returns a row and
			// fails, while saving it with PeriodID 2 passes. No Deleted filter is applied, so
			// every lesson linked to the course counts.
			strSQL = "Select L.ID from " + GetRealTableName(BaseSize.TabLesson) + " L, " +
				GetRealTableName(BaseSize.TabCourse) + " C  " +
				"where L.CourseID = C.ID and C.PeriodID <> " + pCourse.PeriodID.ToString() + " and " +
				"C.ID = " + pCourse.ID.ToString();
			
			if (DoReadSQL(strSQL,strFunc))
			{
				if (DbDataReader.HasRows)
				{
					Debug.WriteLine("Duplicate SQL : " + strSQL);
					
					Mesg = Loc_Language.Get("Database_ValidateCourseLessonExist");
					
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
		/// The room name must be unique within its classroom group, so two groups may each hold a
		/// room of the same name. A non-empty AltKey must be unique among all undeleted classrooms.
		/// </summary>
		public bool ValidateClassRoomInsert(ClassRoom pClassRoom,out string Mesg)
		{
			string strSQL;
			string strFunc;

			Mesg = "";

			if (!AllowWrite())
				return false;

			strFunc = "Validate Classroom";
			
			strSQL = "Select ID from " + GetRealTableName(BaseSize.TabClassRoom) + " where " +
				"ID <> " + pClassRoom.ID.ToString() + " and " +
				"aName = " + QuoteStr(pClassRoom.Name) + " and " +
				"ClassRoomGrID = " + pClassRoom.GroupNameID + " and " +
				"Deleted = " + "0";

			if (DoReadSQL(strSQL,strFunc))
			{
				if (DbDataReader.HasRows)
				{
					Debug.WriteLine("Duplicate SQL : " + strSQL);

					Mesg = Loc_Language.Get("Database_ValidateClassRoomNameExist");
					
					DbCommand.Cancel();
					DbDataReader.Close();

					return false;
				}
			}
			DbCommand.Cancel();
			DbDataReader.Close();

			if (pClassRoom.AltKey.Length > 0)
			{
				strSQL = "Select ID from " + GetRealTableName(BaseSize.TabClassRoom) + " where " +
					"ID <> " + pClassRoom.ID.ToString() + " and " +
					"AltKey = " + QuoteStr(pClassRoom.AltKey) + " and " +
					"Deleted = " + "0";

				if (DoReadSQL(strSQL,strFunc))
				{
					if (DbDataReader.HasRows)
					{
						Debug.WriteLine("Duplicate SQL : " + strSQL);
						
						Mesg = Loc_Language.Get("Database_ValidateClassRoomKeyExist");

						DbCommand.Cancel();
						DbDataReader.Close();

						return false;
					}
				}
				DbCommand.Cancel();
				DbDataReader.Close();
			}

			return true;
		}

		/// <summary>
		/// Only the AltKey is checked, and only when it is non-empty; otherwise the method returns
		/// true without querying. A ClassRoom type uses the classroom group table, and any other
		/// type uses the course group table.
		/// </summary>
		public bool ValidateGruppingInsert(Grupping Group,GrouppingRecordType GroupRecordType, out string Mesg)
		{
			string strSQL;
			string strTable;
			string strFunc;

			Mesg = "";

			if (!AllowWrite())
				return false;

			strFunc = "Validate Grupping";
			
			if (Group.AltKey.Length > 0)
			{
				if (GroupRecordType == GrouppingRecordType.ClassRoom)
					strTable = GetRealTableName(BaseSize.TabClassRoomGroup);
				else
					strTable = GetRealTableName(BaseSize.TabCourseGroup);

				strSQL = "Select ID from " + strTable + " where " +
					"ID <> " + Group.ID.ToString() + " and " +
					"AltKey = " + QuoteStr(Group.AltKey) + " and " +
					"Deleted = " + "0";

				if (DoReadSQL(strSQL,strFunc))
				{
					if (DbDataReader.HasRows)
					{
						Debug.WriteLine("Duplicate SQL : " + strSQL);
						
						if (GroupRecordType == GrouppingRecordType.ClassRoom)
							Mesg = Loc_Language.Get("Database_ValidateClassRmGroupExist");
						else
							Mesg = Loc_Language.Get("Database_ValidateCourseGroupExist");

						
						DbCommand.Cancel();
						DbDataReader.Close();

						return false;
					}
				}
				DbCommand.Cancel();
				DbDataReader.Close();
			}

			return true;
		}


		/// <summary>
		/// Scans the columns in order and compares each column's name case-sensitively with
		/// RowName, then returns the first match as text. A DBNull value gives "", while a missing
		/// column gives "Unknown". For this reason, callers that filter on Length &gt; 0 drop null
		/// names but would still keep "Unknown".
		/// </summary>
		private string GetTableField(DataRow DR,DataColumnCollection dcc,string RowName)
		{
			for (int i = 0; i < dcc.Count; i ++)
			{
				if (String.Compare(dcc[i].ToString(),RowName) == 0)
				{
					string Rtn;
					Rtn = DR[i].ToString();
					if (Rtn == null)
						return "";
					else
						return Rtn;
				}
			}
			return "Unknown";
		}

		/// <summary>
		/// Reads the field through GetTableField and converts it. Any failed conversion returns 0:
		/// "42" gives 42, while "4.5", "" and "Unknown" all give 0.
		/// </summary>
		private int GetTableFieldInt(DataRow DR,DataColumnCollection dcc,string RowName)
		{
			string strTmp;
			strTmp = GetTableField(DR,dcc,RowName);
			try
			{
				return System.Convert.ToInt32(strTmp);
			}
			catch
			{
				return 0;
			}
		}

		/// <summary>
		/// Appends one column description to pArLi. RealTableName starts out equal to the given
		/// table name, and IsFound starts out false.
		/// </summary>
		private void AddColumnDefinition(System.Collections.ArrayList pArLi,string Table,string Column,int Length,DataType Type,bool IsKey)
		{
			ClassManagerTable tmp;

			tmp = new ClassManagerTable();

			tmp.TableName = Table;
			tmp.RealTableName = Table;
			tmp.ColumnName = Column;
			tmp.ColumnLength = Length;
			tmp.Type = Type;
			tmp.IsKey = IsKey;
			tmp.IsFound = false;

			pArLi.Add (tmp);
		}

		/// <summary>
		/// The fourth OLE DB Tables restriction is TABLE_TYPE, so "TABLE" keeps base tables and
		/// leaves out views and system tables. Names with empty text are skipped. There is no catch
		/// here, so schema errors propagate to the caller; when the method returns, it returns
		/// true.
		/// </summary>
		private bool GetAllTable(System.Collections.ArrayList TableNames)
		{
			int i;
			DataRow tRow;
			DataTable dt;
			object[] MyRes ={
								null, 
								null, 
								null, 
								"TABLE"
							  };
			string tmp;

			dt = DbConn.GetOleDbSchemaTable(OleDbSchemaGuid.Tables,MyRes);

			for (i = 0; i < dt.Rows.Count; i ++)
			{
				tRow = dt.Rows[i];
				tmp  = GetTableField( tRow,dt.Columns,"TABLE_NAME" );
				if (tmp.Length > 0)
				{
					TableNames.Add(tmp);
				}
			}
			return true;
		}

		/// <summary>
		/// With all four restrictions null, every index the provider reports is returned, across
		/// all tables.
		/// </summary>
		private bool GetAllIndex(System.Collections.ArrayList IndexNames)
		{
			int i;
			DataRow tRow;
			DataTable dt;
			object[] MyRes ={
								null, 
								null, 
								null, 
								null
							  };
			string tmp;

			// Errors are shown to the user and swallowed. The method still returns true, so
			// IndexNames may be partial or empty after a failure.
			try
			{
				dt = DbConn.GetOleDbSchemaTable(OleDbSchemaGuid.Indexes,MyRes);

				for (i = 0; i < dt.Rows.Count; i ++)
				{
					tRow = dt.Rows[i];
					tmp  = GetTableField( tRow,dt.Columns,"INDEX_NAME" );
					if (tmp.Length > 0)
					{
						IndexNames.Add(tmp);
					}
				}
			}
			catch(OleDbException e)
			{
				Debug.WriteLine("GetAllIndex = ADO.Net Exception : "+ e.Message + " " + e.ErrorCode);
				MessageBox.Show(e.Message,e.ErrorCode.ToString());
			}
			catch (System.Exception e)
			{
				MyDebug.DoError("GetAllIndex - Error");
				MyDebug.DoError(e.Message);
				MyDebug.DoError(e.StackTrace);

				MessageBox.Show(e.Message,"GetAllIndex");
			}
			return true;
		}

		/// <summary>
		/// Lists every procedure the provider reports and logs each name through MyDebug before
		/// filtering. Errors are shown in a message box, and the method returns true whether or not
		/// they occur, so the list may be partial.
		/// </summary>
		private bool GetAllStoredProcedure(System.Collections.ArrayList ProcedureNames)
		{
			int i;
			DataRow tRow;
			DataTable dt;
			object[] MyRes ={
								null, 
								null, 
								null, 
								null
							  };
			string tmp;

			try
			{
				dt = DbConn.GetOleDbSchemaTable(OleDbSchemaGuid.Procedures,MyRes);

				for (i = 0; i < dt.Rows.Count; i ++)
				{
					tRow = dt.Rows[i];
					tmp  = GetTableField( tRow,dt.Columns,"PROCEDURE_NAME" );
					MyDebug.DoDebug("GetAllStoredProcedure:" + tmp);
					if (tmp.Length > 0)
					{
						ProcedureNames.Add(tmp);
					}
				}
			}
			catch(OleDbException e)
			{
				Debug.WriteLine("GetAllStoredProcedure = ADO.Net Exception : "+ e.Message + " " + e.ErrorCode);
				MessageBox.Show(e.Message,e.ErrorCode.ToString());
			}
			catch (System.Exception e)
			{
				MyDebug.DoError("GetAllStoredProcedure - Error");
				MyDebug.DoError(e.Message);
				MyDebug.DoError(e.StackTrace);

				MessageBox.Show(e.Message,"GetAllStoredProcedure");
			}
			return true;
		}

		/// <summary>
		/// Runs SQL on the shared command within the current DbTrans and closes the reader at once,
		/// without reading any rows. A true result means only that the statement executed without
		/// an exception. Any exception is written to debug output and gives false. The DbDataReader
		/// field is replaced, so any earlier reader must already be finished with.
		/// </summary>
		private bool DoReadField(string SQL)
		{

			try
			{
				DbCommand.CommandText = SQL;
				DbCommand.Connection = DbConn;
				DbCommand.Transaction = DbTrans;
				DbDataReader = DbCommand.ExecuteReader();

				DbCommand.Cancel();
				DbDataReader.Close();
			}

			catch(OleDbException e)
			{
				Debug.WriteLine("ADO.Net Exception : "+ e.Message + " " + e.ErrorCode);

				return false;
			}
			catch (System.Exception e)
			{
				Debug.WriteLine("System.Exception -" + e.Message);
				return false;

			}
			return true;
		}


	}
}
