/*
 * Builds the SQL needed to bring an open database up to the table layout the program expects, and
 * runs single statements and probes against it. GetSQLStatement inspects the tables and indexes
 * recorded in BaseSize and appends work to three caller-owned lists: schema statements to SQLList,
 * index statements to IdxList, and data-migration steps to CleanUpList as CleanUpFunction values.
 * ExecuteSQLStatement runs one statement and clears BaseSize.IsChecked, so the next
 * GetSQLStatement inspects the database again instead of reusing the earlier table and index
 * lists. TestSQLErrorCodes and TestBatchSQL exercise the Configuration table with throwaway 'TEST'
 * keys. SetUseBatchSQL and GetUseBatchSQL read and write the gNO_BLOKING_SQL field as its inverse.
 */
using System;
using System.Windows;
using System.Windows.Forms;
using System.Data;
using System.Data.OleDb;
using System.Collections;
using System.Diagnostics;
using ADODB;
using ADOX;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;

namespace ClassManager
{
	// klasa bazy danych
	public partial class NCS_DataBase
	{
        /// <summary>
        /// Appends to the lists and never clears them, so the caller must pass empty lists. It
        /// returns false, adding nothing, when there is no connection or it is closed. It also
        /// returns false, after a message box, when an existing table has no key; by then SQLList
        /// may already hold statements for the tables handled before it. Tables are handled in
        /// dependency order so that every referenced table's create statement is queued earlier.
        /// For example, ClassRoomGroup comes before ClassRoom, Period and CourseGroup before
        /// Course, Course before Lesson, and Lesson before EventLog.
        /// </summary>
        public Boolean GetSQLStatement(ArrayList SQLList, ArrayList IdxList, ArrayList CleanUpList)
		{
			string    SQLStat;
			string    MesgCantUpgrade;
			ArrayList AutoConfigList = new ArrayList();

			// brak polaczenia
			if (DbConn == null)
			{
				return false;
			}

			// polaczenie zamkniete
			if (DbConn.State != ConnectionState.Open)
			{
				return false;
			}

			// sprawdz obecny stan bazy danych
			if (!BaseSize.IsChecked)
			{
				// Inspection runs only while IsChecked is false; otherwise the AllTable and
				// AllIndex contents from an earlier check are reused, which stays correct only
				// until ExecuteSQLStatement clears the flag.
				CheckDatabase(AutoConfigList);
			}

            // Fetched once and shown for whichever table is first found without a key, which ends
            // the method at that table.
            MesgCantUpgrade = Loc_Language.Get("Database_Mesg_CantUpgrade");

            // Every block follows the same rule. An existing table must already have its key or
            // the upgrade is refused. A missing table gets a create statement that defines only
            // its key columns and, for some tables, their foreign-key columns.
            // CreateSQLAlterStatement then runs in both cases, so a new table receives its
            // remaining columns from statements queued right after its create.
            if (BaseSize.AllTable.Contains(GetTableName(BaseSize.TabClassRoomGroup)))
            {
                if (!IsTableKeyExist(BaseSize.TabClassRoomGroup))
                {
                    MessageBox.Show(MesgCantUpgrade, Loc_Language.Get("Database_Mesg_Error")); return false;
                }
            }
            else
            {
                // Only the ID key column is created here; any other ClassRoomGroup columns come
                // from the CreateSQLAlterStatement call that follows.
                SQLStat = "create table ClassRoomGroup (ID int not null, constraint PK_ClassRoomGr primary key(ID))";
                SQLList.Add(SQLStat);
            }
            CreateSQLAlterStatement(BaseSize.TabClassRoomGroup, SQLList);

            if (BaseSize.AllTable.Contains(GetTableName(BaseSize.TabCourseGroup)))
            {
                if (!IsTableKeyExist(BaseSize.TabCourseGroup))
                {
                    MessageBox.Show(MesgCantUpgrade, Loc_Language.Get("Database_Mesg_Error")); return false;
                }
            }
            else
            {
                SQLStat = "create table CourseGroup (ID int not null, constraint PK_CourseGroup primary key (ID)) ";
                SQLList.Add(SQLStat);
            }
            CreateSQLAlterStatement(BaseSize.TabCourseGroup, SQLList);

            if (BaseSize.AllTable.Contains(GetTableName(BaseSize.TabTimeTables)))
            {
                if (!IsTableKeyExist(BaseSize.TabTimeTables))
                {
                    MessageBox.Show(MesgCantUpgrade, Loc_Language.Get("Database_Mesg_Error")); return false;
                }
            }
            else
            {
                SQLStat = "create table TimeTables (ID int not null, constraint PK_TimeTables primary key (ID)) ";
                SQLList.Add(SQLStat);
            }
            CreateSQLAlterStatement(BaseSize.TabTimeTables, SQLList);

            if (BaseSize.AllTable.Contains(GetTableName(BaseSize.TabTimeTable)))
            {
                if (!IsTableKeyExist(BaseSize.TabTimeTable))
                {
                    MessageBox.Show(MesgCantUpgrade, Loc_Language.Get("Database_Mesg_Error")); return false;
                }
            }
            else
            {
                // Composite key of TimeTableID and aNumber; the foreign key to TimeTables is valid
                // because the TimeTables create statement, when needed, was queued in the block
                // above.
                SQLStat = "create table TimeTable (TimeTableID int not null, aNumber int not null, constraint PK_TimeTable primary key (TimeTableID, aNumber))";
                SQLList.Add(SQLStat);
                SQLStat = "alter table TimeTable add constraint FK_TimeTable_1 foreign key(TimeTableID) references TimeTables(ID)";
                SQLList.Add(SQLStat);
            }
            CreateSQLAlterStatement(BaseSize.TabTimeTable, SQLList);

            if (BaseSize.AllTable.Contains(GetTableName(BaseSize.TabSequence)))
            {
                if (!IsTableKeyExist(BaseSize.TabSequence))
                {
                    MessageBox.Show(MesgCantUpgrade, Loc_Language.Get("Database_Mesg_Error")); return false;
                }
            }
            else
            {
                SQLStat = "create table Sequence (SeqID int not null, constraint PK_Sequence primary key (SeqID)) ";
                SQLList.Add(SQLStat);
            }
            CreateSQLAlterStatement(BaseSize.TabSequence, SQLList);

            if (BaseSize.AllTable.Contains(GetTableName(BaseSize.TabConfiguration)))
            {
                if (!IsTableKeyExist(BaseSize.TabConfiguration))
                {
                    MessageBox.Show(MesgCantUpgrade, Loc_Language.Get("Database_Mesg_Error")); return false;
                }
            }
            else
            {
                // The key is a 32-character varchar, unlike the integer IDs of the other tables;
                // TestSQLErrorCodes relies on this limit with its overlong key.
                SQLStat = "create table Configuration (Key_s varchar (32) not null, constraint PK_Configuration primary key(Key_s)) ";
                SQLList.Add(SQLStat);
            }
            CreateSQLAlterStatement(BaseSize.TabConfiguration, SQLList);

            if (BaseSize.AllTable.Contains(GetTableName(BaseSize.TabUserConfig)))
            {
                if (!IsTableKeyExist(BaseSize.TabUserConfig))
                {
                    MessageBox.Show(MesgCantUpgrade, Loc_Language.Get("Database_Mesg_Error")); return false;
                }
            }
            else
            {
                SQLStat = "create table UserConfig (ID int not null, constraint PK_UserConfig primary key (ID)) ";
                SQLList.Add(SQLStat);
            }
            CreateSQLAlterStatement(BaseSize.TabUserConfig, SQLList);

            if (BaseSize.AllTable.Contains(GetTableName(BaseSize.TabStudent)))
            {
                if (!IsTableKeyExist(BaseSize.TabStudent))
                {
                    MessageBox.Show(MesgCantUpgrade, Loc_Language.Get("Database_Mesg_Error")); return false;
                }
            }
            else
            {
                SQLStat = "create table Student (ID int not null, constraint PK_Student primary key (ID)) ";
                SQLList.Add(SQLStat);
            }
            CreateSQLAlterStatement(BaseSize.TabStudent, SQLList);

            if (BaseSize.AllTable.Contains(GetTableName(BaseSize.TabStudentGroup)))
            {
                if (!IsTableKeyExist(BaseSize.TabStudentGroup))
                {
                    MessageBox.Show(MesgCantUpgrade, Loc_Language.Get("Database_Mesg_Error")); return false;
                }
            }
            else
            {
                SQLStat = "create table StudentGroup (ID int not null, constraint PK_StudentGroup primary key (ID)) ";
                SQLList.Add(SQLStat);
            }
            CreateSQLAlterStatement(BaseSize.TabStudentGroup, SQLList);

            if (BaseSize.AllTable.Contains(GetTableName(BaseSize.TabTeacher)))
            {
                if (!IsTableKeyExist(BaseSize.TabTeacher))
                {
                    MessageBox.Show(MesgCantUpgrade, Loc_Language.Get("Database_Mesg_Error")); return false;
                }
            }
            else
            {
                SQLStat = "create table Teacher (ID int not null, constraint PK_Teacher primary key (ID)) ";
                SQLList.Add(SQLStat);
            }
            CreateSQLAlterStatement(BaseSize.TabTeacher, SQLList);

            if (BaseSize.AllTable.Contains(GetTableName(BaseSize.TabTeacherGroup)))
            {
                if (!IsTableKeyExist(BaseSize.TabTeacherGroup))
                {
                    MessageBox.Show(MesgCantUpgrade, Loc_Language.Get("Database_Mesg_Error")); return false;
                }
            }
            else
            {
                SQLStat = "create table TeacherGroup (ID int not null, constraint PK_TeacherGroup primary key (ID)) ";
                SQLList.Add(SQLStat);
            }
            CreateSQLAlterStatement(BaseSize.TabTeacherGroup, SQLList);

            if (BaseSize.AllTable.Contains(GetTableName(BaseSize.TabPeriod)))
            {
                if (!IsTableKeyExist(BaseSize.TabPeriod))
                {
                    MessageBox.Show(MesgCantUpgrade, Loc_Language.Get("Database_Mesg_Error")); return false;
                }
            }
            else
            {
                SQLStat = "create table Period (ID int not null, constraint PK_Period primary key(ID)) ";
                SQLList.Add(SQLStat);
            }
            CreateSQLAlterStatement(BaseSize.TabPeriod, SQLList);

            if (BaseSize.AllTable.Contains(GetTableName(BaseSize.TabClassRoom)))
            {
                if (!IsTableKeyExist(BaseSize.TabClassRoom))
                {
                    MessageBox.Show(MesgCantUpgrade, Loc_Language.Get("Database_Mesg_Error")); return false;
                }
            }
            else
            {
                SQLStat = "create table ClassRoom (ID int not null, constraint PK_ClassRoom primary key (ID))";
                SQLList.Add(SQLStat);
                // The foreign-key column must be added before the constraint that names it, so the
                // add-column statement is queued first.
                SQLStat = "alter table ClassRoom add ClassRoomGrID int default 0 not null";
                SQLList.Add(SQLStat);
                SQLStat = "alter table ClassRoom add constraint FK_ClassRoom_1 foreign key(ClassRoomGrID) references ClassRoomGroup(ID)";
                SQLList.Add(SQLStat);
            }
            CreateSQLAlterStatement(BaseSize.TabClassRoom, SQLList);

            if (BaseSize.AllTable.Contains(GetTableName(BaseSize.TabCourse)))
            {
                if (!IsTableKeyExist(BaseSize.TabCourse))
                {
                    MessageBox.Show(MesgCantUpgrade, Loc_Language.Get("Database_Mesg_Error")); return false;
                }
            }
            else
            {
                SQLStat = "create table Course (ID int not null, constraint PK_Course primary key (ID))";
                SQLList.Add(SQLStat);
                // Course gets two foreign-key columns, each added before its constraint; Period
                // and CourseGroup were handled earlier, so the referenced tables exist by the time
                // these constraints run.
                SQLStat = "alter table Course add PeriodID int default 0 not null";
                SQLList.Add(SQLStat);
                SQLStat = "alter table Course add CourseGroupID int default 0 not null";
                SQLList.Add(SQLStat);
                SQLStat = "alter table Course add constraint FK_Course_1 foreign key(PeriodID) references Period(ID)";
                SQLList.Add(SQLStat);
                SQLStat = "alter table Course add constraint FK_Course_2 foreign key(CourseGroupID) references CourseGroup(ID)";
                SQLList.Add(SQLStat);
            }
            CreateSQLAlterStatement(BaseSize.TabCourse, SQLList);

            if (BaseSize.AllTable.Contains(GetTableName(BaseSize.TabCourseGrMember)))
            {
                if (!IsTableKeyExist(BaseSize.TabCourseGrMember))
                {
                    MessageBox.Show(MesgCantUpgrade, Loc_Language.Get("Database_Mesg_Error")); return false;
                }
            }
            else
            {
                // Link table whose primary key is the pair of references, so a course and student
                // group can be paired at most once.
                SQLStat = "create table CourseGrMember (CourseID int not null, StudentGroupID int not null, constraint PK_CourseGrMem primary key (CourseID, StudentGroupID))";
                SQLList.Add(SQLStat);
                SQLStat = "alter table CourseGrMember add constraint FK_CourseGrMem_1 foreign key(CourseID) references Course (ID)";
                SQLList.Add(SQLStat);
                SQLStat = "alter table CourseGrMember add constraint FK_CourseGrMem_2 foreign key(StudentGroupID) references StudentGroup (ID)";
                SQLList.Add(SQLStat);
            }
            CreateSQLAlterStatement(BaseSize.TabCourseGrMember, SQLList);

            if (BaseSize.AllTable.Contains(GetTableName(BaseSize.TabCourseMember)))
            {
                if (!IsTableKeyExist(BaseSize.TabCourseMember))
                {
                    MessageBox.Show(MesgCantUpgrade, Loc_Language.Get("Database_Mesg_Error")); return false;
                }
            }
            else
            {
                SQLStat = "create table CourseMember (StudentID int not null, CourseID int not null, constraint PK_CourseMem primary key (StudentID, CourseID))";
                SQLList.Add(SQLStat);
                SQLStat = "alter table CourseMember add constraint FK_CourseMem_1 foreign key (StudentID) references Student (ID)";
                SQLList.Add(SQLStat);
                SQLStat = "alter table CourseMember add constraint FK_CourseMem_2 foreign key (CourseID) references Course (ID)";
                SQLList.Add(SQLStat);
            }
            CreateSQLAlterStatement(BaseSize.TabCourseMember, SQLList);

            if (BaseSize.AllTable.Contains(GetTableName(BaseSize.TabLesson)))
            {
                if (!IsTableKeyExist(BaseSize.TabLesson))
                {
                    MessageBox.Show(MesgCantUpgrade, Loc_Language.Get("Database_Mesg_Error")); return false;
                }
            }
            else
            {
                // Lesson references Course and ClassRoom, both queued earlier; EventLog below then
                // references Lesson.
                SQLStat = "create table Lesson (ID int not null, constraint PK_Lesson_1 primary key (ID))";
                SQLList.Add(SQLStat);
                SQLStat = "alter table Lesson add CourseID int default 0 not null";
                SQLList.Add(SQLStat);
                SQLStat = "alter table Lesson add ClassRoomID int default 0 not null";
                SQLList.Add(SQLStat);
                SQLStat = "alter table Lesson add constraint FK_Lesson_1 foreign key(CourseID) references Course (ID)";
                SQLList.Add(SQLStat);
                SQLStat = "alter table Lesson add constraint FK_Lesson_2 foreign key(ClassRoomID) references ClassRoom (ID)";
                SQLList.Add(SQLStat);
            }
            CreateSQLAlterStatement(BaseSize.TabLesson, SQLList);

            if (BaseSize.AllTable.Contains(GetTableName(BaseSize.TabEventLog)))
            {
                if (!IsTableKeyExist(BaseSize.TabEventLog))
                {
                    MessageBox.Show(MesgCantUpgrade, Loc_Language.Get("Database_Mesg_Error")); return false;
                }
            }
            else
            {
                SQLStat = "create table EventLog (ID int not null, constraint PK_EventLog_1 primary key (ID))";
                SQLList.Add(SQLStat);
                SQLStat = "alter table EventLog add LessonID int default 0 not null";
                SQLList.Add(SQLStat);
                SQLStat = "alter table EventLog add constraint FK_EventLog_1 foreign key(LessonID) references Lesson (ID)";
                SQLList.Add(SQLStat);
            }
            CreateSQLAlterStatement(BaseSize.TabEventLog, SQLList);

            if (BaseSize.AllTable.Contains(GetTableName(BaseSize.TabStudentGrMember)))
            {
                if (!IsTableKeyExist(BaseSize.TabStudentGrMember))
                {
                    MessageBox.Show(MesgCantUpgrade, Loc_Language.Get("Database_Mesg_Error")); return false;
                }
            }
            else
            {
                // Same pattern as the other member link tables: a composite key of the two
                // references plus one foreign key to each side.
                SQLStat = "create table StudentGrMember (StudentID int not null, StudentGroupID int not null, constraint PK_StudentGrMem primary key (StudentID, StudentGroupID))";
                SQLList.Add(SQLStat);
                SQLStat = "alter table StudentGrMember add constraint FK_StudGrMem_1 foreign key(StudentID) references Student (ID)";
                SQLList.Add(SQLStat);
                SQLStat = "alter table StudentGrMember add constraint FK_StudGrMem_2 foreign key(StudentGroupID) references StudentGroup (ID)";
                SQLList.Add(SQLStat);
            }
            CreateSQLAlterStatement(BaseSize.TabStudentGrMember, SQLList);

            if (BaseSize.AllTable.Contains(GetTableName(BaseSize.TabStudentLogin)))
            {
                if (!IsTableKeyExist(BaseSize.TabStudentLogin))
                {
                    MessageBox.Show(MesgCantUpgrade, Loc_Language.Get("Database_Mesg_Error")); return false;
                }
            }
            else
            {
                // The login table gets its own ID key and a StudentID foreign key; the LoginName
                // and LoginType columns indexed further down are not added in this method.
                SQLStat = "create table StudentLogin (ID int not null, constraint PK_StudentLogin primary key (ID))";
                SQLList.Add(SQLStat);
                SQLStat = "alter table StudentLogin add StudentID int default 0 not null";
                SQLList.Add(SQLStat);
                SQLStat = "alter table StudentLogin add constraint FK_StudentLog_1 foreign key(StudentID) references Student(ID)";
                SQLList.Add(SQLStat);
            }
            CreateSQLAlterStatement(BaseSize.TabStudentLogin, SQLList);

            if (BaseSize.AllTable.Contains(GetTableName(BaseSize.TabTeacherGrMember)))
            {
                if (!IsTableKeyExist(BaseSize.TabTeacherGrMember))
                {
                    MessageBox.Show(MesgCantUpgrade, Loc_Language.Get("Database_Mesg_Error")); return false;
                }
            }
            else
            {
                SQLStat = "create table TeacherGrMember (TeacherID int not null, TeacherGroupID int not null, constraint PK_TeacherGrMem primary key (TeacherID, TeacherGroupID))";
                SQLList.Add(SQLStat);
                SQLStat = "alter table TeacherGrMember add constraint FK_TeacGrMem_1 foreign key(TeacherID) references Teacher (ID)";
                SQLList.Add(SQLStat);
                SQLStat = "alter table TeacherGrMember add constraint FK_TeacGrMem_2 foreign key(TeacherGroupID) references TeacherGroup (ID)";
                SQLList.Add(SQLStat);
            }
            CreateSQLAlterStatement(BaseSize.TabTeacherGrMember, SQLList);

            if (BaseSize.AllTable.Contains(GetTableName(BaseSize.TabTeacherInCourse)))
            {
                if (!IsTableKeyExist(BaseSize.TabTeacherInCourse))
                {
                    MessageBox.Show(MesgCantUpgrade, Loc_Language.Get("Database_Mesg_Error")); return false;
                }
            }
            else
            {
                SQLStat = "create table TeacherInCourse (CourseID int not null, TeacherID int not null, constraint PK_TeacInCourse primary key (CourseID, TeacherID))";
                SQLList.Add(SQLStat);
                SQLStat = "alter table TeacherInCourse add constraint FK_TeacInCourse1 foreign key(CourseID) references Course (ID)";
                SQLList.Add(SQLStat);
                SQLStat = "alter table TeacherInCourse add constraint FK_TeacInCourse2 foreign key(TeacherID) references Teacher (ID)";
                SQLList.Add(SQLStat);
            }
            CreateSQLAlterStatement(BaseSize.TabTeacherInCourse, SQLList);

            if (BaseSize.AllTable.Contains(GetTableName(BaseSize.TabTeachGrInCourse)))
            {
                if (!IsTableKeyExist(BaseSize.TabTeachGrInCourse))
                {
                    MessageBox.Show(MesgCantUpgrade, Loc_Language.Get("Database_Mesg_Error")); return false;
                }
            }
            else
            {
                SQLStat = "create table TeachGrInCourse (CourseID int not null, TeacherGroupID int not null, constraint PK_TeGrInCourse primary key (CourseID, TeacherGroupID))";
                SQLList.Add(SQLStat);
                SQLStat = "alter table TeachGrInCourse add constraint FK_TeGrInCourse1 foreign key(CourseID) references Course (ID)";
                SQLList.Add(SQLStat);
                SQLStat = "alter table TeachGrInCourse add constraint FK_TeGrInCourse2 foreign key(TeacherGroupID) references TeacherGroup (ID)";
                SQLList.Add(SQLStat);
            }
            CreateSQLAlterStatement(BaseSize.TabTeachGrInCourse, SQLList);

            if (BaseSize.AllTable.Contains(GetTableName(BaseSize.TabTeacherLogin)))
            {
                if (!IsTableKeyExist(BaseSize.TabTeacherLogin))
                {
                    MessageBox.Show(MesgCantUpgrade, Loc_Language.Get("Database_Mesg_Error")); return false;
                }
            }
            else
            {
                SQLStat = "create table TeacherLogin (ID int not null, constraint PK_TeacherLogin primary key (ID))";
                SQLList.Add(SQLStat);
                SQLStat = "alter table TeacherLogin add TeacherID int default 0 not null";
                SQLList.Add(SQLStat);
                SQLStat = "alter table TeacherLogin add constraint FK_TeacherLog_1 foreign key(TeacherID) references Teacher (ID)";
                SQLList.Add(SQLStat);
            }
            CreateSQLAlterStatement(BaseSize.TabTeacherLogin, SQLList);

            if (BaseSize.AllTable.Contains(GetTableName(BaseSize.TabResource)))
            {
                if (!IsTableKeyExist(BaseSize.TabResource))
                {
                    MessageBox.Show(MesgCantUpgrade, Loc_Language.Get("Database_Mesg_Error")); return false;
                }
            }
            else
            {
                // The statement names the table TabResource, matching the BaseSize field rather
                // than a plain Resource name.
                SQLStat = "create table TabResource (ID int not null, constraint PK_Resource primary key (ID))";
                SQLList.Add(SQLStat);
                SQLStat = "alter table TabResource add CourseID int default 0 not null";
                SQLList.Add(SQLStat);
                SQLStat = "alter table TabResource add constraint FK_Resource_1 foreign key(CourseID) references Course (ID)";
                SQLList.Add(SQLStat);
            }
            CreateSQLAlterStatement(BaseSize.TabResource, SQLList);

            if (BaseSize.AllTable.Contains(GetTableName(BaseSize.TabStudInLesson)))
            {
                if (!IsTableKeyExist(BaseSize.TabStudInLesson))
                {
                    MessageBox.Show(MesgCantUpgrade, Loc_Language.Get("Database_Mesg_Error")); return false;
                }
            }
            else
            {
                // Unlike the link tables above, StudInLesson, TeacInLesson, StudInCourse and
                // TeacInCourse are created with only a composite key and no foreign-key
                // constraints.
                SQLStat = "create table StudInLesson (LessonID int not null, StudentID int not null, constraint PK_StudInLess primary key (LessonID, StudentID))";
                SQLList.Add(SQLStat);
            }
            CreateSQLAlterStatement(BaseSize.TabStudInLesson, SQLList);

            if (BaseSize.AllTable.Contains(GetTableName(BaseSize.TabTeacInLesson)))
            {
                if (!IsTableKeyExist(BaseSize.TabTeacInLesson))
                {
                    MessageBox.Show(MesgCantUpgrade, Loc_Language.Get("Database_Mesg_Error")); return false;
                }
            }
            else
            {
                // The teacher column here is TeacherID1, and the TeacInLess index below uses that
                // same name.
                SQLStat = "create table TeacInLesson (LessonID int not null, TeacherID1 int not null, constraint PK_TeacInLess primary key (LessonID, TeacherID1))";
                SQLList.Add(SQLStat);
            }
            CreateSQLAlterStatement(BaseSize.TabTeacInLesson, SQLList);

            if (BaseSize.AllTable.Contains(GetTableName(BaseSize.TabStudInCourse)))
            {
                if (!IsTableKeyExist(BaseSize.TabStudInCourse))
                {
                    MessageBox.Show(MesgCantUpgrade, Loc_Language.Get("Database_Mesg_Error")); return false;
                }
            }
            else
            {
                SQLStat = "create table StudInCourse (StudentID int not null, CourseID int not null, constraint PK_StudInCour primary key (StudentID, CourseID))";
                SQLList.Add(SQLStat);
            }
            CreateSQLAlterStatement(BaseSize.TabStudInCourse, SQLList);

            if (BaseSize.AllTable.Contains(GetTableName(BaseSize.TabTeacInCourse)))
            {
                if (!IsTableKeyExist(BaseSize.TabTeacInCourse))
                {
                    MessageBox.Show(MesgCantUpgrade, Loc_Language.Get("Database_Mesg_Error")); return false;
                }
            }
            else
            {
                // The key lists TeacherID before CourseID, the reverse of the column order in the
                // statement.
                SQLStat = "create table TeacInCourse (CourseID int not null, TeacherID int not null, constraint PK_TeacInCour primary key (TeacherID, CourseID))";
                SQLList.Add(SQLStat);
            }
            CreateSQLAlterStatement(BaseSize.TabTeacInCourse, SQLList);

			// All cleanup decisions read AllTable as it stood before this run, so a missing
			// TeacInLesson means this upgrade is about to create it. The copy from the older
			// TeacherInLesson table is queued only in that case, and only when the older table
			// exists.
			if (! BaseSize.AllTable.Contains(GetTableName(BaseSize.TabTeacInLesson)) &&
				  BaseSize.AllTable.Contains(GetTableName(BaseSize.TabTeacherInLesson)))
			{
				CleanUpList.Add(CleanUpFunction.CopyOldTeacherInLesson);
			}

			if (! BaseSize.AllTable.Contains(GetTableName(BaseSize.TabStudInLesson)) &&
				  BaseSize.AllTable.Contains(GetTableName(BaseSize.TabStudentInLesson)))
			{
				// Queued when StudInLesson is new and the older StudentInLesson table exists, so
				// the new table can be filled from the older one.
				CleanUpList.Add(CleanUpFunction.GenerateStudInLesson);
			}

			// The drop is queued whenever the older table exists, even when the new table already
			// existed. Because the copy entries above are added first, a caller that runs
			// CleanUpList in order copies the data before the table is dropped.
			if (BaseSize.AllTable.Contains(GetTableName(BaseSize.TabTeacherInLesson)))
			{
				CleanUpList.Add(CleanUpFunction.DropTeacherInLesson);
			}

			if (BaseSize.AllTable.Contains(GetTableName(BaseSize.TabStudentInLesson)))
			{
				CleanUpList.Add(CleanUpFunction.DropStudentInLesson);
			}

			// Generating StudInCourse only makes sense when Course already held data before this
			// run; when Course is itself being created there is nothing to derive from.
			if (! BaseSize.AllTable.Contains(GetTableName(BaseSize.TabStudInCourse)) &&
				  BaseSize.AllTable.Contains(GetTableName(BaseSize.TabCourse)))
			{
				CleanUpList.Add(CleanUpFunction.GenerateStudInCourse);
			}

			if (! BaseSize.AllTable.Contains(GetTableName(BaseSize.TabTeacInCourse)) &&
				  BaseSize.AllTable.Contains(GetTableName(BaseSize.TabCourse)))
			{
				CleanUpList.Add(CleanUpFunction.GenerateTeacInCourse);
			}

			// ArrayList.Contains compares strings case-sensitively, so both the upper-case and
			// mixed-case spellings are checked to avoid queueing an index that already exists. The
			// indexed columns, such as LoginName, LoginType and LessonDate, are not added in this
			// method; they rely on the table definitions applied through CreateSQLAlterStatement.
			// For that reason IdxList statements depend on SQLList having run.
			if (! BaseSize.AllIndex.Contains("IX_TEACHERLOG_1") &&
					! BaseSize.AllIndex.Contains("IX_TeacherLog_1"))
			{
				SQLStat = "create index IX_TeacherLog_1 on TeacherLogin (LoginName, LoginType, TeacherID)";
				IdxList.Add(SQLStat);
			}

			if (! BaseSize.AllIndex.Contains("IX_STUDENTLOG_1") &&
					! BaseSize.AllIndex.Contains("IX_StudentLog_1"))
			{
				SQLStat = "create index IX_StudentLog_1 on StudentLogin (LoginName, LoginType, StudentID)";
				IdxList.Add(SQLStat);
			}

			if (! BaseSize.AllIndex.Contains("IX_TEACINLESS_1") &&
					! BaseSize.AllIndex.Contains("IX_TeacInLess_1"))
			{
				// Uses TeacherID1, the teacher column of TeacInLesson, together with LessonDate.
				SQLStat = "create index IX_TeacInLess_1 on TeacInLesson (TeacherID1, LessonDate)";
				IdxList.Add(SQLStat);
			}

			if (! BaseSize.AllIndex.Contains("IX_STUDINLESS_1") &&
					! BaseSize.AllIndex.Contains("IX_StudInLess_1"))
			{
				SQLStat = "create index IX_StudInLess_1 on StudInLesson (StudentID, LessonDate)";
				IdxList.Add(SQLStat);
			}

			if (! BaseSize.AllIndex.Contains("IX_STUDINCOUR_1") &&
					! BaseSize.AllIndex.Contains("IX_StudInCour_1"))
			{
				// A single-column index on CourseID; the table's key already starts with
				// StudentID, so lookups by course alone get their own index.
				SQLStat = "create index IX_StudInCour_1 on StudInCourse (CourseID)";
				IdxList.Add(SQLStat);
			}

			// True means the lists are complete for the current state, including when all three
			// lists received nothing because the database is already up to date.
			return true;
		}

