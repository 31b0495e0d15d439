/*
 * Shows course statistics for one period in a four-tab report window: a tree of courses under
 * their groups, the lessons of a course, the students of a lesson and the events of a lesson. It
 * can also write these figures to a delimited text file. DoInit hands over the course, group and
 * period lists and builds the tree. Picking a course sets CurrentCourse and picking a lesson sets
 * CurrentLesson, and the tab handler uses these to refill the lists on demand. CalculateCourseData
 * and CalculateLessonData derive the figures from the data cache and the lesson database. Export
 * options live in Settings, which is loaded from user configuration on Load, edited in the options
 * dialog and saved on Closing.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using System.Diagnostics;

namespace ClassManager
{
	/// <summary>
	/// GetLocText, helpProviderMain and the UpdateLocalizedText override all come from FrmBaseMain,
	/// which every localized caption and the help button here depend on.
	/// </summary>
	public class FrmTabReportCourse: FrmBaseMain
	{
		private System.Windows.Forms.TabControl tabControl;
		private System.Windows.Forms.Button buttonExport;
		private System.Windows.Forms.Label labelCourse;
		private System.Windows.Forms.Label labelDate;
		private System.Windows.Forms.Label labelTime;
		private System.Windows.Forms.Button buttonClose;
		private System.Windows.Forms.Panel panel1;
		private DevExpress.XtraTreeList.TreeList treeListCourse;
		private DWListViewSort.ListViewSort listViewSortLesson;
		private System.Windows.Forms.TabPage tabPageCourse;
		private System.Windows.Forms.TabPage tabPageLesson;
		private System.Windows.Forms.TabPage tabPageStuInLesson;
		private System.Windows.Forms.TabPage tabPageEventInLesson;
		private System.ComponentModel.IContainer components;
		/// <summary>
		/// Shared database instance that supplies per-lesson student and teacher attendance records
		/// and the course event log.
		/// </summary>
		private NCS_DataBase LessonDb = NCS_DataBase.GetInstance();
		/// <summary>
		/// Shared cache used to read a course's lessons and to look up teachers and students by ID.
		/// </summary>
		private DataCache DC = DataCache.GetInstance();
		private DebugToTile MyDebug = DebugToTile.GetInstance();
		/// <summary>
		/// Converts stored time and date strings into values that the hidden editors can display.
		/// </summary>
		private ClassManagerTool Cst = new ClassManagerTool();
		/// <summary>
		/// Set by DoInit to the caller's list itself, not a copy, and read by FillCourse and
		/// ExportToFile.
		/// </summary>
		private ArrayList ArCourse;
		private ArrayList ArPeriod;
		/// <summary>
		/// Group records (Grupping) that become the root nodes of the tree and supply group names
		/// to CalculateCourseData.
		/// </summary>
		private ArrayList ArCourseGroup;
		private System.Windows.Forms.Label labelCourseData;
		private System.Windows.Forms.Label labelDateData;
		private System.Windows.Forms.Label labelTimeData;
		private System.Windows.Forms.GroupBox groupBox;
		private DWListViewSort.ListViewSort listViewSortStuInLesson;
		private System.Windows.Forms.ImageList imageListCourse;
		private DWListViewSort.ListViewSort listViewSortEventInLesson;
		private DevExpress.XtraEditors.TimeEdit timeEditDummy;
		private System.Windows.Forms.Button buttonHelp;
		private System.Windows.Forms.SaveFileDialog saveFileDialogExport;
		private System.Windows.Forms.Button buttonStop;
		private System.Windows.Forms.Button buttonOptions;
		private System.Windows.Forms.StatusBar statusBarReport;
		/// <summary>
		/// Its Name is written as the term of every course row, so DoInit must supply it before
		/// FillCourse or an export runs.
		/// </summary>
		private Period CurrentPeriod;
		/// <summary>
		/// The course picked in the tree, or null when a group node or nothing is focused; it
		/// scopes the lesson tab and the selected-course exports.
		/// </summary>
		private Course CurrentCourse;
		/// <summary>
		/// The lesson picked in the lesson list; SetCourseInformation resets it to null whenever
		/// the course changes.
		/// </summary>
		private Lesson CurrentLesson;
		/// <summary>
		/// True while ExportToFile runs. The Stop button clears it, and the export loop checks it
		/// before each course.
		/// </summary>
		private bool gExecuteExport;
		/// <summary>
		/// Hidden editor used only as a date formatter by FormatDate and FormatDate2.
		/// </summary>
		private DevExpress.XtraEditors.DateEdit dateEditDummy;
		private UserConfig ZENDAVO_UserConfig = UserConfig.GetInstance();
		/// <summary>
		/// Current export options. Load sets defaults and saved values, the options dialog edits
		/// them, and Closing persists them.
		/// </summary>
		private ExportSettings Settings;
		
		/// <summary>
		/// The radio-style flags form exclusive sets: course scope (All/Selected/SelectedGroup),
		/// lesson filter (All/Held/NotHeld), student filter (All/Attendance/NotAttendance) and time
		/// format (Regional/Internal).
		/// </summary>
		private struct ExportSettings
		{
			public bool AllCourse;
			public bool SelectedCourse;
			public bool SelectedCourseGroup;
			public bool LessonInformation;
			public bool AllLesson;
			public bool HeldLesson;
			public bool NotHeldLesson;
			public bool EventInformation;
			public bool StudentInformation;
			public bool AllStudent;
			public bool AttendanceStudent;
			public bool NotAttendanceStudent;
			public bool RegionalSetting;
			public bool InternalSetting;
			/// <summary>
			/// Index of the bracket pair Qoute applies; 0, or any value outside 1 to 6, leaves
			/// fields unquoted.
			/// </summary>
			public int QouteNo;
			public bool ColumnHeader;
			public string ExportFile;
			/// <summary>
			/// Text written between every pair of fields, both in the header and in the data rows.
			/// </summary>
			public string Seperator;
		}
		
		/// <summary>
		/// A lesson extended with the figures that CalculateLessonData computes for the lesson list
		/// and the export.
		/// </summary>
		private class Local_Lesson:Lesson
		{
			public int AttendanceCount;
			public int EnrolledCount;
			public int AttendancePro;
			public string TeacherName;
			/// <summary>
			/// Localized Yes or No, taken directly from WithTeacher.
			/// </summary>
			public string Held;
			/// <summary>
			/// True only when at least one teacher of the lesson is found in the cache and has a
			/// recorded start time; lessons without it show gray and count as not held.
			/// </summary>
			public bool WithTeacher;
			
			public Local_Lesson()
			{
				AttendanceCount = 0;
				EnrolledCount = 0;
				AttendancePro = 0;
				TeacherName = "";
				Held = "";
				WithTeacher = false;
			}
			
			/// <summary>
			/// Copies the stored lesson fields and zeroes the computed figures, so the caller must
			/// fill those afterwards.
			/// </summary>
			public Local_Lesson(Lesson OldLesson)
			{
				this.BaseStatus = OldLesson.BaseStatus;
				ClassRoomID = OldLesson.ClassRoomID;
				AltKey = OldLesson.AltKey;
				ClassRoomName = OldLesson.ClassRoomName;
				Comment = OldLesson.Comment;
				CourseID = OldLesson.CourseID;
				CourseName = OldLesson.CourseName;
				Date = OldLesson.Date;
				gte = OldLesson.gte;
				ID = OldLesson.ID;
				Recurring = OldLesson.Recurring;
				Status = OldLesson.Status;
				TimeFrom = OldLesson.TimeFrom;
				TimeTo = OldLesson.TimeTo;
				Snooze = OldLesson.Snooze;
				IsShown = OldLesson.IsShown;
				TeacherInLesson = new ArrayList();
				// ArrayList.Clone makes a shallow copy, so the teacher list is new but its records
				// are shared with the original lesson.
				TeacherInLesson = (ArrayList)OldLesson.TeacherInLesson.Clone();
				AttendanceCount = 0;
				EnrolledCount = 0;
				AttendancePro = 0;
				TeacherName = "";
				Held = "";
				WithTeacher = false;
			}
		}
		
		/// <summary>
		/// A course extended with lesson counts, an attendance percentage and resolved term and
		/// group names, for the tree and the export.
		/// </summary>
		private class Local_Course:Course
		{
			public int LessonCount;
			public int LessonHeld;
			public int CourseAttendance;
			public string TermName;
			public string CourseGroup;
			
			public Local_Course()
			{
				LessonCount = 0;
				LessonHeld = 0;
				CourseAttendance = 0;
				TermName = "";
				CourseGroup = "";
			}
			
			/// <summary>
			/// Copies the stored course fields and clears the computed ones; CalculateCourseData
			/// fills them in next.
			/// </summary>
			public Local_Course(Course pRecord)
			{
				LessonCount = 0;
				LessonHeld = 0;
				CourseAttendance = 0;
				TermName = "";
				CourseGroup = "";
				ID = pRecord.ID;
				PeriodID = pRecord.PeriodID;
				DefaultTeacherID = pRecord.DefaultTeacherID;
				AltKey = pRecord.AltKey;
				Name = pRecord.Name;
				AltInfo = pRecord.AltInfo;
				GroupNameID = pRecord.GroupNameID;
				BackColor = pRecord.BackColor;
				TextColor = pRecord.TextColor;
				this.BaseStatus = pRecord.BaseStatus;
				// Shallow copy of the teacher list: the records inside are shared with pRecord.
				Teachers = (ArrayList)pRecord.Teachers.Clone();
			}
		}
		
		public FrmTabReportCourse()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}
		
		protected override void Dispose(bool disposing)
		{
			if(disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}
		
		#region Windows Form Designer generated code
		
		/// <summary>
		/// Builds the controls. The two dummy editors are placed out of sight (Visible = false)
		/// because they serve only as formatters for times and dates.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmTabReportCourse));
			this.tabControl = new System.Windows.Forms.TabControl();
			this.tabPageCourse = new System.Windows.Forms.TabPage();
			this.treeListCourse = new DevExpress.XtraTreeList.TreeList();
			this.imageListCourse = new System.Windows.Forms.ImageList(this.components);
			this.tabPageLesson = new System.Windows.Forms.TabPage();
			this.listViewSortLesson = new DWListViewSort.ListViewSort();
			this.tabPageStuInLesson = new System.Windows.Forms.TabPage();
			this.listViewSortStuInLesson = new DWListViewSort.ListViewSort();
			this.tabPageEventInLesson = new System.Windows.Forms.TabPage();
			this.listViewSortEventInLesson = new DWListViewSort.ListViewSort();
			this.buttonExport = new System.Windows.Forms.Button();
			this.labelCourse = new System.Windows.Forms.Label();
			this.labelDate = new System.Windows.Forms.Label();
			this.labelTime = new System.Windows.Forms.Label();
			this.buttonClose = new System.Windows.Forms.Button();
			this.panel1 = new System.Windows.Forms.Panel();
			this.statusBarReport = new System.Windows.Forms.StatusBar();
			this.buttonStop = new System.Windows.Forms.Button();
			this.buttonOptions = new System.Windows.Forms.Button();
			this.buttonHelp = new System.Windows.Forms.Button();
			this.timeEditDummy = new DevExpress.XtraEditors.TimeEdit();
			this.groupBox = new System.Windows.Forms.GroupBox();
			this.labelDateData = new System.Windows.Forms.Label();
			this.labelCourseData = new System.Windows.Forms.Label();
			this.labelTimeData = new System.Windows.Forms.Label();
			this.dateEditDummy = new DevExpress.XtraEditors.DateEdit();
			this.saveFileDialogExport = new System.Windows.Forms.SaveFileDialog();
			this.tabControl.SuspendLayout();
			this.tabPageCourse.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.treeListCourse)).BeginInit();
			this.tabPageLesson.SuspendLayout();
			this.tabPageStuInLesson.SuspendLayout();
			this.tabPageEventInLesson.SuspendLayout();
			this.panel1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.timeEditDummy.Properties)).BeginInit();
			this.groupBox.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.dateEditDummy.Properties)).BeginInit();
			this.SuspendLayout();
			// 
			// tabControl
			// 
			this.tabControl.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right);
			this.tabControl.Controls.Add(this.tabPageCourse);
			this.tabControl.Controls.Add(this.tabPageLesson);
			this.tabControl.Controls.Add(this.tabPageStuInLesson);
			this.tabControl.Controls.Add(this.tabPageEventInLesson);
			this.tabControl.Location = new System.Drawing.Point(8, 80);
			this.tabControl.Name = "tabControl";
			this.tabControl.SelectedIndex = 0;
			this.tabControl.Size = new System.Drawing.Size(528, 296);
			this.tabControl.TabIndex = 3;
			this.tabControl.SelectedIndexChanged += new System.EventHandler(this.tabControl_SelectedIndexChanged);
			// 
			// tabPageCourse
			// 
			this.tabPageCourse.Controls.Add(this.treeListCourse);
			this.tabPageCourse.Location = new System.Drawing.Point(4, 22);
			this.tabPageCourse.Name = "tabPageCourse";
			this.tabPageCourse.Size = new System.Drawing.Size(520, 270);
			this.tabPageCourse.TabIndex = 0;
			this.tabPageCourse.Text = "Q Course";
			// 
			// treeListCourse
			// 
			this.treeListCourse.Anchor = ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right;
			this.treeListCourse.BehaviorOptions = ((DevExpress.XtraTreeList.BehaviorOptionsFlags)(393348));
			this.treeListCourse.Location = new System.Drawing.Point(8, 8);
			this.treeListCourse.Name = "treeListCourse";
			this.treeListCourse.Size = new System.Drawing.Size(504, 256);
			this.treeListCourse.StateImageList = this.imageListCourse;
			this.treeListCourse.TabIndex = 1;
			this.treeListCourse.Text = "treeListCourse";
			this.treeListCourse.ViewOptions = ((DevExpress.XtraTreeList.ViewOptionsFlags)(526));
			this.treeListCourse.FocusedNodeChanged += new DevExpress.XtraTreeList.FocusedNodeChangedEventHandler(this.treeListCourse_FocusedNodeChanged);
			this.treeListCourse.DoubleClick += new System.EventHandler(this.treeListCourse_DoubleClick);
			// 
			// imageListCourse
			// 
			this.imageListCourse.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageListCourse.ImageStream")));
			this.imageListCourse.TransparentColor = System.Drawing.Color.Transparent;
			this.imageListCourse.Images.SetKeyName(0, "CourseGroup.ico");
			// 
			// tabPageLesson
			// 
			this.tabPageLesson.Controls.Add(this.listViewSortLesson);
			this.tabPageLesson.Location = new System.Drawing.Point(4, 22);
			this.tabPageLesson.Name = "tabPageLesson";
			this.tabPageLesson.Size = new System.Drawing.Size(520, 270);
			this.tabPageLesson.TabIndex = 1;
			this.tabPageLesson.Text = "Q Lesson";
			// 
			// listViewSortLesson
			// 
			this.listViewSortLesson.AllowColumnReorder = true;
			this.listViewSortLesson.Anchor = ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right;
			this.listViewSortLesson.Location = new System.Drawing.Point(8, 8);
			this.listViewSortLesson.Name = "listViewSortLesson";
			this.listViewSortLesson.Size = new System.Drawing.Size(504, 256);
			this.listViewSortLesson.TabIndex = 3;
			this.listViewSortLesson.UseCompatibleStateImageBehavior = false;
			this.listViewSortLesson.View = System.Windows.Forms.View.Details;
			this.listViewSortLesson.SelectedIndexChanged += new System.EventHandler(this.listViewSortLesson_SelectedIndexChanged);
			this.listViewSortLesson.DoubleClick += new System.EventHandler(this.listViewSortLesson_DoubleClick);
			// 
			// tabPageStuInLesson
			// 
			this.tabPageStuInLesson.Controls.Add(this.listViewSortStuInLesson);
			this.tabPageStuInLesson.Location = new System.Drawing.Point(4, 22);
			this.tabPageStuInLesson.Name = "tabPageStuInLesson";
			this.tabPageStuInLesson.Size = new System.Drawing.Size(520, 270);
			this.tabPageStuInLesson.TabIndex = 2;
			this.tabPageStuInLesson.Text = "Q Student in Lesson";
			// 
			// listViewSortStuInLesson
			// 
			this.listViewSortStuInLesson.AllowColumnReorder = true;
			this.listViewSortStuInLesson.Anchor = ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right;
			this.listViewSortStuInLesson.Location = new System.Drawing.Point(8, 8);
			this.listViewSortStuInLesson.Name = "listViewSortStuInLesson";
			this.listViewSortStuInLesson.Size = new System.Drawing.Size(504, 256);
			this.listViewSortStuInLesson.TabIndex = 4;
			this.listViewSortStuInLesson.UseCompatibleStateImageBehavior = false;
			this.listViewSortStuInLesson.View = System.Windows.Forms.View.Details;
			// 
			// tabPageEventInLesson
			// 
			this.tabPageEventInLesson.Controls.Add(this.listViewSortEventInLesson);
			this.tabPageEventInLesson.Location = new System.Drawing.Point(4, 22);
			this.tabPageEventInLesson.Name = "tabPageEventInLesson";
			this.tabPageEventInLesson.Size = new System.Drawing.Size(520, 270);
			this.tabPageEventInLesson.TabIndex = 3;
			this.tabPageEventInLesson.Text = "Q Event in Lesson";
			// 
			// listViewSortEventInLesson
			// 
			this.listViewSortEventInLesson.AllowColumnReorder = true;
			this.listViewSortEventInLesson.Anchor = ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right;
			this.listViewSortEventInLesson.Location = new System.Drawing.Point(8, 7);
			this.listViewSortEventInLesson.Name = "listViewSortEventInLesson";
			this.listViewSortEventInLesson.Size = new System.Drawing.Size(504, 256);
			this.listViewSortEventInLesson.TabIndex = 5;
			this.listViewSortEventInLesson.UseCompatibleStateImageBehavior = false;
			this.listViewSortEventInLesson.View = System.Windows.Forms.View.Details;
			// 
			// buttonExport
			// 
			this.buttonExport.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right);
			this.buttonExport.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.buttonExport.Location = new System.Drawing.Point(272, 400);
			this.buttonExport.Name = "buttonExport";
			this.buttonExport.Size = new System.Drawing.Size(88, 24);
			this.buttonExport.TabIndex = 4;
			this.buttonExport.Text = "Q Export";
			this.buttonExport.Click += new System.EventHandler(this.buttonExport_Click);
			// 
			// labelCourse
			// 
			this.labelCourse.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.labelCourse.Location = new System.Drawing.Point(16, 24);
			this.labelCourse.Name = "labelCourse";
			this.labelCourse.Size = new System.Drawing.Size(168, 16);
			this.labelCourse.TabIndex = 5;
			this.labelCourse.Text = "Q Course";
			// 
			// labelDate
			// 
			this.labelDate.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.labelDate.Location = new System.Drawing.Point(16, 40);
			this.labelDate.Name = "labelDate";
			this.labelDate.Size = new System.Drawing.Size(168, 16);
			this.labelDate.TabIndex = 6;
			this.labelDate.Text = "Q Lesson Date:";
			// 
			// labelTime
			// 
			this.labelTime.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.labelTime.Location = new System.Drawing.Point(16, 56);
			this.labelTime.Name = "labelTime";
			this.labelTime.Size = new System.Drawing.Size(168, 16);
			this.labelTime.TabIndex = 7;
			this.labelTime.Text = "Q Time:";
			// 
			// buttonClose
			// 
			this.buttonClose.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right);
			this.buttonClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.buttonClose.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.buttonClose.Location = new System.Drawing.Point(176, 400);
			this.buttonClose.Name = "buttonClose";
			this.buttonClose.Size = new System.Drawing.Size(88, 24);
			this.buttonClose.TabIndex = 8;
			this.buttonClose.Text = "Q Close";
			this.buttonClose.Click += new System.EventHandler(this.buttonClose_Click);
			// 
			// panel1
			// 
			this.panel1.Controls.Add(this.statusBarReport);
			this.panel1.Controls.Add(this.buttonStop);
			this.panel1.Controls.Add(this.buttonOptions);
			this.panel1.Controls.Add(this.buttonHelp);
			this.panel1.Controls.Add(this.timeEditDummy);
			this.panel1.Controls.Add(this.groupBox);
			this.panel1.Controls.Add(this.buttonClose);
			this.panel1.Controls.Add(this.buttonExport);
			this.panel1.Controls.Add(this.dateEditDummy);
			this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panel1.Location = new System.Drawing.Point(0, 0);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(560, 446);
			this.panel1.TabIndex = 9;
			// 
			// statusBarReport
			// 
			this.statusBarReport.Location = new System.Drawing.Point(0, 430);
			this.statusBarReport.Name = "statusBarReport";
			this.statusBarReport.Size = new System.Drawing.Size(560, 16);
			this.statusBarReport.TabIndex = 23;
			this.statusBarReport.Text = "statusBar1";
			// 
			// buttonStop
			// 
			this.buttonStop.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right);
			this.buttonStop.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.buttonStop.Location = new System.Drawing.Point(120, 400);
			this.buttonStop.Name = "buttonStop";
			this.buttonStop.Size = new System.Drawing.Size(48, 24);
			this.buttonStop.TabIndex = 22;
			this.buttonStop.Text = "Q Stop";
			this.buttonStop.Visible = false;
			this.buttonStop.Click += new System.EventHandler(this.buttonStop_Click);
			// 
			// buttonOptions
			// 
			this.buttonOptions.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right);
			this.buttonOptions.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.buttonOptions.Location = new System.Drawing.Point(368, 400);
			this.buttonOptions.Name = "buttonOptions";
			this.buttonOptions.Size = new System.Drawing.Size(88, 24);
			this.buttonOptions.TabIndex = 21;
			this.buttonOptions.Text = "Q Options";
			this.buttonOptions.Click += new System.EventHandler(this.buttonOptions_Click);
			// 
			// buttonHelp
			// 
			this.buttonHelp.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right);
			this.buttonHelp.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.buttonHelp.Location = new System.Drawing.Point(464, 400);
			this.buttonHelp.Name = "buttonHelp";
			this.buttonHelp.Size = new System.Drawing.Size(88, 24);
			this.buttonHelp.TabIndex = 14;
			this.buttonHelp.Text = "Q Help";
			this.buttonHelp.Click += new System.EventHandler(this.buttonHelp_Click);
			// 
			// timeEditDummy
			// 
			this.timeEditDummy.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right);
			this.timeEditDummy.EditValue = new System.DateTime(2004, 1, 15, 10, 13, 12, 258);
			this.timeEditDummy.Location = new System.Drawing.Point(72, 400);
			this.timeEditDummy.Name = "timeEditDummy";
			this.timeEditDummy.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
																												   new DevExpress.XtraEditors.Controls.EditorButton()});
			this.timeEditDummy.Properties.CharacterCasing = System.Windows.Forms.CharacterCasing.Lower;
			this.timeEditDummy.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			this.timeEditDummy.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			this.timeEditDummy.Properties.TimeFormat = DevExpress.XtraEditors.Controls.TimeFormat.HourMin;
			this.timeEditDummy.Properties.UseCtrlIncrement = false;
			this.timeEditDummy.Size = new System.Drawing.Size(48, 20);
			this.timeEditDummy.TabIndex = 13;
			this.timeEditDummy.Visible = false;
			// 
			// groupBox
			// 
			this.groupBox.Anchor = (((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right);
			this.groupBox.Controls.Add(this.labelDateData);
			this.groupBox.Controls.Add(this.labelCourseData);
			this.groupBox.Controls.Add(this.tabControl);
			this.groupBox.Controls.Add(this.labelDate);
			this.groupBox.Controls.Add(this.labelTimeData);
			this.groupBox.Controls.Add(this.labelCourse);
			this.groupBox.Controls.Add(this.labelTime);
			this.groupBox.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.groupBox.Location = new System.Drawing.Point(8, 8);
			this.groupBox.Name = "groupBox";
			this.groupBox.Size = new System.Drawing.Size(544, 384);
			this.groupBox.TabIndex = 12;
			this.groupBox.TabStop = false;
			this.groupBox.Text = "Q Course Statistics";
			// 
			// labelDateData
			// 
			this.labelDateData.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right);
			this.labelDateData.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.labelDateData.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.labelDateData.Location = new System.Drawing.Point(192, 32);
			this.labelDateData.Name = "labelDateData";
			this.labelDateData.Size = new System.Drawing.Size(344, 16);
			this.labelDateData.TabIndex = 10;
			this.labelDateData.Text = "label1";
			// 
			// labelCourseData
			// 
			this.labelCourseData.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right);
			this.labelCourseData.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.labelCourseData.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.labelCourseData.Location = new System.Drawing.Point(192, 16);
			this.labelCourseData.Name = "labelCourseData";
			this.labelCourseData.Size = new System.Drawing.Size(344, 16);
			this.labelCourseData.TabIndex = 9;
			this.labelCourseData.Text = "label1";
			// 
			// labelTimeData
			// 
			this.labelTimeData.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right);
			this.labelTimeData.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.labelTimeData.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.labelTimeData.Location = new System.Drawing.Point(192, 48);
			this.labelTimeData.Name = "labelTimeData";
			this.labelTimeData.Size = new System.Drawing.Size(344, 16);
			this.labelTimeData.TabIndex = 11;
			this.labelTimeData.Text = "label1";
			// 
			// dateEditDummy
			// 
			this.dateEditDummy.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left);
			this.dateEditDummy.EditValue = new System.DateTime(2004, 9, 20, 0, 0, 0, 0);
			this.dateEditDummy.Location = new System.Drawing.Point(8, 400);
			this.dateEditDummy.Name = "dateEditDummy";
			this.dateEditDummy.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
																												  new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(-5)))});
			this.dateEditDummy.Size = new System.Drawing.Size(56, 20);
			this.dateEditDummy.TabIndex = 18;
			this.dateEditDummy.Visible = false;
			// 
			// FrmTabReportCourse
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.CancelButton = this.buttonClose;
			this.ClientSize = new System.Drawing.Size(560, 446);
			this.Controls.Add(this.panel1);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MinimumSize = new System.Drawing.Size(568, 472);
			this.Name = "FrmTabReportCourse";
			this.Text = "FrmTabReportCourse";
			this.Load += new System.EventHandler(this.FrmTabReportCourse_Load);
			this.Closing += new System.ComponentModel.CancelEventHandler(this.FrmTabReportCourse_Closing);
			this.tabControl.ResumeLayout(false);
			this.tabPageCourse.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.treeListCourse)).EndInit();
			this.tabPageLesson.ResumeLayout(false);
			this.tabPageStuInLesson.ResumeLayout(false);
			this.tabPageEventInLesson.ResumeLayout(false);
			this.panel1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.timeEditDummy.Properties)).EndInit();
			this.groupBox.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.dateEditDummy.Properties)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion
		
		private void buttonClose_Click(object sender, System.EventArgs e)
		{
			Close();
		}
		
		/// <summary>
		/// The export runs synchronously on the UI thread. The guard ignores a second click while
		/// an export is already running.
		/// </summary>
		private void buttonExport_Click(object sender, System.EventArgs e)
		{
			if (!gExecuteExport)
			{
				int vSel;
				// Determin witch selections are made, 0=No matches, 1=Only Course, 2=Course and Group
				EvalSetting(out vSel);
				buttonExport.Visible = false;
				buttonStop.Visible = true;
				buttonClose.Enabled = false;
				gExecuteExport = true;
				// Places the Stop button exactly over the hidden Export button, so the same spot
				// stops the running export.
				buttonStop.Top	= buttonExport.Top;
				buttonStop.Left = buttonExport.Left;
				buttonStop.Width = buttonExport.Width;
				buttonStop.Height = buttonExport.Height;
				// Returns after the file is written, after the user stops it, or right away when
				// the file cannot be opened; in every case the buttons below are restored.
				ExportToFile(Settings.ExportFile);
				buttonExport.Visible = true;
				buttonStop.Visible = false;
				gExecuteExport = false;
				buttonClose.Enabled = true;
			}
		}

		private void buttonHelp_Click(object sender, System.EventArgs e)
		{
			// Opens the help topic registered for this form in the base class's help provider.
			Help.ShowHelp(this, helpProviderMain.HelpNamespace, HelpNavigator.Topic, helpProviderMain.GetHelpKeyword(this));
		}
		
		private void buttonStop_Click(object sender, System.EventArgs e)
		{
			// Only clears the flag; ExportToFile sees it at the start of the next course, so the
			// course being written is still finished.
			gExecuteExport = false;
		}
		
		/// <summary>
		/// Copies Settings into the options dialog, limits the course-scope choices to what the
		/// tree selection allows, and copies the values back only when the user confirms.
		/// </summary>
		private void buttonOptions_Click(object sender, System.EventArgs e)
		{
			FrmReportCourseExport vDlg = new FrmReportCourseExport();
			DialogResult MsgRes;
			int vSel;
			
			// Normalizes the course scope to the tree selection before the dialog shows it; for
			// example, with nothing selected it forces AllCourse.
			EvalSetting(out vSel);
			
			vDlg.radioButtonAllCourse.Checked = Settings.AllCourse;
			vDlg.radioButtonSelectedCourse.Checked = Settings.SelectedCourse;
			vDlg.radioButtonSelectedCourseGroup.Checked = Settings.SelectedCourseGroup;
			vDlg.checkBoxLessonInfo.Checked = Settings.LessonInformation;
			vDlg.radioButtonAllLesson.Checked = Settings.AllLesson;
			vDlg.radioButtonHeldLesson.Checked = Settings.HeldLesson;
			vDlg.radioButtonNotHeldLesson.Checked = Settings.NotHeldLesson;
			vDlg.checkBoxEventInfo.Checked = Settings.EventInformation;
			vDlg.checkBoxStudentInfo.Checked = Settings.StudentInformation;
			vDlg.radioButtonAllStudent.Checked = Settings.AllStudent;
			vDlg.radioButtonAtten.Checked = Settings.AttendanceStudent;
			vDlg.radioButtonNotAtten.Checked = Settings.NotAttendanceStudent;
			vDlg.radioButtonRegionalSetting.Checked = Settings.RegionalSetting;
			vDlg.radioButtonInternalSetting.Checked = Settings.InternalSetting;
			vDlg.textBoxSeperator.Text = Settings.Seperator;
			vDlg.textBoxExportFile.Text = Settings.ExportFile;
			vDlg.checkBoxColHead.Checked = Settings.ColumnHeader;
			
			vDlg.SetQouteNo(Settings.QouteNo);
			
			// 1 = a course node selected (all scopes allowed), 2 = a group node (single-course
			// scope disabled), 0 = nothing usable (only all courses).
			switch (vSel)
			{
				case 1:
					vDlg.radioButtonAllCourse.Enabled = true;
					vDlg.radioButtonSelectedCourse.Enabled = true;
					vDlg.radioButtonSelectedCourseGroup.Enabled = true;
					break;
				case 2:
					vDlg.radioButtonAllCourse.Enabled = true;
					vDlg.radioButtonSelectedCourse.Enabled = false;
					vDlg.radioButtonSelectedCourseGroup.Enabled = true;
					break;
				default:
					vDlg.radioButtonAllCourse.Enabled = true;
					vDlg.radioButtonSelectedCourse.Enabled = false;
					vDlg.radioButtonSelectedCourseGroup.Enabled = false;
					break;
			}
			
			MsgRes = vDlg.ShowDialog();
			
			if (MsgRes == DialogResult.OK)
			{
				Settings.AllCourse = vDlg.radioButtonAllCourse.Checked;
				Settings.SelectedCourse = vDlg.radioButtonSelectedCourse.Checked;
				Settings.SelectedCourseGroup = vDlg.radioButtonSelectedCourseGroup.Checked;
				Settings.LessonInformation = vDlg.checkBoxLessonInfo.Checked;
				Settings.AllLesson = vDlg.radioButtonAllLesson.Checked;
				Settings.HeldLesson = vDlg.radioButtonHeldLesson.Checked;
				Settings.NotHeldLesson = vDlg.radioButtonNotHeldLesson.Checked;
				Settings.EventInformation = vDlg.checkBoxEventInfo.Checked;
				Settings.StudentInformation = vDlg.checkBoxStudentInfo.Checked;
				Settings.AllStudent = vDlg.radioButtonAllStudent.Checked;
				Settings.AttendanceStudent = vDlg.radioButtonAtten.Checked;
				Settings.NotAttendanceStudent = vDlg.radioButtonNotAtten.Checked;
				Settings.RegionalSetting = vDlg.radioButtonRegionalSetting.Checked;
				Settings.InternalSetting = vDlg.radioButtonInternalSetting.Checked;
				Settings.Seperator = vDlg.textBoxSeperator.Text;
				Settings.ExportFile = vDlg.textBoxExportFile.Text;
				// Stores the combo index directly. It is -1 when nothing is chosen, which Qoute
				// treats as no quoting.
				Settings.QouteNo = vDlg.comboBoxQoute.SelectedIndex;
				Settings.ColumnHeader = vDlg.checkBoxColHead.Checked;
			}
		}

		/// <summary>
		/// Each switch rebuilds the list on the tab just shown from the current selection, so the
		/// lists are not kept in sync while another tab is open.
		/// </summary>
		private void tabControl_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if (tabControl.SelectedIndex == 1)
			{
				if (CurrentCourse == null)
				{
					listViewSortLesson.Clear();
					MessageBox.Show(GetLocText("FrmTabReportCourse_Mesg_NoCourseSelected"), GetLocText("Global_Warning"));
				}
				else
				{
					FillLesson(CurrentCourse);
				}
			}
			
			if (tabControl.SelectedIndex == 2)
			{
				if (CurrentLesson == null)
				{
					listViewSortStuInLesson.Clear();
					MessageBox.Show(GetLocText("FrmTabReportCourse_Mesg_NoLessonSelected"), GetLocText("Global_Warning"));
				}
				else
				{
					FillStudentInLesson(CurrentLesson);
				}
			}
			
			// The event tab also needs a selected lesson; it filters the course's event log by
			// that lesson's ID.
			if (tabControl.SelectedIndex == 3)
			{
				if (CurrentLesson == null)
				{
					listViewSortStuInLesson.Clear();
					MessageBox.Show(GetLocText("FrmTabReportCourse_Mesg_NoLessonSelected"), GetLocText("Global_Warning"));
				}
				else
				{
					FillEventInLesson(CurrentLesson);
				}
			}
		}

		/// <summary>
		/// Clears the selection first, so focusing a group node or an empty spot leaves
		/// CurrentCourse null and empties the dependent lists.
		/// </summary>
		private void treeListCourse_FocusedNodeChanged(object sender, DevExpress.XtraTreeList.FocusedNodeChangedEventArgs e)
		{
			SetCourseInformation(null);
			
			if (e == null)
				return;
			
			if (e.Node == null)
				return;
			
			if (e.Node.Tag == null)
				return;
			
			// Only course nodes select a course; group nodes carry a Grupping tag and fail this
			// exact type check.
			if (e.Node.Tag.GetType() == typeof(Local_Course))
			{
				Local_Course vCourse = (Local_Course)e.Node.Tag;
				SetCourseInformation(vCourse);
			}
		}
		
		/// <summary>
		/// With several nodes selected, each course node is processed in turn, so the last course
		/// in the selection ends up current.
		/// </summary>
		private void treeListCourse_DoubleClick(object sender, System.EventArgs e)
		{
			if (treeListCourse.Selection.Count == 0)
				return;
			
			for (int vCntr=0; vCntr < treeListCourse.Selection.Count; vCntr++)
			{
				DevExpress.XtraTreeList.Nodes.TreeListNode vNode;
				vNode = treeListCourse.Selection[vCntr];
				
				if ((vNode.Tag != null) && (vNode.Tag.GetType() == typeof(Local_Course)))
				{
					Local_Course vCourse = (Local_Course)vNode.Tag;
					SetCourseInformation(vCourse);
					// Changing the tab raises the tab handler, which already fills the lessons
					// from CurrentCourse; the explicit FillLesson covers the case where the lesson
					// tab was showing already.
					tabControl.SelectedIndex = 1;
					FillLesson(vCourse);
				}
			}
		}

		/// <summary>
		/// Walks all items rather than a selection collection; with several selected, the last
		/// selected lesson becomes current.
		/// </summary>
		private void listViewSortLesson_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			Local_Lesson vLesson;
			for (int vCntr=0;vCntr<listViewSortLesson.Items.Count;vCntr++)
			{
				if (listViewSortLesson.Items[vCntr].Selected)
				{
					vLesson = (Local_Lesson)listViewSortLesson.Items[vCntr].Tag;
					SetLessonInformation(vLesson);
				}
			}
		}
		
		/// <summary>
		/// Double-clicking a lesson makes it current and jumps to the student tab; as with the
		/// tree, the last selected item wins.
		/// </summary>
		private void listViewSortLesson_DoubleClick(object sender, System.EventArgs e)
		{
			Local_Lesson vLesson;
			for (int vCntr = 0; vCntr < listViewSortLesson.Items.Count; vCntr++)
			{
				if (listViewSortLesson.Items[vCntr].Selected)
				{
					vLesson = (Local_Lesson)listViewSortLesson.Items[vCntr].Tag;
					SetLessonInformation(vLesson);
					tabControl.SelectedIndex = 2;
					FillStudentInLesson(vLesson);
				}
			}
		}
		
		/// <summary>
		/// Sets or clears the current course. Passing null resets everything; a new course always
		/// drops the current lesson and empties all three dependent lists.
		/// </summary>
		private void SetCourseInformation(Local_Course pCourse)
		{
			CurrentLesson = null;
			CurrentCourse = pCourse;
			labelCourseData.Text = "";
			labelTimeData.Text = "";
			labelDateData.Text = "";
			listViewSortLesson.Clear();
			listViewSortEventInLesson.Clear();
			listViewSortStuInLesson.Clear();
			labelTime.Enabled = false;
			labelDate.Enabled = false;
			labelCourse.Enabled = false;
			
			if (CurrentCourse != null)
			{
				labelCourseData.Text = CurrentCourse.Name;
				labelCourse.Enabled = true;
			}
		}
		
		/// <summary>
		/// Sets or clears the current lesson. It keeps the course label but clears the student and
		/// event lists and shows the lesson's date and time range.
		/// </summary>
		private void SetLessonInformation(Local_Lesson pLesson)
		{
			CurrentLesson = pLesson;
			labelTimeData.Text = "";
			labelDateData.Text = "";
			labelTime.Enabled = false;
			labelDate.Enabled = false;
			listViewSortStuInLesson.Clear();
			listViewSortEventInLesson.Clear();
			
			if (pLesson != null)
			{
				labelTime.Enabled = true;
				labelDate.Enabled = true;
				labelTimeData.Text = (FormatTime(pLesson.TimeFrom) + " - " + FormatTime(pLesson.TimeTo));
				labelDateData.Text = FormatDate(pLesson.Date);
			}
		}
		
		/// <summary>
		/// Wraps pCourse in a Local_Course, fills in its group name, term and figures, and appends
		/// it to ArRes. CourseGroup stays empty when no group ID matches.
		/// </summary>
		private void CalculateCourseData(ArrayList ArRes, Course pCourse)
		{
			int vLesCount, vLesHeld, vStuAtt, vCntr;
			Local_Course vCourse;
			StuTeaInLesson vInLesson;
			ArrayList ArLesson = new ArrayList();
			
			vCourse = new Local_Course(pCourse);
			
			for (int vCntr1 = 0; vCntr1 < ArCourseGroup.Count; vCntr1++)
			{
				Grupping vGrup = (Grupping)ArCourseGroup[vCntr1];
				if (vGrup.ID == pCourse.GroupNameID)
				{
					vCourse.CourseGroup = vGrup.Name;
					break;
				}
			}
			
			ArLesson.Clear();
			// Planned lessons are simply every lesson the cache holds for the course.
			DC.ReadCourseLesson(vCourse.ID, ArLesson);
			vLesCount = ArLesson.Count;
			ArLesson.Clear();
			
			// Calculate Lesson Held
			vLesHeld = 0;
			// Counts teacher records with a start time across the course. Because it counts
			// records rather than distinct lessons, two teachers present in one lesson add two.
			LessonDb.ReadStuTeaInLesson(vCourse.ID, ArLesson, StuTeaRecordType.Teacher, -1, false);
			
			for (vCntr = 0; vCntr < ArLesson.Count; vCntr++)
			{
				vInLesson = (StuTeaInLesson) ArLesson[vCntr];
				if (vInLesson.TimeFrom.Length > 0)
				{
					vLesHeld++;
				}
			}
			
			// Fetch Student Information
			ArLesson.Clear();
			vStuAtt = 0;
			// Every student record for the course; the attendance percentage below is based on all
			// of them.
			LessonDb.ReadStuTeaInLesson(vCourse.ID, ArLesson, StuTeaRecordType.Student, -1, true);

			// Calculate Student Attendance
			for (vCntr = 0; vCntr < ArLesson.Count; vCntr++)
			{
				vInLesson = (StuTeaInLesson) ArLesson[vCntr];
				if (vInLesson.TimeFrom.Length > 0)
				{
					vStuAtt++;
				}
			}
			
			vCourse.LessonCount = vLesCount;
			vCourse.LessonHeld = vLesHeld;
			vCourse.TermName = CurrentPeriod.Name;
			
			// Integer percentage of student records with a start time. For example, 7 of 9 records
			// gives 700 / 9 = 77. The zero check avoids dividing by zero for a course without
			// students.
			if (ArLesson.Count > 0)
			{
				vCourse.CourseAttendance = (100 * vStuAtt) / ArLesson.Count;
			}
			else
			{
				vCourse.CourseAttendance = 0;
			}
			
			ArRes.Add(vCourse);
		}
		
		/// <summary>
		/// Clears ArRes and fills it with one Local_Lesson per cached lesson of the course, each
		/// with teacher names, attendance figures and the held flag filled in.
		/// </summary>
		private void CalculateLessonData(long pCourseID, ArrayList ArRes)
		{
			int vCntr, vCntr1, vCntr2;
			ArrayList vLesson = new ArrayList();
			ArrayList vInLesson = new ArrayList();
			Local_Lesson vTmpLesson;
			StuTea vTmpStuTea;
			StuTeaInLesson vTmpInLesson;
			
			ArRes.Clear();
			vLesson.Clear();
			DC.ReadCourseLesson(pCourseID, vLesson);
			
			for (vCntr = 0; vCntr < vLesson.Count; vCntr++)
			{
				Lesson vTmp = (Lesson) vLesson[vCntr];
				vTmpLesson = new Local_Lesson(vTmp);
				vTmpLesson.WithTeacher = false;
				vTmpLesson.TeacherName = "";
				
				// Joins teacher names with " & ", for example "Smith & Jones". A teacher missing
				// from the cache appears as its numeric ID instead and never marks the lesson as
				// held.
				for (vCntr1 = 0; vCntr1 < vTmpLesson.TeacherInLesson.Count; vCntr1++)
				{
					vTmpInLesson = (StuTeaInLesson)vTmpLesson.TeacherInLesson[vCntr1];
					if (vTmpLesson.TeacherName.Length > 0)
					{
						vTmpLesson.TeacherName = vTmpLesson.TeacherName + " & ";
					}
					
					if (DC.FindTeacher(vTmpInLesson.StuTeaID, out vTmpStuTea))
					{
						vTmpLesson.TeacherName = vTmpLesson.TeacherName + vTmpStuTea.Name;
						if (vTmpInLesson.TimeFrom.Length > 0)
						{
							vTmpLesson.WithTeacher = true;
						}
					}
					else
					{
						vTmpLesson.TeacherName = vTmpLesson.TeacherName + vTmpInLesson.StuTeaID.ToString();
					}
				}

				vInLesson.Clear();
				// Student records of this lesson only. EnrolledCount is their number and
				// AttendanceCount counts those with a start time.
				LessonDb.ReadStuTeaInLesson(pCourseID, vInLesson, StuTeaRecordType.Student, vTmpLesson.ID, false);
				vTmpLesson.AttendanceCount = 0;
				for (vCntr2 = 0; vCntr2 < vInLesson.Count; vCntr2++)
				{
					vTmpInLesson = (StuTeaInLesson)vInLesson[vCntr2];
					if (vTmpInLesson.TimeFrom.Length > 0)
					{
						vTmpLesson.AttendanceCount = vTmpLesson.AttendanceCount + 1;
					}
				}

				if (vInLesson.Count > 0)
				{
					// Integer percentage, for example 3 attended of 4 enrolled gives 300 / 4 = 75.
					// With no enrolled students it stays 0 instead of dividing by zero.
					vTmpLesson.AttendancePro = (vTmpLesson.AttendanceCount * 100) / vInLesson.Count;
				}
				else
				{
					vTmpLesson.AttendancePro = 0;
				}

				vTmpLesson.EnrolledCount = vInLesson.Count;
				
				if (vTmpLesson.WithTeacher)
				{
					vTmpLesson.Held = GetLocText("Global_Yes");
				}
				else
				{
					vTmpLesson.Held = GetLocText("Global_No");
				}
				
				ArRes.Add(vTmpLesson);
			}
		}
		
		/// <summary>
		/// Adds one column to the tree list with its caption, bound field name, display position
		/// and format.
		/// </summary>
		private void CreateColumn(DevExpress.XtraTreeList.TreeList tl, string caption, string field, int visibleindex, DevExpress.Utils.FormatType formatType, string formatString)
		{
			DevExpress.XtraTreeList.Columns.TreeListColumn	col;
			col = tl.Columns.Add();
			col.Caption = caption;
			col.FieldName = field;
			col.VisibleIndex = visibleindex;
			col.Format.FormatType = formatType;
			col.Format.FormatString = formatString;
		}

		/// <summary>
		/// Appends a course node under RootNode, or at the top level when RootNode is null. The six
		/// values follow the tree's six columns, and the Tag keeps the Local_Course for focus and
		/// double-click handling.
		/// </summary>
		private void AddCourseToList(DevExpress.XtraTreeList.TreeList pTreeList, DevExpress.XtraTreeList.Nodes.TreeListNode RootNode, Local_Course pCourse, string GroupName, string Term, int ImageNo)
		{
			object[] vData = new object[6];
			vData[0] = GroupName;
			vData[1] = pCourse.Name;
			vData[2] = Term;
			vData[3] = pCourse.LessonCount;
			vData[4] = pCourse.LessonHeld;
			vData[5] = pCourse.CourseAttendance.ToString() + "%";
			
			DevExpress.XtraTreeList.Nodes.TreeListNode vNode = null;
			
			vNode = pTreeList.AppendNode(vData, RootNode);
			
			vNode.StateImageIndex = ImageNo;
			vNode.Tag = pCourse;
			
		}
		
		/// <summary>
		/// Builds the tree: group nodes at the top, then each course computed by
		/// CalculateCourseData and appended under its group with a colour swatch as its state
		/// image.
		/// </summary>
		private void FillCourse()
		{
			Local_Course vCont;
			ArrayList ArCourse2 = new ArrayList();
			
			// Create Columns in treeview
			if (treeListCourse.Columns.Count == 0)
			{
				CreateColumn(treeListCourse, GetLocText("FrmTabReportCourse_listGroupName"), "tt1", 0, DevExpress.Utils.FormatType.None, "");
				CreateColumn(treeListCourse, GetLocText("FrmTabReportCourse_listCourseName"), "tt2", 1, DevExpress.Utils.FormatType.None, "");
				CreateColumn(treeListCourse, GetLocText("FrmTabReportCourse_listTerm"), "tt2", 2, DevExpress.Utils.FormatType.None, "");
				CreateColumn(treeListCourse, GetLocText("FrmTabReportCourse_listLessonPlanned"), "tt2", 3, DevExpress.Utils.FormatType.None, "");
				CreateColumn(treeListCourse, GetLocText("FrmTabReportCourse_listLessonHeld"), "tt2", 4, DevExpress.Utils.FormatType.None, "");
				CreateColumn(treeListCourse, GetLocText("FrmTabReportCourse_listCourseAttendance"), "tt2", 5, DevExpress.Utils.FormatType.None, "");
			}
			
			treeListCourse.Nodes.Clear();
			
			// Add the course groups as root nodes
			for (int vCntr = 0; vCntr < ArCourseGroup.Count; vCntr++)
			{
				Grupping vGrup = (Grupping)ArCourseGroup[vCntr];
				object[] vData = new object[1];
				vData[0] = vGrup.Name;
				DevExpress.XtraTreeList.Nodes.TreeListNode vNode = treeListCourse.AppendNode(vData, null);
				vNode.StateImageIndex = 0;
				// The Grupping tag lets later code tell group nodes apart from course nodes.
				vNode.Tag = vGrup;
			}
			ArCourse2.Clear();
			for (int vCntr = 0; vCntr < ArCourse.Count; vCntr++)
			{
				Course vTmp = (Course) ArCourse[vCntr];
				// Figures are computed for every course up front, so building the tree costs
				// several database reads per course.
				CalculateCourseData(ArCourse2, vTmp);
			}
			
			for (int vCntr = 0; vCntr < ArCourse2.Count; vCntr++)
			{
				vCont = (Local_Course) ArCourse2[vCntr];
				Bitmap newBitmap;
				Graphics g;
				SolidBrush brush;
				// A 16x16 swatch filled with the course's background colour, converted to an int
				// and used as a packed ARGB value.
				newBitmap = new Bitmap(16, 16);
				g = Graphics.FromImage(newBitmap);
				brush = new SolidBrush(System.Drawing.Color.FromArgb(Convert.ToInt32(vCont.BackColor)));
				g.FillRectangle(brush, 0, 0, 16, 16);
				imageListCourse.Images.Add(newBitmap);

				DevExpress.XtraTreeList.Nodes.TreeListNode CourseGroupNode = null;
				for (int vCntr1 = 0; vCntr1 < treeListCourse.Nodes.Count; vCntr1++)
				{
					DevExpress.XtraTreeList.Nodes.TreeListNode vNode = treeListCourse.Nodes[vCntr1];
					// Courses without a matching group are appended at the top level with a
					// Local_Course tag; this type check skips them while searching for group
					// nodes.
					if (vNode.Tag.GetType() == typeof(Grupping))
					{
						Grupping vGrup = (Grupping)vNode.Tag;
						if (vGrup.ID == vCont.GroupNameID)
						{
							CourseGroupNode = vNode;
							break;
						}
					}
				}
				
				// Image index 0 is the group icon from the resources, so course vCntr uses the
				// swatch added after it, at vCntr + 1. The group column is left blank for course
				// rows.
				AddCourseToList(treeListCourse, CourseGroupNode, vCont, "", CurrentPeriod.Name, vCntr + 1);
			}
		}

		/// <summary>
		/// Rebuilds the lesson columns and fills one row per lesson of pCourse with date, time
		/// range, snooze, teachers, counts, percentage, comment and held flag.
		/// </summary>
		private void FillLesson(Course pCourse)
		{
			ArrayList ArLesson = new ArrayList();
			ArrayList ArStuLesson = new ArrayList();
			Object[] SubItems;
			ListViewItem Item;
			Local_Lesson vCont;
			
			listViewSortLesson.Items.Clear();
			listViewSortLesson.Columns.Clear();
			listViewSortLesson.Columns.Add(GetLocText("FrmTabReportCourse_listLessonDate"), 100, HorizontalAlignment.Left);
			listViewSortLesson.Columns.Add(GetLocText("FrmTabReportCourse_listLessonTime"), 100, HorizontalAlignment.Left);
			listViewSortLesson.Columns.Add(GetLocText("FrmTabReportCourse_listLessonSnooze"), 100, HorizontalAlignment.Left);
			listViewSortLesson.Columns.Add(GetLocText("FrmTabReportCourse_listTeacherName"), 100, HorizontalAlignment.Left);
			listViewSortLesson.Columns.Add(GetLocText("FrmTabReportCourse_listEnrolledStudents"), 100, HorizontalAlignment.Left);
			listViewSortLesson.Columns.Add(GetLocText("FrmTabReportCourse_listLessonAttendance"), 100, HorizontalAlignment.Left);
			listViewSortLesson.Columns.Add(GetLocText("FrmTabReportCourse_listLessonAttendanceP"), 100, HorizontalAlignment.Left);
			listViewSortLesson.Columns.Add(GetLocText("FrmTabReportCourse_listComment"), 100, HorizontalAlignment.Left);
			listViewSortLesson.Columns.Add(GetLocText("FrmTabReportCourse_listHeld"), 100, HorizontalAlignment.Left);
			listViewSortLesson.FullRowSelect = true;
			
			// The array is reused for every row; the values are turned into strings and copied
			// into the item before the next row overwrites them.
			SubItems = new Object[9];
			
			CalculateLessonData(pCourse.ID, ArStuLesson);

			for (int vCntr = 0; vCntr < ArStuLesson.Count; vCntr++)
			{
				vCont = (Local_Lesson) ArStuLesson[vCntr];
				
				SubItems[0] = FormatDate(vCont.Date);
				SubItems[1] = FormatTime(vCont.TimeFrom) + " - " + FormatTime(vCont.TimeTo);
				SubItems[2] = FormatTime(vCont.Snooze);
				SubItems[3] = vCont.TeacherName;
				SubItems[4] = vCont.EnrolledCount.ToString();
				SubItems[5] = vCont.AttendanceCount.ToString();
				SubItems[6] = vCont.AttendancePro.ToString() + "%";
				SubItems[7] = vCont.Comment;
				SubItems[8] = vCont.Held;

				Item = new ListViewItem(SubItems[0].ToString());
				Item.Tag = vCont;
				// Lessons with no present, known teacher are shown in gray.
				if (!vCont.WithTeacher)
				{
					Item.BackColor = System.Drawing.Color.LightGray;
				}
				
				for (int vCntr1 = 1; vCntr1 < 9; vCntr1++)
				{
					Item.SubItems.Add(SubItems[vCntr1].ToString());
				}
				
				listViewSortLesson.Items.Add(Item);
			}
		}

		/// <summary>
		/// Lists each student of the lesson found in the cache, with IDs, logins, start and end
		/// time and attendance. The columns are created only on the first call.
		/// </summary>
		private void FillStudentInLesson(Lesson pLesson)
		{
			ArrayList ArStuLesson = new ArrayList();
			Object[] SubItems;
			ListViewItem Item;
			
			listViewSortStuInLesson.Items.Clear();
			// Create Columns
			if (listViewSortStuInLesson.Columns.Count == 0)
			{
				listViewSortStuInLesson.Columns.Add(GetLocText("FrmTabReportCourse_listStudentName"), 100, HorizontalAlignment.Left);
				listViewSortStuInLesson.Columns.Add(GetLocText("FrmTabReportCourse_listForeignID"), 100, HorizontalAlignment.Left);
				listViewSortStuInLesson.Columns.Add(GetLocText("FrmTabReportCourse_listComment"), 100, HorizontalAlignment.Left);
				listViewSortStuInLesson.Columns.Add(GetLocText("FrmTabReportCourse_listWindowsLogin"), 100, HorizontalAlignment.Left);
				listViewSortStuInLesson.Columns.Add(GetLocText("FrmTabReportCourse_listComputerName"), 100, HorizontalAlignment.Left);
				listViewSortStuInLesson.Columns.Add(GetLocText("FrmTabReportCourse_listStartTime"), 100, HorizontalAlignment.Left);
				listViewSortStuInLesson.Columns.Add(GetLocText("FrmTabReportCourse_listEndTime"), 100, HorizontalAlignment.Left);
				listViewSortStuInLesson.Columns.Add(GetLocText("FrmTabReportCourse_listAttendance"), 100, HorizontalAlignment.Left);
			}
			listViewSortStuInLesson.FullRowSelect = true;
			
			SubItems = new Object[8];
			ArStuLesson.Clear();
			// Records are read by course and lesson ID. Students missing from the cache are
			// skipped rather than shown by ID.
			LessonDb.ReadStuTeaInLesson(pLesson.CourseID, ArStuLesson, StuTeaRecordType.Student, pLesson.ID, false);
			
			for (int vCntr = 0; vCntr < ArStuLesson.Count; vCntr++)
			{
				StuTea vStu;
				StuTeaInLesson vInLes = (StuTeaInLesson) ArStuLesson[vCntr];
				if (DC.FindStudent(vInLes.StuTeaID, out vStu))
				{
					string vFrom, vTo;
					vFrom = FormatTime(vInLes.TimeFrom);
					vTo = FormatTime(vInLes.TimeTo);
					SubItems[0] = vStu.Name;
					SubItems[1] = vStu.AltKey;
					SubItems[2] = vStu.AltInfo;
					SubItems[3] = vStu.WinLoginName;
					SubItems[4] = vStu.ComLoginName;
					SubItems[5] = vFrom;
					SubItems[6] = vTo;
					if (vInLes.TimeFrom.Length == 0)
					{
						SubItems[7] = GetLocText("Global_No");
					}
					else
					{
						SubItems[7] = GetLocText("Global_Yes");
					}
					
					Item = new ListViewItem(SubItems[0].ToString());
					Item.Tag = vInLes;
					
					// An empty start time means the student did not attend, so the row is shown in
					// red.
					if (vInLes.TimeFrom.Length == 0)
					{
						Item.BackColor = System.Drawing.Color.Red;
					}
					
					for (int vCntr1 = 1; vCntr1 < 8; vCntr1++)
					{
						Item.SubItems.Add(SubItems[vCntr1].ToString());
					}
					
					listViewSortStuInLesson.Items.Add(Item);
				}
			}
		}
		
		/// <summary>
		/// Shows the event text of every log entry whose LessonID matches pLesson.
		/// </summary>
		private void FillEventInLesson(Lesson pLesson)
		{
			ArrayList ArLogEvent = new ArrayList();
			
			listViewSortEventInLesson.Items.Clear();
			// Create Columns
			listViewSortEventInLesson.Columns.Clear();
			listViewSortEventInLesson.Columns.Add(GetLocText("FrmTabReportCourse_listEvent"), 500, HorizontalAlignment.Left);
			
			// The whole course log is read and then filtered here by lesson ID.
			LessonDb.ReadCourseEventLog(pLesson.CourseID, ArLogEvent);

			for (int vCntr = 0; vCntr < ArLogEvent.Count; vCntr++)
			{
				EventLog vLogEvent = (EventLog)ArLogEvent[vCntr];
				if (pLesson.ID == vLogEvent.LessonID)
				{
					ListViewItem Item = new ListViewItem(vLogEvent.Event);
					listViewSortEventInLesson.Items.Add(Item);
				}
			}
		}
		
		/// <summary>
		/// Formats a stored time through the hidden time editor to get its display form. Empty or
		/// unconvertible input comes back unchanged.
		/// </summary>
		private string FormatTime(string Time)
		{
			string Res = Time;
			try
			{
				if (Time.Length > 0)
				{
					timeEditDummy.EditValue = Cst.TimeStringDate(Time);
					Res = timeEditDummy.Text;
					// Drops one leading zero, so a display text of "08:30" becomes "8:30".
					if (Res.StartsWith("0"))
					{
						Res = Res.Substring(1);
					}
				}
			}
			catch(Exception)
			{
				Res = Time;
			}
			return Res;
		}

		/// <summary>
		/// Export version of FormatTime. It formats only when RegionalSetting is set; with
		/// InternalSetting it returns the stored string as it is.
		/// </summary>
		private string FormatTime2(string Time)
		{
			string vRes = Time;
			if (Settings.RegionalSetting)
			{
				try
				{
					if (Time.Length > 0)
					{
						timeEditDummy.EditValue = Cst.TimeStringDate(Time);
						vRes = timeEditDummy.Text;
						if (vRes.StartsWith("0"))
						{
							vRes = vRes.Substring(1);
						}
					}
				}
				catch(Exception)
				{
					vRes = Time;
				}
			}
			return vRes;
		}

		/// <summary>
		/// Export version of FormatDate. It formats through the hidden date editor only when
		/// RegionalSetting is set and falls back to the input on any exception.
		/// </summary>
		private string FormatDate2(string Date)
		{
			string Res = Date;
			if (Settings.RegionalSetting)
			{
				try
				{
					dateEditDummy.EditValue = Cst.StringDate(Date);
					Res = dateEditDummy.Text;
				}
				catch(Exception)
				{
					Res = Date;
				}
			}
			return Res;
		}
		
		/// <summary>
		/// Formats a stored date for display through the hidden date editor, and returns the input
		/// unchanged if the conversion throws.
		/// </summary>
		private string FormatDate(string Date)
		{
			string Res = Date;
			try
			{
				dateEditDummy.EditValue = Cst.StringDate(Date);
				Res = dateEditDummy.Text;
			}
			catch(Exception)
			{
				Res = Date;
			}
			return Res;
		}
		
		/// <summary>
		/// Wraps a field in the bracket pair selected by QouteNo, for example QouteNo 4 turns Math
		/// into [Math]. Counts are written without calling this, so they are never quoted.
		/// </summary>
		private string Qoute(string Str)
		{
			switch(Settings.QouteNo)
			{
				case 1:
					Str = "\"" + Str + "\"";
					break;
				case 2:
					Str = "'" + Str + "'";
					break;
				case 3:
					Str = "(" + Str + ")";
					break;
				case 4:
					Str = "[" + Str + "]";
					break;
				case 5:
					Str = "{" + Str + "}";
					break;
				case 6:
					Str = "<" + Str + ">";
					break;
				default:
					break;
			}
			return Str;
		}
		
		/// <summary>
		/// Writes one line per event of the lesson, each line being StartBuffer plus the event
		/// text. With no events it still writes one line with an empty event field, so the row is
		/// not lost.
		/// </summary>
		private void ExportEventInformation(long pCourseID, long pLessonID, string StartBuffer, StreamWriter w, string Seperator)
		{
			ArrayList ArLogEvent = new ArrayList();
			int vCount;
			ArLogEvent.Clear();
			
			LessonDb.ReadCourseEventLog(pCourseID, ArLogEvent);
			vCount = 0;
			
			for (int vCntr=0; vCntr< ArLogEvent.Count; vCntr++)
			{
				EventLog vLogEvent = (EventLog) ArLogEvent[vCntr];
				if (pLessonID == vLogEvent.LessonID)
				{
					vCount++;
					w.WriteLine(StartBuffer + Seperator + Qoute(vLogEvent.Event));
				}
			}
			
			if (vCount == 0)
			{
				w.WriteLine(StartBuffer + Seperator + Qoute(""));
			}

		}
		
		/// <summary>
		/// Writes the report as flat delimited rows. The course fields repeat on each row, followed
		/// by lesson, student and event fields as the options request; one line is written per
		/// course, per lesson, per student or per student-event pair.
		/// </summary>
		private void ExportToFile(string FileName)
		{
			FileStream fsExport;
			StreamWriter w;
			try
			{
				// FileMode.Create replaces an existing file. If opening fails, the method shows an
				// error and writes nothing.
				fsExport = new FileStream(FileName, FileMode.Create ,FileAccess.Write ,FileShare.Write);
				w = new StreamWriter(fsExport);
			}
			catch (Exception)
			{
				MessageBox.Show(GetLocText("Global_CantOpenFile"), GetLocText("Global_Error"));
				return;
			}
			
			string Seperator = Settings.Seperator;
			string MyBuf, MyBufC, MyBufCL, MyBufCLS;
			int vCntr, vCntr1, vCntrCor, vCntrLes, vCntrStu;
			ArrayList ArCourseLesson, ArCourseMod, ArCourseMod2, ArStuInLesson;
			Course vCor;
			Local_Course vMod;
			Local_Lesson vLes;
			StuTeaInLesson vStuInLes;
			StuTea vStu;
			
			//Headers
			if (Settings.ColumnHeader)
			{
				// The header follows the data layout: six course columns, then lesson columns,
				// then student and event columns. Student and event columns appear only when
				// lesson information is on.
				MyBuf = GetLocText("FrmTabReportCourse_listGroupName")
					+ Seperator
					+ GetLocText("FrmTabReportCourse_listCourseName")
					+ Seperator
					+ GetLocText("FrmTabReportCourse_listTerm")
					+ Seperator
					+ GetLocText("FrmTabReportCourse_listLessonPlanned")
					+ Seperator
					+ GetLocText("FrmTabReportCourse_listLessonHeld")
					+ Seperator
					+ GetLocText("FrmTabReportCourse_listCourseAttendance")
					;
				
				if (Settings.LessonInformation)
				{
					// The export writes start and end time as two fields, so the lesson-time
					// caption appears twice here to keep ten lesson columns.
					MyBuf = MyBuf
						+ Seperator
						+ GetLocText("FrmTabReportCourse_listLessonDate")
						+ Seperator
						+ GetLocText("FrmTabReportCourse_listLessonTime")
						+ Seperator
						+ GetLocText("FrmTabReportCourse_listLessonTime")
						+ Seperator
						+ GetLocText("FrmTabReportCourse_listLessonSnooze")
						+ Seperator
						+ GetLocText("FrmTabReportCourse_listTeacherName")
						+ Seperator
						+ GetLocText("FrmTabReportCourse_listEnrolledStudents")
						+ Seperator
						+ GetLocText("FrmTabReportCourse_listLessonAttendance")
						+ Seperator
						+ GetLocText("FrmTabReportCourse_listLessonAttendanceP")
						+ Seperator
						+ GetLocText("FrmTabReportCourse_listComment")
						+ Seperator
						+ GetLocText("FrmTabReportCourse_listHeld")
						;
					
					if (Settings.StudentInformation)
					{
						MyBuf = MyBuf
							+ Seperator
							+ GetLocText("FrmTabReportCourse_listStudentName")
							+ Seperator
							+ GetLocText("FrmTabReportCourse_listForeignID")
							+ Seperator
							+ GetLocText("FrmTabReportCourse_listComment")
							+ Seperator
							+ GetLocText("FrmTabReportCourse_listWindowsLogin")
							+ Seperator
							+ GetLocText("FrmTabReportCourse_listComputerName")
							+ Seperator
							+ GetLocText("FrmTabReportCourse_listStartTime")
							+ Seperator
							+ GetLocText("FrmTabReportCourse_listEndTime")
							+ Seperator
							+ GetLocText("FrmTabReportCourse_listAttendance")
							;
					}
					
					if (Settings.EventInformation)
					{
						MyBuf = MyBuf
							+ Seperator
							+ GetLocText("FrmTabReportCourse_listEvent")
							;
					}
				}
				
				w.WriteLine(MyBuf);
			}
			
			ArCourseMod2 = new ArrayList();
			
			// Calculating Data
			ArCourseLesson = new ArrayList();
			ArCourseMod = new ArrayList();
			ArCourseMod2.Clear();
			ArStuInLesson = new ArrayList();
			
			// Chooses the courses to export. A selected group means all courses sharing
			// CurrentCourse's GroupNameID.
			if (Settings.AllCourse)
			{
				ArCourseMod = (ArrayList) ArCourse.Clone();
			}
			else if (Settings.SelectedCourse)
			{
				if (CurrentCourse != null)
				{
					ArCourseMod.Add(CurrentCourse);
				}
			}
			else if	(Settings.SelectedCourseGroup)
			{
				// Group scope relies on CurrentCourse; when it is null, no course is added and
				// only the header is written.
				if (CurrentCourse != null)
				{
					for (vCntr = 0; vCntr < ArCourse.Count; vCntr++)
					{
						vCor = (Course) ArCourse[vCntr];
						if (vCor.GroupNameID == CurrentCourse.GroupNameID)
						{
							ArCourseMod.Add(vCor);
						}
					}
				}
			}
			
			ArCourseMod2.Clear();
			
			// All figures are computed before the first data line is written, and without checking
			// the stop flag.
			for (vCntr = 0; vCntr < ArCourseMod.Count; vCntr++)
			{
				vCor = (Course)ArCourseMod[vCntr];
				CalculateCourseData(ArCourseMod2, vCor);
			}
			
			// Now Writing out the lines
			for (vCntrCor = 0; vCntrCor < ArCourseMod2.Count; vCntrCor++)
			{
				// Checked once per course, so Stop takes effect between courses. The status bar
				// shows how many courses were finished, for example "3 / 10".
				if (!gExecuteExport)
				{
					statusBarReport.Text = GetLocText("FrmTabReportCourse_Status_ExportAbort") + " " + vCntrCor.ToString() + " / " + ArCourseMod2.Count.ToString();
					break;
				}
				else
				{
					statusBarReport.Text = GetLocText("FrmTabReportCourse_Status_Export") + " " + vCntrCor.ToString() + " / " + ArCourseMod2.Count.ToString();
				}
				
				// Lets the UI process pending messages, including a click on Stop, during the
				// blocking export loop.
				Application.DoEvents();
				MyBuf = "";
				MyBufC = "";
				MyBufCL ="";
				MyBufCLS = "";
				
				vMod = (Local_Course)ArCourseMod2[vCntrCor];
				
				// Course part of every row: group, name, term, planned, held and the attendance
				// percentage.
				MyBuf = Qoute(vMod.CourseGroup)
					+ Seperator
					+ Qoute(vMod.Name)
					+ Seperator
					+ Qoute(vMod.TermName)
					+ Seperator
					+ vMod.LessonCount.ToString()
					+ Seperator
					+ vMod.LessonHeld.ToString()
					+ Seperator
					+ Qoute(vMod.CourseAttendance.ToString() + "%")
					;
				
				if (Settings.LessonInformation)
				{
					CalculateLessonData(vMod.ID, ArCourseLesson);
					vCntrLes = 0;
					for (vCntr = 0; vCntr < ArCourseLesson.Count; vCntr++)
					{
						vLes = (Local_Lesson)ArCourseLesson[vCntr];
						// Lessons pass the filter by flag: all of them, only held ones
						// (WithTeacher) or only not-held ones.
						if (Settings.AllLesson
							|| (Settings.HeldLesson && vLes.WithTeacher)
							|| (Settings.NotHeldLesson && !vLes.WithTeacher))
						{
							vCntrLes++;
							MyBufC = MyBuf
								+ Seperator
								+ Qoute(FormatDate2(vLes.Date))
								+ Seperator
								+ Qoute(FormatTime2(vLes.TimeFrom))
								+ Seperator
								+ Qoute(FormatTime2(vLes.TimeTo))
								+ Seperator
								+ Qoute(FormatTime2(vLes.Snooze))
								+ Seperator
								+ Qoute(vLes.TeacherName)
								+ Seperator
								+ vLes.EnrolledCount
								+ Seperator
								+ vLes.AttendanceCount
								+ Seperator
								+ Qoute(vLes.AttendancePro + "%")
								+ Seperator
								+ Qoute(vLes.Comment)
								+ Seperator
								+ Qoute(vLes.Held)
								;
							
							// When neither students nor events are requested, each lesson yields
							// exactly one line.
							if (Settings.StudentInformation || Settings.EventInformation)
							{
								if (Settings.StudentInformation)
								{
									vCntrStu = 0;
									MyBufCL ="";
									ArStuInLesson.Clear();
									LessonDb.ReadStuTeaInLesson(vLes.CourseID, ArStuInLesson, StuTeaRecordType.Student, vLes.ID, false);
									for (vCntr1=0;vCntr1<ArStuInLesson.Count;vCntr1++)
									{
										
										vStuInLes = (StuTeaInLesson)ArStuInLesson[vCntr1];
										if (DC.FindStudent(vStuInLes.StuTeaID, out vStu))
										{
											// Students pass the filter by start time: all of them,
											// only attenders (start time present) or only
											// absentees (empty).
											if (Settings.AllStudent
												|| (Settings.AttendanceStudent && vStuInLes.TimeFrom.Length > 0)
												|| (Settings.NotAttendanceStudent && vStuInLes.TimeFrom.Length == 0))
											{
												vCntrStu++;
												if (vStuInLes.TimeFrom.Length == 0)
												{
													MyBufCLS = GetLocText("Global_No");
												}
												else
												{
													MyBufCLS = GetLocText("Global_Yes");
												}
												
												// Adds the eight student fields to the lesson row;
												// times go through FormatTime2 so they follow the
												// regional or internal choice.
												MyBufCL = MyBufC
													+ Seperator
													+ Qoute(vStu.Name)
													+ Seperator
													+ Qoute(vStu.AltKey)
													+ Seperator
													+ Qoute(vStu.AltInfo)
													+ Seperator
													+ Qoute(vStu.WinLoginName)
													+ Seperator
													+ Qoute(vStu.ComLoginName)
													+ Seperator
													+ Qoute(FormatTime2(vStuInLes.TimeFrom))
													+ Seperator
													+ Qoute(FormatTime2(vStuInLes.TimeTo))
													+ Seperator
													+ Qoute(MyBufCLS)
													;
												
												// With events on, each student line is repeated once
												// per lesson event, so a lesson with 3 passing
												// students and 2 events yields 6 lines.
												if (Settings.EventInformation)
												{
													ExportEventInformation(vLes.CourseID, vLes.ID, MyBufCL, w, Seperator);
												}
												else
												{
													w.WriteLine(MyBufCL);
												}
											}
										}
									}
									// A lesson with no passing students still gets one line, with
									// eight empty quoted student fields, so the lesson is not
									// dropped.
									if (vCntrStu == 0)
									{
										MyBufCL = MyBufC
											+ Seperator
											+ Qoute("")
											+ Seperator
											+ Qoute("")
											+ Seperator
											+ Qoute("")
											+ Seperator
											+ Qoute("")
											+ Seperator
											+ Qoute("")
											+ Seperator
											+ Qoute("")
											+ Seperator
											+ Qoute("")
											+ Seperator
											+ Qoute("")
											;
										
										if (Settings.EventInformation)
										{
											ExportEventInformation(vLes.CourseID, vLes.ID, MyBufCL, w, Seperator);
										}
										else
										{
											w.WriteLine(MyBufCL);
										}
									}
								}
								else
								{
									// Events without students: the event lines build directly on
									// the lesson row.
									if (Settings.EventInformation)
									{
										ExportEventInformation(vLes.CourseID, vLes.ID, MyBufC, w, Seperator);
									}
								}
							}
							else
							{
								w.WriteLine(MyBufC);
							}
							
						}
					}
						
					// A course with no passing lesson still gets one line, padded to the header's
					// column count.
					if (vCntrLes == 0)
					{
						// Ten empty lesson fields in header order: five quoted, two bare fields
						// for the counts (which are never quoted), then three quoted.
						MyBufC = MyBuf
							+ Seperator
							+ Qoute("")
							+ Seperator
							+ Qoute("")
							+ Seperator
							+ Qoute("")
							+ Seperator
							+ Qoute("")
							+ Seperator
							+ Qoute("")
							+ Seperator
							+ Seperator
							+ Seperator
							+ Qoute("")
							+ Seperator
							+ Qoute("")
							+ Seperator
							+ Qoute("")
							;
						
						if (Settings.StudentInformation)
						{
							MyBufC = MyBufC
								+ Seperator
								+ Qoute("")
								+ Seperator
								+ Qoute("")
								+ Seperator
								+ Qoute("")
								+ Seperator
								+ Qoute("")
								+ Seperator
								+ Qoute("")
								+ Seperator
								+ Qoute("")
								+ Seperator
								+ Qoute("")
								+ Seperator
								+ Qoute("")
								;
						}
						
						if (Settings.EventInformation)
						{
							MyBufC = MyBufC
								+ Seperator
								+ Qoute("")
								;
						}
						
						w.WriteLine(MyBufC);
					}
				}
				else
				{
					w.WriteLine(MyBuf);
				}
			}
			
			// The completion message is shown only when the loop ran to the end without a stop.
			if (gExecuteExport)
			{
				statusBarReport.Text = GetLocText("FrmTabReportCourse_Status_ExportComplete") + ArCourseMod2.Count.ToString();
			}
			
			// Runs after both a normal end and a stop, so the lines written before Stop stay in
			// the file.
			w.Flush();
			fsExport.Close();
		}
		
		/// <summary>
		/// Returns 0, 1 or 2 for the kind of selected tree node (none, course, group), where the
		/// last tagged node in the selection decides. It also adjusts the course scope in Settings
		/// to fit.
		/// </summary>
		private void EvalSetting(out int pSel)
		{
			int vCntr, vSel;
			DevExpress.XtraTreeList.Nodes.TreeListNode MyNode;
			vSel = 0;
			
			for (vCntr = 0; vCntr < treeListCourse.Selection.Count; vCntr++)
			{
				MyNode = treeListCourse.Selection[vCntr];
				if (MyNode.Tag != null)
				{
					if (MyNode.Tag.GetType() == typeof(Local_Course))
					{
						vSel = 1;
					}
					if (MyNode.Tag.GetType() == typeof(Grupping))
					{
						vSel = 2;
					}
				}
			}
			
			// Nothing selected forces all courses. A group selection turns a single-course scope
			// into a group scope. A course selection (1) leaves the scope as it is.
			switch(vSel)
			{
				case 0:
					Settings.AllCourse = true;
					Settings.SelectedCourse = false;
					Settings.SelectedCourseGroup = false;
					break;
				case 2:
					if (Settings.SelectedCourse == true)
					{
						Settings.AllCourse = false;
						Settings.SelectedCourse = false;
						Settings.SelectedCourseGroup = true;
					}
					break;
			}
			
			pSel = vSel;
		}
		
		/// <summary>
		/// Encodes the flags as tokens ending in ";". The Load defaults give
		/// "AllCrs;LesInf;AllLes;StdInf;AllStu;RegSet;Q0;". A QouteNo outside 0 to 6 adds no Q
		/// token.
		/// </summary>
		private string SetSettingString()
		{
			string pStr = "";
			
			// Course Section
			if (Settings.AllCourse)
			{
				pStr = pStr + "AllCrs" + ";";
			}
			if (Settings.SelectedCourse)
			{
				pStr = pStr + "SelCrs" + ";";
			}
			if (Settings.SelectedCourseGroup)
			{
				pStr = pStr + "CrsGr" + ";";
			}
			// Lesson Section
			if (Settings.LessonInformation)
			{
				pStr = pStr + "LesInf" + ";";
			}
			if (Settings.AllLesson)
			{
				pStr = pStr + "AllLes" + ";";
			}
			if (Settings.HeldLesson)
			{
				pStr = pStr + "HeldLes" + ";";
			}
			if (Settings.NotHeldLesson)
			{
				pStr = pStr + "NHLes" + ";";
			}
			// Student Section
			if (Settings.EventInformation)
			{
				pStr = pStr + "EventInf" + ";";
			}
			if (Settings.StudentInformation)
			{
				pStr = pStr + "StdInf" + ";";
			}
			if (Settings.AllStudent)
			{
				pStr = pStr + "AllStu" + ";";
			}
			if (Settings.AttendanceStudent)
			{
				pStr = pStr + "AtStu" + ";";
			}
			if (Settings.NotAttendanceStudent)
			{
				pStr = pStr + "NAtStu" + ";";
			}
			// Language
			if (Settings.RegionalSetting)
			{
				pStr = pStr + "RegSet" + ";";
			}
			if (Settings.InternalSetting)
			{
				pStr = pStr + "IntSet" + ";";
			}
			// Qoute
			if (Settings.QouteNo == 0)
			{
				pStr = pStr + "Q0" + ";";
			}
			if (Settings.QouteNo == 1)
			{
				pStr = pStr + "Q1" + ";";
			}
			if (Settings.QouteNo == 2)
			{
				pStr = pStr + "Q2" + ";";
			}
			if (Settings.QouteNo == 3)
			{
				pStr = pStr + "Q3" + ";";
			}
			if (Settings.QouteNo == 4)
			{
				pStr = pStr + "Q4" + ";";
			}
			if (Settings.QouteNo == 5)
			{
				pStr = pStr + "Q5" + ";";
			}
			if (Settings.QouteNo == 6)
			{
				pStr = pStr + "Q6" + ";";
			}
			if (Settings.QouteNo == 6)
			{
				pStr = pStr + "Q6" + ";";
			}
			// Column head
			if (Settings.ColumnHeader)
			{
				pStr = pStr + "ColHed" + ";";
			}
			
			return pStr;
		}
		
		/// <summary>
		/// Applies each token to Settings. A token only sets its flag, and exclusive groups clear
		/// their siblings; a flag whose token is absent keeps the value from Load. Unknown tokens,
		/// including "AllCrs", change nothing.
		/// </summary>
		private void ParseSettingString(string SettingStr, long SettingInt) {
			ImportUtil v = new ImportUtil();
			// GetField takes the next field from SettingStr, which is passed by ref; the loop
			// stops at the first empty field it returns.
			string MyStr = v.GetField(ref SettingStr, SettingStr.Length);

			while (MyStr.Length > 0) {
				switch(MyStr) {
					case "StdInf": Settings.StudentInformation = true; break;
					case "LesInf": Settings.LessonInformation = true; break;
					case "EventInf": Settings.EventInformation = true; break;
					case "SelCrs": Settings.AllCourse = false; Settings.SelectedCourse = true; Settings.SelectedCourseGroup = false; break;
					case "CrsGr": Settings.AllCourse = false; Settings.SelectedCourse = false; Settings.SelectedCourseGroup = true; break;
					case "AllLes": Settings.AllLesson = true; Settings.HeldLesson = false; Settings.NotHeldLesson = false; break;
					case "HeldLes": Settings.AllLesson = false; Settings.HeldLesson = true; Settings.NotHeldLesson = false; break;
					case "NHLes": Settings.AllLesson = false; Settings.HeldLesson = false; Settings.NotHeldLesson = true; break;
					case "AllStu": Settings.AllStudent = true; Settings.AttendanceStudent = false; Settings.NotAttendanceStudent = false; break;
					case "AtStu": Settings.AllStudent = false; Settings.AttendanceStudent = true; Settings.NotAttendanceStudent = false; break;
					case "NAtStu": Settings.AllStudent = false; Settings.AttendanceStudent = false; Settings.NotAttendanceStudent = true; break;
					case "RegSet": Settings.RegionalSetting = true; Settings.InternalSetting = false; break;
					case "IntSet": Settings.RegionalSetting = false; Settings.InternalSetting = true; break;
					case "Q0": Settings.QouteNo = 0; break;
					case "Q1": Settings.QouteNo = 1; break;
					case "Q2": Settings.QouteNo = 2; break;
					case "Q3": Settings.QouteNo = 3; break;
					case "Q4": Settings.QouteNo = 4; break;
					case "Q5": Settings.QouteNo = 5; break;
					case "Q6": Settings.QouteNo = 6; break;
					case "ColHed": Settings.ColumnHeader = true; break;
				}
				MyStr = v.GetField(ref SettingStr, SettingStr.Length);
			}
		}
		
		/// <summary>
		/// Replaces the designer captions with localized text for the window, labels, tabs and
		/// buttons.
		/// </summary>
		public override void UpdateLocalizedText()
		{
			Text = GetLocText("FrmTabReportCourse_Caption");
			
			groupBox.Text = GetLocText("FrmTabReportCourse_groupBox");
			labelCourse.Text = GetLocText("FrmTabReportCourse_labelCourse");
			labelDate.Text = GetLocText("FrmTabReportCourse_labelDate");
			labelTime.Text = GetLocText("FrmTabReportCourse_labelTime");
			tabPageCourse.Text = GetLocText("FrmTabReportCourse_tabPageCourse");
			tabPageLesson.Text = GetLocText("FrmTabReportCourse_tabPageLesson");
			tabPageStuInLesson.Text = GetLocText("FrmTabReportCourse_tabPageStuInLesson");
			tabPageEventInLesson.Text = GetLocText("FrmTabReportCourse_tabPageEventInLesson");
			buttonClose.Text = GetLocText("FrmTabReportCourse_buttonClose");
			buttonExport.Text = GetLocText("FrmTabReportCourse_buttonExport");
			buttonHelp.Text = GetLocText("FrmTabReportCourse_buttonHelp");
			buttonOptions.Text = GetLocText("FrmTabReportCourse_buttonOptions");
			buttonStop.Text = GetLocText("FrmTabReportCourse_buttonStop");
		}
		
		/// <summary>
		/// Must run before the form is used. It stores the lists by reference, clears the selection
		/// and labels, resets the export state and builds the course tree.
		/// </summary>
		public void DoInit(ArrayList pArCourse, ArrayList pArCourseGroup, ArrayList pArPeriod, Period pCurrentPeriod)
		{
			ArCourse = pArCourse;
			ArCourseGroup = pArCourseGroup;
			ArPeriod = pArPeriod;
			CurrentPeriod = pCurrentPeriod;
			CurrentCourse = null;
			CurrentLesson = null;
			labelCourseData.Text = "";
			labelDateData.Text = "";
			labelTimeData.Text = "";
			buttonStop.Visible = false;
			buttonExport.Visible = true;
			gExecuteExport = false;
			
			FillCourse();
		}
		
		/// <summary>
		/// Sets every option to its default, then overlays the saved settings string, export file
		/// name and separator from user configuration, and restores the window position.
		/// </summary>
		private void FrmTabReportCourse_Load(object sender, EventArgs e) {
			Settings.AllCourse = true;
			Settings.SelectedCourse = false;
			Settings.SelectedCourseGroup = false;
			Settings.LessonInformation = true;
			Settings.AllLesson = true;
			Settings.HeldLesson = false;
			Settings.NotHeldLesson = false;
			Settings.EventInformation = false;
			Settings.StudentInformation = true;
			Settings.AllStudent = true;
			Settings.AttendanceStudent = false;
			Settings.NotAttendanceStudent = false;
			Settings.RegionalSetting = true;
			Settings.InternalSetting = false;
			Settings.QouteNo = 0;
			Settings.ColumnHeader = false;
			Settings.ExportFile = "CourseReport.txt";
			Settings.Seperator = ";";
			statusBarReport.Text = "";

			ZENDAVO_UserConfig.GetWindowLocation("ReportCourse", this);

			string vBuf;
			long vInt;
			// The key here must match the one written in Closing, or the saved options are not
			// found.
			if (ZENDAVO_UserConfig.GetUserConfigValue("ReportCourserSeting", out vBuf, out vInt)) {
				ParseSettingString(vBuf, vInt);
			}
			
			// The file name is reset to the default first, so a missing saved value never keeps a
			// name taken from the settings string.
			Settings.ExportFile = "CourseReport.txt";
			if (ZENDAVO_UserConfig.GetUserConfigValue("ReportCourseExpFile", out vBuf, out vInt)) {
				Settings.ExportFile = vBuf;
			}
			
			if (ZENDAVO_UserConfig.GetUserConfigValue("ReportCourseSeperator", out vBuf, out vInt)) {
				Settings.Seperator = vBuf;
			}

		}

		/// <summary>
		/// Saves the window position, the encoded options, the export file name and the separator
		/// under the keys that Load reads.
		/// </summary>
		private void FrmTabReportCourse_Closing(object sender, CancelEventArgs e) {
			ZENDAVO_UserConfig.SetWindowLocation("ReportCourse", this);
			ZENDAVO_UserConfig.SetUserConfigValue("ReportCourserSeting", SetSettingString(), 0);
			ZENDAVO_UserConfig.SetUserConfigValue("ReportCourseExpFile", Settings.ExportFile, 0);
			ZENDAVO_UserConfig.SetUserConfigValue("ReportCourseSeperator", Settings.Seperator, 0);
		}
	}
}
