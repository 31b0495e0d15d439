/*
 * Reads school data from an OleDb database into in-memory objects: user settings, courses, groups,
 * lessons, event logs, students, teachers, logins and the links between them. Each method first
 * checks AllowRead, then builds a SQL string from GetRealTableName tables and runs it on the
 * shared DbCommand over DbConn. It reads the rows from the shared DbDataReader, copies each row
 * into a new object, then cancels the command and closes the reader. Methods taking an ArrayList
 * append to it in query order; the _ReadAll methods insert into a BinSort under the string form of
 * an ID, and which ID is used depends on the method. Because DbCommand and DbDataReader are fields
 * shared by every method, one read must close its reader before the next begins. An OleDbException
 * shows FrmDatabaseError with the failing SQL text.
 */
using System;
using System.Data;
using System.Data.OleDb;
using System.Windows.Forms;
using System.Text;
using System.Collections;
using System.Security.Cryptography;
using ADODB;
using ADOX;
using System.Diagnostics;

namespace ClassManager
{
  public partial class NCS_DataBase
  {
     /// <summary>
     /// Appends one UserConfigItem to ArLi for each user-config row whose LoginName matches the
     /// argument, in ascending ID order. Nothing in ArLi is cleared first, so these rows follow
     /// whatever the list already holds. Returns false when AllowRead refuses or the query raises
     /// an OleDbException. Only OleDbException is caught, so any other exception from the query or
     /// the row reads goes to the caller.
     /// </summary>
     public bool ReadUserConfig(string LoginName, ArrayList ArLi)
       {
       string AktQuery;
       UserConfig.UserConfigItem UserConfigItem;

       // When AllowRead refuses, no query runs and ArLi is left untouched.
       if (!AllowRead())
         return false;

       try 
         {
         // QuoteStr turns the login name into a SQL literal. Ordering by ID gives a stable order
         // for the items of one login.
         DbCommand.CommandText = "Select ID, LoginName, KeyField, ValueString, ValueInt, PosX, PosY, PosW, PosH from " + GetRealTableName(BaseSize.TabUserConfig) + " where LoginName = " + QuoteStr(LoginName) + " order by ID";
         DbCommand.Connection = DbConn;
         // The reader is kept in the shared field because the row loop below runs after the try
         // block.
         DbDataReader = DbCommand.ExecuteReader();
         }
         
       catch (OleDbException Ex) 
         {
         // The dialog receives the full command text, so the exact failing statement is visible.
         // After the dialog closes, the method reports failure.
         pFrmDatabaseError = new FrmDatabaseError();
				   pFrmDatabaseError.DoInit("Error in ReadUserConfig", "Error Message", DbCommand.CommandText, Ex);
				   pFrmDatabaseError.ShowDialog();
				   return false;
         }

       // Column indexes follow the select list: 0 ID, 1 LoginName, 2 KeyField, 3 ValueString, 4
       // ValueInt, 5 to 8 PosX, PosY, PosW and PosH. Numeric columns go through DBReadNumber, and
       // text columns are trimmed.
       while (DbDataReader.Read())
         {
         UserConfigItem = new UserConfig.UserConfigItem();
         UserConfigItem.ID          = DBReadNumber(DbDataReader, 0);
         UserConfigItem.LoginName   = DbDataReader.GetString(1).Trim();
         UserConfigItem.KeyField    = DbDataReader.GetString(2).Trim();
         UserConfigItem.ValueString = DbDataReader.GetString(3).Trim();
         UserConfigItem.ValueInt    = DBReadNumber(DbDataReader, 4);
         UserConfigItem.PosX        = DBReadNumber(DbDataReader, 5);
         UserConfigItem.PosY        = DBReadNumber(DbDataReader, 6);
         UserConfigItem.PosW        = DBReadNumber(DbDataReader, 7);
         UserConfigItem.PosH        = DBReadNumber(DbDataReader, 8);
         ArLi.Add(UserConfigItem);
         } 

       // Cancelling and closing releases the shared reader so DbCommand can run the next query.
       // The failure paths above return before reaching this point.
       DbCommand.Cancel();
       DbDataReader.Close(); 
       return true; 
			}


