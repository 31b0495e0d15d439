/*
 * Writes in-memory course, group, student, teacher, period and class-room records, their
 * memberships and login names to the database by building SQL text and passing it to
 * DoInsertCommand. Every method calls AllowWrite and returns false when it fails, before any SQL
 * is built. Entity writers branch on BaseStatus. New takes a fresh ID from GetNewSequenceNumber
 * and inserts with Deleted 0, Changed updates by ID, and Deleted sets Deleted to 1 instead of
 * removing the row. Membership writers replace a whole set: a delete for the owner, then one
 * insert per member, joined with "; " into one command.
 */
using System;
using System.Windows.Forms;
using System.Collections;


namespace ClassManager
{
	public partial class NCS_DataBase
	{
		// Functions to be modified for every new DB
		// -----------------------------------------
		public bool _DeleteStudInLesson(ArrayList ArDelete)
		{

			// Deletes, for each StuTea in ArDelete, that student's lesson rows dated from now on
			// (Cst.DateString of DateTime.Now) whose TimeFrom is a single space. Earlier rows, and
			// rows with another TimeFrom, are kept. All deletes go to DoInsertCommand as one
			// command, and the method returns true only if it reports OK.
			if (!AllowWrite()) return false;

			string mCommand = "";
			for (int i=0; i<ArDelete.Count; i++)
			{
				StuTea mTeac = (StuTea)ArDelete[i];
				// The separator goes only between statements, so two students give "delete ...;
				// delete ..." with no leading "; ".
				if (mCommand.Length > 0) mCommand += "; ";
				mCommand += "delete from " + GetRealTableName(BaseSize.TabStudInLesson)
					+ " where StudentID = " + mTeac.ID.ToString()
					+ " and LessonDate >= " + Cst.DateString(System.DateTime.Now)
					+ " and TimeFrom = ' '";
			}
			RecordStatus mStatus = DoInsertCommand(mCommand);
			if (mStatus != RecordStatus.OK) return false;
			return true;
		}

		public bool _UpdateStudInCourse(ArrayList ArDelete, ArrayList ArInsert, long CourseID)
		{

			// ArDelete may be null, but ArInsert must not be. Listed students are removed from
			// course CourseID, then the others are added with empty DTL_Name and TimeFrom and
			// TeacherID 0. mCount is shared by both loops, so one batch can mix deletes and
			// inserts. Example: 30 deletes and 30 inserts send a 50-statement batch after the 20th
			// insert, and the last 10 inserts go out at the end.
			if (!AllowWrite()) return false;

			string mCommand = "";
			long mCount = 0;
			if (ArDelete != null)
			{
				for (int i=0; i<ArDelete.Count; i++)
				{
					StuTea mTeac = (StuTea)ArDelete[i];
					if (mCommand.Length > 0) mCommand += "; ";
					mCommand += "delete from " + GetRealTableName(BaseSize.TabStudInCourse)
						+ " where StudentID = " + mTeac.ID.ToString() 
						+ " and CourseID = " + CourseID.ToString();
					mCount++;
					// After 50 statements the batch is sent on its own; a failed batch makes the
					// method return false.
					if (mCount == 50)
					{
						mCount = 0;
						if (DoInsertCommand(mCommand) != RecordStatus.OK) return false;
						// Clearing mCommand makes the length check skip the separator, so the next
						// batch does not begin with "; ".
						mCommand = "";
					}
				}
			}
			for (int i=0; i<ArInsert.Count; i++)
			{
				StuTea mTeac = (StuTea)ArInsert[i];
				if (mCommand.Length > 0) mCommand += "; ";
				mCommand += "insert into " + GetRealTableName(BaseSize.TabStudInCourse)
					+ " (StudentID, CourseID, DTL_Name, TimeFrom, TeacherID) values("
					+ mTeac.ID.ToString() + ", "
					+ CourseID.ToString() + ", "
					+ QuoteStr("") + ", " + QuoteStr("")
					+ ", 0)";
				mCount++;
				if (mCount == 50)
				{
					mCount = 0;
					if (DoInsertCommand(mCommand) != RecordStatus.OK) return false;
					mCommand = "";
				}
			}
			// Sends whatever is left after the last full batch; if the statement count was an
			// exact multiple of 50, mCommand is empty here.
			RecordStatus mStatus = DoInsertCommand(mCommand);
			if (mStatus != RecordStatus.OK) return false;
			return true;
		}

