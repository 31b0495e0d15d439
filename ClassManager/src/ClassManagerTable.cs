/*
 * Two plain data holders with no behaviour of their own. ClassManagerTable describes one column of
 * one table: its names, length, data type and two flags. ClassManagerDataBaseSize gathers one
 * untyped ArrayList per table name, three more lists for all tables, indexes and stored
 * procedures, and an IsChecked flag. Its constructor creates every list empty so callers can Add
 * to any of them at once, and IsChecked starts false. Nothing here fills or reads the lists.
 */
using System;
using System.Windows.Forms;
using System.Collections;

namespace ClassManager
{
    #region DatabaseReplication

    /// <summary>
    /// ClassManagerTable contains all relevant data for checking tables
    /// </summary>
    public class ClassManagerTable
    {
        #region members

        public string TableName;
        public string RealTableName;
        public string ColumnName;
        /// <summary>
        /// Only stored here; nothing in this class checks it against the data type or limits its
        /// range.
        /// </summary>
        public int ColumnLength ;
        public DataType Type;
        public bool IsKey;
        /// <summary>
        /// Starts false, because bool fields default to false, and stays false until some caller
        /// sets it.
        /// </summary>
        public bool IsFound;

        #endregion members
    }

    /// <summary>
    /// Holds one list per known table, plus lists spanning all tables, indexes and stored
    /// procedures, all under one IsChecked flag.
    /// </summary>
    public class ClassManagerDataBaseSize
    {
        #region members

        /// <summary>
        /// Each list is an untyped ArrayList, so the element type is not fixed here and readers
        /// must cast what they take out.
        /// </summary>
        public System.Collections.ArrayList    TabClassRoom;
        public System.Collections.ArrayList    TabClassRoomGroup;
        public System.Collections.ArrayList    TabCourse;
        public System.Collections.ArrayList    TabCourseGrMember;
        public System.Collections.ArrayList    TabCourseGroup;
        public System.Collections.ArrayList    TabCourseMember;
        public System.Collections.ArrayList    TabEventLog;
        public System.Collections.ArrayList    TabLesson;
        public System.Collections.ArrayList    TabTimeTables;
        public System.Collections.ArrayList    TabTimeTable;
        public System.Collections.ArrayList    TabStudent;
        public System.Collections.ArrayList    TabStudentGrMember;
        public System.Collections.ArrayList    TabStudentGroup;
        public System.Collections.ArrayList    TabStudentInLesson;
        public System.Collections.ArrayList    TabStudentLogin;
        public System.Collections.ArrayList    TabTeacher;
        public System.Collections.ArrayList    TabTeacherGrMember;
        public System.Collections.ArrayList    TabTeacherGroup;
        public System.Collections.ArrayList    TabTeacherInCourse;
        public System.Collections.ArrayList    TabTeachGrInCourse;
        public System.Collections.ArrayList    TabTeacherInLesson;
        public System.Collections.ArrayList    TabTeacherLogin;
        public System.Collections.ArrayList    TabPeriod;
        public System.Collections.ArrayList    TabResource;
        public System.Collections.ArrayList    TabSequence;
        public System.Collections.ArrayList    TabConfiguration;
        public System.Collections.ArrayList    TabUserConfig;
        public System.Collections.ArrayList    TabStudInLesson;
        public System.Collections.ArrayList    TabTeacInLesson;
        public System.Collections.ArrayList    TabStudInCourse;
        public System.Collections.ArrayList    TabTeacInCourse;
        /// <summary>
        /// These three lists are separate from the per-table lists above, and nothing in this class
        /// keeps them in step.
        /// </summary>
        public System.Collections.ArrayList    AllTable;
        public System.Collections.ArrayList    AllIndex;
        public System.Collections.ArrayList    AllStoredProcedure;
        /// <summary>
        /// Only set false by the constructor; any change comes from callers.
        /// </summary>
        public System.Boolean                  IsChecked;

        #endregion members

        #region constructors

        /// <summary>
        /// Every list is created here, so no field is null after construction and an unused table
        /// gives an empty list with Count 0.
        /// </summary>
        public ClassManagerDataBaseSize()
        {
            TabClassRoom        = new System.Collections.ArrayList();
            TabClassRoomGroup   = new System.Collections.ArrayList();
            TabCourse           = new System.Collections.ArrayList();
            TabCourseGrMember   = new System.Collections.ArrayList();
            TabCourseGroup      = new System.Collections.ArrayList();
            TabCourseMember     = new System.Collections.ArrayList();
            TabEventLog         = new System.Collections.ArrayList();
            TabLesson           = new System.Collections.ArrayList();
            TabTimeTables       = new System.Collections.ArrayList();
            TabTimeTable        = new System.Collections.ArrayList();
            TabStudent          = new System.Collections.ArrayList();
            TabStudentGrMember  = new System.Collections.ArrayList();
            TabStudentGroup     = new System.Collections.ArrayList();
            TabStudentInLesson  = new System.Collections.ArrayList();
            TabStudentLogin     = new System.Collections.ArrayList();
            TabTeacher          = new System.Collections.ArrayList();
            TabTeacherGrMember  = new System.Collections.ArrayList();
            TabTeacherGroup     = new System.Collections.ArrayList();
            TabTeacherInCourse  = new System.Collections.ArrayList();
            TabTeachGrInCourse  = new System.Collections.ArrayList();
            TabTeacherInLesson  = new System.Collections.ArrayList();
            TabTeacherLogin     = new System.Collections.ArrayList();
            TabPeriod           = new System.Collections.ArrayList();
            TabResource         = new System.Collections.ArrayList();
            TabSequence         = new System.Collections.ArrayList();
            TabConfiguration    = new System.Collections.ArrayList();
            TabUserConfig       = new System.Collections.ArrayList();
            TabStudInLesson     = new System.Collections.ArrayList();
            TabTeacInLesson     = new System.Collections.ArrayList();
            TabStudInCourse     = new System.Collections.ArrayList();
            TabTeacInCourse     = new System.Collections.ArrayList();
            AllTable            = new System.Collections.ArrayList();
            AllIndex            = new System.Collections.ArrayList();
            AllStoredProcedure  = new System.Collections.ArrayList();
            IsChecked           = false;
        }

        #endregion constructors
    }
    #endregion DatabaseReplication
}