     /// <summary>
     /// Appends to ArLi each non-deleted course that the given student or teacher is linked to,
     /// sorted by course name. RecordType picks the link table (student-in-course or
     /// teacher-in-course), which is joined to the course table on CourseID. Only direct links are
     /// read; group memberships are not consulted here. Returns false on refusal or on any
     /// exception.
     /// </summary>
     public bool ReadStuTeaCourse(long StuTeaID, long PeriodID, ArrayList ArLi, StuTeaRecordType RecordType)
         {
	       string AktQuery;
	       Course Course;

         if (!AllowRead())
           return false;

         try 
           {
           if (RecordType == StuTeaRecordType.Student)
             {
	           // distinct keeps a course from being listed twice when the link table pairs the
	           // same person and course more than once.
	           AktQuery = "Select distinct C.ID, C.aName, C.PeriodID, C.AltInfo, C.CourseGroupID, C.BackColor, C.TextColor, C.DefaultTeacher, C.AltKey " +
				                "from " + GetRealTableName(BaseSize.TabCourse) + " C, " + GetRealTableName(BaseSize.TabStudInCourse) + " SID " +
				                "where C.ID = SID.CourseID and SID.StudentID = " + StuTeaID.ToString() + 
                        " and C.Deleted = " + 0.ToString();
             // A PeriodID above zero keeps only that period. Zero or a negative value adds no
             // filter, so teacher 12 with PeriodID 0 gets all of teacher 12's undeleted courses in
             // every period.
             if (PeriodID > 0)
	               AktQuery = AktQuery + " and C.PeriodID = " + PeriodID.ToString();
             } 
           else            
             {
	           AktQuery = "Select distinct C.ID, C.aName, C.PeriodID, C.AltInfo, C.CourseGroupID, C.BackColor, C.TextColor, C.DefaultTeacher, C.AltKey " +
				                "from " + GetRealTableName(BaseSize.TabCourse) + " C, " + GetRealTableName(BaseSize.TabTeacInCourse) + " TID " +
				                "where C.ID = TID.CourseID and TID.TeacherID = " + StuTeaID.ToString() + 
                       " and C.Deleted = " + 0.ToString();
             if (PeriodID > 0)
	               AktQuery = AktQuery + " and C.PeriodID = " + PeriodID.ToString();
             }

           // The sort is appended after the optional period filter so that ORDER BY stays the last
           // clause of the statement.
           AktQuery = AktQuery + " order by C.aName";

           DbCommand.CommandText = AktQuery;
           DbCommand.Connection = DbConn;
           DbDataReader = DbCommand.ExecuteReader();
           }

         catch (OleDbException Ex) 
           {
           pFrmDatabaseError = new FrmDatabaseError();
           pFrmDatabaseError.DoInit("Error in ReadStuTeaCourse", "Error Message", DbCommand.CommandText, Ex);
           pFrmDatabaseError.ShowDialog();
           return false;
           }
         catch (Exception ex)
           {
           MessageBox.Show("Error in ReadStuTeaCourse:" + ex.Message);
           return false;
           }
       
        // Column 4, CourseGroupID, is stored as GroupNameID. BaseStatus NotChanged marks each
        // course as freshly loaded and identical to its database row.
        while (DbDataReader.Read())
          {
          Course = new Course();
          Course.ID        = DBReadNumber(DbDataReader, 0);
          Course.Name      = DbDataReader.GetString(1).Trim();
          Course.PeriodID  = DBReadNumber(DbDataReader, 2);
          Course.AltInfo   = DbDataReader.GetString(3).Trim();
          Course.GroupNameID = DBReadNumber(DbDataReader, 4);
          Course.BackColor = DBReadNumber(DbDataReader, 5);
          Course.TextColor = DBReadNumber(DbDataReader, 6);
          Course.DefaultTeacherID   = DBReadNumber(DbDataReader, 7);
          Course.AltKey = DbDataReader.GetString(8).Trim();
          Course.BaseStatus = BaseStatus.NotChanged;
          ArLi.Add(Course);
          } 

        DbCommand.Cancel();
        DbDataReader.Close(); 
	      return true; 
        }

  /// <summary>
  /// Appends to ArLi the groups one person belongs to, sorted by group name: student groups for a
  /// student, teacher groups for a teacher. The group table is joined to its member table on the
  /// group ID and filtered by StuTeaID. Each StuTeaGroup carries the RecordType passed in, so
  /// student groups and teacher groups can be told apart later.
  /// </summary>
  public bool ReadStuTeaGroup(long StuTeaID, ArrayList ArLi, StuTeaRecordType RecordType)
    {
	  string AktQuery;
	  StuTeaGroup StuTeaGroup;
    long Deleted;

    if (!AllowRead())
      return false;

    try 
      {
      // Deleted supplies the 0 in the filter, so only groups whose Deleted column is 0 are
      // returned.
      Deleted = 0;
      if (RecordType == StuTeaRecordType.Student)
        {
	      AktQuery = "Select SG.ID, SG.aName, SG.AltKey, SG.AltInfo " +
				                "from " + GetRealTableName(BaseSize.TabStudentGroup) + " SG, " + GetRealTableName(BaseSize.TabStudentGrMember) + " SGM " +
				                "where SGM.StudentGroupID = SG.ID and SGM.StudentID = " + StuTeaID.ToString() + 
                        " and SG.Deleted = " + Deleted.ToString() +
				                " order by SG.aName";
        } 
      else            
        {
	      AktQuery = "Select TG.ID, TG.aName, TG.AltKey, TG.AltInfo " +
				                "from " + GetRealTableName(BaseSize.TabTeacherGroup) + " TG, " + GetRealTableName(BaseSize.TabTeacherGrMember) + " TGM " +
				                "where TGM.TeacherGroupID = TG.ID and TGM.TeacherID = " + StuTeaID.ToString() + 
                        " and TG.Deleted = " + Deleted.ToString() +
                        " order by TG.aName";
        }

      DbCommand.CommandText = AktQuery;
      DbCommand.Connection = DbConn;
      DbDataReader = DbCommand.ExecuteReader();
      }

    catch (OleDbException Ex) 
      {
      pFrmDatabaseError = new FrmDatabaseError();
      pFrmDatabaseError.DoInit("Error in ReadStuTeaGroup", "Error Message", DbCommand.CommandText, Ex);
      pFrmDatabaseError.ShowDialog();
      return false;
      }
    catch (Exception ex)
      {
      // Other exceptions are shown in a message box and also yield false, as in ReadStuTeaCourse.
      MessageBox.Show("Error in ReadStuTeaGroup:" + ex.Message);
      return false;
      }
       
   // Both branches select the same four columns in the same order, so one loop reads either kind
   // of group.
   while (DbDataReader.Read())
      {
      StuTeaGroup = new StuTeaGroup();
      StuTeaGroup.ID = DBReadNumber(DbDataReader, 0);
      StuTeaGroup.Name = DbDataReader.GetString(1).Trim();
      StuTeaGroup.AltKey = DbDataReader.GetString(2).Trim();
      StuTeaGroup.AltInfo = DbDataReader.GetString(3).Trim();
      StuTeaGroup.RecordType = RecordType;
      StuTeaGroup.BaseStatus = BaseStatus.NotChanged;
      ArLi.Add(StuTeaGroup);
      } 

    DbCommand.Cancel();
    DbDataReader.Close(); 
	return true; 
  }