		/// <summary>
		/// Like the other writers, this method calls AllowWrite before it builds and
		/// sends its command.
		/// </summary>
		public bool _UpdateTeacInCourse(ArrayList pArTeacher, long CourseID)
		{

			// Replaces the teacher list of CourseID: one delete of all its rows, then one insert
			// per teacher, sent as a single command. mCommand starts non-empty, so the length
			// check below always adds "; ". An empty pArTeacher leaves only the delete and clears
			// the course's teachers.
			if (!AllowWrite()) return false;

			string mCommand = "delete from " + GetRealTableName(BaseSize.TabTeacInCourse)
				+ " where CourseID = " + CourseID.ToString();
			for (int i=0; i<pArTeacher.Count; i++)
			{
				StuTea mTeac = (StuTea)pArTeacher[i];
				if (mCommand.Length > 0) mCommand += "; ";
				mCommand += "insert into " + GetRealTableName(BaseSize.TabTeacInCourse)
					+ " (TeacherID, CourseID, DTL_Name, TimeFrom) values("
					+ mTeac.ID.ToString() + ", "
					+ CourseID.ToString() + ", "
					+ QuoteStr("") + ", " + QuoteStr("")
					+")";
			}
			RecordStatus mStatus = DoInsertCommand(mCommand);
			if (mStatus != RecordStatus.OK) return false;
			return true;
		}

		public bool _DeleteStudInCourse(long StudentID)
		{
			// Removes the student from every course in the student-in-course table with one
			// statement; true only if DoInsertCommand reports OK.
			if (!AllowWrite()) return false;

			string mCommand = "Delete from " + GetRealTableName(BaseSize.TabStudInCourse) + " where StudentID = " + StudentID.ToString();

			RecordStatus mStatus = DoInsertCommand(mCommand);
			if (mStatus != RecordStatus.OK) return false;

			return true;
		}

		public bool _InsertCourse(Course Course)
		{
			ArrayList mArLi = new ArrayList();

			if (!AllowWrite()) return false;

			// mStatus starts as OK. A Course whose BaseStatus matches none of the three branches
			// sends nothing, passes the final check and is set to NotChanged.
			RecordStatus mStatus = RecordStatus.OK;
			string mCommand;
			// Insert
			if (Course.BaseStatus == BaseStatus.New)
			{
				mCommand = "insert into " + GetRealTableName(BaseSize.TabCourse)
					+ "(ID, aName, PeriodID, CourseGroupID, AltKey, DefaultTeacher, AltInfo, BackColor, TextColor, Deleted) values(";
				long mID = 0;
				while (mID == 0) mID = GetNewSequenceNumber();
				// The loop above retries while the sequence returns 0; -1 ends it and aborts
				// before anything is written. For any other value the ID is stored in Course.ID
				// before the insert runs.
				if (mID == -1) return false;
				Course.ID = mID;
				// Values must follow the column list above in order; Deleted is written as 0 so a
				// new course starts active.
				mCommand += mID.ToString() + ", "
					+ QuoteStr(Course.Name) + ", " 
					+ Course.PeriodID.ToString() + ", "
					+ Course.GroupNameID.ToString() + ", "
					+ QuoteStr(Course.AltKey) + ", "
					+ Course.DefaultTeacherID.ToString() + ", "
					+ QuoteStr(Course.AltInfo) + ", "
					+ Course.BackColor.ToString() + ", "
					+ Course.TextColor.ToString() + ","
					+ 0.ToString()
					+ ")";
				mStatus = DoInsertCommand(mCommand);
			}
			// Delete
			if (Course.BaseStatus == BaseStatus.Deleted)
			{
				// A deleted course is only flagged Deleted = 1 in its own table, while its student
				// and teacher links are removed outright by the two deletes that follow.
				mCommand = "update " + GetRealTableName(BaseSize.TabCourse)
					+ " set "
					+ "Deleted = " + 1.ToString()
					+ " where ID = " + Course.ID.ToString();
				mStatus = DoInsertCommand(mCommand);
				mCommand = "Delete from " + GetRealTableName(BaseSize.TabStudInCourse) + " where CourseID = " + Course.ID.ToString();
				mStatus = DoInsertCommand(mCommand);
				mCommand = "Delete from " + GetRealTableName(BaseSize.TabTeacInCourse) + " where CourseID = " + Course.ID.ToString();
				mStatus = DoInsertCommand(mCommand);
			}
			// Update
			if (Course.BaseStatus == BaseStatus.Changed)
			{
				// Every editable column is rewritten from the object; Deleted is not touched, so a
				// flagged course stays flagged.
				mCommand = "update " + GetRealTableName(BaseSize.TabCourse)
					+ " set "
					+ "aName = " + QuoteStr(Course.Name) + " ,"
					+ "PeriodID = " + Course.PeriodID.ToString() + " ,"
					+ "CourseGroupID = " + Course.GroupNameID.ToString()  + " ,"
					+ "AltKey = " + QuoteStr(Course.AltKey) + " ,"
					+ "DefaultTeacher = " + Course.DefaultTeacherID.ToString() + " ,"
					+ "AltInfo = " + QuoteStr(Course.AltInfo) + " ,"
					+ "BackColor = " + Course.BackColor.ToString() + " ,"
					+ "TextColor = " + Course.TextColor.ToString()
					+ " where ID = " + Course.ID.ToString();
				mStatus = DoInsertCommand(mCommand);
			}
			if (mStatus != RecordStatus.OK) return false;
			// After success the object needs a new BaseStatus from the caller before a later save
			// sends anything.
			Course.BaseStatus = BaseStatus.NotChanged;
			return true;
		}

