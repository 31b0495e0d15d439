/*
 * Shows attendance statistics for either students or teachers. The screen type is chosen in
 * DoInit. The first tab is a tree with an All node and one node per group, and the other tabs
 * drill down from the chosen person to their courses in the current period, then to one course's
 * lessons, then to one lesson's logged events. The selection flows down through the CurrentStuTea,
 * CurrentCourse and CurrentLesson fields, and each Set*Information method clears the levels below
 * the one it sets. CalculateCourseData and CalculateLessonData produce the numbers and flags, and
 * both the on-screen lists and ExportToFile use them; the export writes the same data as a
 * delimited text file, one line per person, course, lesson or event. DoInit must run before the
 * form loads, because Load and the tree fill branch on the screen type it sets, and the export
 * options are read from the user config in Load and written back in Closing.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using System.IO;
using DWListViewSort;
using DevExpress.XtraEditors;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.XtraTreeList.Columns;
using ADODB;
using DevExpress.XtraTreeList;

namespace ClassManager
{
    public class FrmTabReportStuTea : ClassManager.FrmBaseMain
    {
        /// <summary>
        /// Shared instances fetched once for the form. LessonDb serves the per-person course reads,
        /// the attendance-row reads and the event-log reads. DC serves the cached lessons, people,
        /// groups and teacher lookups.
        /// </summary>
        NCS_DataBase			LessonDb = NCS_DataBase.GetInstance();
        DataCache				DC = DataCache.GetInstance();
        DebugToTile				MyDebug = DebugToTile.GetInstance();
        /// <summary>
        /// Stores the window position and the export options by key. Load reads them and Closing
        /// writes them, under student or teacher keys.
        /// </summary>
        UserConfig				ZENDAVO_UserConfig = UserConfig.GetInstance();
        /// <summary>
        /// Course extended with per-person statistics. The percentages are whole numbers from 0 to
        /// 100.
        /// </summary>
        private class Local_Course : Course
        {
            /// <summary>
            /// LessonPlanned is the number of lessons the cache returns for the course. LessonHeld
            /// is the number of those lessons that have at least one teacher row with a start time.
            /// </summary>
            public int      LessonPlanned;
            public int      LessonHeld;
            /// <summary>
            /// LessonEnrolled counts the person's rows in the plain read. LessonAttendance and
            /// LessonAbsence split the person's rows in the attendance read by whether a start time
            /// is present.
            /// </summary>
            public int      LessonEnrolled;
            public int      LessonAttendance;
            public int      LessonAbsence;
            /// <summary>
            /// These three are derived from the counts above at the end of CalculateCourseData,
            /// using integer division.
            /// </summary>
            public int      LessonAttendancePro;
            public int      LessonAbsencePro;
            public int      LessonCurriculumPro;

            /// <summary>
            /// GroupName is looked up in ArCourseGroup by GroupNameID and stays empty when no group
            /// matches. Term is the name of CurrentPeriod.
            /// </summary>
            public string   GroupName;
            public string   Term;

            /// <summary>
            /// Starts with zero counters and empty strings, so an instance that is never filled
            /// prints as zeros and blanks.
            /// </summary>
            public Local_Course()
            {
                LessonPlanned       = 0;
                LessonHeld          = 0;
                LessonEnrolled      = 0;
                LessonAttendance    = 0;
                LessonAbsence       = 0;
                LessonAttendancePro = 0;
                LessonAbsencePro    = 0;
                LessonCurriculumPro = 0;
                GroupName   = "";
                Term        = "";

            }

            /// <summary>
            /// Copies the Course fields from pRecord and starts every statistic at zero.
            /// CalculateCourseData fills the statistics afterwards.
            /// </summary>
            public Local_Course(Course pRecord)
            {
                LessonPlanned       = 0;
                LessonHeld          = 0;
                LessonEnrolled      = 0;
                LessonAttendance    = 0;
                LessonAbsence       = 0;
                LessonAttendancePro = 0;
                LessonAbsencePro    = 0;
                LessonCurriculumPro = 0;
                GroupName   = "";
                Term        = "";

                // Only the fields listed here are copied. Any other Course member keeps its
                // default value in the new object.
                this.ID                 = pRecord.ID;
                this.PeriodID           = pRecord.PeriodID;
                this.DefaultTeacherID   = pRecord.DefaultTeacherID;
                this.AltKey             = pRecord.AltKey;
                this.Name               = pRecord.Name;
                this.AltInfo            = pRecord.AltInfo;
                this.GroupNameID        = pRecord.GroupNameID;
                this.BackColor          = pRecord.BackColor;
                this.TextColor          = pRecord.TextColor;
                this.BaseStatus         = pRecord.BaseStatus;
                // ArrayList.Clone is shallow. The list is new, but the teacher entries are shared
                // with pRecord.
                this.Teachers           = (ArrayList) pRecord.Teachers.Clone();
            }
        }
        /// <summary>
        /// Lesson extended with display strings and flags for one person. Held, Attendance and
        /// Enrolled hold localised yes/no text.
        /// </summary>
        private class Local_Lesson : Lesson
        {
            /// <summary>
            /// WithTeacher becomes true once a teacher found in the cache has a start time, and it
            /// then stays true for that lesson. InClass is true when the current person has a row
            /// for this lesson.
            /// </summary>
            public bool     WithTeacher;
            public bool     InClass;
            /// <summary>
            /// TeacherName joins the lesson's teachers with " &amp; ". StartTime and EndTime come
            /// from the current person's own row and stay empty without one.
            /// </summary>
            public string   TeacherName;
            public string   StartTime;
            public string   EndTime;
            public string   Held;
            public string   Attendance;
            public string   Enrolled;
            /// <summary>
            /// Starts with both flags false and every display string empty.
            /// </summary>
            public Local_Lesson()
            {
                WithTeacher = false;
                InClass = false;
                TeacherName     = "";
                StartTime       = "";
                EndTime         = "";
                Held            = "";
                Attendance      = "";
                Enrolled        = "";
            }

            /// <summary>
            /// Copies the listed Lesson fields from pLesson. The display fields stay empty until
            /// CalculateLessonData fills them.
            /// </summary>
            public Local_Lesson(Lesson pLesson)
            {
                WithTeacher = false;
                InClass = false;
                TeacherName     = "";
                StartTime       = "";
                EndTime         = "";
                Held            = "";
                Attendance      = "";
                Enrolled        = "";

                // Only the fields listed here are copied. Any other Lesson member keeps its
                // default value.
                this.AltKey             = pLesson.AltKey;
                this.BaseStatus         = pLesson.BaseStatus;
                this.ClassRoomID        = pLesson.ClassRoomID;
                this.ClassRoomName      = pLesson.ClassRoomName;
                this.Comment            = pLesson.Comment;
                this.CourseID           = pLesson.CourseID;
                this.CourseName         = pLesson.CourseName;
                this.Date               = pLesson.Date;
                this.gte                = pLesson.gte;
                this.ID                 = pLesson.ID;
                this.IsShown            = pLesson.IsShown;
                this.Recurring          = pLesson.Recurring;
                this.Snooze             = pLesson.Snooze;
                this.Status             = pLesson.Status;
                // Shallow copy: a new list whose entries are shared with pLesson.
                this.TeacherInLesson    = (ArrayList) pLesson.TeacherInLesson.Clone();
                this.TimeFrom           = pLesson.TimeFrom;
                this.TimeTo             = pLesson.TimeTo;

            }
        }
        /// <summary>
        /// DoInit stores the three lists passed in. ArCourseGroup resolves course group names in
        /// CalculateCourseData, and FillStuTea creates a new ArStuTeaGroup on each call.
        /// </summary>
        private ArrayList   ArCourse;
        private ArrayList   ArPeriod;
        private ArrayList   ArCourseGroup;
        private ArrayList   ArStuTeaGroup;

        /// <summary>
        /// CurrentPeriod limits the course reads and is required by CalculateCourseData.
        /// </summary>
        private Period          CurrentPeriod;
        /// <summary>
        /// CurrentStuTea, CurrentCourse and CurrentLesson form the drill-down chain, and the tabs
        /// refill from them. CalculateCourseData and CalculateLessonData also match rows against
        /// CurrentStuTea, so it must be set before either is called.
        /// </summary>
        private StuTea          CurrentStuTea;
        /// <summary>
        /// Set from a group node, or from the parent of a person node. Read by the group export
        /// scope.
        /// </summary>
        private StuTeaGroup     CurrentStuTeaGroup;
        /// <summary>
        /// Holds the Tag of the selected course row, which FillCourse sets to a Local_Course.
        /// </summary>
        private Course          CurrentCourse;
        private Lesson          CurrentLesson;
        /// <summary>
        /// Converts the stored date and time strings into DateTime values for the hidden editors
        /// that do the formatting.
        /// </summary>
        private ClassManagerTool Cst = new ClassManagerTool();

        /// <summary>
        /// Export options. Each group of radio choices is expected to have exactly one flag set.
        /// QouteNo is the quote combo index.
        /// </summary>
        private struct ExportSettings
        {
            /// <summary>
            /// Export scope: all people, the selected person, or the members of the selected group.
            /// EvalSetting and ParseSettingString keep exactly one of these set.
            /// </summary>
            public bool AllStudent;
            public bool SelectedStudent;
            public bool SelectedStudentGroup;
            /// <summary>
            /// CourseInformation adds the course columns. AllCourse and SelectedCourse decide
            /// whether every course or only CurrentCourse is exported.
            /// </summary>
            public bool CourseInformation;
            public bool AllCourse;
            public bool SelectedCourse;
            /// <summary>
            /// LessonInformation adds the lesson columns, and it only takes effect together with
            /// CourseInformation. The next five flags are the lesson filters, which ExportToFile
            /// combines with OR.
            /// </summary>
            public bool LessonInformation;
            public bool AllLesson;
            public bool HeldLesson;
            public bool EnrolledLesson;
            public bool EnrolledHeldLesson;
            public bool AbsenceLesson;
            /// <summary>
            /// EventInformation adds one event column, and it only takes effect together with
            /// LessonInformation.
            /// </summary>
            public bool EventInformation;
            /// <summary>
            /// RegionalSetting makes FormatDate2 and FormatTime2 reformat dates and times through
            /// the hidden editors. InternalSetting leaves the stored strings as they are.
            /// </summary>
            public bool RegionalSetting;
            public bool InternalSetting;
            public int  QouteNo;
            /// <summary>
            /// When set, ExportToFile writes a header line first. The header labels are not passed
            /// through Qoute.
            /// </summary>
            public bool ColumnHeader;
            /// <summary>
            /// Passed straight to FileStream, so a relative name resolves against the process's
            /// current directory.
            /// </summary>
            public string ExportFile;
            /// <summary>
            /// Written between every pair of fields, including the empty padding fields.
            /// </summary>
            public string Seperator;
        }
        /// <summary>
        /// ExportSettings is a struct held in a field, so assignments such as Settings.AllStudent =
        /// true change this stored copy directly.
        /// </summary>
        ExportSettings          Settings = new ExportSettings();

        /// <summary>
        /// True only while buttonExport_Click is inside ExportToFile. buttonStop_Click clears it to
        /// request a stop.
        /// </summary>
        private bool            gExecuteExport;
        /// <summary>
        /// Set once in DoInit. It selects student or teacher captions, reads, config keys and
        /// colour rules throughout the form.
        /// </summary>
        private StuTeaRecordType gScreenType;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.GroupBox groupBox;
        private System.Windows.Forms.Label labelDateData;
        private System.Windows.Forms.Label labelCourseData;
        private System.Windows.Forms.TabControl tabControl;
        private System.Windows.Forms.TabPage tabPageCourse;
        private System.Windows.Forms.TabPage tabPageLesson;
        private ListViewSort listViewSortLesson;
        private System.Windows.Forms.TabPage tabPageEventInLesson;
        private ListViewSort listViewSortEventInLesson;
        private System.Windows.Forms.Label labelDate;
        private System.Windows.Forms.Label labelTimeData;
        private System.Windows.Forms.Label labelTime;
        private System.Windows.Forms.Button buttonClose;
        private System.Windows.Forms.Button buttonExport;
        private System.Windows.Forms.Label labelStuTea;
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.Container components = null;
        private System.Windows.Forms.TabPage tabPageStuTea;
        private DevExpress.XtraTreeList.TreeList treeListStuTea;
        private ListViewSort listViewSortCourse;
        private System.Windows.Forms.Label labelCourse;
        private System.Windows.Forms.Label labelStuTeaData1;
        private Button buttonHelp;
        /// <summary>
        /// The two hidden editors serve only as formatters. FormatTime and FormatDate assign a
        /// value to them and read back their display text.
        /// </summary>
        private DevExpress.XtraEditors.TimeEdit timeEditDummy;
        private DevExpress.XtraEditors.DateEdit dateEditDummy;
        private ImageList imageListStudent;
        private Button buttonOptions;
        private Button buttonStop;
        /// <summary>
        /// Shows the export progress, the abort point or the completion count.
        /// </summary>
        private StatusBar statusBarReport;

        /// <summary>
        /// Only builds the controls. Data and the screen type arrive later through DoInit.
        /// </summary>
        public FrmTabReportStuTea()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Releases the designer's component container, which holds the image list, then lets
            // the base form clean up.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmTabReportStuTea));
            this.panel1 = new System.Windows.Forms.Panel();
            this.buttonStop = new System.Windows.Forms.Button();
            this.statusBarReport = new System.Windows.Forms.StatusBar();
            this.buttonOptions = new System.Windows.Forms.Button();
            this.dateEditDummy = new DevExpress.XtraEditors.DateEdit();
            this.timeEditDummy = new DevExpress.XtraEditors.TimeEdit();
            this.buttonHelp = new System.Windows.Forms.Button();
            this.groupBox = new System.Windows.Forms.GroupBox();
            this.labelStuTeaData1 = new System.Windows.Forms.Label();
            this.labelCourse = new System.Windows.Forms.Label();
            this.labelDateData = new System.Windows.Forms.Label();
            this.labelCourseData = new System.Windows.Forms.Label();
            this.tabControl = new System.Windows.Forms.TabControl();
            this.tabPageStuTea = new System.Windows.Forms.TabPage();
            this.treeListStuTea = new DevExpress.XtraTreeList.TreeList();
            this.imageListStudent = new System.Windows.Forms.ImageList(this.components);
            this.tabPageCourse = new System.Windows.Forms.TabPage();
            this.listViewSortCourse = new DWListViewSort.ListViewSort();
            this.tabPageLesson = new System.Windows.Forms.TabPage();
            this.listViewSortLesson = new DWListViewSort.ListViewSort();
            this.tabPageEventInLesson = new System.Windows.Forms.TabPage();
            this.listViewSortEventInLesson = new DWListViewSort.ListViewSort();
            this.labelDate = new System.Windows.Forms.Label();
            this.labelTimeData = new System.Windows.Forms.Label();
            this.labelStuTea = new System.Windows.Forms.Label();
            this.labelTime = new System.Windows.Forms.Label();
            this.buttonClose = new System.Windows.Forms.Button();
            this.buttonExport = new System.Windows.Forms.Button();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dateEditDummy.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.timeEditDummy.Properties)).BeginInit();
            this.groupBox.SuspendLayout();
            this.tabControl.SuspendLayout();
            this.tabPageStuTea.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.treeListStuTea)).BeginInit();
            this.tabPageCourse.SuspendLayout();
            this.tabPageLesson.SuspendLayout();
            this.tabPageEventInLesson.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.buttonStop);
            this.panel1.Controls.Add(this.statusBarReport);
            this.panel1.Controls.Add(this.buttonOptions);
            this.panel1.Controls.Add(this.dateEditDummy);
            this.panel1.Controls.Add(this.timeEditDummy);
            this.panel1.Controls.Add(this.buttonHelp);
            this.panel1.Controls.Add(this.groupBox);
            this.panel1.Controls.Add(this.buttonClose);
            this.panel1.Controls.Add(this.buttonExport);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(576, 478);
            this.panel1.TabIndex = 10;
            // 
            // buttonStop
            // 
            this.buttonStop.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonStop.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.buttonStop.Location = new System.Drawing.Point(136, 432);
            this.buttonStop.Name = "buttonStop";
            this.buttonStop.Size = new System.Drawing.Size(48, 24);
            this.buttonStop.TabIndex = 20;
            this.buttonStop.Text = "Q Stop";
            this.buttonStop.Click += new System.EventHandler(this.buttonStop_Click);
            // 
            // statusBarReport
            // 
            this.statusBarReport.Location = new System.Drawing.Point(0, 462);
            this.statusBarReport.Name = "statusBarReport";
            this.statusBarReport.Size = new System.Drawing.Size(576, 16);
            this.statusBarReport.TabIndex = 19;
            this.statusBarReport.Text = "statusBar1";
            // 
            // buttonOptions
            // 
            this.buttonOptions.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonOptions.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.buttonOptions.Location = new System.Drawing.Point(384, 432);
            this.buttonOptions.Name = "buttonOptions";
            this.buttonOptions.Size = new System.Drawing.Size(88, 24);
            this.buttonOptions.TabIndex = 18;
            this.buttonOptions.Text = "Q Options";
            this.buttonOptions.Click += new System.EventHandler(this.buttonOptions_Click);
            // 
            // dateEditDummy
            // 
            this.dateEditDummy.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.dateEditDummy.EditValue = new System.DateTime(2004, 9, 20, 0, 0, 0, 0);
            this.dateEditDummy.Location = new System.Drawing.Point(16, 424);
            this.dateEditDummy.Name = "dateEditDummy";
            this.dateEditDummy.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dateEditDummy.Size = new System.Drawing.Size(64, 20);
            this.dateEditDummy.TabIndex = 17;
            this.dateEditDummy.Visible = false;
            // 
            // timeEditDummy
            // 
            this.timeEditDummy.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.timeEditDummy.EditValue = new System.DateTime(2004, 1, 15, 10, 13, 12, 258);
            this.timeEditDummy.Location = new System.Drawing.Point(88, 424);
            this.timeEditDummy.Name = "timeEditDummy";
            this.timeEditDummy.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.timeEditDummy.Properties.CharacterCasing = System.Windows.Forms.CharacterCasing.Lower;
            this.timeEditDummy.Properties.DisplayFormat.FormatType = ((DevExpress.Utils.FormatType)(1));
            this.timeEditDummy.Properties.EditFormat.FormatType = ((DevExpress.Utils.FormatType)(1));
            this.timeEditDummy.Properties.TimeFormat = ((DevExpress.XtraEditors.Controls.TimeFormat)(1));
            this.timeEditDummy.Properties.UseCtrlIncrement = false;
            this.timeEditDummy.Size = new System.Drawing.Size(48, 20);
            this.timeEditDummy.TabIndex = 16;
            this.timeEditDummy.Visible = false;
            // 
            // buttonHelp
            // 
            this.buttonHelp.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonHelp.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.buttonHelp.Location = new System.Drawing.Point(480, 432);
            this.buttonHelp.Name = "buttonHelp";
            this.buttonHelp.Size = new System.Drawing.Size(88, 24);
            this.buttonHelp.TabIndex = 15;
            this.buttonHelp.Text = "Q Help";
            this.buttonHelp.Click += new System.EventHandler(this.buttonHelp_Click);
            // 
            // groupBox
            // 
            this.groupBox.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox.Controls.Add(this.labelStuTeaData1);
            this.groupBox.Controls.Add(this.labelCourse);
            this.groupBox.Controls.Add(this.labelDateData);
            this.groupBox.Controls.Add(this.labelCourseData);
            this.groupBox.Controls.Add(this.tabControl);
            this.groupBox.Controls.Add(this.labelDate);
            this.groupBox.Controls.Add(this.labelTimeData);
            this.groupBox.Controls.Add(this.labelStuTea);
            this.groupBox.Controls.Add(this.labelTime);
            this.groupBox.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.groupBox.Location = new System.Drawing.Point(8, 8);
            this.groupBox.Name = "groupBox";
            this.groupBox.Size = new System.Drawing.Size(560, 416);
            this.groupBox.TabIndex = 12;
            this.groupBox.TabStop = false;
            this.groupBox.Text = "Q StuTea Statistics";
            // 
            // labelStuTeaData1
            // 
            this.labelStuTeaData1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.labelStuTeaData1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.labelStuTeaData1.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.labelStuTeaData1.Location = new System.Drawing.Point(144, 24);
            this.labelStuTeaData1.Name = "labelStuTeaData1";
            this.labelStuTeaData1.Size = new System.Drawing.Size(408, 16);
            this.labelStuTeaData1.TabIndex = 13;
            this.labelStuTeaData1.Text = "label1";
            // 
            // labelCourse
            // 
            this.labelCourse.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.labelCourse.Location = new System.Drawing.Point(8, 40);
            this.labelCourse.Name = "labelCourse";
            this.labelCourse.Size = new System.Drawing.Size(104, 16);
            this.labelCourse.TabIndex = 12;
            this.labelCourse.Text = "Q Course";
            // 
            // labelDateData
            // 
            this.labelDateData.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.labelDateData.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.labelDateData.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.labelDateData.Location = new System.Drawing.Point(144, 56);
            this.labelDateData.Name = "labelDateData";
            this.labelDateData.Size = new System.Drawing.Size(408, 16);
            this.labelDateData.TabIndex = 10;
            this.labelDateData.Text = "label1";
            // 
            // labelCourseData
            // 
            this.labelCourseData.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.labelCourseData.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.labelCourseData.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.labelCourseData.Location = new System.Drawing.Point(144, 40);
            this.labelCourseData.Name = "labelCourseData";
            this.labelCourseData.Size = new System.Drawing.Size(408, 16);
            this.labelCourseData.TabIndex = 9;
            this.labelCourseData.Text = "label1";
            // 
            // tabControl
            // 
            this.tabControl.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tabControl.Controls.Add(this.tabPageStuTea);
            this.tabControl.Controls.Add(this.tabPageCourse);
            this.tabControl.Controls.Add(this.tabPageLesson);
            this.tabControl.Controls.Add(this.tabPageEventInLesson);
            this.tabControl.Location = new System.Drawing.Point(8, 96);
            this.tabControl.Name = "tabControl";
            this.tabControl.SelectedIndex = 0;
            this.tabControl.Size = new System.Drawing.Size(544, 312);
            this.tabControl.TabIndex = 3;
            this.tabControl.SelectedIndexChanged += new System.EventHandler(this.tabControl_SelectedIndexChanged);
            // 
            // tabPageStuTea
            // 
            this.tabPageStuTea.Controls.Add(this.treeListStuTea);
            this.tabPageStuTea.Location = new System.Drawing.Point(4, 22);
            this.tabPageStuTea.Name = "tabPageStuTea";
            this.tabPageStuTea.Size = new System.Drawing.Size(536, 286);
            this.tabPageStuTea.TabIndex = 4;
            this.tabPageStuTea.Text = "Q StuTea";
            // 
            // treeListStuTea
            // 
            this.treeListStuTea.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.treeListStuTea.BehaviorOptions = ((DevExpress.XtraTreeList.BehaviorOptionsFlags)(393348));
            this.treeListStuTea.Location = new System.Drawing.Point(8, 7);
            this.treeListStuTea.Name = "treeListStuTea";
            this.treeListStuTea.Size = new System.Drawing.Size(520, 272);
            this.treeListStuTea.StateImageList = this.imageListStudent;
            this.treeListStuTea.TabIndex = 2;
            this.treeListStuTea.Text = "treeList1";
            this.treeListStuTea.ViewOptions = ((DevExpress.XtraTreeList.ViewOptionsFlags)(526));
            this.treeListStuTea.FocusedNodeChanged += new DevExpress.XtraTreeList.FocusedNodeChangedEventHandler(this.treeListStuTea_FocusedNodeChanged);
            this.treeListStuTea.DoubleClick += new System.EventHandler(this.treeListStuTea_DoubleClick);
            // 
            // imageListStudent
            // 
            this.imageListStudent.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageListStudent.ImageStream")));
            this.imageListStudent.TransparentColor = System.Drawing.Color.Magenta;
            this.imageListStudent.Images.SetKeyName(0, "");
            this.imageListStudent.Images.SetKeyName(1, "");
            // 
            // tabPageCourse
            // 
            this.tabPageCourse.Controls.Add(this.listViewSortCourse);
            this.tabPageCourse.Location = new System.Drawing.Point(4, 22);
            this.tabPageCourse.Name = "tabPageCourse";
            this.tabPageCourse.Size = new System.Drawing.Size(536, 286);
            this.tabPageCourse.TabIndex = 0;
            this.tabPageCourse.Text = "Q Course";
            // 
            // listViewSortCourse
            // 
            this.listViewSortCourse.AllowColumnReorder = true;
            this.listViewSortCourse.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.listViewSortCourse.Location = new System.Drawing.Point(8, 8);
            this.listViewSortCourse.Name = "listViewSortCourse";
            this.listViewSortCourse.Size = new System.Drawing.Size(520, 272);
            this.listViewSortCourse.TabIndex = 4;
            this.listViewSortCourse.UseCompatibleStateImageBehavior = false;
            this.listViewSortCourse.View = System.Windows.Forms.View.Details;
            this.listViewSortCourse.SelectedIndexChanged += new System.EventHandler(this.listViewSortCourse_SelectedIndexChanged);
            this.listViewSortCourse.DoubleClick += new System.EventHandler(this.listViewSortCourse_DoubleClick);
            // 
            // tabPageLesson
            // 
            this.tabPageLesson.Controls.Add(this.listViewSortLesson);
            this.tabPageLesson.Location = new System.Drawing.Point(4, 22);
            this.tabPageLesson.Name = "tabPageLesson";
            this.tabPageLesson.Size = new System.Drawing.Size(536, 286);
            this.tabPageLesson.TabIndex = 1;
            this.tabPageLesson.Text = "Q Lesson";
            this.tabPageLesson.Visible = false;
            // 
            // listViewSortLesson
            // 
            this.listViewSortLesson.AllowColumnReorder = true;
            this.listViewSortLesson.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.listViewSortLesson.Location = new System.Drawing.Point(8, 8);
            this.listViewSortLesson.Name = "listViewSortLesson";
            this.listViewSortLesson.Size = new System.Drawing.Size(520, 272);
            this.listViewSortLesson.TabIndex = 3;
            this.listViewSortLesson.UseCompatibleStateImageBehavior = false;
            this.listViewSortLesson.View = System.Windows.Forms.View.Details;
            this.listViewSortLesson.SelectedIndexChanged += new System.EventHandler(this.listViewSortLesson_SelectedIndexChanged);
            this.listViewSortLesson.DoubleClick += new System.EventHandler(this.listViewSortLesson_DoubleClick);
            // 
            // tabPageEventInLesson
            // 
            this.tabPageEventInLesson.Controls.Add(this.listViewSortEventInLesson);
            this.tabPageEventInLesson.Location = new System.Drawing.Point(4, 22);
            this.tabPageEventInLesson.Name = "tabPageEventInLesson";
            this.tabPageEventInLesson.Size = new System.Drawing.Size(536, 286);
            this.tabPageEventInLesson.TabIndex = 3;
            this.tabPageEventInLesson.Text = "Q Event in Lesson";
            this.tabPageEventInLesson.Visible = false;
            // 
            // listViewSortEventInLesson
            // 
            this.listViewSortEventInLesson.AllowColumnReorder = true;
            this.listViewSortEventInLesson.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.listViewSortEventInLesson.Location = new System.Drawing.Point(8, 7);
            this.listViewSortEventInLesson.Name = "listViewSortEventInLesson";
            this.listViewSortEventInLesson.Size = new System.Drawing.Size(520, 272);
            this.listViewSortEventInLesson.TabIndex = 5;
            this.listViewSortEventInLesson.UseCompatibleStateImageBehavior = false;
            this.listViewSortEventInLesson.View = System.Windows.Forms.View.Details;
            // 
            // labelDate
            // 
            this.labelDate.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.labelDate.Location = new System.Drawing.Point(8, 56);
            this.labelDate.Name = "labelDate";
            this.labelDate.Size = new System.Drawing.Size(112, 16);
            this.labelDate.TabIndex = 6;
            this.labelDate.Text = "Q Lesson Date:";
            // 
            // labelTimeData
            // 
            this.labelTimeData.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.labelTimeData.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.labelTimeData.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.labelTimeData.Location = new System.Drawing.Point(144, 72);
            this.labelTimeData.Name = "labelTimeData";
            this.labelTimeData.Size = new System.Drawing.Size(408, 16);
            this.labelTimeData.TabIndex = 11;
            this.labelTimeData.Text = "label1";
            // 
            // labelStuTea
            // 
            this.labelStuTea.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.labelStuTea.Location = new System.Drawing.Point(8, 24);
            this.labelStuTea.Name = "labelStuTea";
            this.labelStuTea.Size = new System.Drawing.Size(112, 16);
            this.labelStuTea.TabIndex = 5;
            this.labelStuTea.Text = "Q StuTea";
            // 
            // labelTime
            // 
            this.labelTime.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.labelTime.Location = new System.Drawing.Point(8, 72);
            this.labelTime.Name = "labelTime";
            this.labelTime.Size = new System.Drawing.Size(104, 16);
            this.labelTime.TabIndex = 7;
            this.labelTime.Text = "Q Time:";
            // 
            // buttonClose
            // 
            this.buttonClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonClose.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.buttonClose.Location = new System.Drawing.Point(192, 432);
            this.buttonClose.Name = "buttonClose";
            this.buttonClose.Size = new System.Drawing.Size(88, 24);
            this.buttonClose.TabIndex = 8;
            this.buttonClose.Text = "Q Close";
            this.buttonClose.Click += new System.EventHandler(this.buttonClose_Click);
            // 
            // buttonExport
            // 
            this.buttonExport.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonExport.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.buttonExport.Location = new System.Drawing.Point(288, 432);
            this.buttonExport.Name = "buttonExport";
            this.buttonExport.Size = new System.Drawing.Size(88, 24);
            this.buttonExport.TabIndex = 4;
            this.buttonExport.Text = "Q Export";
            this.buttonExport.Click += new System.EventHandler(this.buttonExport_Click);
            // 
            // FrmTabReportStuTea
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.CancelButton = this.buttonClose;
            this.ClientSize = new System.Drawing.Size(576, 478);
            this.Controls.Add(this.panel1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MinimumSize = new System.Drawing.Size(584, 496);
            this.Name = "FrmTabReportStuTea";
            this.Text = "FrmTabReportStuTea";
            this.Load += new System.EventHandler(this.FrmTabReportStuTea_Load);
            this.Closing += new System.ComponentModel.CancelEventHandler(this.FrmTabReportStuTea_Closing);
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dateEditDummy.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.timeEditDummy.Properties)).EndInit();
            this.groupBox.ResumeLayout(false);
            this.tabControl.ResumeLayout(false);
            this.tabPageStuTea.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.treeListStuTea)).EndInit();
            this.tabPageCourse.ResumeLayout(false);
            this.tabPageLesson.ResumeLayout(false);
            this.tabPageEventInLesson.ResumeLayout(false);
            this.ResumeLayout(false);

		}
        #endregion

        /// <summary>
        /// buttonClose is also the form's CancelButton, so pressing Escape closes the form the same
        /// way. FrmTabReportStuTea_Closing then saves the settings.
        /// </summary>
        private void buttonClose_Click(object sender, System.EventArgs e)
        {
            this.Close();
        }

		private void buttonHelp_Click(object sender, System.EventArgs e)
		{
			// The help keyword comes from helpProviderMain. DoInit sets a keyword for the student
			// screen only.
			Help.ShowHelp(this, this.helpProviderMain.HelpNamespace, HelpNavigator.Topic, this.helpProviderMain.GetHelpKeyword(this));

		}

        /// <summary>
        /// Runs the whole export on the UI thread and swaps Export for Stop while it runs.
        /// </summary>
        private void buttonExport_Click(object sender, System.EventArgs e)
        {
            // Guards against a second export starting while DoEvents in ExportToFile is pumping
            // messages.
            if (!gExecuteExport)
            {
                int StuTeaSel, CourseSel;
                // EvalSetting is called here so that Settings fits the current selection before
                // writing. For example, a saved selected-course choice becomes all courses when no
                // course is chosen.
                EvalSetting(out StuTeaSel, out CourseSel);

                // Close is disabled so the close button cannot end the form while the file is
                // still being written.
                buttonExport.Visible = false;
                buttonStop.Visible = true;
                buttonClose.Enabled = false;

                gExecuteExport = true;
                // Stop takes the place and size of Export, so the same spot toggles between
                // starting and cancelling.
                buttonStop.Top      = buttonExport.Top;
                buttonStop.Left     = buttonExport.Left;
                buttonStop.Width    = buttonExport.Width;
                buttonStop.Height   = buttonExport.Height;

                // This runs on the UI thread. The buttons below are only restored after
                // ExportToFile returns, whether it finished, was stopped or could not open the
                // file.
                ExportToFile(Settings.ExportFile);
                
                // Restores the idle state. Clearing gExecuteExport lets the next Export click
                // start a new run.
                buttonExport.Visible = true;
                buttonStop.Visible = false;
                gExecuteExport = false;
                buttonClose.Enabled = true;
            }
        }
        
        /// <summary>
        /// ExportToFile checks the flag only between people. The line currently being written for
        /// one person is finished first.
        /// </summary>
        private void buttonStop_Click(object sender, System.EventArgs e)
        {
            // Only clears the flag. ExportToFile sees it at its next person and writes the abort
            // status itself.
            gExecuteExport = false;
        }

        /// <summary>
        /// Opens the export options dialog with the current Settings, and copies the choices back
        /// only on OK.
        /// </summary>
        private void buttonOptions_Click(object sender, System.EventArgs e)
        {
            // The dialog is told the screen type first, so that it can label its choices for
            // students or teachers.
            FrmReportStuTeaExport frm = new FrmReportStuTeaExport();
            frm.DoInit(gScreenType);

            int StuTeaSel, CourseSel;
            // Settings are adjusted to the current selection before the dialog shows them. The two
            // selection codes are passed on below.
            EvalSetting(out StuTeaSel, out CourseSel);

            frm.radioButtonAllStuTea.Checked                = Settings.AllStudent;
            frm.radioButtonSelectedStuTea.Checked           = Settings.SelectedStudent;
            frm.radioButtonSelectedStuTeaGroup.Checked      = Settings.SelectedStudentGroup;
            frm.checkBoxCourseInfo.Checked                  = Settings.CourseInformation;
            frm.radioButtonAllCourse.Checked                = Settings.AllCourse;
            frm.radioButtonSelectedCourse.Checked           = Settings.SelectedCourse;
            frm.checkBoxLessonInfo.Checked                  = Settings.LessonInformation;
            frm.radioButtonAllLesson.Checked                = Settings.AllLesson;
            frm.radioButtonHeldLesson.Checked               = Settings.HeldLesson;
            frm.radioButtonEnrolledLesson.Checked           = Settings.EnrolledLesson;
            frm.radioButtonEnrolledHeldLesson.Checked       = Settings.EnrolledHeldLesson;
            frm.radioButtonAbsenceLesson.Checked            = Settings.AbsenceLesson;
            frm.checkBoxEventInfo.Checked                   = Settings.EventInformation;
            frm.radioButtonRegionalSetting.Checked          = Settings.RegionalSetting;
            frm.radioButtonInternalSetting.Checked          = Settings.InternalSetting;
            frm.textBoxSeperator.Text                       = Settings.Seperator;
            frm.textBoxExportFile.Text                      = Settings.ExportFile;
            frm.checkBoxColHead.Checked                     = Settings.ColumnHeader;
            frm.SetQouteNo(Settings.QouteNo);
            // Hands the selection codes from EvalSetting to the dialog. StuTeaSel ranges over 0 to
            // 4 and CourseSel over 0 to 2.
            frm.SetStuTeaSel(StuTeaSel);
            frm.SetCourseSel(CourseSel);


            DialogResult DiaRes = frm.ShowDialog();

            // Any result other than OK leaves Settings unchanged. The accepted values are only
            // written to the user config when the form closes.
            if (DiaRes == DialogResult.OK)
            {
                Settings.AllStudent         = frm.radioButtonAllStuTea.Checked;
                Settings.SelectedStudent    = frm.radioButtonSelectedStuTea.Checked;
                Settings.SelectedStudentGroup = frm.radioButtonSelectedStuTeaGroup.Checked;
                Settings.CourseInformation  = frm.checkBoxCourseInfo.Checked;
                Settings.AllCourse          = frm.radioButtonAllCourse.Checked;
                Settings.SelectedCourse     = frm.radioButtonSelectedCourse.Checked;
                Settings.LessonInformation  = frm.checkBoxLessonInfo.Checked;
                Settings.AllLesson          = frm.radioButtonAllLesson.Checked;
                Settings.HeldLesson         = frm.radioButtonHeldLesson.Checked;
                Settings.EnrolledLesson     = frm.radioButtonEnrolledLesson.Checked;
                Settings.EnrolledHeldLesson = frm.radioButtonEnrolledHeldLesson.Checked;
                Settings.AbsenceLesson      = frm.radioButtonAbsenceLesson.Checked;
                Settings.EventInformation   = frm.checkBoxEventInfo.Checked;
                Settings.RegionalSetting    = frm.radioButtonRegionalSetting.Checked;
                Settings.InternalSetting    = frm.radioButtonInternalSetting.Checked;
                Settings.Seperator          = frm.textBoxSeperator.Text;
                Settings.ExportFile         = frm.textBoxExportFile.Text;
                // The combo index becomes QouteNo. An index outside 1 to 6 makes Qoute add no
                // wrapper.
                Settings.QouteNo            = frm.comboBoxQoute.SelectedIndex;
                Settings.ColumnHeader       = frm.checkBoxColHead.Checked;


            }
        }

        /// <summary>
        /// Tab indexes are 0 for people, 1 for courses, 2 for lessons and 3 for events. Each tab is
        /// refilled from the selection on the tab before it, or warns when that selection is
        /// missing.
        /// </summary>
        private void tabControl_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // Tab 1 is the course list. It is filled for CurrentStuTea, or cleared with a warning
            // when no person is chosen.
            if (tabControl.SelectedIndex ==1)
            {
                if (CurrentStuTea == null)
                {
                    listViewSortCourse.Clear();
                    // The warning text depends on the screen type.
                    if (gScreenType == StuTeaRecordType.Student)
                        MessageBox.Show(GetLocText("FrmTabReportStuTea_Mesg_NoStudentSelected"), GetLocText("Global_Warning"));
                    else
                        MessageBox.Show(GetLocText("FrmTabReportStuTea_Mesg_NoTeacherSelected"), GetLocText("Global_Warning"));
                }
                else
                {

                    FillCourse(CurrentStuTea);
                }

            }
            // Tab 2 is the lesson list. It needs CurrentCourse, which the course list sets.
            if (tabControl.SelectedIndex == 2)
            {
                if (CurrentCourse == null)
                {
                  listViewSortLesson.Clear();
                    MessageBox.Show(GetLocText("FrmTabReportStuTea_Mesg_NoCourseSelected"), GetLocText("Global_Warning"));
                }
                else
                {

                    FillLesson(CurrentCourse);
                }
            }
            // Tab 3 is the event list. It needs CurrentLesson, which the lesson list sets.
            if (tabControl.SelectedIndex == 3)
            {
                if (CurrentLesson == null)
                {
                    listViewSortEventInLesson.Clear();
                    MessageBox.Show(GetLocText("FrmTabReportStuTea_Mesg_NoLessonSelected"), GetLocText("Global_Warning"));
                }
                else
                {

                    FillEventInLesson(CurrentLesson);
                }
            }

        }

        /// <summary>
        /// Keeps the Current* chain in step with the focused tree node. A person node sets the
        /// person and its group, and a group node sets only the group.
        /// </summary>
        private void treeListStuTea_FocusedNodeChanged(object sender, FocusedNodeChangedEventArgs e)
        {
            // Clears the person and everything below it first. Selecting a group or the All node
            // therefore leaves no current person.
            SetStuTeaInformation(null);

            // A missing node or a node without a Tag leaves everything cleared. The All node's Tag
            // is a Lesson, so it matches neither branch below and also ends with nothing set.
            if (e == null)
                return;
            if (e.Node == null)
                return;
            if (e.Node.Tag == null)
                return;

            // The test is an exact type comparison, so an object of a subclass of StuTea would not
            // match.
            if (e.Node.Tag.GetType() == typeof(StuTea))
            {
                StuTea  Member = (StuTea)e.Node.Tag;

                SetStuTeaInformation(Member);

                // SetStuTeaInformation has just cleared the group, so the parent group is set
                // again after it.
                if (e.Node.ParentNode != null)
                    if (e.Node.ParentNode.Tag != null)
                        if (e.Node.ParentNode.Tag.GetType() == typeof(StuTeaGroup))
                        {
                            CurrentStuTeaGroup = (StuTeaGroup)e.Node.ParentNode.Tag;

                        }

            }
            // A group node has no person, so CurrentStuTea stays null after the reset above, and
            // the course tab will warn.
            if (e.Node.Tag.GetType() == typeof(StuTeaGroup))
            {
                CurrentStuTeaGroup  = (StuTeaGroup)e.Node.Tag;
            }
        }
        
        /// <summary>
        /// Same as focusing a person, but it also jumps to the course tab.
        /// </summary>
        private void treeListStuTea_DoubleClick(object sender, System.EventArgs e)
        {
            // With nothing selected the current chain is left as it is.
            if (treeListStuTea.Selection.Count == 0)
                return;


            // Nodes are handled in selection order. Each person node resets the chain, so with
            // several selected the last person handled decides what the tabs show.
            for (int i = 0; i < treeListStuTea.Selection.Count; i++)
            {
                TreeListNode treeNode = treeListStuTea.Selection[i];

                if (treeNode.Tag != null)
                {
                    if (treeNode.Tag.GetType() == typeof(StuTea))
                    {
                        StuTea  Member = (StuTea)treeNode.Tag;

                        SetStuTeaInformation(Member);

                        // The tab is switched before FillCourse. The tab change fills the list as
                        // well, so FillCourse fills it a second time.
                        tabControl.SelectedIndex = 1;

                        FillCourse(Member);

                        if (treeNode.ParentNode != null)
                            if (treeNode.ParentNode.Tag != null)
                            if (treeNode.ParentNode.Tag.GetType() == typeof(StuTeaGroup))
                            {
                                CurrentStuTeaGroup = (StuTeaGroup) treeNode.ParentNode.Tag;
                                
                            }
                       
                    }
                    // A group node after a person keeps that person but overrides the group taken
                    // from the person's parent.
                    if (treeNode.Tag.GetType() == typeof(StuTeaGroup))
                    {
                        CurrentStuTeaGroup  = (StuTeaGroup)treeNode.Tag;
                    }
                }

            }
        }

        /// <summary>
        /// Each selected row calls SetCourseInformation, so with several rows selected the last one
        /// decides. A change that leaves no row selected keeps the previous course.
        /// </summary>
        private void listViewSortCourse_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            for (int i = 0; i < listViewSortCourse.Items.Count; i++)
            {
                if (listViewSortCourse.Items[i].Selected)
                {

                    // The Tag is the Local_Course set in FillCourse, and it is used here as a
                    // Course.
                    Course  pCourse = (Course) listViewSortCourse.Items[i].Tag;
                    SetCourseInformation(pCourse) ;

                }

            }
        }

        /// <summary>
        /// Like a selection change, but it also opens the lesson tab for the course.
        /// </summary>
        private void listViewSortCourse_DoubleClick(object sender, System.EventArgs e)
        {
            for (int i = 0; i < listViewSortCourse.Items.Count; i++)
            {
                if (listViewSortCourse.Items[i].Selected)
                {

                    Course  pCourse = (Course) listViewSortCourse.Items[i].Tag;
                    SetCourseInformation(pCourse) ;

                    // Changing the tab raises tabControl_SelectedIndexChanged, which fills the
                    // lesson list from CurrentCourse when the index actually changes. FillLesson
                    // below rebuilds the list again.
                    tabControl.SelectedIndex = 2;

                    FillLesson(pCourse);

                }

            }
        }

        /// <summary>
        /// Each selected row calls SetLessonInformation. The last selected row decides the current
        /// lesson and the labels.
        /// </summary>
        private void listViewSortLesson_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            for (int i = 0; i < listViewSortLesson.Items.Count; i++)
            {
                if (listViewSortLesson.Items[i].Selected)
                {

                    // The Tag is the Local_Lesson set in FillLesson. Its Date and TimeFrom feed
                    // the labels.
                    Lesson pLesson = (Lesson) listViewSortLesson.Items[i].Tag;

                    SetLessonInformation(pLesson);
                }
            }
        }

        /// <summary>
        /// Like a selection change, but it also opens the event tab for the lesson.
        /// </summary>
        private void listViewSortLesson_DoubleClick(object sender, System.EventArgs e)
        {

            Lesson pLesson;

            for (int i = 0; i < listViewSortLesson.Items.Count; i++)
            {
                if (listViewSortLesson.Items[i].Selected)
                {

                    pLesson = (Lesson) listViewSortLesson.Items[i].Tag;

                    SetLessonInformation(pLesson);

                    // The tab change fills the event list as well, when the index changes. The
                    // call below then fills it again.
                    tabControl.SelectedIndex = 3;

                    // SetLessonInformation has just set CurrentLesson to pLesson.
                    FillEventInLesson(CurrentLesson);


                }
            }


        }

        #region Info

        /// <summary>
        /// Sets the current person and resets course, lesson and group, together with their labels
        /// and lists, so that no detail from the previous person remains.
        /// </summary>
        private void SetStuTeaInformation(StuTea Member)
        {
            // Clears every lower level, including the group. A caller that needs the group must
            // set it after this call.
            CurrentStuTea       = Member;
            CurrentCourse       = null;
            CurrentLesson       = null;
            CurrentStuTeaGroup  = null;

            // Clearing the labels and disabling their captions shows that no course or lesson is
            // selected.
            labelStuTeaData1.Text       = "";
            labelTimeData.Text          = "";
            labelDateData.Text          = "";
            labelCourseData.Text        = "";

            labelStuTea.Enabled = false;
            labelTime.Enabled   = false;
            labelDate.Enabled   = false;
            labelCourse.Enabled = false;

            // ListView.Clear removes columns as well as items, so the fill methods must rebuild
            // the columns before adding rows.
            listViewSortEventInLesson.Clear();
            listViewSortLesson.Clear();
            listViewSortCourse.Clear();

            if (CurrentStuTea != null)
            {
                // Appends each non-empty identifier after "; ". For example, name A, an empty
                // AltKey and login w give "A; w".
                String StuTeaInf = CurrentStuTea.Name;

                // Length is read without a null check, so these string fields must not be null.
                if (CurrentStuTea.AltKey.Length > 0)
                    StuTeaInf = StuTeaInf + "; " +  CurrentStuTea.AltKey;

                if (CurrentStuTea.WinLoginName.Length > 0)
                    StuTeaInf = StuTeaInf + "; " + CurrentStuTea.WinLoginName;

                if (CurrentStuTea.ComLoginName.Length > 0)
                    StuTeaInf = StuTeaInf + "; " + CurrentStuTea.ComLoginName;

                labelStuTeaData1.Text = StuTeaInf;
                labelStuTea.Enabled = true;
            }
        }

        /// <summary>
        /// Resets the lesson level below the course. The person level is kept.
        /// </summary>
        private void SetCourseInformation(Course pCourse)
        {
            // Sets the course and clears the lesson level. The person and group are kept, and so
            // is the course list, so the row just clicked stays visible.
            CurrentCourse    = pCourse;
            CurrentLesson    = null;

            // The date and time labels belong to the lesson, so they are cleared until a lesson is
            // picked.
            labelTimeData.Text   = "";
            labelDateData.Text   = "";
            labelCourseData.Text = "";

            labelTime.Enabled   = false;
            labelDate.Enabled   = false;
            labelCourse.Enabled = false;

            listViewSortEventInLesson.Clear();
            listViewSortLesson.Clear();

            if (CurrentCourse != null)
            {
                if (gScreenType == StuTeaRecordType.Student)
                    labelCourseData.Text = CurrentCourse.Name;
                else
                    labelCourseData.Text = CurrentCourse.Name;
                labelCourse.Enabled = true;
            }


        }

        /// <summary>
        /// Sets only the lesson level. The person, the course and their lists are kept.
        /// </summary>
        private void SetLessonInformation(Lesson pLesson)
        {
            CurrentLesson   = pLesson;

            labelTimeData.Text = "";
            labelDateData.Text = "";

            labelTime.Enabled = false;
            labelDate.Enabled = false;

            listViewSortEventInLesson.Clear();
            if (CurrentLesson != null)
            {
                // The time label shows only the lesson's start time. FillLesson shows the full
                // range.
                labelTimeData.Text  = FormatTime(CurrentLesson.TimeFrom);
                labelDateData.Text  = FormatDate(CurrentLesson.Date);
                labelTime.Enabled   = true;
                labelDate.Enabled   = true;
            }
        }

        #endregion
        #region Fill

        /// <summary>
        /// Fills ArRes with one Local_Course per matching course, with counts and integer
        /// percentages. ArRes is cleared first, so a caller can reuse one list.
        /// </summary>
        private void CalculateCourseData(StuTea Member, ArrayList ArRes, long CourseID)
        {
            // This local list hides the ArCourse field inside this method. It holds the courses
            // read for Member.
            ArrayList       ArCourse            = new ArrayList();
            ArrayList       ArLesson            = new ArrayList();
            ArrayList       ArStuTeaInLesson    = new ArrayList();

            ArRes.Clear();

            // Needs CurrentPeriod to be set, which DoInit does. It reads the courses that Member
            // has in that period, for the current screen type.
            LessonDb.ReadStuTeaCourse(Member.ID, CurrentPeriod.ID, ArCourse, gScreenType);

            for (int j = 0; j < ArCourse.Count; j++)
            {
                // Each course in the read becomes one result, unless CourseID limits the result to
                // one course.
                Course                  pCourse         = (Course) ArCourse[j];

                // A CourseID of -1 selects every course the person has in CurrentPeriod. Any other
                // value keeps only that course.
                if ((CourseID == -1) || (pCourse.ID == CourseID))
                {
                    // The copy starts with every count at zero. The following blocks fill in the
                    // counts in order.
                    Local_Course            pLocCourse      = new Local_Course(pCourse);

                    pLocCourse.GroupName    = "";
                    pLocCourse.Term         = this.CurrentPeriod.Name;

                    // The first course group with a matching ID supplies the name. With no match,
                    // GroupName stays empty.
                    for (int k = 0; k < ArCourseGroup.Count; k++)
                    {
                        Grupping GroupItem = (Grupping) ArCourseGroup[k];
                        if (GroupItem.ID == pLocCourse.GroupNameID)
                        {
                            pLocCourse.GroupName = GroupItem.Name;
                            break;
                        }
                    }

                    // The lesson list is reused across courses and cleared before each read.
                    ArLesson.Clear();
                    // The planned lessons come from the data cache, not from LessonDb. They are
                    // the same lessons that CalculateLessonData lists.
                    DC.ReadCourseLesson(pLocCourse.ID, ArLesson);

                    // For example, 10 lessons in the cache give LessonPlanned 10, whether or not
                    // any of them took place.
                    pLocCourse.LessonPlanned = ArLesson.Count;

                    ArStuTeaInLesson.Clear();
                    // A lesson counts as held when a teacher row for it has a start time. This
                    // happens whichever screen type is shown, so the teacher view and the student
                    // view use the same held count. A lesson with several such rows counts once.
                    LessonDb.ReadStuTeaInLesson(pLocCourse.ID, ArStuTeaInLesson, StuTeaRecordType.Teacher, -1, false);
                    pLocCourse.LessonHeld = 0;
                    // A teacher row whose LessonID matches no lesson in ArLesson is never counted.
                    // For example, 10 lessons with started teacher rows in 9 of them give
                    // LessonHeld 9.
                    for (int m = 0; m < ArLesson.Count; m++)
                    {
                        for (int k = 0; k < ArStuTeaInLesson.Count; k++)
                        {
                            StuTeaInLesson pStuTeaInLesson = (StuTeaInLesson) ArStuTeaInLesson[k];
                            if (pStuTeaInLesson.LessonID == ((Lesson) ArLesson[m]).ID && pStuTeaInLesson.TimeFrom.Length > 0)
                            {
                                pLocCourse.LessonHeld++;
                                break;
                            }
                        }
                    }
                    
                    ArStuTeaInLesson.Clear();
                    // For students the attendance rows are read with the last flag true. For
                    // teachers they are read with it false, the same read used for enrolment
                    // below.
                    if (gScreenType == StuTeaRecordType.Student)
                        LessonDb.ReadStuTeaInLesson(pLocCourse.ID, ArStuTeaInLesson, gScreenType, -1, true);
                    else
                        LessonDb.ReadStuTeaInLesson(pLocCourse.ID, ArStuTeaInLesson, gScreenType, -1, false);


                    // Both counters start at zero for each course. Only CurrentStuTea's rows in
                    // this read add to them.
                    pLocCourse.LessonAttendance     = 0;
                    pLocCourse.LessonAbsence        = 0;
                    for (int k = 0; k < ArStuTeaInLesson.Count; k++)
                    {
                        StuTeaInLesson pStuTeaInLesson = (StuTeaInLesson) ArStuTeaInLesson[k];
                        // Only rows of CurrentStuTea count. A row with a start time is attendance,
                        // and a row without one is absence, so attendance plus absence equals that
                        // person's rows in this read.
                        if (CurrentStuTea.ID == pStuTeaInLesson.StuTeaID)
                        {
                            if (pStuTeaInLesson.TimeFrom.Length > 0)
                            {
                                pLocCourse.LessonAttendance++;
                            }
                            else
                            {
                                pLocCourse.LessonAbsence++;
                            }
                        }
                    }

                    // Enrolment counts every row of the person in the plain read, with or without
                    // a start time. For teachers this is the same read used above, so
                    // LessonEnrolled equals attendance plus absence. For students the two reads
                    // differ in their last flag, so the numbers need not match.
                    ArStuTeaInLesson.Clear();
                    LessonDb.ReadStuTeaInLesson(pLocCourse.ID, ArStuTeaInLesson, gScreenType, -1, false);
                    pLocCourse.LessonEnrolled = 0;
                    for (int k = 0; k < ArStuTeaInLesson.Count; k++)
                    {
                        StuTeaInLesson pStuTeaInLesson = (StuTeaInLesson) ArStuTeaInLesson[k];
                        // The match is on CurrentStuTea, not on Member, so the caller must have
                        // pointed CurrentStuTea at the person being counted.
                        if (CurrentStuTea.ID == pStuTeaInLesson.StuTeaID)
                        {
                            pLocCourse.LessonEnrolled++;
                        }
                    }

                    // Integer percentage, truncated. For example, 7 attended of 9 held gives 700/9
                    // = 77. Zero held gives 0 rather than a division by zero.
                    if (pLocCourse.LessonHeld > 0)
                        pLocCourse.LessonAttendancePro = (pLocCourse.LessonAttendance * 100)/ pLocCourse.LessonHeld;
                    else
                        pLocCourse.LessonAttendancePro = 0;
                    
                    // The base is the person's own recorded rows, not the held lessons. For
                    // example, 2 absent and 6 attended gives 200/8 = 25. It is 0 when nothing is
                    // held or no rows exist.
                    if ((pLocCourse.LessonHeld > 0) && ((pLocCourse.LessonAbsence + pLocCourse.LessonAttendance) > 0))
                        pLocCourse.LessonAbsencePro    = (pLocCourse.LessonAbsence * 100)    / (pLocCourse.LessonAbsence + pLocCourse.LessonAttendance);
                    else
                        pLocCourse.LessonAbsencePro = 0;
                    
                    // Attendance against the whole plan. For example, 6 attended of 10 planned
                    // gives 60. Zero planned gives 0.
                    if (pLocCourse.LessonPlanned > 0)
                        pLocCourse.LessonCurriculumPro = (pLocCourse.LessonAttendance * 100)/ pLocCourse.LessonPlanned;
                    else
                        pLocCourse.LessonCurriculumPro = 0;


                    // One result per kept course, in the order the courses were read.
                    ArRes.Add(pLocCourse);
                }
            }
        }

        /// <summary>
        /// Builds one Local_Lesson per lesson of the course. Each gets the teacher names, the held
        /// flag, and the current person's start and end times, enrolment and attendance. ArRes is
        /// cleared first.
        /// </summary>
        private void CalculateLessonData(Course pCourse, ArrayList ArRes)
        {
            // ArRes is emptied first, so a caller can pass the same list again for each course, as
            // ExportToFile does.
            ArRes.Clear();
            ArrayList ArLessons = new ArrayList();
            ArLessons.Clear();

            // The lessons come from the data cache. Each lesson's TeacherInLesson rows name its
            // teachers.
            DC.ReadCourseLesson(pCourse.ID, ArLessons);
            int i;
            for (i = 0; i < ArLessons.Count; i++)
            {
                int k;

                Lesson          pLesson     = (Lesson) ArLessons[i];
                // The Local_Lesson copy carries the cached lesson fields, and the loop fills its
                // display fields from the rows.
                Local_Lesson    pLocLesson  = new Local_Lesson(pLesson);
                
                // A new row list is made for each lesson, so no rows from the previous lesson
                // carry over.
                ArrayList       CurrentArStuTeaInLesson = new ArrayList();

                // Both start cleared, so the teacher rows alone decide the held flag and the name
                // list.
                pLocLesson.WithTeacher =false;
                pLocLesson.TeacherName = "";
                //loop through all "teachers" in lesson
                for (k = 0; k < pLesson.TeacherInLesson.Count; k++)
                {
                    // Each teacher row adds one name to TeacherName, whether or not it has a start
                    // time.
                    StuTeaInLesson  pStuTeaInLesson     = (StuTeaInLesson) pLesson.TeacherInLesson[k];

                    //if not the first loop, add "&"
                    if (pLocLesson.TeacherName.Length > 0)
                        pLocLesson.TeacherName = pLocLesson.TeacherName + " & ";

                    // A lesson is held only when a teacher who is found in the cache has a start
                    // time. An unresolved teacher ID is shown by number but never marks the lesson
                    // as held.
                    StuTea find;
                    
                    //has teacher ID, lets find it
                    if (DC.FindTeacher(pStuTeaInLesson.StuTeaID, out find))
                    {
                        //add name
                        pLocLesson.TeacherName = pLocLesson.TeacherName + find.Name;

                        //has time from, ie has started
                        if (pStuTeaInLesson.TimeFrom.Length > 0)
                        {
                            // A later teacher without a start time does not reset the flag. One
                            // started, resolved teacher is enough.
                            pLocLesson.WithTeacher = true;
                        }
                    }
                    //ID only, no name found
                    else
                    {
                        // For example, a resolved teacher X followed by the unresolved ID 17 gives
                        // "X & 17".
                        pLocLesson.TeacherName = pLocLesson.TeacherName + pStuTeaInLesson.StuTeaID.ToString();
                    }

                    
                }


                // Both stay empty when the person has no row for this lesson. Those empty strings
                // then read as not started.
                pLocLesson.StartTime = "";

                pLocLesson.EndTime   = "";
                CurrentArStuTeaInLesson.Clear();
                // The row filter is this lesson's ID. If the person has several rows, the last one
                // decides StartTime and EndTime.
                LessonDb.ReadStuTeaInLesson(pCourse.ID, CurrentArStuTeaInLesson, gScreenType, pLesson.ID, false);
                // Set only by a row of CurrentStuTea. The value then drives Attendance, Enrolled
                // and the row colours.
                pLocLesson.InClass = false;
                for (k = 0; k < CurrentArStuTeaInLesson.Count; k++)
                {
                    StuTeaInLesson  pStuTeaInLesson     = (StuTeaInLesson) CurrentArStuTeaInLesson[k];

                    // CurrentStuTea must be set before this call, otherwise this comparison fails
                    // on null.
                    if (CurrentStuTea.ID == pStuTeaInLesson.StuTeaID)
                    {
                        pLocLesson.InClass      = true;

                        pLocLesson.StartTime    = pStuTeaInLesson.TimeFrom;
                        pLocLesson.EndTime      = pStuTeaInLesson.TimeTo;
                    }
                }

                //if has no teacher, lesson is not held

                if (pLocLesson.WithTeacher)
                {
                    // Held text follows WithTeacher. A lesson with only unresolved or unstarted
                    // teachers shows as not held.
                    pLocLesson.Held  = GetLocText("Global_Yes");
                }
                else
                {
                    pLocLesson.Held  = GetLocText("Global_No");
                }
            

                //if absent or attendance depends on in-class and starttime
                if (gScreenType == StuTeaRecordType.Student)
                {
                    // A student counts as attending only with both a row and a start time. An
                    // enrolled student without a start time shows No here but Yes for Enrolled.
                    if ( (pLocLesson.InClass) && (pLocLesson.StartTime.Length > 0))
                        pLocLesson.Attendance   = GetLocText("Global_Yes");
                    else
                        pLocLesson.Attendance   = GetLocText("Global_No");
                }
                else
                {
                    //for teacher, independent of start
                    if ( (pLocLesson.InClass) )
                        pLocLesson.Attendance   = GetLocText("Global_Yes");
                    else
                        pLocLesson.Attendance   = GetLocText("Global_No");
                }

                //if not in class
                if (!pLocLesson.InClass)
                {
                    // Enrolled follows InClass alone, for both screen types.
                    pLocLesson.Enrolled     = GetLocText("Global_No");
                }
                else
                {
                    pLocLesson.Enrolled     = GetLocText("Global_Yes");
                }

                // One result per cached lesson. The order follows the cache read.
                ArRes.Add(pLocLesson);

            }

        }


        /// <summary>
        /// Rebuilds the lesson tab for pCourse. CurrentStuTea must already be set, because
        /// CalculateLessonData matches the rows against it.
        /// </summary>
        private void FillLesson(Course pCourse)
        {
            ArrayList   ArRes = new ArrayList();
            object[]    listItems;

            // Lesson and event columns are cleared and rebuilt on each call. SetStuTeaInformation
            // and SetCourseInformation call Clear on these lists, which removes their columns as
            // well.
            listViewSortLesson.Items.Clear();
            listViewSortLesson.Columns.Clear() ;

            // These ten headers line up with listItems 0 to 9 below. Adding a column means
            // changing both places and the array size.
            listViewSortLesson.Columns.Add(GetLocText("FrmTabReportStuTea_listLessonDate"), 100, HorizontalAlignment.Left);
            listViewSortLesson.Columns.Add(GetLocText("FrmTabReportStuTea_listLessonTime"), 100, HorizontalAlignment.Left);
            listViewSortLesson.Columns.Add(GetLocText("FrmTabReportStuTea_listLessonSnooze"), 100, HorizontalAlignment.Left);
            listViewSortLesson.Columns.Add(GetLocText("FrmTabReportStuTea_listTeacher"), 100, HorizontalAlignment.Left);
            listViewSortLesson.Columns.Add(GetLocText("FrmTabReportStuTea_listStartTime"), 100, HorizontalAlignment.Left);
            listViewSortLesson.Columns.Add(GetLocText("FrmTabReportStuTea_listEndTime"), 100, HorizontalAlignment.Left);
            listViewSortLesson.Columns.Add(GetLocText("FrmTabReportStuTea_listComment"), 100, HorizontalAlignment.Left);
            listViewSortLesson.Columns.Add(GetLocText("FrmTabReportStuTea_listHeld"), 100, HorizontalAlignment.Left);
            listViewSortLesson.Columns.Add(GetLocText("FrmTabReportStuTea_listAttendance"), 100, HorizontalAlignment.Left);
            listViewSortLesson.Columns.Add(GetLocText("FrmTabReportStuTea_listEnrolled"), 100, HorizontalAlignment.Left);
            // Full-row selection lets a click anywhere on a row select the lesson for the
            // selection handlers.
            listViewSortLesson.FullRowSelect = true;

            // One array is reused for every row. This is possible because each entry is turned
            // into text before the next row overwrites it.
            listItems   = new object[10];

            // Computes the flags and the display strings for every lesson before any row is added.
            CalculateLessonData(pCourse, ArRes);

            for (int i = 0; i < ArRes.Count; i++)
            {
                Local_Lesson    pLocLesson  = (Local_Lesson) ArRes[i];

                // Dates and times go through the hidden editors, so the list follows their display
                // format.
                listItems[0] = FormatDate(pLocLesson.Date);
                listItems[1] = FormatTime(pLocLesson.TimeFrom) + " - " + FormatTime(pLocLesson.TimeTo);
                // Snooze is stored as a time string and formatted the same way as the lesson
                // times.
                listItems[2] = FormatTime(pLocLesson.Snooze);
                listItems[3] = pLocLesson.TeacherName;
                // An empty start time stays empty, because FormatTime returns an empty string
                // unchanged.
                listItems[4] = FormatTime(pLocLesson.StartTime); 
                listItems[5] = FormatTime(pLocLesson.EndTime);
                listItems[6] = pLocLesson.Comment;
                listItems[7] = pLocLesson.Held;
                listItems[8] = pLocLesson.Attendance;
                listItems[9] = pLocLesson.Enrolled;


                // The first entry becomes the item text, and the rest become subitems below.
                ListViewItem Item = new ListViewItem(listItems[0].ToString());
                // The selection and double-click handlers read this Tag back as a Lesson.
                Item.Tag   = pLocLesson;
                // Later checks override earlier ones. For students, not held (light gray) wins
                // over enrolled but not started (red), which wins over not enrolled (yellow).
                if (gScreenType == StuTeaRecordType.Student)
                {
                    if (!pLocLesson.InClass)
                        Item.BackColor = Color.Yellow;
                    if ( (pLocLesson.InClass) && (pLocLesson.StartTime.Length == 0))
                        Item.BackColor  = Color.Red;
                    if (pLocLesson.WithTeacher == false)
                        Item.BackColor  = Color.LightGray;
                    
                }
                else
                {
                    // For teachers, red marks enrolled in a lesson that is not held, and yellow
                    // marks enrolled in a held lesson without a start time.
                    if (!pLocLesson.WithTeacher)
                    {
                        if (pLocLesson.InClass)
                            Item.BackColor = Color.Red;
                        else
                            Item.BackColor = Color.LightGray;
                    }
                    else 
                    {
                        // An enrolled teacher who started in a held lesson keeps the default
                        // colour, and so does a teacher not enrolled in a held lesson.
                        if ( (pLocLesson.InClass) && (pLocLesson.StartTime.Length == 0))
                            Item.BackColor = Color.Yellow;
                    }
                }

                // Column 0 is the item text. Columns 1 to 9 become subitems, in the same order as
                // the headers added above.
                for (int k = 1; k < 10; k++)
                {
                    Item.SubItems.Add(listItems[k].ToString());
                }

                // Rows are added in the order CalculateLessonData produced them. ListViewSort may
                // re-sort them when a column is clicked.
                listViewSortLesson.Items.Add(Item);

            }

        }

        /// <summary>
        /// Rebuilds the course rows for Student, with counts and percentages from
        /// CalculateCourseData.
        /// </summary>
        private void FillCourse(StuTea Student)
        {
            // Filled by CalculateCourseData with one Local_Course per course of the person in
            // CurrentPeriod.
            ArrayList   ArRes = new ArrayList();
            Local_Course    pLocCourse;
            object[]    listItems;
            int         ColCounter;
            // The number of columns and the size of listItems. It also bounds the subitem loop.
            const int   MaxCol  = 11;

            // Only the rows are removed here. Columns are handled by the Count check below.
            listViewSortCourse.Items.Clear();

            // Course columns are built once and kept. Only the rows are rebuilt on each call.
            if (listViewSortCourse.Columns.Count == 0)
            {
                // SetStuTeaInformation calls Clear on this list, which also removes the columns.
                // So the headers are added again on the first fill after each person change.
                listViewSortCourse.Columns.Add(GetLocText("FrmTabReportStuTea_listGroupName"), 100, HorizontalAlignment.Left);
                listViewSortCourse.Columns.Add(GetLocText("FrmTabReportStuTea_listCourseName"), 100, HorizontalAlignment.Left);
                listViewSortCourse.Columns.Add(GetLocText("FrmTabReportStuTea_listTerm"), 100, HorizontalAlignment.Left);
                listViewSortCourse.Columns.Add(GetLocText("FrmTabReportStuTea_listPlannedCount"), 100, HorizontalAlignment.Left);
                listViewSortCourse.Columns.Add(GetLocText("FrmTabReportStuTea_listLessonHeld"), 100, HorizontalAlignment.Left);
                listViewSortCourse.Columns.Add(GetLocText("FrmTabReportStuTea_listEnrolledLessons"), 100, HorizontalAlignment.Left);
                listViewSortCourse.Columns.Add(GetLocText("FrmTabReportStuTea_listAttendanceLessons"), 100, HorizontalAlignment.Left);
                listViewSortCourse.Columns.Add(GetLocText("FrmTabReportStuTea_listAbsenceLessons"), 100, HorizontalAlignment.Left);
                listViewSortCourse.Columns.Add(GetLocText("FrmTabReportStuTea_listAttendanceP"), 100, HorizontalAlignment.Left);
                listViewSortCourse.Columns.Add(GetLocText("FrmTabReportStuTea_listAbsenceP"), 100, HorizontalAlignment.Left);
                listViewSortCourse.Columns.Add(GetLocText("FrmTabReportStuTea_listCurriculumP"), 100, HorizontalAlignment.Left);
            }

            listViewSortCourse.FullRowSelect = true;

            // One array is reused for every course row. Each entry is turned into text before the
            // next row overwrites it.
            listItems   = new object[MaxCol];
            // Callers pass the person that SetStuTeaInformation has just made current, so Student
            // and CurrentStuTea agree. The -1 asks for every course.
            CalculateCourseData(Student, ArRes, -1);

            for (int i = 0; i < ArRes.Count; i++)
            {
                pLocCourse = (Local_Course) ArRes[i];

                
                // The order here must match the header order above. Counts are shown as plain
                // numbers.
                listItems[0] = pLocCourse.GroupName;
                listItems[1] = pLocCourse.Name;
                listItems[2] = pLocCourse.Term;
                listItems[3] = pLocCourse.LessonPlanned.ToString();
                listItems[4] = pLocCourse.LessonHeld.ToString();
                listItems[5] = pLocCourse.LessonEnrolled.ToString();
                listItems[6] = pLocCourse.LessonAttendance.ToString();
                listItems[7] = pLocCourse.LessonAbsence.ToString();
                // Percentages are whole numbers with "%" appended. For example, 77 becomes "77%".
                listItems[8] = pLocCourse.LessonAttendancePro.ToString() + "%";
                listItems[9] = pLocCourse.LessonAbsencePro.ToString() + "%";
                listItems[10] = pLocCourse.LessonCurriculumPro.ToString() + "%";

                ListViewItem Item = new ListViewItem(listItems[0].ToString());
                // The Tag carries the full Local_Course. Selecting the row passes it on as
                // CurrentCourse and then to FillLesson.
                Item.Tag   = pLocCourse;

                // MaxCol must match the 11 headers above and the 11 entries of listItems.
                for (ColCounter = 1; ColCounter < MaxCol; ColCounter++)
                {
                    Item.SubItems.Add(listItems[ColCounter].ToString());
                }

                // A person with no courses in the period gets an empty list but keeps the headers.
                listViewSortCourse.Items.Add(Item);

            }
        }


        /// <summary>
        /// Adds one tree column. FillStuTea passes six-entry arrays to AppendNode, one entry for
        /// each column it creates here, in the same order.
        /// </summary>
        private void CreateColumn(TreeList tl, string caption, string field, int visibleindex, DevExpress.Utils.FormatType formatType, string formatString)
        {
            TreeListColumn pColumn = tl.Columns.Add();

            pColumn.Caption = caption;

            // The field names tt1 to tt6 only label the columns. The cell values come from the
            // arrays passed to AppendNode.
            pColumn.FieldName = field;

            pColumn.VisibleIndex = visibleindex;

            pColumn.Format.FormatType = formatType;

            pColumn.Format.FormatString = formatString;
        }

        /// <summary>
        /// Rebuilds the person tree. The All node comes first with every person under it, followed
        /// by one root node per group with that group's members.
        /// </summary>
        private void FillStuTea()
        {
            // Create treeview columns.
            if (treeListStuTea.Columns.Count == 0)
            {
                // Columns are created once. A later call keeps them and only rebuilds the nodes.
                CreateColumn(treeListStuTea, GetLocText("FrmTabReportStuTea_listGroupName"), "tt1", 0, DevExpress.Utils.FormatType.None, "");
                // gScreenType compared with 0 here picks the student caption. Elsewhere the enum
                // value Student is used.
                if (gScreenType == 0) // Students
                {
                    CreateColumn(treeListStuTea, GetLocText("FrmTabReportStuTea_listStudent"), "tt2", 1, DevExpress.Utils.FormatType.None, "");
                }
                else
                {
                    CreateColumn(treeListStuTea, GetLocText("FrmTabReportStuTea_listTeacher"), "tt2", 1, DevExpress.Utils.FormatType.None, "");
                }
                CreateColumn(treeListStuTea, GetLocText("FrmTabReportStuTea_listForeignID"), "tt3", 2, DevExpress.Utils.FormatType.None, "");
                CreateColumn(treeListStuTea, GetLocText("FrmTabReportStuTea_listComment"),   "tt4", 3, DevExpress.Utils.FormatType.None, "");
                CreateColumn(treeListStuTea, GetLocText("FrmTabReportStuTea_listWindowsLogin"),   "tt5", 4, DevExpress.Utils.FormatType.None, "");
                CreateColumn(treeListStuTea, GetLocText("FrmTabReportStuTea_listComputerName"),   "tt6", 5, DevExpress.Utils.FormatType.None, "");
            }

            // Clears all nodes, so any focused node and its Current* selection lose their tree
            // entry.
            treeListStuTea.Nodes.Clear();

            // A new group list is made on each call and read for the current screen type.
            ArStuTeaGroup   = new ArrayList();

            DC.ReadStuTeaGroup      (ArStuTeaGroup, gScreenType);

            // Six cells, one for each column. Group rows fill only the first cell and person rows
            // leave the first cell empty.
            object[]        listItems = new object[6];	//# list items (columnheaders)

            if (gScreenType == StuTeaRecordType.Student)
            {
                listItems[0] = GetLocText("FrmTabReportStuTea_listAllStudent");
            }
            else
            {
                listItems[0] = GetLocText("FrmTabReportStuTea_listAllTeacher");
            }

            listItems[1] = "";
            listItems[2] = "";
            listItems[3] = "";
            listItems[4] = "";
            listItems[5] = "";

            // make 'All' row first
            TreeListNode AllNode = treeListStuTea.AppendNode(listItems, null);
            // State image 1 marks the All node and the group rows, and 0 marks person rows.
            AllNode.StateImageIndex = 1;
            // The All node is tagged with an empty Lesson purely as a marker. EvalSetting tells it
            // apart from a group node by this type: the node itself gives 3, and a member under it
            // gives 4.
            AllNode.Tag = new Lesson();

            ArrayList ArStuTea  = new ArrayList();

            // Every person of the screen type goes under the All node.
            DC.ReadStuTea(ArStuTea, gScreenType);
            int i;
            for (i = 0; i < ArStuTea.Count; i++)
            {
                // Each person row shows name, AltKey, AltInfo, Windows login and computer login,
                // matching the columns.
                StuTea  Member      = (StuTea) ArStuTea[i];

                listItems    = new object[6];
                listItems[0] = "";
                listItems[1] = Member.Name;
                listItems[2] = Member.AltKey;
                listItems[3] = Member.AltInfo;
                listItems[4] = Member.WinLoginName;
                listItems[5] = Member.ComLoginName;

                // The parent is AllNode. EvalSetting relies on this parent to report 4 for a
                // person selected here.
                TreeListNode    listNode    = this.treeListStuTea.AppendNode(listItems, AllNode);
                listNode.StateImageIndex    = 0;

                // The person object in the Tag is what the focus handler, the double-click handler
                // and EvalSetting read.
                listNode.Tag    = Member;

            }



                // Each group is a root node after All. A person appears once under All and again
                // under every group they belong to.
                for (i = 0; i < ArStuTeaGroup.Count; i++)
                {
                    int             j;
                    StuTeaGroup     Group       = (StuTeaGroup) ArStuTeaGroup[i];

                    listItems       = new object[6];
                    listItems[0]    = Group.Name;
                    listItems[1]    = "";
                    listItems[2]    = "";
                    listItems[3]    = "";
                    listItems[4]    = "";
                    listItems[5]    = "";
                    // Group rows are root nodes. The focus handler and EvalSetting recognise them
                    // by their StuTeaGroup Tag.
                    TreeListNode    GroupNode    = this.treeListStuTea.AppendNode(listItems, null);
                    
                    // set custom state image
                    GroupNode.StateImageIndex   = 1;


                    // Both the focus handler and the double-click handler take CurrentStuTeaGroup
                    // from this Tag.
                    GroupNode.Tag    = Group;

                    // The person list is reused for each group's members. The All rows above are
                    // already built, so clearing it here is harmless.
                    ArStuTea.Clear();
                    DC.ReadStuTeaGroupMember(Group.ID, ArStuTea, gScreenType, true);
                    for (j = 0; j < ArStuTea.Count; j++)
                    {
                        StuTea  Member      = (StuTea) ArStuTea[j];

                        listItems    = new object[6];
                        listItems[0] = "";
                        listItems[1] = Member.Name;
                        listItems[2] = Member.AltKey;
                        listItems[3] = Member.AltInfo;
                        listItems[4] = Member.WinLoginName;
                        listItems[5] = Member.ComLoginName;

                        TreeListNode    listNode    = this.treeListStuTea.AppendNode(listItems, GroupNode);
                        listNode.StateImageIndex    = 0;

                        // A member row under a group carries the same kind of Tag as under All.
                        // Only the parent node differs.
                        listNode.Tag                = Member;
                    }

                }
        }


        /// <summary>
        /// Lists the event texts of one lesson, one row each. A lesson with no logged events gives
        /// an empty list under the header.
        /// </summary>
        private void FillEventInLesson(Lesson pLesson)
        {
            ArrayList       ArEvents      = new ArrayList();

            // Items and columns are rebuilt on each call, with one wide column for the event text.
            listViewSortEventInLesson.Items.Clear();
            listViewSortEventInLesson.Columns.Clear() ;
            listViewSortEventInLesson.Columns.Add(GetLocText("FrmTabReportStuTea_listEvent"), 500, HorizontalAlignment.Left);

            // Reads every event logged for the lesson's course and keeps those whose LessonID
            // matches this lesson.
            LessonDb.ReadCourseEventLog(pLesson.CourseID, ArEvents);
            for (int i = 0; i < ArEvents.Count; i++ )
            {
                // Each log entry of the course is checked against the lesson ID.
                EventLog        CEvent      = (EventLog) ArEvents[i];

                if (pLesson.ID == CEvent.LessonID)
                {
                    // Only the event text is shown. No time or other detail of the log entry
                    // appears.
                    ListViewItem        Item        = new ListViewItem(CEvent.Event);
                    listViewSortEventInLesson.Items.Add(Item);
                }
            }
        }



        #endregion

        #region Export Consversation functions

        /// <summary>
        /// The hidden timeEditDummy turns the stored time string into the editor's display text. A
        /// leading zero is dropped, so "09:05" becomes "9:05". An empty string, or one that throws
        /// during conversion, is returned unchanged.
        /// </summary>
        string FormatTime(string Time)
        {
            // Used for display. FormatTime2 is the export variant, which depends on
            // RegionalSetting.
            string Res = Time;

            try
            {
                // A null Time throws here and is caught below, so it comes back as null.
                if (Time.Length > 0)
                {
                    this.timeEditDummy.EditValue   = Cst.TimeStringDate(Time);
                    Res                             = this.timeEditDummy.Text;
                    if (Res.StartsWith("0"))
                        Res = Res.Substring(1);
                }
            }
            catch (System.Exception)
            {
                Res = Time;
            }
            return Res;
        } 

        /// <summary>
        /// Export variant. The time is reformatted only when RegionalSetting is on. Otherwise the
        /// stored string is written as is.
        /// </summary>
        string FormatTime2(string Time)
        {
            // The same conversion as FormatTime, but only when RegionalSetting is set.
            string Res = Time;

            if (Settings.RegionalSetting)
            {
                try
                {
                    if (Time.Length > 0)
                    {
                        this.timeEditDummy.EditValue   = Cst.TimeStringDate(Time);
                        Res                             = this.timeEditDummy.Text;
                        if (Res.StartsWith("0"))
                            Res = Res.Substring(1);
                    }
                }
                catch (System.Exception)
                {
                    Res = Time;
                }
            }
            return Res;
        } 

        /// <summary>
        /// Formats through the hidden dateEditDummy. On any exception the stored string comes back
        /// unchanged.
        /// </summary>
        string FormatDate(string Date)
        {
            // Unlike FormatTime there is no empty check. An empty Date still goes through
            // Cst.StringDate, and on an exception the original string is returned.
            string Res = Date;

            try
            {
                this.dateEditDummy.EditValue   = Cst.StringDate(Date);
                Res                             = this.dateEditDummy.Text;
            }
            catch (System.Exception)
            {
                Res = Date;
            }

            return Res;
        } 

        /// <summary>
        /// Export variant. With RegionalSetting off, the stored date string is written untouched.
        /// </summary>
        string FormatDate2(string Date)
        {
            // The same conversion as FormatDate, but only when RegionalSetting is set.
            string Res = Date;

            if (Settings.RegionalSetting)
            {
                try
                {
                    this.dateEditDummy.EditValue   = Cst.StringDate(Date);
                    Res                             = this.dateEditDummy.Text;
                }
                catch (System.Exception)
                {
                    Res = Date;
                }
            }

            return Res;
        } 

        /// <summary>
        /// QouteNo is the combo index. A value of 0, or any value outside 1 to 6, leaves the text
        /// unquoted. The text itself is not escaped, so a wrapper character inside it stays as it
        /// is.
        /// </summary>
        string Qoute(string Str)
        {
            // For example, QouteNo 4 turns abc into [abc], and QouteNo 0 returns abc unchanged.
            switch (Settings.QouteNo)
            {
                // A char added to a string concatenates, so each case returns a new string with
                // the wrapper on both sides.
                case 1: Str = '\"'+ Str + '\"';
                    break;
                case 2: Str = '\'' + Str + '\'';
                    break;
                case 3: Str = '(' + Str + ')';
                    break;
                case 4: Str = '[' + Str + ']';
                    break;
                case 5: Str = '{' + Str + '}';
                    break;
                case 6: Str = '<' + Str + '>';
                    break;
                default: 
                    break;

            }
            return Str;
        }

        /// <summary>
        /// Writes one line per person, course, lesson and event, depending on the options. Each
        /// line repeats the fields of its parents. Empty fields pad out missing levels so every
        /// line has the same column count as the header.
        /// </summary>
        void ExportToFile(String FileName)
        {
            // FP and sw are opened below and closed at the end of the method.
            FileStream              FP;
            StreamWriter            sw;
            string                  TextLine;
            string                  WS;

            ArrayList               GList;
            ArrayList               GListCourse;
            ArrayList               GListLesson;
            ArrayList               GListEvent;
            StuTea                  Stu;
            // CalculateCourseData and CalculateLessonData match rows against CurrentStuTea.ID, not
            // against the person passed in. So the export points CurrentStuTea at each exported
            // person in turn, and puts the selection back at the end.
            StuTea                  CurrentStuTeaStore  = this.CurrentStuTea;
            // -1 means all courses in CalculateCourseData. So a saved selected-course choice with
            // no course chosen exports every course.
            long                    SelectedCourseID    = (this.CurrentCourse != null) ? this.CurrentCourse.ID : -1;
            Local_Course            Course;
            Local_Lesson            Lesson;
            EventLog                Event;
            int i, j, CourseCounter, LessonCounter, k, l, EventCounter;

            // Read once, so the whole file uses the same separator.
            string                  S   = Settings.Seperator;

            try
            {
                // FileMode.Create truncates an existing file. If the file cannot be opened, a
                // message is shown and nothing is written.
                FP                      = new FileStream(FileName,FileMode.Create, FileAccess.Write, FileShare.Write );
                // A StreamWriter built on a Stream this way writes UTF-8 without a byte order
                // mark.
                sw                      = new StreamWriter(FP);
            }
            catch (System.Exception)
            {
                MessageBox.Show(GetLocText("Global_CantOpenFile"), GetLocText("Global_Error"));
                return;
            }


            // The header mirrors the data columns: five person columns, then eleven course
            // columns, eleven lesson columns and one event column, each group only when its option
            // is on.
            if (Settings.ColumnHeader)
            {
                if (gScreenType == StuTeaRecordType.Student)
                    TextLine    = GetLocText("FrmTabReportStuTea_listStudent") + S;
                else
                    TextLine    = GetLocText("FrmTabReportStuTea_listTeacher") + S;

                TextLine    = TextLine + GetLocText("FrmTabReportStuTea_listForeignID") + S + GetLocText("FrmTabReportStuTea_listComment") + S + GetLocText("FrmTabReportStuTea_listWindowsLogin") + S + GetLocText("FrmTabReportStuTea_listComputerName");
                if (Settings.CourseInformation)
                {
                    TextLine    = TextLine 
                        + S + GetLocText("FrmTabReportStuTea_listGroupName")
                        + S + GetLocText("FrmTabReportStuTea_listCourseName")
                        + S + GetLocText("FrmTabReportStuTea_listTerm")
                        + S + GetLocText("FrmTabReportStuTea_listPlannedCount")
                        + S + GetLocText("FrmTabReportStuTea_listLessonHeld")
                        + S + GetLocText("FrmTabReportStuTea_listEnrolledLessons")
                        + S + GetLocText("FrmTabReportStuTea_listAttendanceLessons")
                        + S + GetLocText("FrmTabReportStuTea_listAbsenceLessons")
                        + S + GetLocText("FrmTabReportStuTea_listAttendanceP")
                        + S + GetLocText("FrmTabReportStuTea_listAbsenceP")
                        + S + GetLocText("FrmTabReportStuTea_listCurriculumP");
                    if (Settings.LessonInformation)
                    {
                        // The lesson time label appears twice, once for the start and once for the
                        // end of the lesson.
                        TextLine    = TextLine 
                            + S + GetLocText("FrmTabReportStuTea_listLessonDate")
                            + S + GetLocText("FrmTabReportStuTea_listLessonTime")
                            + S + GetLocText("FrmTabReportStuTea_listLessonTime")
                            + S + GetLocText("FrmTabReportStuTea_listLessonSnooze")
                            + S + GetLocText("FrmTabReportStuTea_listTeacher")
                            + S + GetLocText("FrmTabReportStuTea_listStartTime")
                            + S + GetLocText("FrmTabReportStuTea_listEndTime")
                            + S + GetLocText("FrmTabReportStuTea_listComment")
                            + S + GetLocText("FrmTabReportStuTea_listHeld")
                            + S + GetLocText("FrmTabReportStuTea_listAttendance")
                            + S + GetLocText("FrmTabReportStuTea_listEnrolled");
                        if (Settings.EventInformation)
                        {
                            TextLine    = TextLine 
                                + S + GetLocText("FrmTabReportStuTea_listEvent");
                        }
                    }
                }

                sw.WriteLine(TextLine);
           }

            // GList holds the people to export. The other three lists are reused for every person,
            // course and lesson.
            GList           = new ArrayList();
            GListCourse     = new ArrayList();
            GListLesson     = new ArrayList();
            GListEvent      = new ArrayList();

            // Exactly one of the three scope flags is expected to be set. If none is set, or
            // nothing is selected, GList stays empty and only the header is written.
            if (Settings.AllStudent)
            {
                // The people are read fresh from the cache, so the export does not depend on the
                // tree's current nodes.
                DC.ReadStuTea(GList, gScreenType);
            }
            else
            {
                if (Settings.SelectedStudent)
                {
                    // The list is fixed here, before the loop below starts reassigning
                    // CurrentStuTea.
                    if (CurrentStuTea != null)
                        GList.Add(CurrentStuTea);
                }
                else
                {
                    if (Settings.SelectedStudentGroup)
                    {
                        // The member read is the same one FillStuTea uses for the group's nodes.
                        if (CurrentStuTeaGroup != null)
                            DC.ReadStuTeaGroupMember(CurrentStuTeaGroup.ID, GList, gScreenType, true);
                    }
                }
            }

            // One pass per person. The Stop flag is checked first, so pressing Stop between two
            // people writes nothing more.
            for (i = 0; i < GList.Count; i++)
            {
                if (!gExecuteExport)	// wenn Abbruch gedrückt, dann raus hier
                {
                    statusBarReport.Text = GetLocText("FrmTabReportStuTea_Status_ExportAbort") + " " + i.ToString() + " / " + GList.Count.ToString();
                    break;
                }
                // The count shows people already finished. For example, while the first of 10 is
                // written it reads 0 / 10.
                statusBarReport.Text = GetLocText("FrmTabReportStuTea_Status_Export") + " " + i.ToString() + " / " + GList.Count.ToString();
                // Lets the UI process the Stop click while the export loop runs. buttonStop_Click
                // clears gExecuteExport, and the check at the top of the next iteration ends the
                // loop. The person being written when Stop is pressed is still finished.
                System.Windows.Forms.Application.DoEvents();

                // Stu is written with its own fields, and it becomes the person that the course
                // and lesson calculations count for.
                Stu             = (StuTea) GList[i];

                TextLine        = "";
                WS              = "";
                string CourseLine  = "";
                string LessonLine  = "";

                // The five person fields start every line written for this person.
                TextLine        = Qoute(Stu.Name) + S + Qoute(Stu.AltKey) + S + Qoute(Stu.AltInfo) + S + Qoute(Stu.WinLoginName) + S + Qoute(Stu.ComLoginName);

                if (Settings.CourseInformation)
                {
                    // This has to be set before CalculateCourseData. Otherwise the counts and the
                    // per-lesson flags would belong to the person selected in the tree, not to
                    // Stu.
                    CurrentStuTea   = Stu;

                    // Selected course limits the rows to CurrentCourse. That value was captured
                    // before the loop, so changes in the loop do not affect it.
                    if (Settings.SelectedCourse)
                    {
                        CalculateCourseData(Stu, GListCourse, SelectedCourseID);
                    }
                    else
                    {
                        CalculateCourseData(Stu, GListCourse, -1);
                    }

                    // Counts the course lines written for this person. It drives the padded line
                    // below when there are none.
                    CourseCounter   = 0;
                    for (j = 0; j < GListCourse.Count; j++)
                    {
                        Course  = (Local_Course) GListCourse[j];

                        CourseLine    = TextLine;
                        // Text and percentage fields go through Qoute. The five counts from
                        // Planned to Absence are written bare.
                        CourseLine    = CourseLine
                            + S + Qoute(Course.GroupName)
                            + S + Qoute(Course.Name)
                            + S + Qoute(Course.Term)
                            + S + Course.LessonPlanned.ToString()
                            + S + Course.LessonHeld.ToString()
                            + S + Course.LessonEnrolled.ToString()
                            + S + Course.LessonAttendance.ToString()
                            + S + Course.LessonAbsence.ToString()
                            + S + Qoute(Course.LessonAttendancePro.ToString() + "%")
                            + S + Qoute(Course.LessonAbsencePro.ToString() + "%")
                            + S + Qoute(Course.LessonCurriculumPro.ToString() + "%");

                        CourseCounter++;
                        if (Settings.LessonInformation)
                        {
                            // The lesson flags are computed for CurrentStuTea, which has just been
                            // set to Stu.
                            CalculateLessonData(Course, GListLesson);
                            // Counts the lessons that passed the filters for this course. Zero
                            // triggers the padded lesson line below.
                            LessonCounter = 0;
                            for (k = 0; k < GListLesson.Count; k++)
                            {
                                Lesson  = (Local_Lesson) GListLesson[k];

                                // The lesson filters are combined with OR. Any matching option
                                // writes the line.
                                bool WriteLine = false;
                                if ( (Settings.HeldLesson) && (Lesson.WithTeacher))
                                    WriteLine = true;

                                
                                if (Settings.AllLesson)
                                    WriteLine = true;

                                // This tests only for a missing start time, so it also covers
                                // lessons the person was never enrolled in.
                                if ( (Settings.AbsenceLesson) && (Lesson.StartTime.Length == 0))
                                    WriteLine = true;

                                if ( (Settings.EnrolledHeldLesson) && (Lesson.InClass) && (Lesson.WithTeacher))
                                    WriteLine = true;
                                
                                if ( (Settings.EnrolledLesson) && (Lesson.InClass) )
                                    WriteLine = true;

                                if (WriteLine)
                                {

                                    // Each lesson line repeats the course line, and with it the
                                    // person fields.
                                    LessonLine  = CourseLine
                                        + S + Qoute(FormatDate2(Lesson.Date)) 
                                        + S + Qoute(FormatTime2(Lesson.TimeFrom)) 
                                        + S + Qoute(FormatTime2(Lesson.TimeTo)) 
                                        + S + Qoute(FormatTime2(Lesson.Snooze)) 
                                        + S + Qoute(Lesson.TeacherName) 
                                        + S + Qoute(FormatTime2(Lesson.StartTime)) 
                                        + S + Qoute(FormatTime2(Lesson.EndTime)) 
                                        + S + Qoute(Lesson.Comment) 
                                        + S + Qoute(Lesson.Held) 
                                        + S + Qoute(Lesson.Attendance) 
                                        + S + Qoute(Lesson.Enrolled);

                                    LessonCounter++;

                                    // With event information on, a lesson writes one line per
                                    // event. A lesson with no events still writes one line, with
                                    // an empty event field.
                                    if (Settings.EventInformation)
                                    {
                                        // The course's whole event log is read again for each
                                        // written lesson, then filtered by lesson ID.
                                        GListEvent.Clear();
                                        LessonDb.ReadCourseEventLog(Lesson.CourseID, GListEvent);
                                        EventCounter = 0;
                                        for (l = 0; l < GListEvent.Count; l++)
                                        {
                                            Event = (EventLog) GListEvent[l];

                                            if (Lesson.ID == Event.LessonID)
                                            {
                                                EventCounter++;
                                                sw.WriteLine(LessonLine + S + Qoute(Event.Event));
                                            }
                                        }
                                        if (EventCounter == 0)
                                            sw.WriteLine(LessonLine + S + Qoute(""));
                                    }
                                    else
                                    {
                                        sw.WriteLine(LessonLine);
                                    }
                                }
                            }
                            //no lessons written for course -> fill empty records

                            if (LessonCounter == 0)
                            {
								LessonLine  = CourseLine
									+ S + Qoute("") 
									+ S + Qoute("") 
									+ S + Qoute("") 
									+ S + Qoute("") 
									+ S + Qoute("") 
									+ S + Qoute("") 
									+ S + Qoute("") 
									+ S + Qoute("") 
									+ S + Qoute("") 
									+ S + Qoute("") 
									+ S + Qoute("") ;

                                // The event column is padded too, so the line keeps the header's
                                // column count.
                                if (Settings.EventInformation)
                                {
                                    LessonLine    = LessonLine + S + Qoute("");
                                }
                                sw.WriteLine(LessonLine);
                            }
                        }
                        else
                        {
                            // Without lesson information there is one line per course.
                            sw.WriteLine(CourseLine);
                        }

                    }

                    //no courses found -> fill empty records

                    if (CourseCounter == 0)
                    {
                        // The five bare separators stand in for the unquoted counts, as on a real
                        // course line, so a person with no courses still gets one line of the same
                        // width.
                        CourseLine    = TextLine
                            + S + Qoute("")
                            + S + Qoute("")
                            + S + Qoute("")
                            + S 
                            + S 
                            + S 
                            + S 
                            + S 
                            + S + Qoute("")
                            + S + Qoute("")
							+ S + Qoute("");

                        // The empty lesson fields are added only when the header has lesson
                        // columns.
                        if (Settings.LessonInformation)
                        {
                            CourseLine    = CourseLine
                                + S + Qoute("") 
                                + S + Qoute("") 
                                + S + Qoute("") 
                                + S + Qoute("") 
                                + S + Qoute("") 
                                + S + Qoute("") 
                                + S + Qoute("") 
                                + S + Qoute("") 
                                + S + Qoute("") 
                                + S + Qoute("") 
                                + S + Qoute("") ;
                            if (Settings.EventInformation)
                            {
                                CourseLine    = CourseLine + S + Qoute("");
                            }

                        }
                        sw.WriteLine(CourseLine);

                     }
                
                }
                else
                {
                    // Without course information there is one line per person, with only the five
                    // person fields.
                    sw.WriteLine(TextLine);
                }

            }

            // Closing the writer flushes its buffer to the stream, and then the stream is closed.
            sw.Close();
            FP.Close();

            // The completion message is skipped when Stop cleared the flag, so the abort status
            // stays visible.
            if (gExecuteExport)
            {
                // The count is the number of people in the export list.
                this.statusBarReport.Text = GetLocText("FrmTabReportStuTea_Status_ExportComplete") + GList.Count.ToString() ; 
            }

            // Puts back the person who was selected before the export, so the tabs still refer to
            // the tree selection.
            this.CurrentStuTea = CurrentStuTeaStore;
        }

        /// <summary>
        /// Classifies the tree selection for the options dialog. StuTeaSel is 0 for nothing, 1 for
        /// a person, 2 for a group, 3 for the All node and 4 for a person under All. CourseSel is 0
        /// on the first tab, 1 with no course chosen and 2 with a course chosen. It then resets
        /// options that no longer fit the current selection.
        /// </summary>
        private void EvalSetting(out int StuTeaSel, out int CourseSel)
        {
            //find selected student groups
            StuTeaSel = 0;
            // With several nodes selected, the last tagged node in the selection decides
            // StuTeaSel.
            for (int i = 0; i < treeListStuTea.Selection.Count; i++)
            {
                TreeListNode    treeNode = treeListStuTea.Selection[i];

                if (treeNode.Tag != null)
                {
                    // A person node gives 1, or 4 when its parent is the All node.
                    if (treeNode.Tag.GetType() == typeof(StuTea))
                    {
                        StuTeaSel = 1;

                        TreeListNode    pParent = treeNode.ParentNode;
                        if (pParent != null)
                            if (pParent.Tag != null)
                                if (pParent.Tag.GetType() == typeof(Lesson))
                                {
                                    StuTeaSel = 4;            // all stu in Les
                                }
                    }
                    if (treeNode.Tag.GetType() == typeof(Lesson))
                    {
                        StuTeaSel = 3;          //all students
                    }
                    if (treeNode.Tag.GetType() == typeof(StuTeaGroup))
                    {
                        StuTeaSel  = 2;     // all groups
                    }
                }

            }

            CourseSel   = 0;
            // On the tree tab CourseSel stays 0 even when a course is still current.
            if (tabControl.SelectedIndex > 0)
            {
                if (CurrentCourse == null)
                {
                    CourseSel = 1;      //all courses
                }
                else
                {
                    CourseSel = 2;      //selected course
                }
            }


            // Without a chosen course, a saved "selected course" choice falls back to all courses.
            switch (CourseSel)
            {
                case 0:
                case 1:
                    if (Settings.SelectedCourse)
                    {
                        Settings.AllCourse      = true;
                        Settings.SelectedCourse = false;
                    }
                    break;
                // With a course chosen, the saved course choice is kept either way.
                case 2:
                    break;
                default:
                    break;
            }

            // With nothing or All selected, the scope becomes all people. With a group selected, a
            // saved single-person scope becomes the group scope. With a person under All selected,
            // a saved group scope becomes the single-person scope.
            switch (StuTeaSel)
            {
                case 0:
                case 3:
                    Settings.AllStudent             = true;
                    Settings.SelectedStudent        = false;
                    Settings.SelectedStudentGroup   = false;
                    break;
                // A person under a group keeps whichever scope was saved, since person and group
                // scopes both fit that selection.
                case 1:
                    break;
                case 2:
                    if (Settings.SelectedStudent)
                    {
                        Settings.AllStudent             = false;
                        Settings.SelectedStudent        = false;
                        Settings.SelectedStudentGroup   = true;
                    }
                    break;
                case 4:
                    if (Settings.SelectedStudentGroup)
                    {
                        Settings.AllStudent             = false;
                        Settings.SelectedStudent        = true;
                        Settings.SelectedStudentGroup   = false;
                    }
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Serialises the options as semicolon-terminated keywords. The defaults give
        /// "AllStu;CrsInf;AllCrs;AllLes;RegSet;Q0;". ParseSettingString reads these keywords back.
        /// The separator and the file name are stored under their own keys.
        /// </summary>
        string SetSettingString()
        {
            // Keywords are written in a fixed order, each ending with ";". Flags that are false
            // write nothing.
            string  Res = "";

            if (Settings.AllStudent)
                Res = Res + "AllStu" + ";";
            if (Settings.SelectedStudent)
                Res = Res + "SelStu" + ";";
            if (Settings.SelectedStudentGroup)
                Res = Res + "GrStu" + ";";
            if (Settings.CourseInformation)
                Res = Res + "CrsInf" + ";";
            if (Settings.AllCourse)
                Res = Res + "AllCrs" + ";";
            if (Settings.SelectedCourse)
                Res = Res + "SelCrs" + ";";
            if (Settings.LessonInformation)
                Res = Res + "LesInf" + ";";
            if (Settings.AllLesson)
                Res = Res + "AllLes" + ";";
            if (Settings.HeldLesson)
                Res = Res + "HeldLes" + ";";
            if (Settings.EnrolledLesson)
                Res = Res + "EnrolLes" + ";";
            if (Settings.EnrolledHeldLesson)
                Res = Res + "EnHeldLes" + ";";
            if (Settings.AbsenceLesson)
                Res = Res + "AbLes" + ";";
            if (Settings.EventInformation)
                Res = Res + "EventInf" + ";";
            if (Settings.RegionalSetting)
                Res = Res + "RegSet" + ";";
            if (Settings.InternalSetting)
                Res = Res + "IntSet" + ";";
            // A QouteNo outside 0 to 6 writes no Q keyword. On the next load ParseSettingString
            // then keeps the default 0.
            if (Settings.QouteNo == 0)
                Res = Res + "Q0" + ";";
            if (Settings.QouteNo == 1)
                Res = Res + "Q1" + ";";
            if (Settings.QouteNo == 2)
                Res = Res + "Q2" + ";";
            if (Settings.QouteNo == 3)
                Res = Res + "Q3" + ";";
            if (Settings.QouteNo == 4)
                Res = Res + "Q4" + ";";
            if (Settings.QouteNo == 5)
                Res = Res + "Q5" + ";";
            if (Settings.QouteNo == 6)
                Res = Res + "Q6" + ";";
            if (Settings.QouteNo == 6)
                Res = Res + "Q6" + ";";
            // ColumnHeader is the last keyword. Separator and file name are saved under their own
            // keys in Closing.
            if (Settings.ColumnHeader)
                Res = Res + "ColHed" + ";";

            return Res;
        }

        /// <summary>
        /// Reads keywords until GetField returns an empty one. Unknown keywords are ignored.
        /// Options in the same group clear each other, so the last keyword of a group wins. Flags
        /// whose keyword is absent keep the defaults set in Load.
        /// </summary>
        void ParseSettingString(string SettingStr, long SettingInt)
        {
            // Keywords are applied in the order read. Flags such as CrsInf are only ever set to
            // true here, never cleared.
            string              Keyword;
            ImportUtil imp = new ImportUtil();
            do
            {
                // SettingStr is passed by reference, so GetField can move through it from call to
                // call.
                Keyword = imp.GetField(ref SettingStr, SettingStr.Length);

                switch (Keyword)
                {
                    // The three information flags are independent switches. The cases from AllLes
                    // onwards each set one group.
                    case "CrsInf":
                        Settings.CourseInformation = true;
                        break;
                    case "LesInf":
                        Settings.LessonInformation = true;
                        break;
                    case "EventInf":
                        Settings.EventInformation = true;
                        break;
                    case "AllLes":
                        Settings.AllLesson         = true;
                        Settings.HeldLesson        = false;
                        Settings.EnrolledLesson    = false;
                        Settings.EnrolledHeldLesson = false;
                        Settings.AbsenceLesson      = false;
                        break;
                    case "HeldLes":
                        Settings.AllLesson         = false;
                        Settings.HeldLesson        = true;
                        Settings.EnrolledLesson    = false;
                        Settings.EnrolledHeldLesson = false;
                        Settings.AbsenceLesson      = false;
                        break;
                    case "EnrolLes":
                        Settings.AllLesson         = false;
                        Settings.HeldLesson        = false;
                        Settings.EnrolledLesson    = true;
                        Settings.EnrolledHeldLesson = false;
                        Settings.AbsenceLesson      = false;
                        break;
                    case "EnHeldLes":
                        Settings.AllLesson         = false;
                        Settings.HeldLesson        = false;
                        Settings.EnrolledLesson    = false;
                        Settings.EnrolledHeldLesson = true;
                        Settings.AbsenceLesson      = false;
                        break;
                    case "AbLes":
                        Settings.AllLesson         = false;
                        Settings.HeldLesson        = false;
                        Settings.EnrolledLesson    = false;
                        Settings.EnrolledHeldLesson = false;
                        Settings.AbsenceLesson      = true;
                        break;
                    // The two formatting choices clear each other, so exactly one stays set.
                    case "RegSet":
                        Settings.RegionalSetting           = true;
                        Settings.InternalSetting           = false;
                        break;
                    case "IntSet":
                        Settings.RegionalSetting            = false;
                        Settings.InternalSetting           = true;
                        break;
                    // The three scope keywords clear each other. The same holds for the course and
                    // lesson keywords.
                    case "AllStu":
                        Settings.AllStudent                = true;
                        Settings.SelectedStudent           = false;
                        Settings.SelectedStudentGroup      = false;
                        break;
                    case "SelStu":
                        Settings.AllStudent                = false;
                        Settings.SelectedStudent           = true;
                        Settings.SelectedStudentGroup      = false;
                        break;
                    case "GrStu":
                        Settings.AllStudent                = false;
                        Settings.SelectedStudent           = false;
                        Settings.SelectedStudentGroup      = true;
                        break;
                    case "AllCrs":
                        Settings.AllCourse                 = true;
                        Settings.SelectedCourse            = false;
                        break;
                    case "SelCrs":
                        Settings.AllCourse                 = false;
                        Settings.SelectedCourse            = true;
                        break;
                    // The Q keywords give QouteNo 0 to 6 directly, matching the cases in Qoute.
                    case "Q0":
                        Settings.QouteNo                  = 0;
                        break;
                    case "Q1":
                        Settings.QouteNo                  = 1;
                        break;
                    case "Q2":
                        Settings.QouteNo                  = 2;
                        break;
                    case "Q3":
                        Settings.QouteNo                  = 3;
                        break;
                    case "Q4":
                        Settings.QouteNo                  = 4;
                        break;
                    case "Q5":
                        Settings.QouteNo                  = 5;
                        break;
                    case "Q6":
                        Settings.QouteNo                  = 6;
                        break;
                    case "ColHed":
                        Settings.ColumnHeader              = true;
                        break;

                    // An unknown keyword, and the final empty keyword, leave Settings unchanged.
                    default: 
                        break;
                }
            }while (Keyword.Length > 0);

        }

        #endregion

		/// <summary>
		/// Applies localised texts to the controls shared by both screen types. Captions that
		/// depend on the screen type are set in DoInit.
		/// </summary>
		public override void UpdateLocalizedText()
		{
			this.buttonClose.Text = GetLocText("FrmTabReportStuTea_buttonClose");
			this.buttonExport.Text = GetLocText("FrmTabReportStuTea_buttonStartExport");
			this.buttonHelp.Text = GetLocText("FrmTabReportStuTea_buttonHelp");
			this.buttonOptions.Text = GetLocText("FrmTabReportStuTea_buttonOptions");
			this.tabPageCourse.Text = GetLocText("FrmTabReportStuTea_tabPageCourse");
			this.tabPageEventInLesson.Text = GetLocText("FrmTabReportStuTea_tabPageEventInLesson");
			this.tabPageLesson.Text = GetLocText("FrmTabReportStuTea_tabPageLesson");
			this.labelCourse.Text = GetLocText("FrmTabReportStuTea_labelCourse");
			this.labelDate.Text = GetLocText("FrmTabReportStuTea_labelDate");
			this.labelTime.Text = GetLocText("FrmTabReportStuTea_labelTime");
			this.buttonStop.Text = GetLocText("FrmTabReportStuTea_buttonStopExport");
		}

        /// <summary>
        /// Load branches on gScreenType, so DoInit has to run before the form is shown. It also
        /// fills the tree, which needs gScreenType for captions and reads.
        /// </summary>
        public void DoInit(ArrayList pArCourse, ArrayList pArCourseGroup, ArrayList pArPeriod, Period pCurrentPeriod, StuTeaRecordType pRecordType)
        {
            // The lists are kept as references. The form does not copy them.
            ArCourse = pArCourse;
            ArCourseGroup = pArCourseGroup;
            ArPeriod = pArPeriod;
            // CalculateCourseData reads CurrentPeriod's ID and name, so it must not be null once a
            // person's courses are shown.
            this.CurrentPeriod = pCurrentPeriod;
            gScreenType = pRecordType;

            // Starts with nothing selected, so every tab except the tree warns until a choice is
            // made.
            CurrentStuTea = null;
            CurrentCourse = null;
            CurrentLesson = null;
            CurrentStuTeaGroup = null;

            labelStuTeaData1.Text       = "";
            labelCourseData.Text        = "";
            labelDateData.Text          = "";
            labelTimeData.Text          = "";

            // The export buttons start in the idle state, and Load sets the same state again.
            buttonStop.Visible          = false;
            buttonExport.Visible        = true;
            gExecuteExport              = false;

            // Window caption, group box, tab and label texts depend on the screen type.
            if (gScreenType == StuTeaRecordType.Student)
            {
                this.Text                   = GetLocText("FrmTabReportStuTea_CaptionStudent");
                groupBox.Text               = GetLocText("FrmTabReportStuTea_groupBoxStudent");
                tabPageStuTea.Text          = GetLocText("FrmTabReportStuTea_tabPageStudent");
                labelStuTea.Text            = GetLocText("FrmTabReportStuTea_labelStudent");
				// The help keyword is set only here, for the student screen.
				this.helpProviderMain.SetHelpKeyword(this, "/Report_Student_NCM.htm");	//Context-Hilfe
            }
            else
            {

                this.Text               = GetLocText("FrmTabReportStuTea_CaptionTeacher");
                groupBox.Text           = GetLocText("FrmTabReportStuTea_groupBoxTeacher");
                tabPageStuTea.Text      = GetLocText("FrmTabReportStuTea_tabPageTeacher");
                labelStuTea.Text        = GetLocText("FrmTabReportStuTea_labelTeacher");
            }

            // Fills the tree last, after gScreenType is set, because the captions and the reads
            // depend on it.
            FillStuTea();

        }

        /// <summary>
        /// Sets the defaults first, then overrides them from the user config, so a missing or
        /// partial saved setting keeps the defaults.
        /// </summary>
        private void FrmTabReportStuTea_Load(object sender, System.EventArgs e)
        {
            // These are the defaults: all people, course information with all courses, all
            // lessons, regional formatting, no quoting, no header and ";" as separator.
            Settings.AllStudent                 = true;
            Settings.SelectedStudent            = false;
            Settings.SelectedStudentGroup       = false;
            Settings.CourseInformation          = true;
            Settings.AllCourse                  = true;
            Settings.SelectedCourse             = false;
            Settings.LessonInformation          = false;
            Settings.AllLesson                  = true;
            Settings.HeldLesson                 = false;
            Settings.EnrolledLesson             = false;
            Settings.EnrolledHeldLesson         = false;
            Settings.AbsenceLesson              = false;
            Settings.EventInformation           = false;
            Settings.RegionalSetting            = true;
            Settings.InternalSetting            = false;
            Settings.QouteNo                    = 0;
            Settings.ColumnHeader               = false;
            // The separator default is replaced further down when a saved separator exists.
            Settings.Seperator                  = ";";

            buttonStop.Visible      = false;
            buttonExport.Visible    = true;
            gExecuteExport          = false;
            // The status bar starts empty and only the export writes to it.
            statusBarReport.Text    = "";

            if (gScreenType == StuTeaRecordType.Student)
            {
                // Restores the window position saved under the student key.
                ZENDAVO_UserConfig.GetWindowLocation("ReportStudent", this);
                string              SettingStr;
                long                SettingInt;

                // The saved keyword string is parsed over the defaults, so only the keywords it
                // contains change anything.
                if ( ZENDAVO_UserConfig.GetUserConfigValue("ReportStudentSeting", out SettingStr, out SettingInt))
                {
                    ParseSettingString(SettingStr, SettingInt);
                }

                // This is the default file name when none is saved. It is a relative path.
                Settings.ExportFile                 = "StudentReport.txt";

                // A saved file name replaces the default one.
                if ( ZENDAVO_UserConfig.GetUserConfigValue("ReportStudentExpFile", out SettingStr, out SettingInt))
                {
                    Settings.ExportFile = SettingStr;
                }; 
                // A saved separator replaces the default ";".
                if ( ZENDAVO_UserConfig.GetUserConfigValue("ReportStudentSeperator", out SettingStr, out SettingInt))
                {
                    Settings.Seperator = SettingStr;
                };

            }
            else
            {
                // The teacher branch mirrors the student branch, with teacher keys and its own
                // default file name.
                ZENDAVO_UserConfig.GetWindowLocation("ReportTeacher", this);
                string              SettingStr;
                long                SettingInt;
                if ( ZENDAVO_UserConfig.GetUserConfigValue("ReportTeacherSeting", out SettingStr, out SettingInt))
                {
                    ParseSettingString(SettingStr, SettingInt);
                }
                // This is the default file name when none is saved. It is a relative path.
                Settings.ExportFile                 = "TeacherReport.txt";
                if ( ZENDAVO_UserConfig.GetUserConfigValue("ReportTeacherExpFile", out SettingStr, out SettingInt))
                {
                    Settings.ExportFile = SettingStr;
                }; 
                if ( ZENDAVO_UserConfig.GetUserConfigValue("ReportTeacherSeperator", out SettingStr, out SettingInt))
                {
                    Settings.Seperator = SettingStr;
                }; 
            }
        }


        /// <summary>
        /// Saves the window position, options, file and separator under keys that depend on the
        /// screen type, so student and teacher reports keep separate settings.
        /// </summary>
        private void FrmTabReportStuTea_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
		

            // Saves under the key set that matches gScreenType, mirroring the keys read in Load.
            if (gScreenType == StuTeaRecordType.Student)
            {
                ZENDAVO_UserConfig.SetWindowLocation("ReportStudent", this);
                // SetSettingString turns the current flags into the keyword string that
                // ParseSettingString reads on the next load.
                ZENDAVO_UserConfig.SetUserConfigValue("ReportStudentSeting", SetSettingString(), 0);
                ZENDAVO_UserConfig.SetUserConfigValue("ReportStudentExpFile", Settings.ExportFile, 0);
                ZENDAVO_UserConfig.SetUserConfigValue("ReportStudentSeperator", Settings.Seperator, 0);

            }
            else
            {
                // Teacher keys, so student and teacher settings never overwrite each other.
                ZENDAVO_UserConfig.SetWindowLocation("ReportTeacher", this);
                ZENDAVO_UserConfig.SetUserConfigValue("ReportTeacherSeting", SetSettingString(), 0);
                ZENDAVO_UserConfig.SetUserConfigValue("ReportTeacherExpFile", Settings.ExportFile, 0);
                ZENDAVO_UserConfig.SetUserConfigValue("ReportTeacherSeperator", Settings.Seperator, 0);
            }

        }

    }
}