     /// <summary>
     /// Appends the non-deleted lessons of one course to ArLi, each with its classroom name,
     /// ordered by date and start time. The lesson and classroom tables are inner-joined on
     /// ClassRoomID, so a lesson whose ClassRoomID matches no classroom row is not returned.
     /// </summary>
     public bool _ReadCourseLesson(long CourseID, ArrayList ArLi)
         {
         string AktQuery;
         Lesson Lesson;

         if (!AllowRead())
             return false;

         try
             {
             AktQuery = "Select L.ID, L.CourseID, L.ClassRoomID, CR.aName, L.aDate, L.TimeFrom, L.TimeTo, L.Snooze, L.Status, L.aComment, L.Recurring, L.AltKey " +
                      "from " + GetRealTableName(BaseSize.TabLesson) + " L, " + GetRealTableName(BaseSize.TabClassRoom) + " CR " +
                      "where CR.ID = L.ClassRoomID and L.CourseID = " + CourseID.ToString() +
                      " and L.Deleted = " + 0.ToString();
             // aDate and TimeFrom are read back with GetString below, so they are text columns,
             // and this sort follows the database's ordering of that text.
             AktQuery = AktQuery + " Order by aDate, TimeFrom";

             DbCommand.CommandText = AktQuery;
             DbCommand.Connection = DbConn;
             DbDataReader = DbCommand.ExecuteReader();
             }

         catch (OleDbException Ex)
             {
             pFrmDatabaseError = new FrmDatabaseError();
             pFrmDatabaseError.DoInit("Error in _ReadCourseLesson", "Error Message", DbCommand.CommandText, Ex);
             pFrmDatabaseError.ShowDialog();
             return false;
             }
        catch (Exception ex)
           {
           MessageBox.Show("Error in _ReadCourseLesson:" + ex.Message);
           return false;
           }

        // Date, times, snooze, comment and AltKey are kept as trimmed strings, while Status and
        // Recurring go through DBReadNumber.
        while (DbDataReader.Read())
             {
             Lesson = new Lesson();
             Lesson.ID          = DBReadNumber(DbDataReader, 0);
             Lesson.CourseID = DBReadNumber(DbDataReader, 1);
             Lesson.ClassRoomID = DBReadNumber(DbDataReader, 2);
             Lesson.ClassRoomName = DbDataReader.GetString(3).Trim();
             Lesson.Date= DbDataReader.GetString(4).Trim();
             Lesson.TimeFrom = DbDataReader.GetString(5).Trim();
             Lesson.TimeTo = DbDataReader.GetString(6).Trim();
             Lesson.Snooze      = DbDataReader.GetString(7).Trim();
             Lesson.Status = DBReadNumber(DbDataReader, 8);
             Lesson.Comment     = DbDataReader.GetString(9).Trim();
             Lesson.Recurring   = DBReadNumber(DbDataReader, 10);
             Lesson.AltKey      = DbDataReader.GetString(11).Trim();
             Lesson.BaseStatus = BaseStatus.NotChanged;
             // CourseName is set to an empty string and gte to null because this query does not
             // supply them.
             Lesson.CourseName = "";
             Lesson.gte = null;
             ArLi.Add(Lesson);
             }

         DbCommand.Cancel();
         DbDataReader.Close();
         return true;
         }