		public bool InsertCourseGroup(Grupping Grupping)
		{

			// Same New, Changed and Deleted pattern as the course writer, for course groups.
			// Convert.ToInt32 turns IsDefault into 1 for true and 0 for false.
			if (!AllowWrite()) return false;

			RecordStatus mStatus = RecordStatus.OK;
			string mCommand;
			// Insert
			if (Grupping.BaseStatus == BaseStatus.New)
			{
				mCommand = "insert into " + GetRealTableName(BaseSize.TabCourseGroup) + " (ID, aName, IsDefault, Deleted, AltKey) values(";
				long mID = 0;
				while (mID == 0) mID = GetNewSequenceNumber();
				if (mID == -1) return false;
				Grupping.ID = mID;
				int mDefault = Convert.ToInt32(Grupping.IsDefault);	// Standard
				mCommand += mID.ToString() + ", " + QuoteStr(Grupping.Name) + " ,";
				mCommand += (mDefault).ToString() + ", " + 0.ToString() + " ,";
				mCommand += QuoteStr(Grupping.AltKey) + " )";
				mStatus = DoInsertCommand(mCommand);
			}
			// Update
			if (Grupping.BaseStatus == BaseStatus.Changed)
			{
				int mDefault = Convert.ToInt32(Grupping.IsDefault);	// Standard
				mCommand = "update " + GetRealTableName(BaseSize.TabCourseGroup)
					+ " set "
					+ "aName = " + QuoteStr(Grupping.Name) + " , "
					+ "IsDefault = " + mDefault.ToString() + ", "
					+ "AltKey = " + QuoteStr(Grupping.AltKey) + " "
					+ " where ID = " + Grupping.ID.ToString();
				mStatus = DoInsertCommand(mCommand);
			}
			// Delete
			if (Grupping.BaseStatus == BaseStatus.Deleted)
			{
				mCommand = "update " + GetRealTableName(BaseSize.TabCourseGroup)
					+ " set "
					+ "Deleted = " + 1.ToString()
					+ " where ID = " + Grupping.ID.ToString();
				mStatus = DoInsertCommand(mCommand);
			}
			if (mStatus != RecordStatus.OK) return false;
			Grupping.BaseStatus = BaseStatus.NotChanged;
			return true;
		}


