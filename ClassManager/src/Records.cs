/*
 * Defines the record types used across the program, plus two settings singletons. Configuration
 * loads global key/value pairs from NCS_DataBase the first time it is requested, and writes each
 * changed pair back in its own transaction. UserConfig keeps per-login values and window bounds in
 * memory. ReadUserConfig fills that memory and WriteUserConfig saves it, so changes made through
 * the setters persist only if WriteUserConfig runs afterwards. The other classes are plain data
 * holders for timetables, logins, event log entries and lesson participation, and most of their
 * constructors give IDs a default of -1.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using cyvoTia;
namespace ClassManager
{
    #region LessonInformation
    /// <summary>
    /// Description for Lesson Status: normaly a lesson is assigned to a timetable,
    /// if a lesson is assigned to no timetable it gets the status <code>NotHeld</code>. 
    /// If there occurs a change in timetable than the lesson gets in any case the status 
    /// <code>Extended</code>, it is not important if the lesson is assigned to a new timetable 
    /// or not. The lesson gets the status <code>OnGoing</code> after the date when the first 
    /// version of the timetable is finished, represents one calendar day. When an operator 
    /// closes an term for lessons than all dates between the end of the term and the closing 
    /// date gets the status <code>Terminated</code>. If a lesson is deleted it gets the status <code>Dismissed</code>.
    /// </summary>
    public class LessonStatus
    {
        /// <value>
        /// Status for a lesson: <code>NotHeld</code>: lesson is not assigned to any timetable.
        /// </value>
        public const long NotHeld = 0;

        /// <value>
        /// Status for a lesson: <code>Extended</code>: lesson has changed, the lesson is assigned to a new timetable.
        /// </value>
        public const long Extended = 1;

        /// <value>
        /// Status for a lesson: <code>OnGoing</code>: After Start of the timetable the lesson is assigned to. 
        /// </value>
        public const long OnGoing = 2;

        /// <value>
        /// Status for a lesson: <code>Terminated</code>: Lesson comes about a lesson had the status <code>OnGoing</code>,
        /// but term for lessons will be terminated.
        /// </value>
        public const long Terminated = 3;

        /// <value>
        /// Status for a lesson: <code>Dismissed</code> Lesson is dismissed, the corresponding row in the table is marked as deleted.
        /// </value>
        public const long Dismissed = 4;
    }

    #endregion LessonInformation

    #region Configuration

    /// <summary>
    /// Summary description for Configuration.
    /// </summary>
    public class Configuration
    {
        /// <summary>
        /// One global setting held in ConfList. Callers that get an item from FindKey receive the
        /// same object stored in the list, so assigning its Value changes the cached setting
        /// directly.
        /// </summary>
        public class ConfigurationItem
        {
            public string Key;
            public string Value;

            public ConfigurationItem() 
            { 
                Key = "";
                Value = "";
            }
        };
        /// <summary>
        /// Created lazily by GetInstance and never replaced afterwards, so every caller shares one
        /// cache of settings.
        /// </summary>
        static Configuration ConfigurationInstance;
        /// <summary>
        /// Taken from the NCS_DataBase singleton when the field initializer runs, which happens
        /// before the constructor body. It is therefore ready when the constructor calls
        /// ReadConfiguration.
        /// </summary>
        NCS_DataBase LessonDb = NCS_DataBase.GetInstance();
        /// <summary>
        /// Untyped list in which every element is cast to ConfigurationItem. Entries are appended
        /// and never removed.
        /// </summary>
        ArrayList ConfList ;
        /// <summary>
        /// Gates the database write in WriteKey. It is false only while the constructor loads from
        /// the database, so a WriteKey call reached during that load would change the list without
        /// writing the row back.
        /// </summary>
        bool UpdateDatabase;

        /// <summary>
        /// The first call does the database read through the constructor. Later calls return the
        /// cached instance with no further database access.
        /// </summary>
        public static Configuration GetInstance() 
        {
            if (ConfigurationInstance == null) 
            {
                ConfigurationInstance = new Configuration();
            }
            return ConfigurationInstance;
        }

        /// <summary>
        /// The order matters: the flag is cleared, the list is filled from the database, then the
        /// flag is set. Only after that do writes reach the database.
        /// </summary>
        private Configuration() 
        { 
            UpdateDatabase = false;
            ConfList = new ArrayList();
            LessonDb.ReadConfiguration(ConfList);
            UpdateDatabase = true;
        }

        /// <summary>
        /// Linear search using String.Compare, which is case-sensitive. If the list holds duplicate
        /// keys, the first one wins. On a miss, pci gets a fresh empty item that is not in
        /// ConfList, so the out value is never null.
        /// </summary>
        bool FindKey( string Key, out ConfigurationItem pci )
        {
            for (int i=0; i < ConfList.Count; i++) 
            {
                ConfigurationItem ci = (ConfigurationItem) ConfList[i];
                if (String.Compare(Key, ci.Key )==0) 
                {
                    pci = ci;
                    return true;
                }
            }
            pci = new ConfigurationItem();
            return false;
        }
       
        /// <summary>
        /// A missing key and a key stored with an empty value both return "", so callers cannot
        /// tell the two apart.
        /// </summary>
        public string ReadKey( string Key ) 
        {
            ConfigurationItem ci;
            if (FindKey(Key, out ci)) 
            {
                return ci.Value;
            }
            else return "";
        }

        /// <summary>
        /// Returns true on every path. With key "A" stored as "1", WriteKey("A","1") returns early
        /// and touches neither the list nor the database. WriteKey("A","2") updates the cached item
        /// and then writes it back.
        /// </summary>
        public bool WriteKey( string Key, string Value ) 
        {
            ConfigurationItem ci;

            if (FindKey( Key, out ci))
            {
                // Skipping an identical value avoids opening a database transaction when nothing
                // has changed.
                if (String.Compare( ci.Value, Value )==0) 
                {
                    return true;
                }
                else
                {
                    ci.Value = Value;
                }
            } 
            else 
            {
                // New keys are appended to the cache before the write, so ReadKey sees them even
                // if the database write is skipped.
                ci = new ConfigurationItem();
                ci.Key   = Key;
                ci.Value = Value;
                ConfList.Add(ci);
            }
            // An empty key is still added to the in-memory list but is never sent to the database.
            // The row count returned by the commit is not checked.
            if (UpdateDatabase && ci.Key.Length>0) 
            {
                // Each changed key gets its own begin/insert/commit sequence. Several writes are
                // therefore separate transactions, not one.
                LessonDb.BeginTransAction();
                LessonDb.InsertConfiguration(ci.Key, ci.Value);
                int RowsAffected;
                LessonDb.CommitTransAction(out RowsAffected);
            }
            return true;
        }
    }
    #endregion Configuration
    #region UserConfig
    /// <summary>
    /// Per-login settings and window positions kept in one list. An entry found by KeyField can
    /// carry both a string/number value and window bounds.
    /// </summary>
    public class UserConfig
    {
        #region members

        /// <summary>
        /// One stored row. ID -1 marks an item created in memory. Items added by the setters keep
        /// -1 until a database read replaces the list.
        /// </summary>
        public class UserConfigItem
        {
            public long   ID;
            public string LoginName;
            public string KeyField;
            public string ValueString;
            public long   ValueInt;
            public long   PosX;
            public long   PosY;
            public long   PosW;
            public long   PosH;


            /// <summary>
            /// Positions and sizes default to zero. If a key first created through
            /// SetUserConfigValue is later passed to GetWindowLocation, the window is placed at 0,0
            /// with size 0 when the form is sizable.
            /// </summary>
            public UserConfigItem()
            {
                ID = -1;
                LoginName = "";
                KeyField = "";
                ValueString = "";
                ValueInt = 0;
                PosX = 0;
                PosY = 0;
                PosW = 0;
                PosH = 0;
            }
          
        };

        /// <summary>
        /// Lazily created shared instance. Every form reads and writes the same ConfList through
        /// it.
        /// </summary>
        static UserConfig UserConfigInstance;
        /// <summary>
        /// Holds UserConfigItem objects for the login last loaded by ReadUserConfig, plus anything
        /// added since.
        /// </summary>
        ArrayList ConfList ;

        /// <summary>
        /// Key strings used as KeyField values: window names for the location methods and names of
        /// stored settings. Rows in the database are matched by the string value, not by the
        /// constant's name, so changing a value makes rows saved under the old value unreachable.
        /// </summary>
        public class Const
        {
            #region FormNames
            public const string DatabaseConfig             = "DatabaseConfig";
            public const string DatabaseConfigView         = "DatabaseConfigView";
            public const string EditClassroom              = "EditClassroom";
            public const string EditCourse                 = "EditCourse";
            public const string EditCourseGroup            = "EditCourseGroup";
            public const string EditClassroomGroup         = "EditClassroomGroup";
            public const string EditLesson                 = "EditLesson";
            public const string EditTerm                   = "EditTerm";
            public const string EditTeacher                = "EditTeacher";
            public const string EditStudent                = "EditStudent";
            public const string EditTeacherGroup           = "EditTeacherGroup";
            public const string EditStudentGroup           = "EditStudentGroup";
            public const string LanguageSettings           = "LanguageSettings";
            public const string LessonTime                 = "LessonTime";
            public const string TimeTable                  = "TimeTable";
            public const string EditTimeTable              = "EditTimeTable";
            public const string Main                       = "Main";
            public const string Password                   = "Password";
            public const string Print                      = "Print";
            public const string ManageClassroom            = "ManageClassroom";
            public const string ManageClassroomGroup       = "ManageClassroomGroup";
            public const string ManageCourseGroup          = "ManageCourseGroup";
            public const string ManageCourse               = "ManageCourse";
            public const string ManageTeacher              = "ManageTeacher";
            public const string ManageStudent              = "ManageStudent";
            public const string ManageTeacherGroup         = "ManageTeacherGroup";
            public const string ManageTerm                 = "ManageTerm";
            public const string ManageStudentGroup         = "ManageStudentGroup";
            public const string ImportTeacherGroup         = "ImportTeacherGroup";
            public const string ImportStudentGroup         = "ImportStudentGroup";
            public const string ImportTeacher              = "ImportTeacher";
            public const string ImportStudent              = "ImportStudent";
            public const string CourseLesson               = "CourseLesson";
            public const string ImportClassRoomFile        = "ImportClassRoomFile";
            public const string ImportCourseFile           = "ImportCourseFile";
            public const string ImportClassesFile          = "ImportClassesFile";
            public const string ImportLessonFile           = "ImportLessonFile";
            public const string ReportCourse               = "ReportCourse";
            public const string ReportStudent              = "ReportStudent";
            public const string ReportTeacher              = "ReportTeacher";
            public const string ReportCourseOption         = "ReportCourseOption";
            public const string ReportStudentOption        = "ReportStudentOption";
            public const string ReportTeacherOption        = "ReportTeacherOption";
            public const string ImportWizard               = "ImportWizard";
            public const string CleanUp                    = "CleanUp";

            #endregion FormNames

            #region Records
            /// <summary>
            /// Setting keys, as opposed to the form names above. They share the same KeyField
            /// space, so a setting key must not equal a form name, or the two would share one item.
            /// </summary>
            public const string FrmMainToolBarVisible      = "FrmMainToolBarVisible";
            public const string FrmMainToolShowText        = "FrmMainToolShowText";
            public const string FrmMainShowCRGroup         = "FrmMainShowCRGroup";
            public const string DefaultTimeTable           = "DefaultTimeTable";
            public const string SelectedLanguage           = "SelectedLanguage";

            public const string ImportWizClassRoom         = "ImportWizClassRoom";
            public const string ImportWizTeacher           = "ImportWizTeacher";
            public const string ImportWizTeacherGR         = "ImportWizTeacherGR";
            public const string ImportWizStudent           = "ImportWizStudent";
            public const string ImportWizStudentGR         = "ImportWizStudentGR";
            public const string ImportWizCourse            = "ImportWizCourse";
            public const string ImportWizCourseMember      = "ImportWizCourseMember";
            public const string ImportWizLesson            = "ImportWizLesson";

            /// <summary>
            /// Keys for report settings, export files and separators. Each is looked up by exact,
            /// case-sensitive comparison against KeyField.
            /// </summary>
            public const string ReportStudentSeting        = "ReportStudentSeting";
            public const string ReportTeacherSeting        = "ReportTeacherSeting";
            public const string ReportStudentExpFile       = "ReportStudentExpFile";
            public const string ReportTeacherExpFile       = "ReportTeacherExpFile";
            public const string ReportStudentSeperator     = "ReportStudentSeperator";
            public const string ReportTeacherSeperator     = "ReportTeacherSeperator";
            public const string ReportCourseSeting         = "ReportCourserSeting";
            public const string ReportCourseExpFile        = "ReportCourseExpFile";
            public const string ReportCourseSeperator      = "ReportCourseSeperator";

            #endregion Records

        }

        /// <summary>
        /// Short token strings grouped by the form they relate to. They are plain constants.
        /// Whatever lookups use them depend on the exact text, so a changed token no longer matches
        /// data stored under the old one.
        /// </summary>
        public class KeyToken
        {
            #region Keytoken for View Config

            public const string CourseInformation           = "CrsInf";
            public const string LessonInformation           = "LesInf";
            public const string EventInformation            = "EventInf";

            #endregion Keytoken for View Config

            #region Keytoken for Tray

            public const string AllLesson                   = "AllLes";
            public const string HeldLesson                  = "HeldLes";
            public const string EnrolledLesson              = "EnrolLes";
            public const string EnrolledHeldLesson          = "EnHeldLes";
            public const string AbsenceLesson               = "AbLes";

            #endregion Keytoken for Tray

            #region Keytoken for PasswortForm

            public const string RegionalSetting             = "RegSet";
            public const string InternalSetting             = "IntSet";

            #endregion Keytoken for PasswortForm

            #region Keytoken for EditLesson
            public const string AllStudent                  = "AllStu";
            public const string SelectedStudent             = "SelStu";
            public const string GroupOfStudent              = "GrStu";
            public const string AllCourse                   = "AllCrs";
            public const string SelectedCourse              = "SelCrs";
            public const string Qoute_0                     = "Q0";
            public const string Qoute_1                     = "Q1";
            public const string Qoute_2                     = "Q2";
            public const string Qoute_3                     = "Q3";
            public const string Qoute_4                     = "Q4";
            public const string Qoute_5                     = "Q5";
            public const string Qoute_6                     = "Q6";
            public const string ColumnHeader                = "ColHed";

            #endregion Keytoken for EditLesson

            #region Keytoken for CourseLesson

            public const string SelectedCourseGroup         = "CrsGr";

            #endregion Keytoken for CourseLesson
    
            #region Keytoken for ManageTerm

            public const string NotHeldLesson               = "NHLes";

            #endregion Keytoken for ManageTerm

            #region Keytoken for ReportLesson
            
            public const string StudentInformation          = "StdInf";

            #endregion Keytoken for ReportLesson
    
            #region Keytoken for ReportCourse
            
            public const string AttendanceStudent           = "AtStu";
            public const string NotAttendanceStudent        = "NAtStu";

            #endregion Keytoken for ReportCourse
    
        }

        #endregion members

        #region static methods

        /// <summary>
        /// Unlike Configuration, creating the instance does not touch the database. The list stays
        /// empty until ReadUserConfig is called.
        /// </summary>
        public static UserConfig GetInstance() 
        {
            if (UserConfigInstance == null) 
            {
                UserConfigInstance = new UserConfig();
            }
            return UserConfigInstance;
        }

        #endregion static methods

        #region constructors
        /// <summary>
        /// Only allocates the list. Loading is left to ReadUserConfig so that the login name can be
        /// supplied.
        /// </summary>
        private UserConfig() 
        { 
            ConfList = new ArrayList();
        }
        #endregion constructors

        #region public methods

        /// <summary>
        /// Clearing first discards every unsaved change and every entry from a previous login
        /// before the rows for the upper-cased name are loaded.
        /// </summary>
        public void ReadUserConfig( string LoginName )
        {
            NCS_DataBase LessonDb = NCS_DataBase.GetInstance();
            ConfList.Clear();
            // The login is upper-cased here and in WriteUserConfig, so "smith" and "SMITH" read
            // and write the same rows.
            LessonDb.ReadUserConfig(LoginName.ToUpper(), ConfList);
        }

        /// <summary>
        /// Reads the rows currently stored for the login, then passes them together with the
        /// in-memory list to InsertUserConfig inside one transaction. The database side can
        /// therefore compare old and new entries.
        /// </summary>
        public void WriteUserConfig( string LoginName ) 
        {
            int RowsAffected;
            LoginName = LoginName.ToUpper();
            NCS_DataBase LessonDb = NCS_DataBase.GetInstance();
            ArrayList OldUserList = new ArrayList();
            // This read uses a separate list, so the cached ConfList is left as it was while the
            // stored rows are fetched.
            LessonDb.ReadUserConfig( LoginName, OldUserList);
            LessonDb.BeginTransAction();
            LessonDb.InsertUserConfig( LoginName, ConfList, OldUserList );
            LessonDb.CommitTransAction( out RowsAffected );
        }
        
        /// <summary>
        /// Returns the first item whose KeyField matches exactly. On a miss, the outputs are "" and
        /// 0 and the result is false, which lets callers tell a missing key from a stored empty
        /// one.
        /// </summary>
        public bool GetUserConfigValue( string Key, out string Value, out long ValueInt ) 
        {
            for (int i=0; i < ConfList.Count; i++) 
            {
                UserConfigItem ci = (UserConfigItem) ConfList[i];
                if( String.Compare( ci.KeyField, Key )==0) 
                {
                    Value = ci.ValueString;
                    ValueInt = ci.ValueInt;
                    return true;
                }
            }
            Value = "";
            ValueInt = 0;

            return false;
        }

        /// <summary>
        /// Changes only the in-memory list. Nothing reaches the database until WriteUserConfig. An
        /// existing item keeps its window bounds and login name, and only its two values change.
        /// </summary>
        public void SetUserConfigValue( string Key, string Value, long ValueInt )
        {
            for (int i=0; i < ConfList.Count; i++) 
            {
                UserConfigItem ci = (UserConfigItem) ConfList[i];
                if (String.Compare( ci.KeyField, Key )==0) 
                {
                    ci.ValueString = Value;
                    ci.ValueInt = ValueInt;
                    return;
                }
            }
            UserConfigItem ucNew = new UserConfigItem();
            ucNew.ValueString = Value;
            ucNew.ValueInt = ValueInt;
            ucNew.KeyField = Key;
            // A new item takes its login from the operating-system user name, upper-cased. This is
            // not necessarily the name passed to ReadUserConfig or WriteUserConfig.
            ucNew.LoginName = System.Environment.UserName.ToUpper();
            ConfList.Add(ucNew);
            return;
        }

        /// <summary>
        /// If no item matches WindowName, the form keeps its current bounds. Only the first
        /// matching item is applied.
        /// </summary>
        public void GetWindowLocation( string WindowName, System.Windows.Forms.Form pForm) 
        {
            for (int i=0; i < ConfList.Count; i++) 
            {
                UserConfigItem  ci = (UserConfigItem) ConfList[i];
                if (String.Compare( ci.KeyField, WindowName )==0) 
                {
                    // Convert.ToInt32 throws OverflowException if a stored long lies outside the
                    // Int32 range.
                    pForm.Left = Convert.ToInt32( ci.PosX );
                    pForm.Top  = Convert.ToInt32( ci.PosY );
                    // Height and width are restored only for sizable forms. Fixed-size forms keep
                    // their designed size and only move.
                    if ( pForm.FormBorderStyle == FormBorderStyle.Sizable) 
                    {
                        pForm.Height = Convert.ToInt32( ci.PosH );
                        pForm.Width  = Convert.ToInt32( ci.PosW );
                    }
                    return;
                }
            }
        }
        
        /// <summary>
        /// Records the form's current bounds under WindowName. Like SetUserConfigValue, it changes
        /// only memory until WriteUserConfig.
        /// </summary>
        public void SetWindowLocation( string WindowName, System.Windows.Forms.Form pForm) 
        {
            // Skipped while the form is minimized or maximized, so that the stored bounds stay
            // those of the normal state and are not replaced by the maximized or minimized ones.
            if (pForm.WindowState != FormWindowState.Normal) 
            {
                return;
            }
            for (int i=0; i < ConfList.Count; i++) 
            {
                UserConfigItem ci = (UserConfigItem) ConfList[i];
                if (String.Compare( ci.KeyField, WindowName )==0) 
                {
                    // Updating an existing item leaves its ValueString and ValueInt untouched.
                    ci.PosX = pForm.Left;
                    ci.PosY = pForm.Top;
                    ci.PosH = pForm.Height;
                    ci.PosW = pForm.Width;
                    return;
                }
            }
            // A new item for this window gets default values, and its login comes from the
            // operating-system user name, as in SetUserConfigValue.
            UserConfigItem uci = new UserConfigItem();
            uci.PosX = pForm.Left;
            uci.PosY = pForm.Top;
            uci.PosH = pForm.Height;
            uci.PosW = pForm.Width;
            uci.KeyField = WindowName;
            uci.LoginName = System.Environment.UserName.ToUpper();
            ConfList.Add(uci);
            return;
        }
        #endregion public methods
    }
    #endregion UserConfig

    #region TimeTable
    /// <summary>
    /// One period within a timetable: its number, its name and its start and end times as strings.
    /// gte is an optional link to an IphDataEntity_GantTime2 object.
    /// </summary>
    public class TimeTableElement
    {
        #region members

        public long   TimeTableID;
        public long   Number;
        public string LessonName;
        public string TimeFrom;
        public string TimeTo;
        /// <summary>
        /// Starts as BaseStatus.New for a new element and is copied as-is by the copy constructor.
        /// </summary>
        public BaseStatus BaseStatus;

        public IphDataEntity_GantTime2 gte;

        #endregion members

        #region constructors

        /// <summary>
        /// TimeTableID -1 and status New describe an element not yet tied to a stored timetable.
        /// </summary>
        public TimeTableElement()
        {
            TimeTableID  = -1;
            Number       = 0;
            LessonName   = "";
            TimeFrom     = "";
            TimeTo       = "";
            gte          = null;
            BaseStatus     = BaseStatus.New;
        }

        /// <summary>
        /// A copy of an element, without its bar.
        /// </summary>
        public TimeTableElement(TimeTableElement pElement)
        {
            // All scalar fields are copied. gte is set to null, so the copy starts with no bar
            // even when the source has one.
            TimeTableID  = pElement.TimeTableID;
            Number       = pElement.Number;
            LessonName   = pElement.LessonName;
            TimeFrom     = pElement.TimeFrom;
            TimeTo       = pElement.TimeTo;
            gte          = null;
            BaseStatus     = pElement.BaseStatus;
        }
        #endregion constructors
    }

    /// <summary>
    /// A timetable's settings and its periods.
    /// </summary>
    public class TimeTables
    {
        #region members

        /// <summary>
        /// -1 marks a timetable created by the constructor rather than loaded with an ID.
        /// </summary>
        public long    ID;
        public string  Name;
        /// <summary>
        /// Start and end are four-digit time strings. The defaults are "0800" and "1600".
        /// </summary>
        public string  StartTime;
        public string   EndTime;
        /// <summary>
        /// Length defaults of 45 and 15. The unit is not stated in this code.
        /// </summary>
        public long    LessonLength;
        public long    RecessLength;

        /// <summary>
        /// Starts empty. Being an ArrayList, it does not check the type of the elements added to
        /// it.
        /// </summary>
        public ArrayList TimeElemets;
        public BaseStatus BaseStatus;

        #endregion members

        #region constructors

        /// <summary>
        /// The defaults describe a new, unsaved timetable: ID -1, status New, an empty name and an
        /// empty period list.
        /// </summary>
        public TimeTables()
        {
            ID            = -1;
            Name          = "";
            StartTime     = "0800";
            EndTime       = "1600";
            LessonLength  = 45;
            RecessLength  = 15;
            this.BaseStatus   = BaseStatus.New;
            this.TimeElemets  = new ArrayList();
        }
        #endregion constructors
    }

    #endregion TimeTable
    #region StuTeaLogin

    /// <summary>
    /// Login Record Definition
    /// </summary>
    public class StuTeaLogin
    {
        #region members
        /// <value>
        /// Internal ID by the database. If ID equals -1 it belongs to a new created login - Record.
        /// </value>
        public long   ID;

        /// <value>
        /// Internal ID by the database. If ID equals -1 it belongs to a new created login - Record.
        /// </value>
        public long   StuTeaID;

        /// <value>
        /// Login Name, eight Character string, all upper case
        /// </value>
        public string LoginName;

        /// <value>
        /// Login Type 
        /// S - Student
        /// T - Teacher
        /// A - Administrator
        /// F - Further Education
        /// V - View
        /// </value>
        public string LoginType;

        #endregion members

        #region constructors
        /// <summary>
        /// Constructor of class StuTeaLogin.
        /// </summary>
        public StuTeaLogin()
        {
            // The defaults mark both the login row and the person it refers to as not yet
            // assigned.
            ID = -1;
            StuTeaID = -1;
            LoginName = "";
            LoginType = "";
        }
        #endregion constructors
    }
    #endregion StuTeaLogin

    #region EventLog
    /// <summary>
    /// Has no constructor. A new EventLog therefore gets 0 for each long, null for each string, and
    /// the enum's zero value for BaseStatus, unlike the other records, which set -1 and "".
    /// </summary>
    public class EventLog
    {
        public long   ID;           // Internal ID by the database
        public long   LessonID;     // Internal ID by the database
        public string Event;        // Eventtext, 256 character
        public string Date;         // DateTime (YYYYMMDD)
        public string TimeFrom;     // DateTime (HHMM)
        public string TimeTo;       // DateTime (HHMM)

        public BaseStatus BaseStatus;
    }
    #endregion EventLog

    #region StuTeaInLessonOld

    /// <summary>
    /// Lesson Participation Record Definition.
    /// </summary>
    public class StuTeaInLessonOld
    {
        #region members
        /// <value>
        /// Optional, internal ID by the database.
        /// </value>
        public long     StuTeaID;

        /// <value>
        /// Optional, internal ID by the database.
        /// </value>
        public long     LessonID;

        /// <value>
        /// Optional, start of the Timetable-Element (HHMM).
        /// </value>
        public string   TimeFrom;

        /// <value>
        /// Optional, end of the Timetable-Element (HHMM).
        /// </value>
        public string   TimeTo;

        /// <value>
        /// Optional, Name of the Timetable-Element, String(256).
        /// </value>
        public string   DTL_Name;

        /// <value>
        /// Optional, Name of the LessonPlanelement, String(256).
        /// </value>
        public string   Name;
        
        /// <value>
        /// RecordType can be Student or Teacher.
        /// </value>
        public StuTeaRecordType RecordType;
        #endregion members

        #region constructors
        /// <summary>
        /// Constructor of class StuTeaInLessonOld.
        /// </summary>
        public StuTeaInLessonOld()
        {
            // IDs start at -1 and strings at "", so an unfilled row has no null fields. RecordType
            // defaults to Student.
            StuTeaID    = -1;
            LessonID    = -1;
            TimeFrom    = "";
            TimeTo      = "";
            DTL_Name    = "";
            Name        = "";
            RecordType  = StuTeaRecordType.Student;
        }
        #endregion constructors
    }
    #endregion StuTeaInLessonOld
}