     /// <summary>
     /// Appends every event-log entry that belongs to a non-deleted lesson of the given course,
     /// ordered by that lesson's date and start time. Each entry copies its lesson's date and
     /// times, so several events of one lesson repeat the same Date, TimeFrom and TimeTo. Events
     /// whose LessonID matches no lesson row are dropped by the join.
     /// </summary>
     public bool ReadCourseEventLog(long CourseID, ArrayList ArLi)
       {
       string AktQuery;
       EventLog EventLog;

       if (!AllowRead())
         return false;

       try 
         {
         AktQuery = "Select E.ID, E.LessonID, E.Event, L.aDate, L.TimeFrom, L.TimeTo " +
				            "from " + GetRealTableName(BaseSize.TabEventLog) + " E, " + GetRealTableName(BaseSize.TabLesson) + " L " +
				            "where E.LessonID = L.ID and L.CourseID = " + CourseID.ToString() +" and L.Deleted = " + 0.ToString();
         AktQuery = AktQuery + " Order by L.aDate, L.TimeFrom";
         DbCommand.CommandText = AktQuery;
         DbCommand.Connection = DbConn;
         DbDataReader = DbCommand.ExecuteReader();
         }

       catch (OleDbException Ex) 
         {
         pFrmDatabaseError = new FrmDatabaseError();
         pFrmDatabaseError.DoInit("Error in ReadCourseEventLog", "Error Message", DbCommand.CommandText, Ex);
         pFrmDatabaseError.ShowDialog();
         return false;
         }
       catch (Exception ex)
         {
         MessageBox.Show("Error in ReadCourseEventLog:" + ex.Message);
         return false;
         }

       // Column 0 is the event's own ID and column 1 its LessonID. Columns 3 to 5 come from the
       // joined lesson row.
       while (DbDataReader.Read())
         {
         EventLog = new EventLog();
         EventLog.ID = DBReadNumber(DbDataReader, 0);
         EventLog.LessonID = DBReadNumber(DbDataReader, 1);
         EventLog.Event = DbDataReader.GetString(2).Trim();
         EventLog.Date = DbDataReader.GetString(3).Trim();
         EventLog.TimeFrom = DbDataReader.GetString(4).Trim();
         EventLog.TimeTo = DbDataReader.GetString(5).Trim();
         EventLog.BaseStatus = BaseStatus.NotChanged;
         ArLi.Add(EventLog);
         } 

       DbCommand.Cancel();
       DbDataReader.Close(); 
	     return true; 
       }

    /// <summary>
    /// Loads every row of the student-to-course or teacher-to-course link table into SortLi,
    /// without filtering. Each row becomes a StuTea holding only the person's ID, keyed by the
    /// course ID. For example, a row with StudentID 5 and CourseID 42 inserts a StuTea with ID 5
    /// under the key "42". Name, status and record type are not set on these objects.
    /// </summary>
    public bool _ReadAllCourseStuTea(BinSort SortLi, StuTeaRecordType RecordType)
        {
	      string AktQuery;
	      StuTea StuTea = null;
        long NextCourseID;

        if (!AllowRead())
          return false;

        try 
          {
          if (RecordType == StuTeaRecordType.Student)
            AktQuery = "Select StudentID, CourseID " + 
				               "from " + GetRealTableName(BaseSize.TabCourseMember);
          else
            AktQuery = "Select TeacherID, CourseID " +
                       "from " + GetRealTableName(BaseSize.TabTeacherInCourse);

          DbCommand.CommandText = AktQuery;
          DbCommand.Connection = DbConn;
          DbDataReader = DbCommand.ExecuteReader();
          }

        catch (OleDbException Ex) 
          {
          pFrmDatabaseError = new FrmDatabaseError();
          pFrmDatabaseError.DoInit("Error in _ReadCourseStuTea", "Error Message", DbCommand.CommandText, Ex);
          pFrmDatabaseError.ShowDialog();
          return false;
          }
        catch (Exception ex)
          {
          MessageBox.Show("Error in _ReadCourseStuTea:" + ex.Message);
          return false;
          }
       
        while (DbDataReader.Read())
          {
          StuTea = new StuTea();
          StuTea.ID           = DBReadNumber(DbDataReader, 0);
          NextCourseID        = DBReadNumber(DbDataReader, 1);
          // The key is the course, not the person, so all people of one course are inserted under
          // the same string.
          SortLi.Insert(NextCourseID.ToString(), StuTea);
          }

        DbCommand.Cancel();
        DbDataReader.Close(); 
	    return true; 
        }

    /// <summary>
    /// Inserts every student-login row into SortLi, keyed by the student's ID from column 1 rather
    /// than by the login's own ID. Unlike most methods here, the row loop sits inside the try
    /// block. After an OleDbException the dialog is shown, the shared reader is cancelled and
    /// closed, and true is still returned, so false means only that AllowRead refused. Only
    /// OleDbException is caught.
    /// </summary>
    public bool _ReadAllStudentLogin(BinSort SortLi)
        {
	    string AktQuery;
	    StuTeaLogin StuTeaLogin = null;

        if (!AllowRead())
          return false;

        try 
          {
          AktQuery = "Select ID, StudentID, LoginName, LoginType " + 
				               "from " + GetRealTableName(BaseSize.TabStudentLogin);

          DbCommand.CommandText = AktQuery;
          DbCommand.Connection = DbConn;
          DbDataReader = DbCommand.ExecuteReader();
          while (DbDataReader.Read())
            {
            StuTeaLogin = new StuTeaLogin();
            StuTeaLogin.ID           = DBReadNumber(DbDataReader, 0);
            StuTeaLogin.StuTeaID = DBReadNumber(DbDataReader, 1);
            StuTeaLogin.LoginName = DbDataReader.GetString(2).Trim();
            StuTeaLogin.LoginType = DbDataReader.GetString(3).Trim();
            // LoginType is kept as a trimmed string.
            SortLi.Insert(StuTeaLogin.StuTeaID.ToString(), StuTeaLogin);
            }

          DbCommand.Cancel();
          DbDataReader.Close();
          }

        catch (OleDbException Ex) 
          {
          pFrmDatabaseError = new FrmDatabaseError();
          pFrmDatabaseError.DoInit("Error in _ReadAllStudentLogin", "Error Message", DbCommand.CommandText, Ex);
          pFrmDatabaseError.ShowDialog();
          DbCommand.Cancel();
          DbDataReader.Close();
          }
	    return true; 
        }