		private bool InsertLoginName(string Table, string FieldID, string ID, string LoginType, string LoginName)
		{

			// Keeps at most the one row that this code writes per owner ID and LoginType. An empty
			// LoginName deletes that row. Otherwise it tries an update, and if DoInsertCommand
			// reports RecordNotExist it inserts a row with a new sequence ID. Table and FieldID
			// are put into the SQL as given, and ID must already be the owner's number as text.
			// LoginName must not be null, since its Length is read.
			if (!AllowWrite()) return false;


			RecordStatus mStatus;
			string mCommand;

			if (LoginName.Length == 0)	// Delete record
			{
				mCommand = "delete from " + Table + " where " + FieldID + " = " 
					+ ID + " and LoginType = " + QuoteStr(LoginType);
				mStatus = DoInsertCommand(mCommand);
			}
			else
			{
				mCommand = "update " + Table + " set LoginName = " + QuoteStr(LoginName)
					+ " where " + FieldID + " = " + ID 
					+ " and LoginType = " + QuoteStr(LoginType);
				mStatus = DoInsertCommand(mCommand);
				// Example: owner 42 with no row for this LoginType makes the update report
				// RecordNotExist, so an insert with values (newID, 42, LoginName, LoginType)
				// follows.
				if (mStatus == RecordStatus.RecordNotExist)
				{
					long mID = 0;
					while (mID == 0) mID = GetNewSequenceNumber();
					if (mID == -1) return false;
					mCommand = "insert into " + Table + " (ID, " + FieldID
						+ ", LoginName, LoginType) values ("
						+ mID.ToString() + ", " + ID + ", " + QuoteStr(LoginName)
						+ ", " + QuoteStr(LoginType) + ")";
					mStatus = DoInsertCommand(mCommand);
				}
			}
			return true;
		}

		public bool _InsertStuTea(StuTea StuTea, StuTeaRecordType RecordType)
		{

			// RecordType selects the student or the teacher table for every statement. Insert and
			// update write ID, AltKey, aName and AltInfo in the same way for both kinds.
			if (!AllowWrite()) return false;


			RecordStatus mStatus = RecordStatus.OK;
			string mCommand;
			// Insert
			if (StuTea.BaseStatus == BaseStatus.New)
			{
				if (RecordType == StuTeaRecordType.Student)
				{
					mCommand = "insert into " + GetRealTableName(BaseSize.TabStudent) + " (ID, AltKey, aName, AltInfo, Deleted) values(";
				}
				else
				{
					mCommand = "insert into " + GetRealTableName(BaseSize.TabTeacher) + " (ID, AltKey, aName, AltInfo, Deleted) values(";
				}

				long mID = 0;
				while (mID == 0) mID = GetNewSequenceNumber();
				if (mID == -1) return false;
				// The ID is assigned here so that the login-name step below, which uses StuTea.ID,
				// links to the new row.
				StuTea.ID = mID;
				mCommand += mID.ToString() + ", "
					+ QuoteStr(StuTea.AltKey) + ", "
					+ QuoteStr(StuTea.Name) + ", "
					+ QuoteStr(StuTea.AltInfo) + ","
					+ 0.ToString()
					+ ")";
				mStatus = DoInsertCommand(mCommand);
			}
			// Update
			if (StuTea.BaseStatus == BaseStatus.Changed)
			{
				if (RecordType == StuTeaRecordType.Student)
				{
					mCommand = "update " + GetRealTableName(BaseSize.TabStudent) + " set ";
				}
				else
				{
					mCommand = "update " + GetRealTableName(BaseSize.TabTeacher) + " set ";
				}
				mCommand += "aName = " + QuoteStr(StuTea.Name) + ", AltKey = " + QuoteStr(StuTea.AltKey)
					+ ", AltInfo = " + QuoteStr(StuTea.AltInfo)
					+ " where ID = " + StuTea.ID.ToString();
				mStatus = DoInsertCommand(mCommand);
			}
			// Login names are written for both New and Changed records, after the main insert or
			// update. Students get the Cst.GetLoginTypeWinn, GetLoginTypeComm and
			// GetLoginTypeStudName types, and teachers get Winn, Comm and GetLoginTypeProf (from
			// TeacherProfile). An empty name removes that login row.
			if ((StuTea.BaseStatus == BaseStatus.New) || (StuTea.BaseStatus == BaseStatus.Changed))
			{	// Login-Name's
				if (RecordType == StuTeaRecordType.Student)
				{
					InsertLoginName(GetRealTableName(BaseSize.TabStudentLogin), "StudentID",
						StuTea.ID.ToString(), Cst.GetLoginTypeWinn(), StuTea.WinLoginName);
					InsertLoginName(GetRealTableName(BaseSize.TabStudentLogin), "StudentID",
						StuTea.ID.ToString(), Cst.GetLoginTypeComm(), StuTea.ComLoginName);
					InsertLoginName(GetRealTableName(BaseSize.TabStudentLogin), "StudentID",
						StuTea.ID.ToString(), Cst.GetLoginTypeStudName(), StuTea.StudentLoginName);

				}
				else
				{
					InsertLoginName(GetRealTableName(BaseSize.TabTeacherLogin), "TeacherID",
						StuTea.ID.ToString(), Cst.GetLoginTypeWinn(), StuTea.WinLoginName);
					InsertLoginName(GetRealTableName(BaseSize.TabTeacherLogin), "TeacherID",
						StuTea.ID.ToString(), Cst.GetLoginTypeComm(), StuTea.ComLoginName);
					InsertLoginName(GetRealTableName(BaseSize.TabTeacherLogin), "TeacherID",
						StuTea.ID.ToString(), Cst.GetLoginTypeProf(), StuTea.TeacherProfile);
				}
			}
			// Delete
			if (StuTea.BaseStatus == BaseStatus.Deleted)
			{
				if (RecordType == StuTeaRecordType.Student)
				{
					mCommand = "update " + GetRealTableName(BaseSize.TabStudent) + " set ";
				}
				else
				{
					mCommand = "update " + GetRealTableName(BaseSize.TabTeacher) + " set ";
				}
				mCommand += "Deleted = " + 1.ToString()
					+ " where ID = " + StuTea.ID.ToString();
				mStatus = DoInsertCommand(mCommand);
			}
			if (mStatus != RecordStatus.OK) return false;
			// A deleted record keeps BaseStatus.Deleted, unlike the course, period and class-room
			// writers, which reset every status to NotChanged.
			if (StuTea.BaseStatus != BaseStatus.Deleted)
				StuTea.BaseStatus = BaseStatus.NotChanged;
			return true;
		}