		/// <summary>
		/// ShowError picks between DoInsertCommand and DoInsertCommandIgnoreError. It returns false
		/// without running anything when there is no connection or it is closed. After running, any
		/// status other than RecordStatus.Fail counts as success.
		/// </summary>
		public Boolean ExecuteSQLStatement(String Sql, Boolean ShowError)
		{
			RecordStatus ActionResult;

			if (DbConn == null)
			{
				return false;
			}

			if (DbConn.State != ConnectionState.Open)
			{
				return false;
			}

			if (ShowError)
			{
				ActionResult = DoInsertCommand(Sql);
			}
			else
			{
				ActionResult = DoInsertCommandIgnoreError(Sql);
			}

			// Cleared whatever the outcome, so the table and index lists BaseSize holds are
			// treated as stale and GetSQLStatement calls CheckDatabase again on its next run.
			BaseSize.IsChecked = false;

			if (ActionResult == RecordStatus.Fail)
			{
				return false;
			}

			return true;
		}

		// test reakcji bazy na kody bledow
		public bool TestSQLErrorCodes()
		{
			// Runs seven statements against Configuration through DoInsertCommand, ignoring every
			// result, and returns true whenever the connection is open. The statements hit each
			// reaction in turn: an update that matches no row, a valid insert, a duplicate insert,
			// an update that matches, a delete that matches, a delete that matches nothing, and an
			// insert whose key is too long.
			string SQLStat;

			if (DbConn == null)
			{
				return false;
			}
			if (DbConn.State != ConnectionState.Open)
			{
				return false;
			}

			// Runs before any 'TEST' row has been inserted, so it matches no row.
			SQLStat = "update " + GetRealTableName(BaseSize.TabConfiguration) + " set Value_s = 'ValueUp' where Key_s = 'TEST'";
			DoInsertCommand(SQLStat);

			SQLStat = "insert into " + GetRealTableName(BaseSize.TabConfiguration) + " (Key_s, Value_s) values ('TEST', 'Value')";
			DoInsertCommand(SQLStat);

			// Repeats the insert just above, so it collides with PK_Configuration on Key_s 'TEST'.
			SQLStat = "insert into " + GetRealTableName(BaseSize.TabConfiguration) + " (Key_s, Value_s) values ('TEST', 'Value')";
			DoInsertCommand(SQLStat);

			SQLStat = "update " + GetRealTableName(BaseSize.TabConfiguration) + " set Value_s = 'ValueUp' where Key_s = 'TEST'";
			DoInsertCommand(SQLStat);

			SQLStat = "delete from " + GetRealTableName(BaseSize.TabConfiguration) + " where Key_s = 'TEST'";
			DoInsertCommand(SQLStat);

			// The row was removed by the previous delete, so this delete affects no rows.
			SQLStat = "delete from " + GetRealTableName(BaseSize.TabConfiguration) + " where Key_s = 'TEST'";
			DoInsertCommand(SQLStat);

			// The key is 34 characters: 'TEST ' is 5, each '123456789 ' is 10 twice, and the final
			// '123456789' is 9. That exceeds the varchar(32) limit of Key_s.
			SQLStat = "insert into " + GetRealTableName(BaseSize.TabConfiguration) + " (Key_s, Value_s) values ('TEST 123456789 123456789 123456789', 'Value')";
			DoInsertCommand(SQLStat);

			return true;
		}