    /// <summary>
    /// Mirrors _ReadAllStudentLogin over the teacher-login table, keyed by TeacherID. The error
    /// handling is the same, including returning true after an OleDbException.
    /// </summary>
    public bool _ReadAllTeacherLogin(BinSort SortLi)
        {
	    string AktQuery;
	    StuTeaLogin StuTeaLogin = null;

        if (!AllowRead())
          return false;

        try 
          {
          AktQuery = "Select ID, TeacherID, LoginName, LoginType " + 
				               "from " + GetRealTableName(BaseSize.TabTeacherLogin);

          DbCommand.CommandText = AktQuery;
          DbCommand.Connection = DbConn;
          DbDataReader = DbCommand.ExecuteReader();
          while (DbDataReader.Read())
            {
            StuTeaLogin = new StuTeaLogin();
            StuTeaLogin.ID           = DBReadNumber(DbDataReader, 0);
            StuTeaLogin.StuTeaID = DBReadNumber(DbDataReader, 1);
            StuTeaLogin.LoginName = DbDataReader.GetString(2).Trim();
            StuTeaLogin.LoginType = DbDataReader.GetString(3).Trim();
            SortLi.Insert(StuTeaLogin.StuTeaID.ToString(), StuTeaLogin);
            }

          DbCommand.Cancel();
          DbDataReader.Close();
          }

        catch (OleDbException Ex) 
          {
          pFrmDatabaseError = new FrmDatabaseError();
          pFrmDatabaseError.DoInit("Error in _ReadAllTeacherLogin", "Error Message", DbCommand.CommandText, Ex);
          pFrmDatabaseError.ShowDialog();
          DbCommand.Cancel();
          DbDataReader.Close();
          }
	    return true; 
        }


    /// <summary>
    /// Loads every teacher, deleted ones included, into SortLi keyed by the teacher's own ID. Login
    /// names and profile are set to empty strings because this query does not read them. Only
    /// OleDbException is caught.
    /// </summary>
    public bool _ReadAllTeacher(BinSort SortLi)
    {
	    string          AktQuery;
	    StuTea          StuTea = null;
        long            Deleted;

        if (!AllowRead())
          return false;

        try 
          {
          AktQuery = "Select ID, aName, AltKey, AltInfo, Deleted " + 
				               "from " + GetRealTableName(BaseSize.TabTeacher);

          DbCommand.CommandText = AktQuery;
          DbCommand.Connection = DbConn;
          DbDataReader = DbCommand.ExecuteReader();
          }

        catch (OleDbException Ex) 
          {
          pFrmDatabaseError = new FrmDatabaseError();
          pFrmDatabaseError.DoInit("Error in _ReadAllTeacher", "Error Message", DbCommand.CommandText, Ex);
          pFrmDatabaseError.ShowDialog();
          return false;
          }
       
        while (DbDataReader.Read())
          {
          StuTea = new StuTea();
          StuTea.ID           = DBReadNumber(DbDataReader, 0);
          StuTea.Name  = DbDataReader.GetString(1).Trim();
          StuTea.AltKey  = DbDataReader.GetString(2).Trim();
          StuTea.AltInfo = DbDataReader.GetString(3).Trim();
          StuTea.WinLoginName = "";
          StuTea.ComLoginName = "";
          StuTea.TeacherProfile = "";
          // The Deleted column becomes the in-memory status. A row with Deleted 0 gets NotChanged,
          // and any other value, such as 1, gets BaseStatus.Deleted, so deleted teachers remain in
          // SortLi but are marked.
          Deleted        = DBReadNumber(DbDataReader, 4);
          if (Deleted == 0)
            StuTea.BaseStatus = BaseStatus.NotChanged;
          else
            StuTea.BaseStatus = BaseStatus.Deleted;
          StuTea.RecordType  = StuTeaRecordType.Teacher;
          SortLi.Insert(StuTea.ID.ToString(), StuTea);
          }

        DbCommand.Cancel();
        DbDataReader.Close(); 
	    return true; 
        }


    /// <summary>
    /// Counterpart of _ReadAllTeacher over the student table. It uses the same columns and the same
    /// mapping from Deleted to BaseStatus, with RecordType Student.
    /// </summary>
    public bool _ReadAllStudent(BinSort SortLi)
    {
	    string          AktQuery;
	    StuTea          StuTea = null;
        long            Deleted;

        if (!AllowRead())
          return false;

        try 
          {
          AktQuery = "Select ID, aName, AltKey, AltInfo, Deleted " + 
				               "from " + GetRealTableName(BaseSize.TabStudent);

          DbCommand.CommandText = AktQuery;
          DbCommand.Connection = DbConn;
          DbDataReader = DbCommand.ExecuteReader();
          }

        catch (OleDbException Ex) 
          {
          pFrmDatabaseError = new FrmDatabaseError();
          pFrmDatabaseError.DoInit("Error in _ReadAllStudent", "Error Message", DbCommand.CommandText, Ex);
          pFrmDatabaseError.ShowDialog();
          return false;
          }
       
        while (DbDataReader.Read())
          {
          StuTea = new StuTea();
          StuTea.ID           = DBReadNumber(DbDataReader, 0);
          StuTea.Name  = DbDataReader.GetString(1).Trim();
          StuTea.AltKey  = DbDataReader.GetString(2).Trim();
          StuTea.AltInfo = DbDataReader.GetString(3).Trim();
          StuTea.WinLoginName = "";
          StuTea.ComLoginName = "";
          StuTea.TeacherProfile = "";
          Deleted        = DBReadNumber(DbDataReader, 4);
          if (Deleted == 0)
            StuTea.BaseStatus = BaseStatus.NotChanged;
          else
            StuTea.BaseStatus = BaseStatus.Deleted;
          StuTea.RecordType  = StuTeaRecordType.Student;
          SortLi.Insert(StuTea.ID.ToString(), StuTea);
          }

        DbCommand.Cancel();
        DbDataReader.Close(); 
	    return true; 
        }