		public bool InsertPeriod(Period Period)
		{

			// Periods follow the same status pattern. A new period is inserted with Closed 0, and
			// Closed is written from Period.Closed only in the update branch. DateFrom and DateTo
			// are passed through QuoteStr.
			if (!AllowWrite()) return false;

			string mCommand;


			RecordStatus mStatus = RecordStatus.OK;
			// Insert
			if (Period.BaseStatus == BaseStatus.New)
			{
				mCommand = "insert into " + GetRealTableName(BaseSize.TabPeriod) + " (ID, aName, DateFrom, DateTo, Closed, Deleted, Scheduled) values(";
				long mID = 0;
				while (mID == 0) mID = GetNewSequenceNumber();
				if (mID == -1) return false;
				Period.ID = mID;
				int mScheduled;
				// The bool flags are written as 1 or 0 because the SQL is plain text.
				if (Period.Scheduled) mScheduled = 1; else mScheduled = 0;
				mCommand += mID.ToString() + ", "
					+ QuoteStr(Period.Name) + ", " 
					+ QuoteStr(Period.DateFrom) + ", "
					+ QuoteStr(Period.DateTo) + ", "
					+ 0.ToString() + ", "
					+ 0.ToString() + ", "
					+ mScheduled.ToString()
					+ ")";
				mStatus = DoInsertCommand(mCommand);
			}
			// Update
			if (Period.BaseStatus == BaseStatus.Changed)
			{
				int mClosed;
				if (Period.Closed) mClosed = 1; else mClosed = 0;
				int mScheduled;
				if (Period.Scheduled) mScheduled = 1; else mScheduled = 0;
				mCommand = "update " + GetRealTableName(BaseSize.TabPeriod)
					+ " set "
					+ "aName = " + QuoteStr(Period.Name) + ", "
					+ "DateFrom = " + QuoteStr(Period.DateFrom) + ", "
					+ "DateTo = " + QuoteStr(Period.DateTo) + ", "
					+ "Closed = " + mClosed.ToString() + ", "
					+ "Scheduled = " + mScheduled.ToString()
					+ " where ID = " + Period.ID.ToString();
				mStatus = DoInsertCommand(mCommand);
			}
			// Delete
			if (Period.BaseStatus == BaseStatus.Deleted)
			{
				mCommand = "update " + GetRealTableName(BaseSize.TabPeriod)
					+ " set "
					+ "Deleted = " + 1.ToString()
					+ " where ID = " + Period.ID.ToString();
				mStatus = DoInsertCommand(mCommand);
			}
			if (mStatus != RecordStatus.OK) return false;
			Period.BaseStatus = BaseStatus.NotChanged;
			return true;
		}