		// test mozliwosci wykonania zlaczonych komend SQL
		public bool TestBatchSQL()
		{
			// Returns false without touching gNO_BLOKING_SQL when the connection is missing or
			// closed. Otherwise the result is false only when the combined BEGIN ... END block
			// fails.
			string  SQLStat;
			int     RowsAffected;

			if (DbConn == null)
			{
				return false;
			}
			if (DbConn.State != ConnectionState.Open)
			{
				return false;
			}

			// Saved so the caller's batch setting is restored after the test.
			bool SaveSetting = gNO_BLOKING_SQL;
			// Setting the flag to false puts the connection in the mode GetUseBatchSQL reports as
			// batch use for the duration of the test.
			gNO_BLOKING_SQL = false;

			bool Result = true;

			BeginTransAction();

			// czyszczenie
			SQLStat = "delete from " + GetRealTableName(BaseSize.TabConfiguration) + " where Key_s = 'TEST'";
			DoInsertCommandIgnoreError(SQLStat);

			SQLStat = "delete from " + GetRealTableName(BaseSize.TabConfiguration) + " where Key_s = 'TEST2'";
			DoInsertCommandIgnoreError(SQLStat);

			// test sekwencji wykonania komend
			SQLStat = "BEGIN " +
					  "insert into " + GetRealTableName(BaseSize.TabConfiguration) + " (Key_s, Value_s) values ('TEST',  'Value');" +
					  "insert into " + GetRealTableName(BaseSize.TabConfiguration) + " (Key_s, Value_s) values ('TEST2', 'Value2');" +
					  "END;";
			if (DoInsertCommandIgnoreError(SQLStat) == RecordStatus.Fail)
			{
				Result = false;
			}

			// czyszczenie
			SQLStat = "delete from " + GetRealTableName(BaseSize.TabConfiguration) + " where Key_s = 'TEST'";
			DoInsertCommandIgnoreError(SQLStat);

			SQLStat = "delete from " + GetRealTableName(BaseSize.TabConfiguration) + " where Key_s = 'TEST2'";
			DoInsertCommandIgnoreError(SQLStat);

			// The commit's result is not checked; only the batch statement decides the result.
			CommitTransAction(out RowsAffected);

			// Restores the value saved before the test, whatever the batch result was.
			gNO_BLOKING_SQL = SaveSetting;

			return Result;
		}