  /* Teacher in Course */
    public bool _ReadAllCourseTeacher(BinSort SortLi)
    {
	  string AktQuery;
	  StuTea StuTea = null;
    long CourseID;

        if (!AllowRead())
          return false;

        try 
          {
          // Collects every teacher-course pair. A teacher is paired with a course either when
          // assigned to it directly in the teacher-in-course table, or through membership in a
          // teacher group assigned to that course (group-in-course joined to group and group
          // member). UNION without ALL removes duplicate pairs. For example, teacher 7 assigned
          // directly to course 3 and also a member of group 2, which is in course 3, yields the
          // single row (7, 3).
          AktQuery = "Select distinct TIC.TeacherID, TIC.CourseID " + 
				               "from " + GetRealTableName(BaseSize.TabTeacherInCourse) + " TIC " +
                       " UNION " +
                       "Select distinct TGM.TeacherID, TGC.CourseID " +
                       "from " + GetRealTableName(BaseSize.TabTeachGrInCourse) + " TGC, " + GetRealTableName(BaseSize.TabTeacherGroup) + " TG, " + GetRealTableName(BaseSize.TabTeacherGrMember) + " TGM " +
                       "where TGM.TeacherGroupID = TG.ID and TG.ID = TGC.TeacherGroupID ";

          DbCommand.CommandText = AktQuery;
          DbCommand.Connection = DbConn;
          DbDataReader = DbCommand.ExecuteReader();
          }

        catch (OleDbException Ex) 
          {
          pFrmDatabaseError = new FrmDatabaseError();
          pFrmDatabaseError.DoInit("Error in _ReadAllCourseTeacher", "Error Message", DbCommand.CommandText, Ex);
          pFrmDatabaseError.ShowDialog();
          return false;
          }
        catch (Exception ex)
            {
            MessageBox.Show("Error in _ReadAllCourseTeacher:" + ex.Message);
            return false;
            }
       
        // Each pair becomes a StuTea with only the teacher ID set and blank text fields. It is
        // inserted under the course ID from column 1.
        while (DbDataReader.Read())
          {
          CourseID            = DBReadNumber(DbDataReader, 1);
          StuTea              = new StuTea();
          StuTea.ID           = DBReadNumber(DbDataReader, 0);
          StuTea.Name         = "";
          StuTea.AltKey       = "";
          StuTea.AltInfo      = "";
          StuTea.WinLoginName = "";
          StuTea.ComLoginName = "";
          StuTea.TeacherProfile = "";
          StuTea.BaseStatus = BaseStatus.NotChanged;
          StuTea.RecordType   = StuTeaRecordType.Teacher;
          SortLi.Insert(CourseID.ToString(), StuTea);
          }

        DbCommand.Cancel();
        DbDataReader.Close();
	    return true;
    }



    /// <summary>
    /// Loads every student-group membership into SortLi. Each StuTea carries the student's ID and
    /// is keyed by the StudentGroupID from column 1, which is the value read into CourseID. No
    /// other fields are read.
    /// </summary>
    public bool _ReadAllStudentGrMember(BinSort SortLi)
    {
	  string AktQuery;
	  StuTea StuTea = null;
    long CourseID;

    if (!AllowRead())
      return false;

    try 
      {
      AktQuery = "Select StudentID, StudentGroupID from " + GetRealTableName(BaseSize.TabStudentGrMember);
      DbCommand.CommandText = AktQuery;
      DbCommand.Connection = DbConn;
      // If a transaction is open, the command joins it. OleDb refuses to run a command on a
      // connection with a pending local transaction unless the command's Transaction is set.
      // Joining also lets this read see rows written earlier in that transaction. The Connection
      // check skips a transaction object that no longer has a connection.
      if (DbTrans != null && DbTrans.Connection != null)
          DbCommand.Transaction = DbTrans;
      DbDataReader = DbCommand.ExecuteReader();
      }

    catch (OleDbException Ex) 
      {
      pFrmDatabaseError = new FrmDatabaseError();
      pFrmDatabaseError.DoInit("Error in _ReadAllStudentGrMember", "Error Message", DbCommand.CommandText, Ex);
      pFrmDatabaseError.ShowDialog();
      return false;
      }
    catch (Exception ex)
      {
      MessageBox.Show("Error in _ReadAllStudentGrMember:" + ex.Message);
      return false;
      }
       
    while (DbDataReader.Read())
      {
      CourseID            = DBReadNumber(DbDataReader, 1);
      StuTea              = new StuTea();
      StuTea.ID           = DBReadNumber(DbDataReader, 0);
      StuTea.BaseStatus = BaseStatus.NotChanged;
      StuTea.RecordType   = StuTeaRecordType.Student;
      SortLi.Insert(CourseID.ToString(), StuTea);
      }

    DbCommand.Cancel();
    DbDataReader.Close();
	return true; 
    }



