/*
 * Checks the open OLE DB connection's database against the table, column and index layout the
 * application expects, and decides whether the database may be written to. CheckDatabase clears
 * the cached lists in BaseSize and refills them with expected column records through
 * AddColumnDefinition. It passes each list to GetTableDef and then to CheckTableDef, handing the
 * caller's ErrorList along. It then looks for required index names in AllIndex. The shared flags
 * gReadOnly, gNoAccessAlowed and gBlankDatabase are reset before these calls, and
 * BaseSize.IsChecked is set only when the whole sequence has run. IsTableKeyExist and
 * CreateSQLAlterStatement work on the same per-column ClassManagerTable records: one reports
 * whether every key entry was found, and the other builds ALTER TABLE text for missing non-key
 * entries.
 */
using System;
using System.Collections;
using System.Data.OleDb;
using System.Windows.Forms;
using Microsoft.Win32;

namespace ClassManager
{
   public partial class NCS_DataBase
    {
        /// <summary>
        /// Returns true only when the connection is open, the access flag stays clear, every
        /// CheckTableDef call returns true and all five required index names are present; in every
        /// other case it returns false. ErrorList goes to the main GetTableDef calls and to every
        /// CheckTableDef call, so it gathers whatever those calls add across all tables in a single
        /// pass.
        /// </summary>
        public bool CheckDatabase(ArrayList ErrorList)
        {
            #region Init
            // Cleared first so that an early return leaves IsChecked false; it becomes true only
            // near the end, after all checks have run, even when the overall result is false.
            BaseSize.IsChecked = false;

            // Each expected-column list is emptied before it is refilled below, so repeated calls
            // start from empty lists instead of from the entries left by the previous run.
            BaseSize.TabClassRoom.Clear();
            BaseSize.TabClassRoomGroup.Clear();
            BaseSize.TabCourse.Clear();
            BaseSize.TabCourseGrMember.Clear();
            BaseSize.TabCourseGroup.Clear();
            BaseSize.TabCourseMember.Clear();
            BaseSize.TabEventLog.Clear();
            BaseSize.TabLesson.Clear();
            BaseSize.TabTimeTables.Clear();
            BaseSize.TabTimeTable.Clear();
            BaseSize.TabStudent.Clear();
            BaseSize.TabStudentGrMember.Clear();
            BaseSize.TabStudentGroup.Clear();
            BaseSize.TabStudentLogin.Clear();
            BaseSize.TabTeacher.Clear();
            BaseSize.TabTeacherGrMember.Clear();
            BaseSize.TabTeacherGroup.Clear();
            BaseSize.TabTeacherInCourse.Clear();
            BaseSize.TabTeachGrInCourse.Clear();
            BaseSize.TabTeacherLogin.Clear();
            BaseSize.TabPeriod.Clear();
            BaseSize.TabResource.Clear();
            BaseSize.TabSequence.Clear();
            BaseSize.TabConfiguration.Clear();
            BaseSize.TabUserConfig.Clear();
            BaseSize.TabStudInLesson.Clear();
            BaseSize.TabTeacInLesson.Clear();

            BaseSize.TabStudInCourse.Clear();
            BaseSize.TabTeacInCourse.Clear();

            // AllTable and AllIndex are emptied here and refilled by GetAllTable and GetAllIndex
            // further down; the index-name checks near the end read AllIndex directly.
            BaseSize.AllTable.Clear();
            BaseSize.AllIndex.Clear();

            #endregion
            // Both connection guards return before the flags are reset, so gReadOnly,
            // gNoAccessAlowed and gBlankDatabase keep whatever values an earlier run left, and
            // IsChecked stays false.
            if (DbConn == null)
            {
                return false;
            }
            // A connection in any state other than Open is handled the same way as a missing one:
            // no table or index lists are loaded and no definitions are built.
            if (DbConn.State != System.Data.ConnectionState.Open)
            {
                return false;
            }
            // The three flags start from a known state for this run. gNoAccessAlowed starts false,
            // so a true value at the access check can only have been set by the calls made between
            // here and that check.
            gReadOnly = false;
            gNoAccessAlowed = false;
            gBlankDatabase = true;
            // The table and index lists are filled before any column definitions are added or
            // compared, so they describe the database as it is at the start of this run.
            GetAllTable(BaseSize.AllTable);
            GetAllIndex(BaseSize.AllIndex);

            // Each call records one expected column: the target list, the database table name,
            // column name, length, type, and a flag. The flag is true for ID columns, for columns
            // that refer to another table's ID, and for the Configuration key. Numeric columns all
            // use length 10, while text columns carry their own maximum, for example 64 for AltKey
            // and 32 for aName here.
            AddColumnDefinition(BaseSize.TabClassRoom, "ClassRoom", "ID", 10, DataType.Numeric, true);
            AddColumnDefinition(BaseSize.TabClassRoom, "ClassRoom", "AltKey", 64, DataType.VarChar, false);
            AddColumnDefinition(BaseSize.TabClassRoom, "ClassRoom", "aName", 32, DataType.VarChar, false);
            AddColumnDefinition(BaseSize.TabClassRoom, "ClassRoom", "ClassRoomGrID", 10, DataType.Numeric, true);
            AddColumnDefinition(BaseSize.TabClassRoom, "ClassRoom", "Deleted", 10, DataType.Numeric, false);

            AddColumnDefinition(BaseSize.TabClassRoomGroup, "ClassRoomGroup", "ID", 10, DataType.Numeric, true);
            AddColumnDefinition(BaseSize.TabClassRoomGroup, "ClassRoomGroup", "AltKey", 64, DataType.VarChar, false);
            AddColumnDefinition(BaseSize.TabClassRoomGroup, "ClassRoomGroup", "aName", 32, DataType.VarChar, false);
            AddColumnDefinition(BaseSize.TabClassRoomGroup, "ClassRoomGroup", "IsDefault", 10, DataType.Numeric, false);
            AddColumnDefinition(BaseSize.TabClassRoomGroup, "ClassRoomGroup", "Deleted", 10, DataType.Numeric, false);

            AddColumnDefinition(BaseSize.TabCourse, "Course", "ID", 10, DataType.Numeric, true);
            AddColumnDefinition(BaseSize.TabCourse, "Course", "AltKey", 64, DataType.VarChar, false);
            AddColumnDefinition(BaseSize.TabCourse, "Course", "PeriodID", 10, DataType.Numeric, true);
            AddColumnDefinition(BaseSize.TabCourse, "Course", "CourseGroupID", 10, DataType.Numeric, true);
            AddColumnDefinition(BaseSize.TabCourse, "Course", "DefaultTeacher", 10, DataType.Numeric, false);
            AddColumnDefinition(BaseSize.TabCourse, "Course", "aName", 32, DataType.VarChar, false);
            AddColumnDefinition(BaseSize.TabCourse, "Course", "AltInfo", 64, DataType.VarChar, false);
            AddColumnDefinition(BaseSize.TabCourse, "Course", "BackColor", 10, DataType.Numeric, false);
            AddColumnDefinition(BaseSize.TabCourse, "Course", "TextColor", 10, DataType.Numeric, false);
            AddColumnDefinition(BaseSize.TabCourse, "Course", "Deleted", 10, DataType.Numeric, false);

            // Link tables such as this have no ID column of their own; both referencing columns
            // carry the true flag, so the pair of IDs is what IsTableKeyExist would test.
            AddColumnDefinition(BaseSize.TabCourseGrMember, "CourseGrMember", "CourseID", 10, DataType.Numeric, true);
            AddColumnDefinition(BaseSize.TabCourseGrMember, "CourseGrMember", "StudentGroupID", 10, DataType.Numeric, true);

            AddColumnDefinition(BaseSize.TabCourseGroup, "CourseGroup", "ID", 10, DataType.Numeric, true);
            AddColumnDefinition(BaseSize.TabCourseGroup, "CourseGroup", "AltKey", 64, DataType.VarChar, false);
            AddColumnDefinition(BaseSize.TabCourseGroup, "CourseGroup", "aName", 32, DataType.VarChar, false);
            AddColumnDefinition(BaseSize.TabCourseGroup, "CourseGroup", "IsDefault", 10, DataType.Numeric, false);
            AddColumnDefinition(BaseSize.TabCourseGroup, "CourseGroup", "Deleted", 10, DataType.Numeric, false);

            AddColumnDefinition(BaseSize.TabCourseMember, "CourseMember", "StudentID", 10, DataType.Numeric, true);
            AddColumnDefinition(BaseSize.TabCourseMember, "CourseMember", "CourseID", 10, DataType.Numeric, true);

            AddColumnDefinition(BaseSize.TabEventLog, "EventLog", "ID", 10, DataType.Numeric, true);
            AddColumnDefinition(BaseSize.TabEventLog, "EventLog", "LessonID", 10, DataType.Numeric, true);
            AddColumnDefinition(BaseSize.TabEventLog, "EventLog", "Event", 250, DataType.VarChar, false);

            AddColumnDefinition(BaseSize.TabLesson, "Lesson", "ID", 10, DataType.Numeric, true);
            AddColumnDefinition(BaseSize.TabLesson, "Lesson", "CourseID", 10, DataType.Numeric, true);
            AddColumnDefinition(BaseSize.TabLesson, "Lesson", "ClassRoomID", 10, DataType.Numeric, true);
            AddColumnDefinition(BaseSize.TabLesson, "Lesson", "AltKey", 64, DataType.VarChar, false);
            // Lesson keeps its date and times as fixed-width Char text: 10 characters for aDate
            // and 4 each for TimeFrom, TimeTo and Snooze. TimeTable below declares its TimeFrom
            // and TimeTo as VarChar instead, so the type is set per table and not per column name.
            AddColumnDefinition(BaseSize.TabLesson, "Lesson", "aDate", 10, DataType.Char, false);
            AddColumnDefinition(BaseSize.TabLesson, "Lesson", "TimeFrom", 4, DataType.Char, false);
            AddColumnDefinition(BaseSize.TabLesson, "Lesson", "TimeTo", 4, DataType.Char, false);
            AddColumnDefinition(BaseSize.TabLesson, "Lesson", "Snooze", 4, DataType.Char, false);
            AddColumnDefinition(BaseSize.TabLesson, "Lesson", "Status", 10, DataType.Numeric, false);
            AddColumnDefinition(BaseSize.TabLesson, "Lesson", "aComment", 250, DataType.VarChar, false);
            AddColumnDefinition(BaseSize.TabLesson, "Lesson", "Recurring", 10, DataType.Numeric, false);
            AddColumnDefinition(BaseSize.TabLesson, "Lesson", "Deleted", 10, DataType.Numeric, false);

            // TimeTable has no ID column; its two flagged columns are aNumber and TimeTableID.
            AddColumnDefinition(BaseSize.TabTimeTable, "TimeTable", "aNumber", 10, DataType.Numeric, true);
            AddColumnDefinition(BaseSize.TabTimeTable, "TimeTable", "TimeTableID", 10, DataType.Numeric, true);
            AddColumnDefinition(BaseSize.TabTimeTable, "TimeTable", "LessonName", 32, DataType.VarChar, false);
            AddColumnDefinition(BaseSize.TabTimeTable, "TimeTable", "TimeFrom", 4, DataType.VarChar, false);
            AddColumnDefinition(BaseSize.TabTimeTable, "TimeTable", "TimeTo", 4, DataType.VarChar, false);

            AddColumnDefinition(BaseSize.TabTimeTables, "TimeTables", "ID", 10, DataType.Numeric, true);
            AddColumnDefinition(BaseSize.TabTimeTables, "TimeTables", "aName", 64, DataType.VarChar, false);
            AddColumnDefinition(BaseSize.TabTimeTables, "TimeTables", "StartTime", 4, DataType.VarChar, false);
            AddColumnDefinition(BaseSize.TabTimeTables, "TimeTables", "EndTime", 4, DataType.VarChar, false);
            AddColumnDefinition(BaseSize.TabTimeTables, "TimeTables", "LessonLength", 10, DataType.Numeric, false);
            AddColumnDefinition(BaseSize.TabTimeTables, "TimeTables", "RecessLength", 10, DataType.Numeric, false);

            AddColumnDefinition(BaseSize.TabStudent, "Student", "ID", 10, DataType.Numeric, true);
            AddColumnDefinition(BaseSize.TabStudent, "Student", "aName", 64, DataType.VarChar, false);
            AddColumnDefinition(BaseSize.TabStudent, "Student", "AltKey", 64, DataType.VarChar, false);
            AddColumnDefinition(BaseSize.TabStudent, "Student", "AltInfo", 64, DataType.VarChar, false);
            AddColumnDefinition(BaseSize.TabStudent, "Student", "Deleted", 10, DataType.Numeric, false);

            AddColumnDefinition(BaseSize.TabStudentGrMember, "StudentGrMember", "StudentID", 10, DataType.Numeric, true);
            AddColumnDefinition(BaseSize.TabStudentGrMember, "StudentGrMember", "StudentGroupID", 10, DataType.Numeric, true);

            AddColumnDefinition(BaseSize.TabStudentGroup, "StudentGroup", "ID", 10, DataType.Numeric, true);
            AddColumnDefinition(BaseSize.TabStudentGroup, "StudentGroup", "aName", 64, DataType.VarChar, false);
            AddColumnDefinition(BaseSize.TabStudentGroup, "StudentGroup", "AltKey", 64, DataType.VarChar, false);
            AddColumnDefinition(BaseSize.TabStudentGroup, "StudentGroup", "AltInfo", 64, DataType.VarChar, false);
            AddColumnDefinition(BaseSize.TabStudentGroup, "StudentGroup", "Deleted", 10, DataType.Numeric, false);

            AddColumnDefinition(BaseSize.TabStudentLogin, "StudentLogin", "ID", 10, DataType.Numeric, true);
            AddColumnDefinition(BaseSize.TabStudentLogin, "StudentLogin", "StudentID", 10, DataType.Numeric, true);
            AddColumnDefinition(BaseSize.TabStudentLogin, "StudentLogin", "LoginName", 250, DataType.VarChar, false);
            AddColumnDefinition(BaseSize.TabStudentLogin, "StudentLogin", "LoginType", 10, DataType.VarChar, false);

            AddColumnDefinition(BaseSize.TabTeacher, "Teacher", "ID", 10, DataType.Numeric, true);
            AddColumnDefinition(BaseSize.TabTeacher, "Teacher", "aName", 64, DataType.VarChar, false);
            AddColumnDefinition(BaseSize.TabTeacher, "Teacher", "AltKey", 64, DataType.VarChar, false);
            AddColumnDefinition(BaseSize.TabTeacher, "Teacher", "AltInfo", 64, DataType.VarChar, false);
            AddColumnDefinition(BaseSize.TabTeacher, "Teacher", "Deleted", 10, DataType.Numeric, false);

            AddColumnDefinition(BaseSize.TabTeacherGrMember, "TeacherGrMember", "TeacherGroupID", 10, DataType.Numeric, true);
            AddColumnDefinition(BaseSize.TabTeacherGrMember, "TeacherGrMember", "TeacherID", 10, DataType.Numeric, true);

            AddColumnDefinition(BaseSize.TabTeacherGroup, "TeacherGroup", "ID", 10, DataType.Numeric, true);
            AddColumnDefinition(BaseSize.TabTeacherGroup, "TeacherGroup", "aName", 64, DataType.VarChar, false);
            AddColumnDefinition(BaseSize.TabTeacherGroup, "TeacherGroup", "AltKey", 64, DataType.VarChar, false);
            AddColumnDefinition(BaseSize.TabTeacherGroup, "TeacherGroup", "AltInfo", 64, DataType.VarChar, false);
            AddColumnDefinition(BaseSize.TabTeacherGroup, "TeacherGroup", "Deleted", 10, DataType.Numeric, false);

            AddColumnDefinition(BaseSize.TabTeacherInCourse, "TeacherInCourse", "CourseID", 10, DataType.Numeric, true);
            AddColumnDefinition(BaseSize.TabTeacherInCourse, "TeacherInCourse", "TeacherID", 10, DataType.Numeric, true);

            AddColumnDefinition(BaseSize.TabTeachGrInCourse, "TeachGrInCourse", "CourseID", 10, DataType.Numeric, true);
            AddColumnDefinition(BaseSize.TabTeachGrInCourse, "TeachGrInCourse", "TeacherGroupID", 10, DataType.Numeric, true);

            AddColumnDefinition(BaseSize.TabTeacherLogin, "TeacherLogin", "ID", 10, DataType.Numeric, true);
            AddColumnDefinition(BaseSize.TabTeacherLogin, "TeacherLogin", "TeacherID", 10, DataType.Numeric, true);
            AddColumnDefinition(BaseSize.TabTeacherLogin, "TeacherLogin", "LoginName", 250, DataType.VarChar, false);
            AddColumnDefinition(BaseSize.TabTeacherLogin, "TeacherLogin", "LoginType", 10, DataType.VarChar, false);

            AddColumnDefinition(BaseSize.TabPeriod, "Period", "ID", 10, DataType.Numeric, true);
            AddColumnDefinition(BaseSize.TabPeriod, "Period", "aName", 32, DataType.VarChar, false);
            AddColumnDefinition(BaseSize.TabPeriod, "Period", "DateFrom", 10, DataType.VarChar, false);
            AddColumnDefinition(BaseSize.TabPeriod, "Period", "DateTo", 10, DataType.VarChar, false);
            AddColumnDefinition(BaseSize.TabPeriod, "Period", "Closed", 10, DataType.Numeric, false);
            AddColumnDefinition(BaseSize.TabPeriod, "Period", "Deleted", 10, DataType.Numeric, false);
            AddColumnDefinition(BaseSize.TabPeriod, "Period", "Scheduled", 10, DataType.Numeric, false);

            AddColumnDefinition(BaseSize.TabResource, "TabResource", "ID", 10, DataType.Numeric, true);
            AddColumnDefinition(BaseSize.TabResource, "TabResource", "CourseID", 10, DataType.Numeric, true);
            AddColumnDefinition(BaseSize.TabResource, "TabResource", "aResource", 250, DataType.VarChar, false);

            // Sequence is described by a single flagged Numeric column, SeqID.
            AddColumnDefinition(BaseSize.TabSequence, "Sequence", "SeqID", 10, DataType.Numeric, true);

            // Configuration is the only main table whose flagged column is text: Key_s allows up
            // to 32 characters, and Value_s allows 64.
            AddColumnDefinition(BaseSize.TabConfiguration, "Configuration", "Key_s", 32, DataType.VarChar, true);
            AddColumnDefinition(BaseSize.TabConfiguration, "Configuration", "Value_s", 64, DataType.VarChar, false);

            AddColumnDefinition(BaseSize.TabUserConfig, "UserConfig", "ID", 10, DataType.Numeric, true);
            AddColumnDefinition(BaseSize.TabUserConfig, "UserConfig", "LoginName", 64, DataType.VarChar, false);
            AddColumnDefinition(BaseSize.TabUserConfig, "UserConfig", "KeyField", 64, DataType.VarChar, false);
            AddColumnDefinition(BaseSize.TabUserConfig, "UserConfig", "ValueString", 250, DataType.VarChar, false);
            AddColumnDefinition(BaseSize.TabUserConfig, "UserConfig", "ValueInt", 10, DataType.Numeric, false);
            AddColumnDefinition(BaseSize.TabUserConfig, "UserConfig", "PosX", 10, DataType.Numeric, false);
            AddColumnDefinition(BaseSize.TabUserConfig, "UserConfig", "PosY", 10, DataType.Numeric, false);
            AddColumnDefinition(BaseSize.TabUserConfig, "UserConfig", "PosW", 10, DataType.Numeric, false);
            AddColumnDefinition(BaseSize.TabUserConfig, "UserConfig", "PosH", 10, DataType.Numeric, false);

            // StudInLesson and TeacInLesson use the same layout except for the first flagged
            // column (StudentID versus TeacherID1). Lesson date, times and status are Numeric
            // here, while the name and time copies are Char.
            AddColumnDefinition(BaseSize.TabStudInLesson, "StudInLesson", "StudentID", 10, DataType.Numeric, true);
            AddColumnDefinition(BaseSize.TabStudInLesson, "StudInLesson", "LessonID", 10, DataType.Numeric, true);
            AddColumnDefinition(BaseSize.TabStudInLesson, "StudInLesson", "LessonDate", 10, DataType.Numeric, false);
            AddColumnDefinition(BaseSize.TabStudInLesson, "StudInLesson", "LessonFrom", 10, DataType.Numeric, false);
            AddColumnDefinition(BaseSize.TabStudInLesson, "StudInLesson", "LessonTo", 10, DataType.Numeric, false);
            AddColumnDefinition(BaseSize.TabStudInLesson, "StudInLesson", "LessonSnooze", 10, DataType.Numeric, false);
            AddColumnDefinition(BaseSize.TabStudInLesson, "StudInLesson", "LessonStatus", 10, DataType.Numeric, false);
            AddColumnDefinition(BaseSize.TabStudInLesson, "StudInLesson", "ClassRoomID", 10, DataType.Numeric, false);
            AddColumnDefinition(BaseSize.TabStudInLesson, "StudInLesson", "CourseID", 10, DataType.Numeric, false);
            AddColumnDefinition(BaseSize.TabStudInLesson, "StudInLesson", "TeacherID", 10, DataType.Numeric, false);
            AddColumnDefinition(BaseSize.TabStudInLesson, "StudInLesson", "DTL_Name", 64, DataType.Char, false);
            AddColumnDefinition(BaseSize.TabStudInLesson, "StudInLesson", "TimeFrom", 4, DataType.Char, false);
            AddColumnDefinition(BaseSize.TabStudInLesson, "StudInLesson", "TimeTo", 4, DataType.Char, false);

            AddColumnDefinition(BaseSize.TabTeacInLesson, "TeacInLesson", "TeacherID1", 10, DataType.Numeric, true);
            AddColumnDefinition(BaseSize.TabTeacInLesson, "TeacInLesson", "LessonID", 10, DataType.Numeric, true);
            AddColumnDefinition(BaseSize.TabTeacInLesson, "TeacInLesson", "LessonDate", 10, DataType.Numeric, false);
            AddColumnDefinition(BaseSize.TabTeacInLesson, "TeacInLesson", "LessonFrom", 10, DataType.Numeric, false);
            AddColumnDefinition(BaseSize.TabTeacInLesson, "TeacInLesson", "LessonTo", 10, DataType.Numeric, false);
            AddColumnDefinition(BaseSize.TabTeacInLesson, "TeacInLesson", "LessonSnooze", 10, DataType.Numeric, false);
            AddColumnDefinition(BaseSize.TabTeacInLesson, "TeacInLesson", "LessonStatus", 10, DataType.Numeric, false);
            AddColumnDefinition(BaseSize.TabTeacInLesson, "TeacInLesson", "ClassRoomID", 10, DataType.Numeric, false);
            AddColumnDefinition(BaseSize.TabTeacInLesson, "TeacInLesson", "CourseID", 10, DataType.Numeric, false);
            AddColumnDefinition(BaseSize.TabTeacInLesson, "TeacInLesson", "TeacherID", 10, DataType.Numeric, false);
            AddColumnDefinition(BaseSize.TabTeacInLesson, "TeacInLesson", "DTL_Name", 64, DataType.Char, false);
            AddColumnDefinition(BaseSize.TabTeacInLesson, "TeacInLesson", "TimeFrom", 4, DataType.Char, false);
            AddColumnDefinition(BaseSize.TabTeacInLesson, "TeacInLesson", "TimeTo", 4, DataType.Char, false);

            AddColumnDefinition(BaseSize.TabStudInCourse, "StudInCourse", "StudentID", 10, DataType.Numeric, true);
            AddColumnDefinition(BaseSize.TabStudInCourse, "StudInCourse", "CourseID", 10, DataType.Numeric, true);
            AddColumnDefinition(BaseSize.TabStudInCourse, "StudInCourse", "DTL_Name", 64, DataType.Char, false);
            AddColumnDefinition(BaseSize.TabStudInCourse, "StudInCourse", "TimeFrom", 4, DataType.Char, false);
            AddColumnDefinition(BaseSize.TabStudInCourse, "StudInCourse", "TeacherID", 10, DataType.Numeric, false);

            AddColumnDefinition(BaseSize.TabTeacInCourse, "TeacInCourse", "TeacherID", 10, DataType.Numeric, true);
            AddColumnDefinition(BaseSize.TabTeacInCourse, "TeacInCourse", "CourseID", 10, DataType.Numeric, true);
            AddColumnDefinition(BaseSize.TabTeacInCourse, "TeacInCourse", "DTL_Name", 64, DataType.Char, false);
            AddColumnDefinition(BaseSize.TabTeacInCourse, "TeacInCourse", "TimeFrom", 4, DataType.Char, false);

            #region RemoveAfter
            // These two lists are cleared and defined apart from the main set. They go through
            // GetTableDef but never through CheckTableDef, so they cannot change the result.
            BaseSize.TabStudentInLesson.Clear();
            BaseSize.TabTeacherInLesson.Clear();

            // StudentInLesson uses VarChar for its TimeFrom, TimeTo and DTL_Name columns, while
            // TeacherInLesson uses Char for the same three.
            AddColumnDefinition(BaseSize.TabStudentInLesson, "StudentInLesson", "StudentID", 10, DataType.Numeric, true);
            AddColumnDefinition(BaseSize.TabStudentInLesson, "StudentInLesson", "LessonID", 10, DataType.Numeric, true);
            AddColumnDefinition(BaseSize.TabStudentInLesson, "StudentInLesson", "TimeFrom", 4, DataType.VarChar, false);
            AddColumnDefinition(BaseSize.TabStudentInLesson, "StudentInLesson", "TimeTo", 4, DataType.VarChar, false);
            AddColumnDefinition(BaseSize.TabStudentInLesson, "StudentInLesson", "DTL_Name", 64, DataType.VarChar, false);
            AddColumnDefinition(BaseSize.TabTeacherInLesson, "TeacherInLesson", "TeacherID", 10, DataType.Numeric, true);
            AddColumnDefinition(BaseSize.TabTeacherInLesson, "TeacherInLesson", "LessonID", 10, DataType.Numeric, true);
            AddColumnDefinition(BaseSize.TabTeacherInLesson, "TeacherInLesson", "TimeFrom", 4, DataType.Char, false);
            AddColumnDefinition(BaseSize.TabTeacherInLesson, "TeacherInLesson", "TimeTo", 4, DataType.Char, false);
            AddColumnDefinition(BaseSize.TabTeacherInLesson, "TeacherInLesson", "DTL_Name", 64, DataType.Char, false);
            #endregion

            // R holds the running overall result, and R2 holds the result of the most recent table
            // check.
            bool R, R2;

            // Local list passed to GetTableDef for the two separately defined tables. It is not
            // read afterwards, so anything added to it never reaches the caller's ErrorList.
            ArrayList BuildSQLList = new ArrayList();

            GetTableDef(BaseSize.TabStudentInLesson, BuildSQLList);
            GetTableDef(BaseSize.TabTeacherInLesson, BuildSQLList);

            // Every main list goes through GetTableDef before any CheckTableDef call. That way the
            // access flag can be tested once, after the whole batch, before any table is judged.
            GetTableDef(BaseSize.TabClassRoom, ErrorList);
            GetTableDef(BaseSize.TabClassRoomGroup, ErrorList);
            GetTableDef(BaseSize.TabCourse, ErrorList);
            GetTableDef(BaseSize.TabCourseGrMember, ErrorList);
            GetTableDef(BaseSize.TabCourseGroup, ErrorList);
            GetTableDef(BaseSize.TabCourseMember, ErrorList);
            GetTableDef(BaseSize.TabEventLog, ErrorList);
            GetTableDef(BaseSize.TabLesson, ErrorList);
            GetTableDef(BaseSize.TabTimeTables, ErrorList);
            GetTableDef(BaseSize.TabTimeTable, ErrorList);
            GetTableDef(BaseSize.TabStudent, ErrorList);
            GetTableDef(BaseSize.TabStudentGrMember, ErrorList);
            GetTableDef(BaseSize.TabStudentGroup, ErrorList);
            GetTableDef(BaseSize.TabStudentLogin, ErrorList);
            GetTableDef(BaseSize.TabTeacher, ErrorList);
            GetTableDef(BaseSize.TabTeacherGrMember, ErrorList);
            GetTableDef(BaseSize.TabTeacherGroup, ErrorList);
            GetTableDef(BaseSize.TabTeacherInCourse, ErrorList);
            GetTableDef(BaseSize.TabTeachGrInCourse, ErrorList);
            GetTableDef(BaseSize.TabTeacherLogin, ErrorList);
            GetTableDef(BaseSize.TabPeriod, ErrorList);
            GetTableDef(BaseSize.TabResource, ErrorList);
            GetTableDef(BaseSize.TabSequence, ErrorList);
            GetTableDef(BaseSize.TabConfiguration, ErrorList);
            GetTableDef(BaseSize.TabUserConfig, ErrorList);
            GetTableDef(BaseSize.TabStudInLesson, ErrorList);
            GetTableDef(BaseSize.TabTeacInLesson, ErrorList);
            GetTableDef(BaseSize.TabStudInCourse, ErrorList);
            GetTableDef(BaseSize.TabTeacInCourse, ErrorList);

            // If the access flag was raised during the calls above, the method stops before
            // judging any table; IsChecked stays false and gReadOnly keeps the false value set at
            // the reset.
            if (gNoAccessAlowed)
            {
                return false;
            }
            // The result starts true and is only ever lowered, never raised again.
            R = true;
            // Each check is stored in R2 before it is combined, so CheckTableDef runs for every
            // table even after an earlier one failed. Writing R = R && CheckTableDef(...) would
            // skip the remaining checks once R is false, because && short-circuits. For example,
            // if ClassRoom fails, R becomes false on the next line, but ClassRoomGroup, Course and
            // the rest are still checked and can still add to ErrorList.
            R2 = CheckTableDef(BaseSize.TabClassRoom, ErrorList);
            R = (R) && R2;
            R2 = CheckTableDef(BaseSize.TabClassRoomGroup, ErrorList);
            R = (R) && R2;
            R2 = CheckTableDef(BaseSize.TabCourse, ErrorList);
            R = (R) && R2;
            R2 = CheckTableDef(BaseSize.TabCourseGrMember, ErrorList);
            R = (R) && R2;
            R2 = CheckTableDef(BaseSize.TabCourseGroup, ErrorList);
            R = (R) && R2;
            R2 = CheckTableDef(BaseSize.TabCourseMember, ErrorList);
            R = (R) && R2;
            R2 = CheckTableDef(BaseSize.TabEventLog, ErrorList);
            R = (R) && R2;
            R2 = CheckTableDef(BaseSize.TabLesson, ErrorList);
            R = (R) && R2;
            R2 = CheckTableDef(BaseSize.TabTimeTables, ErrorList);
            R = (R) && R2;
            R2 = CheckTableDef(BaseSize.TabTimeTable, ErrorList);
            R = (R) && R2;
            R2 = CheckTableDef(BaseSize.TabStudent, ErrorList);
            R = (R) && R2;
            R2 = CheckTableDef(BaseSize.TabStudentGrMember, ErrorList);
            R = (R) && R2;
            R2 = CheckTableDef(BaseSize.TabStudentGroup, ErrorList);
            R = (R) && R2;
            R2 = CheckTableDef(BaseSize.TabStudentLogin, ErrorList);
            R = (R) && R2;
            R2 = CheckTableDef(BaseSize.TabTeacher, ErrorList);
            R = (R) && R2;
            R2 = CheckTableDef(BaseSize.TabTeacherGrMember, ErrorList);
            R = (R) && R2;
            R2 = CheckTableDef(BaseSize.TabTeacherGroup, ErrorList);
            R = (R) && R2;
            R2 = CheckTableDef(BaseSize.TabTeacherInCourse, ErrorList);
            R = (R) && R2;
            R2 = CheckTableDef(BaseSize.TabTeachGrInCourse, ErrorList);
            R = (R) && R2;
            R2 = CheckTableDef(BaseSize.TabTeacherLogin, ErrorList);
            R = (R) && R2;
            R2 = CheckTableDef(BaseSize.TabPeriod, ErrorList);
            R = (R) && R2;
            R2 = CheckTableDef(BaseSize.TabResource, ErrorList);
            R = (R) && R2;
            R2 = CheckTableDef(BaseSize.TabSequence, ErrorList);
            R = (R) && R2;
            R2 = CheckTableDef(BaseSize.TabConfiguration, ErrorList);
            R = (R) && R2;
            R2 = CheckTableDef(BaseSize.TabUserConfig, ErrorList);
            R = (R) && R2;
            R2 = CheckTableDef(BaseSize.TabStudInLesson, ErrorList);
            R = (R) && R2;
            R2 = CheckTableDef(BaseSize.TabTeacInLesson, ErrorList);
            R = (R) && R2;
            R2 = CheckTableDef(BaseSize.TabStudInCourse, ErrorList);
            R = (R) && R2;
            R2 = CheckTableDef(BaseSize.TabTeacInCourse, ErrorList);
            R = (R) && R2;

            // Each required index passes if AllIndex contains either the upper-case or the
            // mixed-case spelling of its name. ArrayList.Contains uses Equals, which for string
            // entries is an exact, case-sensitive match, so any other casing counts as missing. A
            // missing index lowers R but adds nothing to ErrorList.
            if (!BaseSize.AllIndex.Contains("IX_TEACHERLOG_1") && !BaseSize.AllIndex.Contains("IX_TeacherLog_1"))
            {
                R = false;
            }
            if (!BaseSize.AllIndex.Contains("IX_STUDENTLOG_1") && !BaseSize.AllIndex.Contains("IX_StudentLog_1"))
            {
                R = false;
            }
            if (!BaseSize.AllIndex.Contains("IX_TEACINLESS_1") && !BaseSize.AllIndex.Contains("IX_TeacInLess_1"))
            {
                R = false;
            }
            if (!BaseSize.AllIndex.Contains("IX_STUDINLESS_1") && !BaseSize.AllIndex.Contains("IX_StudInLess_1"))
            {
                R = false;
            }
            // Five index names are checked in total, each in the same two spellings.
            if (!BaseSize.AllIndex.Contains("IX_STUDINCOUR_1") && !BaseSize.AllIndex.Contains("IX_StudInCour_1"))
            {
                R = false;
            }



            // IsChecked is set whether or not the checks passed, so it shows that the check
            // finished, not that it succeeded.
            BaseSize.IsChecked = true;
            if (!R)
            {
                // Any failed table check or missing index puts the database into read-only mode; a
                // fully passing run leaves gReadOnly false from the reset above.
                gReadOnly = true;
            }

            return R;
        }