		public bool InsertClassRoom(ClassRoom ClassRoom)
		{

			// Class rooms follow the same pattern, and GroupNameID is written into the
			// ClassRoomGrID column.
			if (!AllowWrite()) return false;

			string mCommand;


			RecordStatus mStatus = RecordStatus.OK;
			// Insert
			if (ClassRoom.BaseStatus == BaseStatus.New)
			{
				mCommand = "insert into " + GetRealTableName(BaseSize.TabClassRoom) + " (ID, aName, AltKey, ClassRoomGrID, Deleted) values(";
				long mID = 0;
				while (mID == 0) mID = GetNewSequenceNumber();
				if (mID == -1) return false;
				ClassRoom.ID = mID;
				mCommand += mID.ToString() + ", "
					+ QuoteStr(ClassRoom.Name) + ", " 
					+ QuoteStr(ClassRoom.AltKey) + ", "
					+ ClassRoom.GroupNameID.ToString() + ", "
					+ 0.ToString()
					+ ")";
				mStatus = DoInsertCommand(mCommand);
			}
			// Update
			if (ClassRoom.BaseStatus == BaseStatus.Changed)
			{
				mCommand = "update " + GetRealTableName(BaseSize.TabClassRoom)
					+ " set "
					+ "aName = " + QuoteStr(ClassRoom.Name) + " ,"
					+ "AltKey = " + QuoteStr(ClassRoom.AltKey) + " ,"
					+ "ClassRoomGrID = " + ClassRoom.GroupNameID.ToString()
					+ " where ID = " + ClassRoom.ID.ToString();
				mStatus = DoInsertCommand(mCommand);
			}
			// Delete
			if (ClassRoom.BaseStatus == BaseStatus.Deleted)
			{
				mCommand = "update " + GetRealTableName(BaseSize.TabClassRoom)
					+ " set "
					+ "Deleted = " + 1.ToString()
					+ " where ID = " + ClassRoom.ID.ToString();
				mStatus = DoInsertCommand(mCommand);
			}
			if (mStatus != RecordStatus.OK) return false;
			ClassRoom.BaseStatus = BaseStatus.NotChanged;
			return true;
		}

		public bool InsertClassRoomGroup(Grupping Grupping)
		{

			// Same as InsertCourseGroup, but for the class-room group table; IsDefault again
			// becomes 1 or 0 through Convert.ToInt32.
			if (!AllowWrite()) return false;

			RecordStatus mStatus = RecordStatus.OK;
			string mCommand;
			// Insert
			if (Grupping.BaseStatus == BaseStatus.New)
			{
				mCommand = "insert into " + GetRealTableName(BaseSize.TabClassRoomGroup) + " (ID, aName, IsDefault, Deleted, AltKey) values(";
				long mID = 0;
				while (mID == 0) mID = GetNewSequenceNumber();
				if (mID == -1) return false;
				Grupping.ID = mID;
				int mDefault = Convert.ToInt32(Grupping.IsDefault);	// Standard
				mCommand += mID.ToString() + ", " + QuoteStr(Grupping.Name) + " ,";
				mCommand += (mDefault).ToString() + ", " + 0.ToString() + " ,";
				mCommand += QuoteStr(Grupping.AltKey) + " )";
				mStatus = DoInsertCommand(mCommand);
			}
			// Update
			if (Grupping.BaseStatus == BaseStatus.Changed)
			{
				int mDefault = Convert.ToInt32(Grupping.IsDefault);	// Standard
				mCommand = "update " + GetRealTableName(BaseSize.TabClassRoomGroup)
					+ " set "
					+ "aName = " + QuoteStr(Grupping.Name) + " , "
					+ "IsDefault = " + mDefault.ToString() + " , "
					+ "AltKey = " + QuoteStr(Grupping.AltKey) + " "
					+ " where ID = " + Grupping.ID.ToString();				
				mStatus = DoInsertCommand(mCommand);
			}
			// Delete
			if (Grupping.BaseStatus == BaseStatus.Deleted)
			{
				mCommand = "update " + GetRealTableName(BaseSize.TabClassRoomGroup)
					+ " set "
					+ "Deleted = " + 1.ToString()
					+ " where ID = " + Grupping.ID.ToString();				
				mStatus = DoInsertCommand(mCommand);
			}
			if (mStatus != RecordStatus.OK) return false;
			Grupping.BaseStatus = BaseStatus.NotChanged;
			return true;
		}