    /// <summary>
    /// Mirrors _ReadAllStudentGrMember for teachers. Each StuTea holds a TeacherID and is keyed by
    /// the TeacherGroupID from column 1.
    /// </summary>
    public bool _ReadAllTeacherGrMember(BinSort SortLi)
    {
	  string AktQuery;
	  StuTea StuTea = null;
      long CourseID;

      if (!AllowRead())
        return false;

      try 
        {
        AktQuery = "Select TeacherID, TeacherGroupID from " + GetRealTableName(BaseSize.TabTeacherGrMember);
        DbCommand.CommandText = AktQuery;
        DbCommand.Connection = DbConn;
        if (DbTrans != null && DbTrans.Connection != null)
            DbCommand.Transaction = DbTrans;
        DbDataReader = DbCommand.ExecuteReader();
        }

    catch (OleDbException Ex) 
      {
      pFrmDatabaseError = new FrmDatabaseError();
      pFrmDatabaseError.DoInit("Error in _ReadAllTeacherGrMember", "Error Message", DbCommand.CommandText, Ex);
      pFrmDatabaseError.ShowDialog();
      return false;
      }
    catch (Exception ex)
        {
        MessageBox.Show("Error in _ReadAllTeacherGrMember:" + ex.Message);
        return false;
        }
       
    while (DbDataReader.Read())
      {
      CourseID            = DBReadNumber(DbDataReader, 1);
      StuTea              = new StuTea();
      StuTea.ID           = DBReadNumber(DbDataReader, 0);
      StuTea.BaseStatus = BaseStatus.NotChanged;
      StuTea.RecordType   = StuTeaRecordType.Teacher;
      SortLi.Insert(CourseID.ToString(), StuTea);
      }

    DbCommand.Cancel();
    DbDataReader.Close();
	return true; 
    }


    /* StudentGroup & TeacherGroup in Courses*/
    
    public bool _ReadAllCourseGroupMember(BinSort SortLi, StuTeaRecordType RecordType)
    {
	  StuTeaGroup StuTeaGroup;
	  string       AktQuery;
	  long          CourseID;

    if (!AllowRead())
        return false;

    try 
      {
      // Loads every group-to-course assignment into SortLi, keyed by course ID. For students the
      // student-group table is joined to the course-group-member table, and for teachers the
      // teacher-group table is joined to group-in-course. A group assigned to several courses is
      // inserted once per course, and no Deleted filter is applied. Only OleDbException is caught.
      if (RecordType == StuTeaRecordType.Student)
        {
	     AktQuery = "Select SG.ID, SG.aName, SG.AltKey, SG.AltInfo, CM.CourseID " +
				                "from " + GetRealTableName(BaseSize.TabStudentGroup) + " SG, " + GetRealTableName(BaseSize.TabCourseGrMember) + 
                        " CM where SG.ID = CM.StudentGroupID";
        } 
      else            
        {
	      AktQuery = "Select TG.ID, TG.aName, TG.AltKey, TG.AltInfo, TGC.CourseID " +
				                "from " + GetRealTableName(BaseSize.TabTeacherGroup) + " TG, " + GetRealTableName(BaseSize.TabTeachGrInCourse) + 
                       " TGC where TG.ID = TGC.TeacherGroupID ";
        }

      DbCommand.CommandText = AktQuery;
      DbCommand.Connection = DbConn;
      if (DbTrans != null && DbTrans.Connection != null)
          DbCommand.Transaction = DbTrans;

      DbDataReader = DbCommand.ExecuteReader();
      }

    catch (OleDbException Ex) 
      {
      pFrmDatabaseError = new FrmDatabaseError();
      pFrmDatabaseError.DoInit("Error in _ReadAllCourseGroupMember", "Error Message", DbCommand.CommandText, Ex);
      pFrmDatabaseError.ShowDialog();
      return false;
      }
       
   while (DbDataReader.Read())
      {
      StuTeaGroup = new StuTeaGroup();
      // CourseID comes from column 4, the last column in either select list, and becomes the
      // insert key.
      CourseID               = DBReadNumber(DbDataReader, 4);
      StuTeaGroup.ID         = DBReadNumber(DbDataReader, 0);
      StuTeaGroup.Name       = DbDataReader.GetString(1).Trim();
      StuTeaGroup.AltKey     = DbDataReader.GetString(2).Trim();
      StuTeaGroup.AltInfo    = DbDataReader.GetString(3).Trim();
      StuTeaGroup.RecordType = RecordType;
      StuTeaGroup.BaseStatus = BaseStatus.NotChanged;
      SortLi.Insert(CourseID.ToString(), StuTeaGroup);
      } 

    DbCommand.Cancel();
    DbDataReader.Close();
	  return true;
    }