		/// <summary>
		/// Stores the inverse: passing true sets gNO_BLOKING_SQL to false, and passing false sets
		/// it to true.
		/// </summary>
		public void SetUseBatchSQL(bool UseBatch)
		{
			if (UseBatch)
			{
				gNO_BLOKING_SQL = false;
			}
			else
			{
				gNO_BLOKING_SQL = true;
			}
		}

		/// <summary>
		/// Returns the inverse of gNO_BLOKING_SQL, so it reads back what was passed to
		/// SetUseBatchSQL and what TestBatchSQL restores.
		/// </summary>
		public bool GetUseBatchSQL()
		{
			if (gNO_BLOKING_SQL)
			{
				return false;
			}

			return true;
		}

		// pobierz prawdziwa nazwe obslugiwana przez baze
		private string GetRealTableName(ArrayList TableDef)
		{
			// An empty definition gives an empty string instead of an index error on TableDef[0].
			if (TableDef.Count == 0)
			{
				return "";
			}

			// Only the first entry of the definition is read. RealTableName is what the SQL text
			// uses, while the AllTable presence checks use TableName from the same entry.
			return ((ClassManagerTable) TableDef[0]).RealTableName;
		}

		// pobierz oryginalna nazwe tabeli pierwotnej
		private string GetTableName(ArrayList TableDef)
		{
			// An empty definition gives an empty string, which the AllTable checks in
			// GetSQLStatement then look up like any other name.
			if (TableDef.Count == 0)
			{
				return "";
			}

			// This is the name compared against BaseSize.AllTable; it must match the spelling
			// CheckDatabase records for the check to find an existing table.
			return ((ClassManagerTable) TableDef[0]).TableName;
		}
	}
}