        /// <summary>
        /// Returns true when every entry marked IsKey has IsFound set; entries without the key mark
        /// are ignored. An empty list, or one with no key entries, yields true. Example: a found
        /// key ID followed by a missing key CourseID gives true &amp;&amp; true, then true
        /// &amp;&amp; false, so the result is false.
        /// </summary>
        private bool IsTableKeyExist(ArrayList TableDef)
        {
            ClassManagerTable R;
            bool RetVal = true;
            for (int i = 0; i < TableDef.Count; i++)
            {
                // Every element must be a ClassManagerTable; any other object makes the cast throw
                // InvalidCastException.
                R = (ClassManagerTable)TableDef[i];
                if ( R.IsKey )
                {
                    // Once RetVal is false it stays false, but the loop still visits every
                    // remaining entry.
                    RetVal = RetVal && (R.IsFound);
                }
            }
            return RetVal;
        }

        /// <summary>
        /// Appends one ALTER TABLE ... ADD statement to SQLList for each non-key entry whose
        /// IsFound is false; key entries are never turned into statements. SQLList is only appended
        /// to, so statements already in it stay ahead of the new ones. The method returns true
        /// whether or not any statement was produced.
        /// </summary>
        private bool CreateSQLAlterStatement(ArrayList TableDef, ArrayList SQLList)
        {
            ClassManagerTable R;
            string SQLStatement;

            for (int i = 0; i < TableDef.Count; i++)
            {
                R = (ClassManagerTable)TableDef[i];
                if (!R.IsKey)
                {
                    if (!R.IsFound)
                    {
                        // Only the three listed DataType values produce a statement; an entry with
                        // any other type is passed over without output.
                        switch (R.Type)
                        {
                            case DataType.Numeric:
                                {
                                    // Numeric columns become int, whatever ColumnLength holds. The
                                    // default gives rows already in the table a value, so the not
                                    // null rule can be met. For example, table Lesson and column
                                    // Status yield "alter table Lesson add Status int default 0
                                    // not null".
                                    SQLStatement = string.Format("alter table {0} add {1} int default 0 not null", R.TableName, R.ColumnName);
                                    SQLList.Add(SQLStatement);
                                    break;
                                }
                            case DataType.VarChar:
                                {
                                    // Text columns take their length from ColumnLength and default
                                    // to the empty string. For example, table Student, column
                                    // AltInfo, length 64 yield "alter table Student add AltInfo
                                    // varchar (64) default '' not null ", with a trailing space.
                                    // Table and column names are inserted exactly as stored,
                                    // without quoting.
                                    SQLStatement = string.Format(@"alter table {0} add {1} varchar ({2}) default '' not null ", R.TableName, R.ColumnName, R.ColumnLength.ToString());
                                    SQLList.Add(SQLStatement);
                                    break;
                                }
                            case DataType.Char:
                                {
                                    // Works like the VarChar case but produces a fixed-width char
                                    // column. For example, table Lesson, column Snooze, length 4
                                    // give "alter table Lesson add Snooze char (4) default '' not
                                    // null ".
                                    SQLStatement = string.Format(@"alter table {0} add {1} char ({2}) default '' not null ", R.TableName, R.ColumnName, R.ColumnLength.ToString());
                                    SQLList.Add(SQLStatement);
                                    break;
                                }
                        }
                    }
                }
            }

            return true;
        }


       
    }
}