		public bool _InsertStudentCourse(long CourseID, ArrayList pArLi)
		{

			// Replaces the member set of CourseID in the course-member table in one command.
			// Example: CourseID 7 with students 3 and 5 gives "Delete from T where CourseID = 7;
			// insert into T (StudentID, CourseID) values(3, 7); insert into T (StudentID,
			// CourseID) values(5, 7)". The list is not split into batches.
			if (!AllowWrite()) return false;

			string mCommand;

			mCommand = "Delete from " + GetRealTableName(BaseSize.TabCourseMember)
				+ " where CourseID = " + CourseID.ToString();
			for (int i=0; i<pArLi.Count; i++)
			{
				StuTea mStuTea = (StuTea)pArLi[i];
				// Each insert carries its own leading "; " because the command always starts with
				// the delete.
				mCommand += "; insert into " + GetRealTableName(BaseSize.TabCourseMember)
					+ " (StudentID, CourseID) values("
					+ mStuTea.ID.ToString() + ", "
					+ CourseID.ToString()
					+ ")";
			}
			DoInsertCommand(mCommand);
			return true;
		}

		public bool _InsertTeacherInCourse(long CourseID, ArrayList pArLi)
		{

			// Same replace pattern for teachers, on the BaseSize.TabTeacherInCourse table, which
			// is a different constant from the TabTeacInCourse used by _UpdateTeacInCourse.
			if (!AllowWrite()) return false;

			string mCommand;
			mCommand = "Delete from " + GetRealTableName(BaseSize.TabTeacherInCourse)
				+ " where CourseID = " + CourseID.ToString();
			for (int i=0; i<pArLi.Count; i++)
			{
				StuTea mStuTea = (StuTea)pArLi[i];
				mCommand += "; insert into " + GetRealTableName(BaseSize.TabTeacherInCourse)
					+ " (TeacherID, CourseID) values("
					+ mStuTea.ID.ToString() + ", "
					+ CourseID.ToString()
					+ ")";
			}
			DoInsertCommand(mCommand);
			return true;
		}