     /// <summary>
     /// Appends to ArLi the student-in-lesson or teacher-in-lesson rows of one course, each tagged
     /// with RecordType. A pLessonID of -1 means every lesson of the course, and any other value
     /// keeps only that lesson. When WithTeacher is set, only lessons that have a teacher-in-lesson
     /// row with a non-empty TimeFrom are kept. Column 0 is StudentID or TeacherID1, depending on
     /// RecordType, and the twelve columns after it are named alike in both tables.
     /// </summary>
     public bool ReadStuTeaInLesson(long CourseID, ArrayList ArLi, StuTeaRecordType RecordType, long pLessonID, bool WithTeacher)
         {
         string AktQuery, DBTable;
         StuTeaInLesson StuTeaInLesson;

         if (!AllowRead())
           return false;

         try
             {
             if (RecordType == StuTeaRecordType.Student)
                 {
                 AktQuery = "Select IL.StudentID, ";
                 DBTable = GetRealTableName(BaseSize.TabStudInLesson);
                 }
             else
                 {
                 AktQuery = "Select IL.TeacherID1, ";
                 DBTable = GetRealTableName(BaseSize.TabTeacInLesson);
                 }

             // gUSING_TEST_DB chooses how the WithTeacher condition is written: as a join with the
             // teacher-in-lesson table here, or as an IN subquery below. The join yields one row
             // per matching teacher-in-lesson row, while the subquery yields each IL row at most
             // once. For RecordType Teacher, the join pairs that table with itself.
             if (gUSING_TEST_DB != false && WithTeacher != false)
                 {
                 AktQuery = AktQuery + " IL.LessonID, IL.LessonDate, IL.LessonFrom, IL.LessonTo, IL.LessonSnooze, IL.LessonStatus, IL.ClassRoomID, IL.CourseID, IL.TeacherID, IL.DTL_Name, IL.TimeFrom, IL.TimeTo from " +
                              GetRealTableName(BaseSize.TabTeacInLesson) + " TIL, " + DBTable + " IL where IL.LessonID = TIL.LessonID and TIL.TimeFrom <> '' and IL.CourseID = " + CourseID.ToString();
                 if (pLessonID != -1)
                     AktQuery = AktQuery + " and IL.LessonID = " + pLessonID.ToString();
                 }
             else
                 {
                 AktQuery = AktQuery + " IL.LessonID, IL.LessonDate, IL.LessonFrom, IL.LessonTo, IL.LessonSnooze, IL.LessonStatus, IL.ClassRoomID, IL.CourseID, IL.TeacherID, IL.DTL_Name, IL.TimeFrom, IL.TimeTo from " +
                              DBTable + " IL where IL.CourseID = " + CourseID.ToString();
                 if (pLessonID != -1)
                     AktQuery = AktQuery + " and IL.LessonID = " + pLessonID.ToString();

                 // Without WithTeacher, no teacher condition is added, so every row of the course,
                 // or of the one chosen lesson, is returned.
                 if (WithTeacher)
                     AktQuery = AktQuery + " and IL.LessonID in ( select LessonID from " + GetRealTableName(BaseSize.TabTeacInLesson) + " where TimeFrom <> '')";
                 }

             DbCommand.CommandText = AktQuery;
             DbCommand.Connection = DbConn;
             DbDataReader = DbCommand.ExecuteReader();
             }

         catch (OleDbException Ex)
             {
             pFrmDatabaseError = new FrmDatabaseError();
             pFrmDatabaseError.DoInit("Error in ReadStuTeaInLesson", "Error Message", DbCommand.CommandText, Ex);
             pFrmDatabaseError.ShowDialog();
             return false;
             }
         catch (Exception ex)
             {
             MessageBox.Show("Error in ReadStuTeaInLesson:" + ex.Message);
             // Besides the message box, the same text goes to MyDebug.DoDebug.
             MyDebug.DoDebug("Error in ReadStuTeaInLesson:" + ex.Message);
             return false;
             }

         // LessonDate, LessonFrom, LessonTo, LessonSnooze and LessonStatus are read as numbers
         // here. The IL row's DTL_Name, TimeFrom and TimeTo (columns 10 to 12) are read as trimmed
         // strings.
         while (DbDataReader.Read())
             {
             StuTeaInLesson = new StuTeaInLesson();
             StuTeaInLesson.StuTeaID = DBReadNumber(DbDataReader, 0);
             StuTeaInLesson.LessonID = DBReadNumber(DbDataReader, 1);
             StuTeaInLesson.LessonDate = DBReadNumber(DbDataReader, 2);
             StuTeaInLesson.LessonFrom = DBReadNumber(DbDataReader, 3);
             StuTeaInLesson.LessonTo = DBReadNumber(DbDataReader, 4);
             StuTeaInLesson.LessonSnooze = DBReadNumber(DbDataReader, 5);
             StuTeaInLesson.LessonStatus = DBReadNumber(DbDataReader, 6);
             StuTeaInLesson.ClassRoomID = DBReadNumber(DbDataReader, 7);
             StuTeaInLesson.CourseID = DBReadNumber(DbDataReader, 8);
             StuTeaInLesson.TeacherID = DBReadNumber(DbDataReader, 9);
             StuTeaInLesson.DTL_Name = DbDataReader.GetString(10).Trim();
             StuTeaInLesson.TimeFrom = DbDataReader.GetString(11).Trim();
             StuTeaInLesson.TimeTo = DbDataReader.GetString(12).Trim();
             StuTeaInLesson.RecordType = RecordType;
             ArLi.Add(StuTeaInLesson);
             }

         // As in the other methods, the shared reader is released so DbCommand can serve the next
         // read.
         DbCommand.Cancel();
         DbDataReader.Close();
         return true;
         }

  }
}