		public bool _InsertStuTeaGroup(StuTeaGroup StuTeaGroup)
		{

			// The student or teacher group table is chosen from StuTeaGroup.RecordType, not from a
			// parameter. As with _InsertStuTea, a deleted group keeps BaseStatus.Deleted after
			// success.
			if (!AllowWrite()) return false;

			RecordStatus mStatus = RecordStatus.OK;
			string mCommand;
			// Insert
			if (StuTeaGroup.BaseStatus == BaseStatus.New)
			{
				if (StuTeaGroup.RecordType == StuTeaRecordType.Student)
				{
					mCommand = "insert into " + GetRealTableName(BaseSize.TabStudentGroup) + " (ID, aName, AltKey, AltInfo, Deleted) values(";
				}
				else
				{
					mCommand = "insert into " + GetRealTableName(BaseSize.TabTeacherGroup) + " (ID, aName, AltKey, AltInfo, Deleted) values(";
				}
				long mID = 0;
				while (mID == 0) mID = GetNewSequenceNumber();
				if (mID == -1) return false;
				// The new ID is stored on the group before the insert, so member lists saved later
				// can reference it.
				StuTeaGroup.ID = mID;
				mCommand += mID.ToString() + ", " + QuoteStr(StuTeaGroup.Name) + ", " 
					+ QuoteStr(StuTeaGroup.AltKey) + ", " + QuoteStr(StuTeaGroup.AltInfo) + ", " + 0.ToString() + " )";
				mStatus = DoInsertCommand(mCommand);
			}
			// Update
			if (StuTeaGroup.BaseStatus == BaseStatus.Changed)
			{
				if (StuTeaGroup.RecordType == StuTeaRecordType.Student)
				{
					mCommand = "update " + GetRealTableName(BaseSize.TabStudentGroup) + " set ";
				}
				else
				{
					mCommand = "update " + GetRealTableName(BaseSize.TabTeacherGroup) + " set ";
				}
				mCommand += "aName   = " + QuoteStr(StuTeaGroup.Name) + " , "
					+ "AltInfo = " + QuoteStr(StuTeaGroup.AltInfo) + " , "
					+ "AltKey  = " + QuoteStr(StuTeaGroup.AltKey)
					+ " where ID = " + StuTeaGroup.ID.ToString();
				mStatus = DoInsertCommand(mCommand);
			}
			// Delete
			if (StuTeaGroup.BaseStatus == BaseStatus.Deleted)
			{
				if (StuTeaGroup.RecordType == StuTeaRecordType.Student)
				{
					mCommand = "update " + GetRealTableName(BaseSize.TabStudentGroup) + " set ";
				}
				else
				{
					mCommand = "update " + GetRealTableName(BaseSize.TabTeacherGroup) + " set ";
				}
				mCommand += "Deleted = " + 1.ToString()
					+ " where ID = " + StuTeaGroup.ID.ToString();
				mStatus = DoInsertCommand(mCommand);
			}
			if (mStatus != RecordStatus.OK) return false;
			if (StuTeaGroup.BaseStatus != BaseStatus.Deleted)
				StuTeaGroup.BaseStatus = BaseStatus.NotChanged;
			return true;
		}

		public bool _InsertStuTeaGroupMember(long GroupID, ArrayList ArLi, StuTeaRecordType RecordType)
		{

			// RecordType chooses both the member table and the column names, for the delete and
			// for each insert. Every element of ArLi is cast to StuTea, so any other type throws
			// InvalidCastException.
			if (!AllowWrite()) return false;

			string mCommand;
			if (RecordType == StuTeaRecordType.Student)
			{
				mCommand = "Delete from " + GetRealTableName(BaseSize.TabStudentGrMember)
					+ " where StudentGroupID = " + GroupID.ToString();
			}
			else
			{
				mCommand = "Delete from " + GetRealTableName(BaseSize.TabTeacherGrMember)
					+ " where TeacherGroupID = " + GroupID.ToString();
			}
			for (int i=0; i<ArLi.Count; i++)
			{
				StuTea mTeac = (StuTea)ArLi[i];
				if (RecordType == StuTeaRecordType.Student)
				{
					mCommand += "; insert into " + GetRealTableName(BaseSize.TabStudentGrMember)
						+ " (StudentID, StudentGroupID) values(";
				}
				else
				{
					mCommand += "; insert into " + GetRealTableName(BaseSize.TabTeacherGrMember)
						+ " (TeacherID, TeacherGroupID) values(";
				}
				mCommand += mTeac.ID.ToString() + ", " 
					+ GroupID.ToString() + ")";
			}
			DoInsertCommand(mCommand);
			return true;
		}

		
		public bool _InsertCourseGroupMember(long CourseID, ArrayList ArLi)
		{

			// Links student groups to CourseID. Unlike the other member writers, ArLi must hold
			// StuTeaGroup objects. Each group's ID goes into StudentGroupID after one delete of
			// the course's current links.
			if (!AllowWrite()) return false;

			string mCommand;
			mCommand = "Delete from " + GetRealTableName(BaseSize.TabCourseGrMember)
				+ " where CourseID = " + CourseID.ToString();
			for (int i=0; i<ArLi.Count; i++)
			{
				StuTeaGroup mStuTeaGroup = (StuTeaGroup)ArLi[i];
				mCommand += "; insert into " + GetRealTableName(BaseSize.TabCourseGrMember)
					+ " (CourseID, StudentGroupID) values("
					+ CourseID.ToString() + ", " 
					+ mStuTeaGroup.ID.ToString() + ")";
			}
			DoInsertCommand(mCommand);
			return true;
		}

	}
}
