/*
 * Runs the course edit dialog: course fields, lesson colours, and which students and teachers
 * belong to the course, singly or as groups. DoInit stores the shared lists and fills the plain
 * combos. EditCourse then reads the course's lessons, groups and members from the data cache and
 * splits them into an available tree and an in-course tree for each kind. Menus, keys and
 * drag-and-drop move items between trees and keep the membership lists in step, and teacher
 * changes refresh the main-teacher combo. OK builds a new Course, validates it, copies it into the
 * edited one and raises events.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;

namespace ClassManager {

	/// <summary>
	/// GetLocText, GetHelpNameSpace and helpProviderMain are not declared in this class, so they
	/// are inherited from FrmBaseMain or its bases. The form works on one course at a time, held in
	/// gCourse and gCourse_ID.
	/// </summary>
	public class FrmEditCourseNew : ClassManager.FrmBaseMain {
		private System.Windows.Forms.GroupBox groupBoxCourse;
		private System.Windows.Forms.ComboBox comboBoxGrupping;
		private System.Windows.Forms.TextBox textBoxAltInfo;
		private System.Windows.Forms.TextBox textCourseName;
		private System.Windows.Forms.ComboBox comboBoxTeacher;
		private System.Windows.Forms.ComboBox comboBoxPeriod;
		private System.Windows.Forms.GroupBox groupBoxColor;
		private System.Windows.Forms.RadioButton radioButtonTextColorBlack;
		private System.Windows.Forms.RadioButton radioButtonTextColorWhite;
		private System.Windows.Forms.Label labelColor;
		private System.Windows.Forms.Button buttonBackColor;
		private System.Windows.Forms.Button buttonHelp;
		private System.Windows.Forms.Button buttonOK;
		private System.Windows.Forms.Button buttonCancel;
		/// <summary>
		/// The available tree holds an "all" root node with the ungrouped students as its children,
		/// plus one top-level node per group that is not in the course.
		/// </summary>
		private DevExpress.XtraTreeList.TreeList treeListAvStudent;
		/// <summary>
		/// The in-course tree holds the course's students as top-level rows and each course group
		/// as a top-level node with its members as children.
		/// </summary>
		private DevExpress.XtraTreeList.TreeList treeListStudentInCourse;
		private System.Windows.Forms.ImageList imageList1;
		/// <summary>
		/// The right-click handlers show these context menus at the mouse position.
		/// </summary>
		private System.Windows.Forms.ContextMenu contextMenuAvStudent;
		private System.Windows.Forms.MenuItem menuItemAvStudentAdd;
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.GroupBox groupBoxInCourse;
		private System.Windows.Forms.ContextMenu contextMenuStudentInCourse;
		private System.Windows.Forms.MenuItem menuItemStudentInCourseDelete;
		private System.Windows.Forms.ColorDialog colorDialog;
		private System.Windows.Forms.GroupBox groupBoxAvStudent;
		private System.Windows.Forms.Button buttonNewGroup;
		private System.Windows.Forms.Label labelCourseName;
		private System.Windows.Forms.Label labelGroup;
		private System.Windows.Forms.Label labelTeacher;
		private System.Windows.Forms.Label labelPeriod;
		private System.Windows.Forms.Label labelComment;
		private System.Windows.Forms.TabControl tabControl;
		private System.Windows.Forms.TabPage tabPageStudent;
		private System.Windows.Forms.TabPage tabPageTeacher;
		private System.Windows.Forms.GroupBox groupBoxAvTeacher;
		private DevExpress.XtraTreeList.TreeList treeListAvTeacher;
		private DevExpress.XtraTreeList.TreeList treeListTeacherInCourse;
		private System.Windows.Forms.GroupBox groupBoxInCourseTeacher;
		private System.Windows.Forms.Label labelAltKey;
		private System.Windows.Forms.TextBox textBoxAltKey;
		private System.Windows.Forms.ImageList imageList2;
		private System.Windows.Forms.ContextMenu contextMenuAvTeacher;
		private System.Windows.Forms.MenuItem menuItemAvTeacherAdd;
		private System.Windows.Forms.ContextMenu contextMenuTeacherInCourse;
		private System.Windows.Forms.MenuItem menuItemTeacherInCourseDelete;
		/// <summary>
		/// Placeholder page, disposed in the Load handler so that only the student and teacher tabs
		/// remain.
		/// </summary>
		private System.Windows.Forms.TabPage tabPageDummy;

		#region Attributes

		/// <summary>
		/// Items in ArCourseGroup and comboBoxGrupping are added in the same order, so a combo
		/// index can be used directly as a list index. ChangeCourse and UpdateGrupping rely on
		/// this.
		/// </summary>
		private ArrayList ArCourse, ArCourseGroup;
		/// <summary>
		/// Full lists of teachers and students passed to DoInit. The LoadAv methods split them into
		/// available and in-course entries by ID.
		/// </summary>
		private ArrayList ArTeacher, ArStudent;
		/// <summary>
		/// Every term. FillTermCombo lists the open terms from it plus the course's own term.
		/// </summary>
		private ArrayList ArPeriod;

		/// <summary>
		/// Students in the course on their own, not through a group. Entries are matched by ID.
		/// This list, the group list below and the teacher pair are handed to Event_NewCourse on
		/// OK.
		/// </summary>
		ArrayList lArStudentCourse = new System.Collections.ArrayList();
		/// <summary>
		/// Student groups in the course. The add paths test this list with Contains, and the remove
		/// paths match by ID.
		/// </summary>
		ArrayList lArStudentGroupCourse = new System.Collections.ArrayList();
		/// <summary>
		/// Every student group read from the cache. LoadAvStudent sorts these into the two trees.
		/// </summary>
		ArrayList lArStudentGroup = new System.Collections.ArrayList();

		/// <summary>
		/// Teacher counterparts of the three student lists above, kept the same way.
		/// </summary>
		ArrayList lArTeacherCourse = new System.Collections.ArrayList();
		ArrayList lArTeacherGroupCourse = new System.Collections.ArrayList();
		ArrayList lArTeacherGroup = new System.Collections.ArrayList();

		/// <summary>
		/// The course's lessons, read in EditCourse. CheckMissingTeacher may rewrite their teacher
		/// slots.
		/// </summary>
		ArrayList lArLesson = new System.Collections.ArrayList();

		/// <summary>
		/// -1 marks a new course: DoInit sets it, and buttonOK_Click reads it. EditCourse replaces
		/// it with the course's ID, and ChangeCourse copies it into the new course.
		/// </summary>
		long gCourse_ID;
		/// <summary>
		/// The course object given to EditCourse. ChangeCourse overwrites its content on OK, and
		/// FillTeacherCombo reads its stored default teacher.
		/// </summary>
		Course gCourse;
		/// <summary>
		/// Root nodes with a null Tag, rebuilt by each LoadAv call. The handlers compare nodes
		/// against them to detect the "select all" row.
		/// </summary>
		DevExpress.XtraTreeList.Nodes.TreeListNode gAvStudentRootNode;
		DevExpress.XtraTreeList.Nodes.TreeListNode gAvTeacherRootNode;

		/// <summary>
		/// Used only to filter key presses in the three text boxes.
		/// </summary>
		ClassManagerTool Cst = new ClassManagerTool();
		NCS_DataBase LessonDb = NCS_DataBase.GetInstance();

		/// <summary>
		/// Cache used for groups, group members, course members and lessons.
		/// </summary>
		DataCache DC = DataCache.GetInstance();
		/// <summary>
		/// Stores the window position under the key "EditCourse". It is read on Load and written on
		/// Closing.
		/// </summary>
		UserConfig NCS_UserConfig = UserConfig.GetInstance();

		#endregion

		/// <summary>
		/// Builds only the controls. The lists, trees and combos stay empty until DoInit and
		/// EditCourse run.
		/// </summary>
		public FrmEditCourseNew() {
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing) {
			// Releases the components container, which owns both image lists.
			if (disposing) {
				if (components != null) {
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
	
		/// <summary>
		/// Designer layout and event wiring. Tree columns are not created here; InitStudentInCourse
		/// adds them at run time. In both image lists index 0 is the single-person icon and index 1
		/// the group icon, which match the StateImageIndex values set when rows are added. The
		/// dummy tab is first and selected at start.
		/// </summary>
		private void InitializeComponent() {
			this.components = (System.ComponentModel.IContainer)(new System.ComponentModel.Container());
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmEditCourseNew));
			this.treeListAvStudent = new DevExpress.XtraTreeList.TreeList();
			this.imageList1 = new System.Windows.Forms.ImageList(this.components);
			this.groupBoxCourse = new System.Windows.Forms.GroupBox();
			this.textBoxAltKey = new System.Windows.Forms.TextBox();
			this.labelAltKey = new System.Windows.Forms.Label();
			this.buttonNewGroup = new System.Windows.Forms.Button();
			this.labelCourseName = new System.Windows.Forms.Label();
			this.comboBoxGrupping = new System.Windows.Forms.ComboBox();
			this.labelGroup = new System.Windows.Forms.Label();
			this.textBoxAltInfo = new System.Windows.Forms.TextBox();
			this.textCourseName = new System.Windows.Forms.TextBox();
			this.labelComment = new System.Windows.Forms.Label();
			this.comboBoxTeacher = new System.Windows.Forms.ComboBox();
			this.labelTeacher = new System.Windows.Forms.Label();
			this.comboBoxPeriod = new System.Windows.Forms.ComboBox();
			this.labelPeriod = new System.Windows.Forms.Label();
			this.groupBoxColor = new System.Windows.Forms.GroupBox();
			this.radioButtonTextColorBlack = new System.Windows.Forms.RadioButton();
			this.radioButtonTextColorWhite = new System.Windows.Forms.RadioButton();
			this.labelColor = new System.Windows.Forms.Label();
			this.buttonBackColor = new System.Windows.Forms.Button();
			this.buttonHelp = new System.Windows.Forms.Button();
			this.buttonOK = new System.Windows.Forms.Button();
			this.buttonCancel = new System.Windows.Forms.Button();
			this.treeListStudentInCourse = new DevExpress.XtraTreeList.TreeList();
			this.contextMenuAvStudent = new System.Windows.Forms.ContextMenu();
			this.menuItemAvStudentAdd = new System.Windows.Forms.MenuItem();
			this.groupBoxInCourse = new System.Windows.Forms.GroupBox();
			this.groupBoxAvStudent = new System.Windows.Forms.GroupBox();
			this.contextMenuStudentInCourse = new System.Windows.Forms.ContextMenu();
			this.menuItemStudentInCourseDelete = new System.Windows.Forms.MenuItem();
			this.colorDialog = new System.Windows.Forms.ColorDialog();
			this.tabControl = new System.Windows.Forms.TabControl();
			this.tabPageDummy = new System.Windows.Forms.TabPage();
			this.tabPageStudent = new System.Windows.Forms.TabPage();
			this.tabPageTeacher = new System.Windows.Forms.TabPage();
			this.groupBoxInCourseTeacher = new System.Windows.Forms.GroupBox();
			this.treeListTeacherInCourse = new DevExpress.XtraTreeList.TreeList();
			this.imageList2 = new System.Windows.Forms.ImageList(this.components);
			this.groupBoxAvTeacher = new System.Windows.Forms.GroupBox();
			this.treeListAvTeacher = new DevExpress.XtraTreeList.TreeList();
			this.contextMenuAvTeacher = new System.Windows.Forms.ContextMenu();
			this.menuItemAvTeacherAdd = new System.Windows.Forms.MenuItem();
			this.contextMenuTeacherInCourse = new System.Windows.Forms.ContextMenu();
			this.menuItemTeacherInCourseDelete = new System.Windows.Forms.MenuItem();
			((System.ComponentModel.ISupportInitialize)(this.treeListAvStudent)).BeginInit();
			this.groupBoxCourse.SuspendLayout();
			this.groupBoxColor.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.treeListStudentInCourse)).BeginInit();
			this.groupBoxInCourse.SuspendLayout();
			this.groupBoxAvStudent.SuspendLayout();
			this.tabControl.SuspendLayout();
			this.tabPageStudent.SuspendLayout();
			this.tabPageTeacher.SuspendLayout();
			this.groupBoxInCourseTeacher.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.treeListTeacherInCourse)).BeginInit();
			this.groupBoxAvTeacher.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.treeListAvTeacher)).BeginInit();
			this.SuspendLayout();
			// 
			// treeListAvStudent
			// 
			this.treeListAvStudent.Anchor = ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right;
			this.treeListAvStudent.BehaviorOptions = (DevExpress.XtraTreeList.BehaviorOptionsFlags)131090;
			this.treeListAvStudent.Location = new System.Drawing.Point(8, 16);
			this.treeListAvStudent.Name = "treeListAvStudent";
			this.treeListAvStudent.ShowButtonMode = (DevExpress.XtraTreeList.ShowButtonModeEnum)1;
			this.treeListAvStudent.Size = new System.Drawing.Size(352, 176);
			this.treeListAvStudent.StateImageList = this.imageList1;
			this.treeListAvStudent.TabIndex = 31;
			this.treeListAvStudent.Text = "treeList1";
			this.treeListAvStudent.ViewOptions = (DevExpress.XtraTreeList.ViewOptionsFlags)526;
			this.treeListAvStudent.DragLeave += new System.EventHandler(this.treeListAvStudent_DragLeave);
			this.treeListAvStudent.KeyDown += new System.Windows.Forms.KeyEventHandler(this.treeListAvStudent_KeyDown);
			this.treeListAvStudent.MouseUp += new System.Windows.Forms.MouseEventHandler(this.treeListAvStudent_MouseUp);
			this.treeListAvStudent.DragOver += new System.Windows.Forms.DragEventHandler(this.treeListAvStudent_DragOver);
			this.treeListAvStudent.DragDrop += new System.Windows.Forms.DragEventHandler(this.treeListAvStudent_DragDrop);
			this.treeListAvStudent.GiveFeedback += new System.Windows.Forms.GiveFeedbackEventHandler(this.treeListAvStudent_GiveFeedback);
			// 
			// imageList1
			// 
			this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
			this.imageList1.TransparentColor = System.Drawing.Color.SpringGreen;
			this.imageList1.Images.SetKeyName(0, "StudentCLM-16x16.ico");
			this.imageList1.Images.SetKeyName(1, "StudentGroup.ico");
			// 
			// groupBoxCourse
			// 
			this.groupBoxCourse.Controls.Add(this.textBoxAltKey);
			this.groupBoxCourse.Controls.Add(this.labelAltKey);
			this.groupBoxCourse.Controls.Add(this.buttonNewGroup);
			this.groupBoxCourse.Controls.Add(this.labelCourseName);
			this.groupBoxCourse.Controls.Add(this.comboBoxGrupping);
			this.groupBoxCourse.Controls.Add(this.labelGroup);
			this.groupBoxCourse.Controls.Add(this.textBoxAltInfo);
			this.groupBoxCourse.Controls.Add(this.textCourseName);
			this.groupBoxCourse.Controls.Add(this.labelComment);
			this.groupBoxCourse.Controls.Add(this.comboBoxTeacher);
			this.groupBoxCourse.Controls.Add(this.labelTeacher);
			this.groupBoxCourse.Controls.Add(this.comboBoxPeriod);
			this.groupBoxCourse.Controls.Add(this.labelPeriod);
			this.groupBoxCourse.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.groupBoxCourse.Location = new System.Drawing.Point(8, 8);
			this.groupBoxCourse.Name = "groupBoxCourse";
			this.groupBoxCourse.Size = new System.Drawing.Size(232, 336);
			this.groupBoxCourse.TabIndex = 1;
			this.groupBoxCourse.TabStop = false;
			this.groupBoxCourse.Text = "Course";
			// 
			// textBoxAltKey
			// 
			this.textBoxAltKey.Location = new System.Drawing.Point(16, 88);
			this.textBoxAltKey.Name = "textBoxAltKey";
			this.textBoxAltKey.Size = new System.Drawing.Size(200, 20);
			this.textBoxAltKey.TabIndex = 5;
			this.textBoxAltKey.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBoxAltKey_KeyPress);
			this.textBoxAltKey.Enter += new System.EventHandler(this.textBoxAltKey_Enter);
			// 
			// labelAltKey
			// 
			this.labelAltKey.Location = new System.Drawing.Point(16, 72);
			this.labelAltKey.Name = "labelAltKey";
			this.labelAltKey.Size = new System.Drawing.Size(200, 16);
			this.labelAltKey.TabIndex = 4;
			this.labelAltKey.Text = "Q AltKey";
			// 
			// buttonNewGroup
			// 
			this.buttonNewGroup.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.buttonNewGroup.Location = new System.Drawing.Point(112, 160);
			this.buttonNewGroup.Name = "buttonNewGroup";
			this.buttonNewGroup.Size = new System.Drawing.Size(104, 24);
			this.buttonNewGroup.TabIndex = 8;
			this.buttonNewGroup.Text = "New Group ...";
			this.buttonNewGroup.Click += new System.EventHandler(this.buttonNewGroup_Click);
			// 
			// labelCourseName
			// 
			this.labelCourseName.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.labelCourseName.Location = new System.Drawing.Point(16, 24);
			this.labelCourseName.Name = "labelCourseName";
			this.labelCourseName.Size = new System.Drawing.Size(184, 16);
			this.labelCourseName.TabIndex = 2;
			this.labelCourseName.Text = "Course Name:";
			// 
			// comboBoxGrupping
			// 
			this.comboBoxGrupping.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxGrupping.Location = new System.Drawing.Point(16, 136);
			this.comboBoxGrupping.Name = "comboBoxGrupping";
			this.comboBoxGrupping.Size = new System.Drawing.Size(200, 21);
			this.comboBoxGrupping.TabIndex = 7;
			// 
			// labelGroup
			// 
			this.labelGroup.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.labelGroup.Location = new System.Drawing.Point(16, 120);
			this.labelGroup.Name = "labelGroup";
			this.labelGroup.Size = new System.Drawing.Size(184, 16);
			this.labelGroup.TabIndex = 6;
			this.labelGroup.Text = "Group:";
			// 
			// textBoxAltInfo
			// 
			this.textBoxAltInfo.Location = new System.Drawing.Point(16, 304);
			this.textBoxAltInfo.Name = "textBoxAltInfo";
			this.textBoxAltInfo.Size = new System.Drawing.Size(200, 20);
			this.textBoxAltInfo.TabIndex = 14;
			this.textBoxAltInfo.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBoxAltInfo_KeyPress);
			this.textBoxAltInfo.Enter += new System.EventHandler(this.textBoxAltInfo_Enter);
			// 
			// textCourseName
			// 
			this.textCourseName.Location = new System.Drawing.Point(16, 40);
			this.textCourseName.Name = "textCourseName";
			this.textCourseName.Size = new System.Drawing.Size(200, 20);
			this.textCourseName.TabIndex = 3;
			this.textCourseName.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textCourseName_KeyPress);
			this.textCourseName.Enter += new System.EventHandler(this.textCourseName_Enter);
			// 
			// labelComment
			// 
			this.labelComment.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.labelComment.Location = new System.Drawing.Point(16, 288);
			this.labelComment.Name = "labelComment";
			this.labelComment.Size = new System.Drawing.Size(192, 16);
			this.labelComment.TabIndex = 13;
			this.labelComment.Text = "Comments:";
			// 
			// comboBoxTeacher
			// 
			this.comboBoxTeacher.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxTeacher.Location = new System.Drawing.Point(16, 256);
			this.comboBoxTeacher.Name = "comboBoxTeacher";
			this.comboBoxTeacher.Size = new System.Drawing.Size(200, 21);
			this.comboBoxTeacher.Sorted = true;
			this.comboBoxTeacher.TabIndex = 12;
			// 
			// labelTeacher
			// 
			this.labelTeacher.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.labelTeacher.Location = new System.Drawing.Point(16, 240);
			this.labelTeacher.Name = "labelTeacher";
			this.labelTeacher.Size = new System.Drawing.Size(192, 16);
			this.labelTeacher.TabIndex = 11;
			this.labelTeacher.Text = "Teacher:";
			// 
			// comboBoxPeriod
			// 
			this.comboBoxPeriod.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxPeriod.Location = new System.Drawing.Point(16, 208);
			this.comboBoxPeriod.Name = "comboBoxPeriod";
			this.comboBoxPeriod.Size = new System.Drawing.Size(200, 21);
			this.comboBoxPeriod.TabIndex = 10;
			// 
			// labelPeriod
			// 
			this.labelPeriod.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.labelPeriod.Location = new System.Drawing.Point(16, 192);
			this.labelPeriod.Name = "labelPeriod";
			this.labelPeriod.Size = new System.Drawing.Size(176, 16);
			this.labelPeriod.TabIndex = 9;
			this.labelPeriod.Text = "Term:";
			// 
			// groupBoxColor
			// 
			this.groupBoxColor.Controls.Add(this.radioButtonTextColorBlack);
			this.groupBoxColor.Controls.Add(this.radioButtonTextColorWhite);
			this.groupBoxColor.Controls.Add(this.labelColor);
			this.groupBoxColor.Controls.Add(this.buttonBackColor);
			this.groupBoxColor.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.groupBoxColor.Location = new System.Drawing.Point(8, 352);
			this.groupBoxColor.Name = "groupBoxColor";
			this.groupBoxColor.Size = new System.Drawing.Size(232, 120);
			this.groupBoxColor.TabIndex = 20;
			this.groupBoxColor.TabStop = false;
			this.groupBoxColor.Text = "Lesson Colors";
			// 
			// radioButtonTextColorBlack
			// 
			this.radioButtonTextColorBlack.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.radioButtonTextColorBlack.Location = new System.Drawing.Point(8, 64);
			this.radioButtonTextColorBlack.Name = "radioButtonTextColorBlack";
			this.radioButtonTextColorBlack.Size = new System.Drawing.Size(168, 24);
			this.radioButtonTextColorBlack.TabIndex = 23;
			this.radioButtonTextColorBlack.Text = "Black Text Color";
			// 
			// radioButtonTextColorWhite
			// 
			this.radioButtonTextColorWhite.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.radioButtonTextColorWhite.Location = new System.Drawing.Point(8, 48);
			this.radioButtonTextColorWhite.Name = "radioButtonTextColorWhite";
			this.radioButtonTextColorWhite.Size = new System.Drawing.Size(168, 16);
			this.radioButtonTextColorWhite.TabIndex = 22;
			this.radioButtonTextColorWhite.Text = "White Text Color";
			this.radioButtonTextColorWhite.CheckedChanged += new System.EventHandler(this.radioButtonTextColorWhite_CheckedChanged);
			// 
			// labelColor
			// 
			this.labelColor.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.labelColor.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.labelColor.Location = new System.Drawing.Point(8, 88);
			this.labelColor.Name = "labelColor";
			this.labelColor.Size = new System.Drawing.Size(168, 16);
			this.labelColor.TabIndex = 24;
			this.labelColor.Text = "Lesson Colors";
			this.labelColor.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// buttonBackColor
			// 
			this.buttonBackColor.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.buttonBackColor.Location = new System.Drawing.Point(8, 16);
			this.buttonBackColor.Name = "buttonBackColor";
			this.buttonBackColor.Size = new System.Drawing.Size(168, 24);
			this.buttonBackColor.TabIndex = 21;
			this.buttonBackColor.Text = "Change Background Color ...";
			this.buttonBackColor.Click += new System.EventHandler(this.buttonBackColor_Click);
			// 
			// buttonHelp
			// 
			this.buttonHelp.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.buttonHelp.Location = new System.Drawing.Point(168, 480);
			this.buttonHelp.Name = "buttonHelp";
			this.buttonHelp.Size = new System.Drawing.Size(72, 24);
			this.buttonHelp.TabIndex = 52;
			this.buttonHelp.Text = "&Help";
			this.buttonHelp.Click += new System.EventHandler(this.buttonHelp_Click);
			// 
			// buttonOK
			// 
			this.buttonOK.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.buttonOK.Location = new System.Drawing.Point(8, 480);
			this.buttonOK.Name = "buttonOK";
			this.buttonOK.Size = new System.Drawing.Size(72, 24);
			this.buttonOK.TabIndex = 50;
			this.buttonOK.Text = "OK";
			this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
			// 
			// buttonCancel
			// 
			this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.buttonCancel.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.buttonCancel.Location = new System.Drawing.Point(88, 480);
			this.buttonCancel.Name = "buttonCancel";
			this.buttonCancel.Size = new System.Drawing.Size(72, 24);
			this.buttonCancel.TabIndex = 51;
			this.buttonCancel.Text = "Cancel";
			this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
			// 
			// treeListStudentInCourse
			// 
			this.treeListStudentInCourse.Anchor = ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right;
			this.treeListStudentInCourse.BehaviorOptions = (DevExpress.XtraTreeList.BehaviorOptionsFlags)460182;
			this.treeListStudentInCourse.Location = new System.Drawing.Point(8, 16);
			this.treeListStudentInCourse.Name = "treeListStudentInCourse";
			this.treeListStudentInCourse.Size = new System.Drawing.Size(352, 176);
			this.treeListStudentInCourse.StateImageList = this.imageList1;
			this.treeListStudentInCourse.TabIndex = 41;
			this.treeListStudentInCourse.Text = "treeList2";
			this.treeListStudentInCourse.ViewOptions = (DevExpress.XtraTreeList.ViewOptionsFlags)526;
			this.treeListStudentInCourse.DragLeave += new System.EventHandler(this.treeListStudentInCourse_DragLeave);
			this.treeListStudentInCourse.KeyDown += new System.Windows.Forms.KeyEventHandler(this.treeListStudentInCourse_KeyDown);
			this.treeListStudentInCourse.MouseUp += new System.Windows.Forms.MouseEventHandler(this.treeListStudentInCourse_MouseUp);
			this.treeListStudentInCourse.DragOver += new System.Windows.Forms.DragEventHandler(this.treeListStudentInCourse_DragOver);
			this.treeListStudentInCourse.DragDrop += new System.Windows.Forms.DragEventHandler(this.treeListStudentInCourse_DragDrop);
			this.treeListStudentInCourse.GiveFeedback += new System.Windows.Forms.GiveFeedbackEventHandler(this.treeListStudentInCourse_GiveFeedback);
			// 
			// contextMenuAvStudent
			// 
			this.contextMenuAvStudent.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																								  this.menuItemAvStudentAdd});
			// 
			// menuItemAvStudentAdd
			// 
			this.menuItemAvStudentAdd.Index = 0;
			this.menuItemAvStudentAdd.Text = "Add selected to Course";
			this.menuItemAvStudentAdd.Click += new System.EventHandler(this.menuItemAvStudentAdd_Click);
			// 
			// groupBoxInCourse
			// 
			this.groupBoxInCourse.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right;
			this.groupBoxInCourse.Controls.Add(this.treeListStudentInCourse);
			this.groupBoxInCourse.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.groupBoxInCourse.Location = new System.Drawing.Point(8, 256);
			this.groupBoxInCourse.Name = "groupBoxInCourse";
			this.groupBoxInCourse.Size = new System.Drawing.Size(368, 200);
			this.groupBoxInCourse.TabIndex = 40;
			this.groupBoxInCourse.TabStop = false;
			this.groupBoxInCourse.Text = "Students in Course";
			// 
			// groupBoxAvStudent
			// 
			this.groupBoxAvStudent.Anchor = ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right);
			this.groupBoxAvStudent.Controls.Add(this.treeListAvStudent);
			this.groupBoxAvStudent.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.groupBoxAvStudent.Location = new System.Drawing.Point(8, 8);
			this.groupBoxAvStudent.Name = "groupBoxAvStudent";
			this.groupBoxAvStudent.Size = new System.Drawing.Size(368, 200);
			this.groupBoxAvStudent.TabIndex = 30;
			this.groupBoxAvStudent.TabStop = false;
			this.groupBoxAvStudent.Text = "Available Students";
			// 
			// contextMenuStudentInCourse
			// 
			this.contextMenuStudentInCourse.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																										this.menuItemStudentInCourseDelete});
			// 
			// menuItemStudentInCourseDelete
			// 
			this.menuItemStudentInCourseDelete.Index = 0;
			this.menuItemStudentInCourseDelete.Text = "Remove selected from Course";
			this.menuItemStudentInCourseDelete.Click += new System.EventHandler(this.menuItemStudentInCourseDelete_Click);
			// 
			// tabControl
			// 
			this.tabControl.Anchor = (((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right);
			this.tabControl.Controls.Add(this.tabPageDummy);
			this.tabControl.Controls.Add(this.tabPageStudent);
			this.tabControl.Controls.Add(this.tabPageTeacher);
			this.tabControl.Location = new System.Drawing.Point(248, 8);
			this.tabControl.Name = "tabControl";
			this.tabControl.SelectedIndex = 0;
			this.tabControl.Size = new System.Drawing.Size(392, 488);
			this.tabControl.TabIndex = 53;
			this.tabControl.SelectedIndexChanged += new System.EventHandler(this.tabControl_SelectedIndexChanged);
			// 
			// tabPageDummy
			// 
			this.tabPageDummy.Location = new System.Drawing.Point(4, 22);
			this.tabPageDummy.Name = "tabPageDummy";
			this.tabPageDummy.Size = new System.Drawing.Size(384, 462);
			this.tabPageDummy.TabIndex = 2;
			this.tabPageDummy.Text = "Dummy tabPage";
			// 
			// tabPageStudent
			// 
			this.tabPageStudent.Controls.Add(this.groupBoxAvStudent);
			this.tabPageStudent.Controls.Add(this.groupBoxInCourse);
			this.tabPageStudent.Location = new System.Drawing.Point(4, 22);
			this.tabPageStudent.Name = "tabPageStudent";
			this.tabPageStudent.Size = new System.Drawing.Size(384, 462);
			this.tabPageStudent.TabIndex = 0;
			this.tabPageStudent.Text = "QStudents";
			// 
			// tabPageTeacher
			// 
			this.tabPageTeacher.Controls.Add(this.groupBoxInCourseTeacher);
			this.tabPageTeacher.Controls.Add(this.groupBoxAvTeacher);
			this.tabPageTeacher.Location = new System.Drawing.Point(4, 22);
			this.tabPageTeacher.Name = "tabPageTeacher";
			this.tabPageTeacher.Size = new System.Drawing.Size(384, 462);
			this.tabPageTeacher.TabIndex = 1;
			this.tabPageTeacher.Text = "QTeacher";
			// 
			// groupBoxInCourseTeacher
			// 
			this.groupBoxInCourseTeacher.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right;
			this.groupBoxInCourseTeacher.Controls.Add(this.treeListTeacherInCourse);
			this.groupBoxInCourseTeacher.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.groupBoxInCourseTeacher.Location = new System.Drawing.Point(8, 256);
			this.groupBoxInCourseTeacher.Name = "groupBoxInCourseTeacher";
			this.groupBoxInCourseTeacher.Size = new System.Drawing.Size(368, 200);
			this.groupBoxInCourseTeacher.TabIndex = 1;
			this.groupBoxInCourseTeacher.TabStop = false;
			this.groupBoxInCourseTeacher.Text = "groupBox2";
			// 
			// treeListTeacherInCourse
			// 
			this.treeListTeacherInCourse.AllowDrop = true;
			this.treeListTeacherInCourse.Anchor = ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right;
			this.treeListTeacherInCourse.BehaviorOptions = (DevExpress.XtraTreeList.BehaviorOptionsFlags)460182;
			this.treeListTeacherInCourse.Location = new System.Drawing.Point(8, 16);
			this.treeListTeacherInCourse.Name = "treeListTeacherInCourse";
			this.treeListTeacherInCourse.Size = new System.Drawing.Size(352, 176);
			this.treeListTeacherInCourse.StateImageList = this.imageList2;
			this.treeListTeacherInCourse.TabIndex = 42;
			this.treeListTeacherInCourse.Text = "treeList2";
			this.treeListTeacherInCourse.ViewOptions = (DevExpress.XtraTreeList.ViewOptionsFlags)526;
			this.treeListTeacherInCourse.DragLeave += new System.EventHandler(this.treeListTeacherInCourse_DragLeave);
			this.treeListTeacherInCourse.KeyDown += new System.Windows.Forms.KeyEventHandler(this.treeListTeacherInCourse_KeyDown);
			this.treeListTeacherInCourse.MouseUp += new System.Windows.Forms.MouseEventHandler(this.treeListTeacherInCourse_MouseUp);
			this.treeListTeacherInCourse.DragOver += new System.Windows.Forms.DragEventHandler(this.treeListTeacherInCourse_DragOver);
			this.treeListTeacherInCourse.DragDrop += new System.Windows.Forms.DragEventHandler(this.treeListTeacherInCourse_DragDrop);
			this.treeListTeacherInCourse.GiveFeedback += new System.Windows.Forms.GiveFeedbackEventHandler(this.treeListTeacherInCourse_GiveFeedback);
			// 
			// imageList2
			// 
			this.imageList2.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList2.ImageStream")));
			this.imageList2.TransparentColor = System.Drawing.Color.Transparent;
			this.imageList2.Images.SetKeyName(0, "TeacherCLM-16x16.ico");
			this.imageList2.Images.SetKeyName(1, "TeacherGroup.ico");
			// 
			// groupBoxAvTeacher
			// 
			this.groupBoxAvTeacher.Anchor = ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right);
			this.groupBoxAvTeacher.Controls.Add(this.treeListAvTeacher);
			this.groupBoxAvTeacher.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.groupBoxAvTeacher.Location = new System.Drawing.Point(8, 8);
			this.groupBoxAvTeacher.Name = "groupBoxAvTeacher";
			this.groupBoxAvTeacher.Size = new System.Drawing.Size(368, 200);
			this.groupBoxAvTeacher.TabIndex = 0;
			this.groupBoxAvTeacher.TabStop = false;
			this.groupBoxAvTeacher.Text = "groupBox1";
			// 
			// treeListAvTeacher
			// 
			this.treeListAvTeacher.AllowDrop = true;
			this.treeListAvTeacher.Anchor = ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right;
			this.treeListAvTeacher.BehaviorOptions = (DevExpress.XtraTreeList.BehaviorOptionsFlags)131090;
			this.treeListAvTeacher.Location = new System.Drawing.Point(8, 16);
			this.treeListAvTeacher.Name = "treeListAvTeacher";
			this.treeListAvTeacher.ShowButtonMode = (DevExpress.XtraTreeList.ShowButtonModeEnum)1;
			this.treeListAvTeacher.Size = new System.Drawing.Size(352, 176);
			this.treeListAvTeacher.StateImageList = this.imageList2;
			this.treeListAvTeacher.TabIndex = 32;
			this.treeListAvTeacher.Text = "treeList1";
			this.treeListAvTeacher.ViewOptions = (DevExpress.XtraTreeList.ViewOptionsFlags)526;
			this.treeListAvTeacher.DragLeave += new System.EventHandler(this.treeListAvTeacher_DragLeave);
			this.treeListAvTeacher.KeyDown += new System.Windows.Forms.KeyEventHandler(this.treeListAvTeacher_KeyDown);
			this.treeListAvTeacher.MouseUp += new System.Windows.Forms.MouseEventHandler(this.treeListAvTeacher_MouseUp);
			this.treeListAvTeacher.DragOver += new System.Windows.Forms.DragEventHandler(this.treeListAvTeacher_DragOver);
			this.treeListAvTeacher.DragDrop += new System.Windows.Forms.DragEventHandler(this.treeListAvTeacher_DragDrop);
			this.treeListAvTeacher.GiveFeedback += new System.Windows.Forms.GiveFeedbackEventHandler(this.treeListAvTeacher_GiveFeedback);
			// 
			// contextMenuAvTeacher
			// 
			this.contextMenuAvTeacher.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																								  this.menuItemAvTeacherAdd});
			// 
			// menuItemAvTeacherAdd
			// 
			this.menuItemAvTeacherAdd.Index = 0;
			this.menuItemAvTeacherAdd.Text = "Q Add";
			this.menuItemAvTeacherAdd.Click += new System.EventHandler(this.menuItemAvTeacherAdd_Click);
			// 
			// contextMenuTeacherInCourse
			// 
			this.contextMenuTeacherInCourse.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																										this.menuItemTeacherInCourseDelete});
			// 
			// menuItemTeacherInCourseDelete
			// 
			this.menuItemTeacherInCourseDelete.Index = 0;
			this.menuItemTeacherInCourseDelete.Text = "Q Remove";
			this.menuItemTeacherInCourseDelete.Click += new System.EventHandler(this.menuItemTeacherInCourseDelete_Click);
			// 
			// FrmEditCourseNew
			// 
			this.AcceptButton = this.buttonOK;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.CancelButton = this.buttonCancel;
			this.ClientSize = new System.Drawing.Size(648, 510);
			this.Controls.Add(this.tabControl);
			this.Controls.Add(this.buttonHelp);
			this.Controls.Add(this.buttonOK);
			this.Controls.Add(this.buttonCancel);
			this.Controls.Add(this.groupBoxColor);
			this.Controls.Add(this.groupBoxCourse);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MinimumSize = new System.Drawing.Size(656, 504);
			this.Name = "FrmEditCourseNew";
			this.Text = "Temp";
			this.Load += new System.EventHandler(this.FrmEditCourseNew_Load);
			this.Activated += new System.EventHandler(this.FrmEditCourseNew_Activated);
			this.Closing += new System.ComponentModel.CancelEventHandler(this.FrmEditCourseNew_Closing);
			this.Resize += new System.EventHandler(this.FrmEditCourseNew_Resize);
			((System.ComponentModel.ISupportInitialize)(this.treeListAvStudent)).EndInit();
			this.groupBoxCourse.ResumeLayout(false);
			this.groupBoxCourse.PerformLayout();
			this.groupBoxColor.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.treeListStudentInCourse)).EndInit();
			this.groupBoxInCourse.ResumeLayout(false);
			this.groupBoxAvStudent.ResumeLayout(false);
			this.tabControl.ResumeLayout(false);
			this.tabPageStudent.ResumeLayout(false);
			this.tabPageTeacher.ResumeLayout(false);
			this.groupBoxInCourseTeacher.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.treeListTeacherInCourse)).EndInit();
			this.groupBoxAvTeacher.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.treeListAvTeacher)).EndInit();
			this.ResumeLayout(false);

		}


		/// <summary>
		/// Raised by ChangeCourse with the edited course and the four membership lists. The lists
		/// are the form's own objects, not copies.
		/// </summary>
		public event NewCourseHandlerNEW Event_NewCourse;
		/// <summary>
		/// A gCourse_ID of -1 saves as new, anything else as changed. The dialog stays open when
		/// saving fails.
		/// </summary>
		private void buttonOK_Click(object sender, System.EventArgs e) {
			// retVal is false when ChangeCourse refused the save, for example because no term is
			// chosen or validation failed.
			bool retVal;
			if (gCourse_ID == -1)
				retVal = ChangeCourse(BaseStatus.New);
			else
				retVal = ChangeCourse(BaseStatus.Changed);
			if (!retVal)
				return;
			// Closing also raises the Closing handler, which saves the window position.
			Close();
		}

		/// <summary>
		/// This button is also the form's CancelButton, so Esc ends here. gCourse is left
		/// untouched, but lesson reassignments made earlier by CheckMissingTeacher have already
		/// been reported through Event_ChangeLesson.
		/// </summary>
		private void buttonCancel_Click(object sender, System.EventArgs e) {
			Close();
		}

		/// <summary>
		/// Opens the topic whose keyword UpdateLocalizedText registered for this form.
		/// </summary>
		private void buttonHelp_Click(object sender, System.EventArgs e) {
			Help.ShowHelp(this, helpProviderMain.HelpNamespace, HelpNavigator.Topic, helpProviderMain.GetHelpKeyword(this));		
		}

		/// <summary>
		/// Codes used in this class: 1 asks for a new group, 2 follows a saved course, and 3
		/// follows lesson teacher reassignment.
		/// </summary>
		public event NewCourse_DoEvent Event_Event;
		/// <summary>
		/// Raised once for each lesson whose teachers CheckMissingTeacher rewrote, before code 3 is
		/// sent.
		/// </summary>
		public event NewCourse_DoChangeLesson Event_ChangeLesson;

		/// <summary>
		/// Event code 1 asks the host to create a new group.
		/// </summary>
		private void buttonNewGroup_Click(object sender, System.EventArgs e) {
			if (Event_Event != null)
				Event_Event(1);
		}

		/// <summary>
		/// The colour is taken even when the dialog is cancelled. In that case it is the unchanged
		/// starting colour.
		/// </summary>
		private void buttonBackColor_Click(object sender, System.EventArgs e) {
			// Seeding the dialog with the label's colour opens it on the lesson colour shown now.
			colorDialog.Color = labelColor.BackColor;
			colorDialog.ShowDialog();
			labelColor.BackColor = colorDialog.Color;
		}

		/// <summary>
		/// Moves each selected available student or group into the course. A student is added only
		/// when no course entry has its ID, and its node is then removed from under the root by ID.
		/// A group is added only when that object is not yet in the course list. Example: selecting
		/// the root and one group adds the group, then every student still under the root.
		/// </summary>
		private void menuItemAvStudentAdd_Click(object sender, System.EventArgs e) {
			int i;
			DevExpress.XtraTreeList.Nodes.TreeListNode aNode;
			StuTea aStudent;
			StuTeaGroup aStudentGroup;

			// Selecting the "all" root adds every top-level student under it once the selection
			// has been processed. The selection is cleared first because those nodes are removed
			// while the loop runs.
			bool checkTopLevel = false;
			// Runs backwards over the selection because added items are removed from the tree as
			// the loop goes.
			for (i = treeListAvStudent.Selection.Count - 1;i >= 0;i--) {
				// The root itself has a null Tag, so only the flag is set for it and the Tag
				// checks below skip it.
				aNode = treeListAvStudent.Selection[i];
				if (aNode == gAvStudentRootNode)
					checkTopLevel = true;
				if (aNode.Tag != null) {
					if (aNode.Tag.GetType() == typeof(StuTea)) {
						aStudent = (StuTea)aNode.Tag;
						if (NewStudentInCourse(aStudent, lArStudentCourse)) {
							lArStudentCourse.Add(aStudent);
							AddStudentToList(treeListStudentInCourse, aStudent, null);
							// The student is searched for by ID among the root's direct children,
							// so a copy shown under a group node stays there.
							RemoveFromList(aStudent, gAvStudentRootNode);
						}
					}
					if (aNode.Tag.GetType() == typeof(StuTeaGroup)) {
						aStudentGroup = (StuTeaGroup)aNode.Tag;
						// Groups are compared by object reference here. Removal elsewhere compares
						// by ID.
						if (lArStudentGroupCourse.Contains(aStudentGroup) == false) {
							lArStudentGroupCourse.Add(aStudentGroup);
							AddStudentGroupToList(treeListStudentInCourse, aStudentGroup, StuTeaRecordType.Student);
							// The group node is found by ID among the top-level nodes of the
							// available tree, and its member rows go with it.
							RemoveFromList(aStudentGroup, treeListAvStudent);
						}
					}
				}
			}
			treeListAvStudent.Selection.Clear();
			if (checkTopLevel) {
				// Runs backwards because RemoveFromList deletes from this same Nodes collection.
				for (i = gAvStudentRootNode.Nodes.Count - 1;i >= 0;i--) {
					aNode = gAvStudentRootNode.Nodes[i];
					if (aNode.Tag != null) {
						if (aNode.Tag.GetType() == typeof(StuTea)) {
							aStudent = (StuTea)aNode.Tag;
							if (NewStudentInCourse(aStudent, lArStudentCourse)) {
								lArStudentCourse.Add(aStudent);
								AddStudentToList(treeListStudentInCourse, aStudent, null);
								RemoveFromList(aStudent, gAvStudentRootNode);
							}
						}
					}
				}
			}
		}

		/// <summary>
		/// Moves selected in-course items back to the available side. Single students return under
		/// the "all" root. Groups become top-level nodes again, rebuilt with members from the
		/// cache, and leave the group course list by ID.
		/// </summary>
		private void menuItemStudentInCourseDelete_Click(object sender, System.EventArgs e) {
			int i;
			DevExpress.XtraTreeList.Nodes.TreeListNode aNode;
			StuTea aStudent;
			StuTeaGroup aStudentGroup;

			bool messageDone = false;
			for (i = treeListStudentInCourse.Selection.Count - 1;i >= 0;i--) {
				aNode = treeListStudentInCourse.Selection[i];
				if (aNode.Tag != null) {
					// Members shown under a group node cannot be removed singly. The message is
					// shown at most once per command.
					if (aNode.TreeList != treeListAvStudent) {
						if (aNode.Tag.GetType() == typeof(StuTea)) {
							if (aNode.ParentNode != null) {
								if (messageDone)
									continue;
								messageDone = true;
								MessageBox.Show(GetLocText("FrmEditCourse_Mesg_CantChangeGroup"), GetLocText("FrmEditCourse_Mesg_Mesg_Error"));
								continue;
							}
							aStudent = (StuTea)aNode.Tag;
							// Only students found in the course list by ID are removed and moved
							// back under the "all" root.
							if (NewStudentInCourse(aStudent, lArStudentCourse) == false) {
								RemoveFromCourse(aStudent, lArStudentCourse);
								// The node has no parent here, so it is removed from the top-level
								// collection directly.
								treeListStudentInCourse.Nodes.Remove(aNode);
								AddStudentToList(treeListAvStudent, aStudent, gAvStudentRootNode);
							}
						}
						if (aNode.Tag.GetType() == typeof(StuTeaGroup)) {
							aStudentGroup = (StuTeaGroup)aNode.Tag;
							// The group node is found again by ID, not through the selected node.
							RemoveFromList(aStudentGroup, treeListStudentInCourse);
							AddStudentGroupToList(treeListAvStudent, aStudentGroup, StuTeaRecordType.Student);
							RemoveFromCourse(aStudentGroup, lArStudentGroupCourse);
						}
					}
				}
			}
			treeListAvStudent.Selection.Clear();
		}

		/// <summary>
		/// Teacher version of the student add command. It uses the teacher root and lists, and ends
		/// by refreshing the main-teacher combo.
		/// </summary>
		private void menuItemAvTeacherAdd_Click(object sender, System.EventArgs e) {
			int i;
			DevExpress.XtraTreeList.Nodes.TreeListNode aNode;
			StuTea aTeacher;
			StuTeaGroup aTeacherGroup;

			bool checkTopLevel = false;
			for (i = treeListAvTeacher.Selection.Count - 1;i >= 0;i--) {
				aNode = treeListAvTeacher.Selection[i];
				if (aNode == gAvTeacherRootNode)
					checkTopLevel = true;
				if (aNode.Tag != null) {
					if (aNode.Tag.GetType() == typeof(StuTea)) {
						aTeacher = (StuTea)aNode.Tag;
						if (NewStudentInCourse(aTeacher, lArTeacherCourse)) {
							lArTeacherCourse.Add(aTeacher);
							AddStudentToList(treeListTeacherInCourse, aTeacher, null);
							RemoveFromList(aTeacher, gAvTeacherRootNode);
						}
					}
					if (aNode.Tag.GetType() == typeof(StuTeaGroup)) {
						aTeacherGroup = (StuTeaGroup)aNode.Tag;
						if (lArTeacherGroupCourse.Contains(aTeacherGroup) == false) {
							lArTeacherGroupCourse.Add(aTeacherGroup);
							AddStudentGroupToList(treeListTeacherInCourse, aTeacherGroup, StuTeaRecordType.Teacher);
							RemoveFromList(aTeacherGroup, treeListAvTeacher);
						}
					}
				}
			}
			treeListAvTeacher.Selection.Clear();
			if (checkTopLevel) {
				for (i = gAvTeacherRootNode.Nodes.Count - 1;i >= 0;i--) {
					aNode = gAvTeacherRootNode.Nodes[i];
					if (aNode.Tag != null) {
						if (aNode.Tag.GetType() == typeof(StuTea)) {
							aTeacher = (StuTea)aNode.Tag;
							if (NewStudentInCourse(aTeacher, lArTeacherCourse)) {
								lArTeacherCourse.Add(aTeacher);
								AddStudentToList(treeListTeacherInCourse, aTeacher, null);
								RemoveFromList(aTeacher, gAvTeacherRootNode);
							}
						}
					}
				}
			}
			// The main-teacher combo must follow the teacher tree after each change.
			FillTeacherCombo();
		}

		/// <summary>
		/// Teacher version of the student remove command, followed by the combo refresh and the
		/// lesson teacher check.
		/// </summary>
		private void menuItemTeacherInCourseDelete_Click(object sender, System.EventArgs e) {
			int i;
			DevExpress.XtraTreeList.Nodes.TreeListNode aNode;
			StuTea aTeacher;
			StuTeaGroup aTeacherGroup;

			bool messageDone = false;
			for (i = treeListTeacherInCourse.Selection.Count - 1;i >= 0;i--) {
				aNode = treeListTeacherInCourse.Selection[i];
				if (aNode.Tag != null) {
					if (aNode.TreeList != treeListAvTeacher) {
						if (aNode.Tag.GetType() == typeof(StuTea)) {
							if (aNode.ParentNode != null) {
								if (messageDone)
									continue;
								messageDone = true;
								MessageBox.Show(GetLocText("FrmEditCourse_Mesg_CantChangeGroupTeac"), GetLocText("FrmEditCourse_Mesg_Mesg_Error"));
								continue;
							}
							aTeacher = (StuTea)aNode.Tag;
							if (NewStudentInCourse(aTeacher, lArTeacherCourse) == false) {
								RemoveFromCourse(aTeacher, lArTeacherCourse);
								treeListTeacherInCourse.Nodes.Remove(aNode);
								AddStudentToList(treeListAvTeacher, aTeacher, gAvTeacherRootNode);
							}
						}
						if (aNode.Tag.GetType() == typeof(StuTeaGroup)) {
							aTeacherGroup = (StuTeaGroup)aNode.Tag;
							RemoveFromList(aTeacherGroup, treeListTeacherInCourse);
							AddStudentGroupToList(treeListAvTeacher, aTeacherGroup, StuTeaRecordType.Teacher);
							RemoveFromCourse(aTeacherGroup, lArTeacherGroupCourse);
						}
					}
				}
			}
			treeListAvTeacher.Selection.Clear();
			FillTeacherCombo();
			// The missing-teacher check comes after the combo refill because it takes the
			// replacement from the combo.
			CheckMissingTeacher();
		}


		/// <summary>
		/// Appends an unbound column. Rows are added as object arrays, so cell values land by
		/// column creation order, not by field name.
		/// </summary>
		void CreateColumn(DevExpress.XtraTreeList.TreeList tl, string caption, string field, int visibleindex, DevExpress.Utils.FormatType formatType, string formatString) {
			DevExpress.XtraTreeList.Columns.TreeListColumn tlColumn = tl.Columns.Add();
			tlColumn.Caption = caption;
			tlColumn.FieldName =field;
			tlColumn.VisibleIndex = visibleindex;
			tlColumn.Format.FormatType = formatType;
			tlColumn.Format.FormatString = formatString;
		}

		/// <summary>
		/// Returns true when no entry in the list has the same ID, so a different object with an
		/// equal ID counts as present.
		/// </summary>
		bool NewStudentInCourse(StuTea pStudent, ArrayList pArStuTeaCourse) {
			// Linear scan by ID. Example: with IDs 4 and 9 in the list, ID 9 returns false and ID
			// 5 returns true. An empty list always returns true.
			StuTea oStudent;
			int i;
			for (i = 0;i < pArStuTeaCourse.Count;i++) {
				oStudent = (StuTea)pArStuTeaCourse[i];
				if (oStudent.ID == pStudent.ID) 
					return false;
			}
			return true;
		}

		/// <summary>
		/// Removes the first entry with a matching ID and reports whether one was found.
		/// </summary>
		bool RemoveFromCourse(StuTea pStuTea, ArrayList pArStuTeaCourse) {
			// Example: with entries of IDs 4, 9 and 9, removing ID 9 deletes only the first 9 and
			// returns true. A missing ID leaves the list unchanged and returns false.
			StuTea aStuTea;
			int j;

			for (j = 0;j < pArStuTeaCourse.Count;j++) {
				aStuTea = (StuTea)pArStuTeaCourse[j];
				if (aStuTea.ID == pStuTea.ID) {
					pArStuTeaCourse.Remove(aStuTea);
					return true;
				}
			}
			return false;
		}

		/// <summary>
		/// Group version of the ID-based removal, with the same first-match rule.
		/// </summary>
		bool RemoveFromCourse(StuTeaGroup pStudentGroup, ArrayList pArStuTeaGroupCourse) {
			StuTeaGroup aStudentGroup;
			int i;

			for (i = 0;i < pArStuTeaGroupCourse.Count;i++) {
				aStudentGroup = (StuTeaGroup)pArStuTeaGroupCourse[i];
				if (aStudentGroup.ID == pStudentGroup.ID) {
					pArStuTeaGroupCourse.Remove(aStudentGroup);
					return true;
				}
			}
			return false;
		}

		/// <summary>
		/// Row cells follow the column order set in InitStudentInCourse. The last cell holds the
		/// student login name for students and the profile for teachers.
		/// </summary>
		private void AddStudentToList(DevExpress.XtraTreeList.TreeList pTreeList, StuTea Student, DevExpress.XtraTreeList.Nodes.TreeListNode RootNode) {
			// Cell 0 is the group-name column, so it stays empty for single rows. A null RootNode
			// makes the row top-level. Image index 0 picks the single-person icon.
			object[] str;
			str = new object[7];
			str[0] = "";
			str[1] = Student.Name;
			str[2] = Student.AltKey;
			str[3] = Student.AltInfo;
			str[4] = Student.WinLoginName;
			str[5] = Student.ComLoginName;
			if (Student.RecordType == StuTeaRecordType.Student)
				str[6] = Student.StudentLoginName;
			else
				str[6] = Student.TeacherProfile;

			DevExpress.XtraTreeList.Nodes.TreeListNode aNode = null;
			aNode = pTreeList.AppendNode(str, RootNode);
			aNode.StateImageIndex = 0;
			aNode.Tag = Student;
		}

		/// <summary>
		/// Searches only the direct children of the root, so members shown under group nodes are
		/// never removed. Every child must have a Tag.
		/// </summary>
		private void RemoveFromList(StuTea Student, DevExpress.XtraTreeList.Nodes.TreeListNode RootNode) {
			// A null root does nothing. The search stops at the first child whose ID matches.
			if (RootNode != null) {
				for (int i = 0;i < RootNode.Nodes.Count;i++) {
					DevExpress.XtraTreeList.Nodes.TreeListNode aNode = RootNode.Nodes[i];
					if (aNode.Tag.GetType() == typeof(StuTea)) {
						StuTea aStudent = (StuTea)aNode.Tag;
						if (aStudent.ID == Student.ID) {
							RootNode.Nodes.Remove(aNode);
							return ;
						}
					}
				}
				return;
			}
		}

		/// <summary>
		/// Searches only top-level nodes of the tree, where group nodes sit.
		/// </summary>
		private void RemoveFromList(StuTeaGroup StudentGroup, DevExpress.XtraTreeList.TreeList pTreeList) {
			// Only top-level nodes with a group Tag are checked. Nodes with a null Tag, such as
			// the "all" root, are passed over.
			if (pTreeList != null) {
				for (int i = 0;i < pTreeList.Nodes.Count;i++) {
					DevExpress.XtraTreeList.Nodes.TreeListNode aNode = pTreeList.Nodes[i];
					if (aNode.Tag != null) {
						if (aNode.Tag.GetType() == typeof(StuTeaGroup)) {
							StuTeaGroup aStudentGroup = (StuTeaGroup)aNode.Tag;
							if (aStudentGroup.ID == StudentGroup.ID) {
								pTreeList.Nodes.Remove(aNode);
								return ;
							}
						}
					}
				}
			}
			return;
		}

		/// <summary>
		/// A group becomes a top-level node with image 1, its name in the first cell, and one child
		/// per member read from the cache.
		/// </summary>
		private void AddStudentGroupToList(DevExpress.XtraTreeList.TreeList pTreeList, StuTeaGroup pStuTeaGroup, StuTeaRecordType pRecordType) {
			// Only the first cell is filled. The member rows carry StuTea tags, which lets the
			// teacher traversal find teachers inside groups.
			object[] str;
			str	= new object[7];
			str[0] = pStuTeaGroup.Name;
			str[1] = "";
			str[2] = "";
			str[3] = "";
			str[4] = "";
			str[5] = "";
			str[6] = "";

			DevExpress.XtraTreeList.Nodes.TreeListNode aNode = null;
			aNode = pTreeList.AppendNode(str, null);
			aNode.StateImageIndex = 1;
			aNode.Tag = pStuTeaGroup;

			int i;
			ArrayList arLi = new ArrayList();
			// Members are read fresh from the cache on each call, so a rebuilt group node reflects
			// the cache, not the node that was removed.
			DC.ReadStuTeaGroupMember(pStuTeaGroup.ID, arLi, pRecordType, true);
			for (i = 0;i < arLi.Count;i++) {
				StuTea oStudent = (StuTea)arLi[i];
				AddStudentToList(pTreeList, oStudent, aNode);
			}
		}
		/// <summary>
		/// Returns null when the drag data holds no tree node, because of the as cast.
		/// </summary>
		private DevExpress.XtraTreeList.Nodes.TreeListNode GetDragNode(System.Windows.Forms.IDataObject data) {
			return data.GetData(typeof(DevExpress.XtraTreeList.Nodes.TreeListNode)) as DevExpress.XtraTreeList.Nodes.TreeListNode;
		}
		/// <summary>
		/// Called at the end of both drop handlers to restore the normal cursor after the custom
		/// drag cursor.
		/// </summary>
		private void SetDefaultCursor() {
			Cursor = Cursors.Default;
		}

		/// <summary>
		/// Columns are built only once per tree, but the rows are cleared on every call so that
		/// reloads do not duplicate rows.
		/// </summary>
		void InitStudentInCourse(DevExpress.XtraTreeList.TreeList pTreeList, StuTeaRecordType pRecordType) {
			// Captions are read through GetLocText only when the columns are created, so they
			// change only after UpdateLocalizedText clears the columns.
			if (pTreeList.Columns.Count == 0) {
				if (pRecordType == StuTeaRecordType.Student) {
					CreateColumn(pTreeList, GetLocText("FrmEditCourse_ListGroupName"), "tt1", 0, DevExpress.Utils.FormatType.None, "");
					CreateColumn(pTreeList, GetLocText("FrmEditCourse_ListName"), "tt2", 1, DevExpress.Utils.FormatType.None, "");
				} else {
					CreateColumn(pTreeList, GetLocText("FrmEditCourse_ListTeacherGroup"), "tt1", 0, DevExpress.Utils.FormatType.None, "");
					CreateColumn(pTreeList, GetLocText("FrmEditCourse_ListTeacher"), "tt2", 1, DevExpress.Utils.FormatType.None, "");
				}
				
				CreateColumn(pTreeList, GetLocText("FrmEditCourse_ListForeignID"), "tt3", 2, DevExpress.Utils.FormatType.None, "");
				CreateColumn(pTreeList, GetLocText("FrmEditCourse_ListComment"), "tt4", 3, DevExpress.Utils.FormatType.None, "");
				CreateColumn(pTreeList, GetLocText("FrmEditCourse_ListWinLogin"), "tt5", 4, DevExpress.Utils.FormatType.None, "");
				CreateColumn(pTreeList, GetLocText("FrmEditCourse_ListComName"), "tt6", 5, DevExpress.Utils.FormatType.None, "");
				if (pRecordType == StuTeaRecordType.Student) {
					CreateColumn(pTreeList, GetLocText("FrmEditCourse_listStuLoginName"), "tt6", 6, DevExpress.Utils.FormatType.None, "");
				} else {
					CreateColumn(pTreeList, GetLocText("FrmEditCourse_listTeacherProfile"), "tt6", 6, DevExpress.Utils.FormatType.None, "");
				}
			}
			// Clearing the nodes also drops the old root, so the next LoadAv call must append a
			// new one.
			pTreeList.Nodes.Clear();
		}

		/// <summary>
		/// Handles a drop back onto an available list, which removes the item from the course.
		/// Members dragged from inside a group are refused with a message, since they belong to the
		/// course only through their group.
		/// </summary>
		void DoDragDropAvEvent(DragEventArgs e, StuTeaRecordType pRecordType, ArrayList pArStuTeaCourse, ArrayList pArStuTeaGroupCourse, DevExpress.XtraTreeList.TreeList pDragOnList, bool AllowDragFromOwn, DevExpress.XtraTreeList.Nodes.TreeListNode pRootNode) {
			System.Windows.Forms.IDataObject data = e.Data;
			if (data != null) {
				DevExpress.XtraTreeList.Nodes.TreeListNode aNode = (DevExpress.XtraTreeList.Nodes.TreeListNode)data.GetData(typeof(DevExpress.XtraTreeList.Nodes.TreeListNode));
				if (aNode != null && aNode.Tag != null) {
					// Both callers pass false, so a node dragged within the same available list is
					// ignored.
					if (AllowDragFromOwn == false)
						if (aNode.TreeList == pDragOnList)
							return;
					if (aNode.Tag.GetType() == typeof(StuTea)) {
						if (aNode.ParentNode != null) {
							if (pRecordType == StuTeaRecordType.Student) 
								MessageBox.Show(GetLocText("FrmEditCourse_Mesg_CantChangeGroup"), GetLocText("FrmEditCourse_Mesg_Mesg_Error"));
							else 
								MessageBox.Show(GetLocText("FrmEditCourse_Mesg_CantChangeGroupTeac"), GetLocText("FrmEditCourse_Mesg_Mesg_Error"));
							return ;
						}
						StuTea oStudent = (StuTea)aNode.Tag;
						// Only items actually in the course are moved back. A top-level member not
						// in the course list is left where it is.
						if (NewStudentInCourse(oStudent, pArStuTeaCourse) == false) {
							RemoveFromCourse(oStudent, pArStuTeaCourse);
							// The dragged node comes from another tree, so it is removed there and
							// re-created in the target list.
							if (aNode.TreeList != pDragOnList)
								aNode.TreeList.Nodes.Remove(aNode);
							// The student returns under the "all" root of the available tree.
							AddStudentToList(pDragOnList, oStudent, pRootNode);
						}
					}

					if (aNode.Tag.GetType() == typeof(StuTeaGroup)) {
						StuTeaGroup aStudentGroup = (StuTeaGroup)aNode.Tag;
						// Groups are removed from the course list by ID, after their tree node is
						// rebuilt in the target list.
						if (aNode.TreeList != pDragOnList)
							RemoveFromList(aStudentGroup, aNode.TreeList);
						AddStudentGroupToList(pDragOnList, aStudentGroup, pRecordType);
						RemoveFromCourse(aStudentGroup, pArStuTeaGroupCourse);
					}
				}
			} 
			// The cursor is reset even when nothing was moved, for example when the data held no
			// node.
			SetDefaultCursor();
			
		}

		/// <summary>
		/// Handles a drop onto an in-course list. Students or teachers are added unless already
		/// there by ID; groups are added unless the same group object is already present. Either
		/// way the item leaves its source list.
		/// </summary>
		void DoDragDropInEvent(DragEventArgs e, StuTeaRecordType pRecordType, ArrayList pArStuTeaCourse, ArrayList pArStuTeaGroupCourse, DevExpress.XtraTreeList.TreeList pDragOnList, DevExpress.XtraTreeList.Nodes.TreeListNode pRootNode) {
			System.Windows.Forms.IDataObject data = e.Data;
			if (data != null) {
				// When the drag data holds no node, aNode is null. It then does not match the root
				// and fails the null check below, so nothing changes.
				DevExpress.XtraTreeList.Nodes.TreeListNode aNode = (DevExpress.XtraTreeList.Nodes.TreeListNode)data.GetData(typeof(DevExpress.XtraTreeList.Nodes.TreeListNode));
				StuTea oStudent;
				StuTeaGroup aStudentGroup;

				// Dropping the "all" root node moves every top-level member under it. The loop
				// runs backwards because RemoveFromList deletes from the same collection.
				if (aNode == pRootNode) {
					for (int i = pRootNode.Nodes.Count - 1;i >= 0;i--) {
						aNode = pRootNode.Nodes[i];
						if (aNode.Tag != null && aNode.Tag.GetType() == typeof(StuTea)) {
							oStudent = (StuTea)aNode.Tag;
							// Students already in the course by ID are skipped, and their rows
							// stay under the root.
							if (NewStudentInCourse(oStudent, pArStuTeaCourse)) {
								pArStuTeaCourse.Add(oStudent);
								AddStudentToList(pDragOnList, oStudent, null);
								RemoveFromList(oStudent, pRootNode);
							}
						}
					}
				}
				// When the root was dropped, aNode now holds the last child visited, not the root,
				// so this step acts on that child; if the root had no children it acts on the
				// root, whose Tag is null.
				if (aNode != null && aNode.Tag != null) {
					if (aNode.Tag.GetType() == typeof(StuTea)) {
						oStudent = (StuTea)aNode.Tag;
						if (NewStudentInCourse(oStudent, pArStuTeaCourse)) {
							pArStuTeaCourse.Add(oStudent);
							AddStudentToList(pDragOnList, oStudent, null);
							RemoveFromList(oStudent, pRootNode);
						}
					}
					if (aNode.Tag.GetType() == typeof(StuTeaGroup)) {
						aStudentGroup = (StuTeaGroup)aNode.Tag;
						// The test is by object, so only the same group object counts as already
						// present.
						if (pArStuTeaGroupCourse.Contains(aStudentGroup) == false) {
							pArStuTeaGroupCourse.Add(aStudentGroup);
							AddStudentGroupToList(pDragOnList, aStudentGroup, pRecordType);
							// The group node is removed from the tree it was dragged from, found
							// there by ID.
							RemoveFromList(aStudentGroup, aNode.TreeList);
						}
					}
				}
			}
			SetDefaultCursor();
		}

		/// <summary>
		/// Refuses a drop onto the list the node came from and shows the custom move cursor
		/// otherwise.
		/// </summary>
		void DoDragOverEvent(DragEventArgs e, DevExpress.XtraTreeList.TreeList pDragOverList) {
			DevExpress.XtraTreeList.Nodes.TreeListNode aNode = GetDragNode(e.Data);
			// A drag that holds no tree node falls to the else branch and is offered Copy. The
			// drop handlers then find no node and change nothing.
			if (aNode != null && aNode.TreeList == pDragOverList) {
				Cursor.Current = Cursors.No;
				e.Effect = DragDropEffects.None;
			} else {
				// DragDrop is raised only when Effect is not None, so this branch is what allows
				// the drop.
				e.Effect = DragDropEffects.Copy;
				Cursor.Current = MyDragMoveCursor;
			}
		}

		/// <summary>
		/// Drop onto the available students: the item leaves the course.
		/// </summary>
		private void treeListAvStudent_DragDrop(object sender, System.Windows.Forms.DragEventArgs e) {
			DoDragDropAvEvent(e, StuTeaRecordType.Student, lArStudentCourse, lArStudentGroupCourse, treeListAvStudent, false, gAvStudentRootNode);
		}

		private void treeListAvStudent_DragLeave(object sender, System.EventArgs e) {
			
		}

		private void treeListAvStudent_DragOver(object sender, System.Windows.Forms.DragEventArgs e) {
			DoDragOverEvent(e, treeListAvStudent);
		}

		/// <summary>
		/// Created in DoInit from the embedded resource "DRAGMOVE.CUR". It stays null until then.
		/// </summary>
		Cursor MyDragMoveCursor;
		/// <summary>
		/// Turning off the default cursors keeps the custom move cursor during the whole drag.
		/// </summary>
		private void treeListAvStudent_GiveFeedback(object sender, System.Windows.Forms.GiveFeedbackEventArgs e) {
			e.UseDefaultCursors = false;
			Cursor.Current = MyDragMoveCursor;
		}

		/// <summary>
		/// The menu is placed at the click point in the tree's own coordinates.
		/// </summary>
		private void treeListAvStudent_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e) {
			if (e.Button == MouseButtons.Right) 
				contextMenuAvStudent.Show(this.treeListAvStudent, new Point(e.X, e.Y));
		}

		/// <summary>
		/// Drop onto the in-course students: the item joins the course.
		/// </summary>
		private void treeListStudentInCourse_DragDrop(object sender, System.Windows.Forms.DragEventArgs e) {
			DoDragDropInEvent(e, StuTeaRecordType.Student, lArStudentCourse, lArStudentGroupCourse, treeListStudentInCourse, gAvStudentRootNode);
		}

		private void treeListStudentInCourse_DragLeave(object sender, System.EventArgs e) {
			
		}

		private void treeListStudentInCourse_DragOver(object sender, System.Windows.Forms.DragEventArgs e) {
			DoDragOverEvent(e, treeListStudentInCourse);
		}

		private void treeListStudentInCourse_GiveFeedback(object sender, System.Windows.Forms.GiveFeedbackEventArgs e) {
			e.UseDefaultCursors = false;
			Cursor.Current = MyDragMoveCursor;
		}

		private void treeListStudentInCourse_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e) {
			if (e.Button == MouseButtons.Right) 
				contextMenuStudentInCourse.Show(this.treeListStudentInCourse, new Point(e.X, e.Y));
		}

		/// <summary>
		/// Builds the "all students" root, then sorts each student and group into the in-course or
		/// available tree by ID. The root's Tag stays null, which the handlers use to tell it apart
		/// from real items.
		/// </summary>
		void LoadAvStudent() {
			gAvStudentRootNode = treeListAvStudent.AppendNode(new object[]{GetLocText("FrmEditCourse_ListAllStudents"), "", "", "", "", ""}, null );
			gAvStudentRootNode.StateImageIndex = 1;
			gAvStudentRootNode.Tag = null;

			// Both trees are batched so that each redraws once, at EndUpdate.
			treeListAvStudent.BeginUpdate();
			treeListStudentInCourse.BeginUpdate();
			int i, j;
			bool exists;
			StuTea aListStudent;
			StuTea aCourseStudent;
			// Example: with students 1, 2 and 3 and course list {2}, student 2 becomes a top-level
			// in-course row and students 1 and 3 go under the root. A student who belongs only
			// through a group is still listed under the root, because only lArStudentCourse is
			// checked.
			for (i = 0;i < ArStudent.Count;i++) {
				aListStudent = (StuTea)ArStudent[i];
				exists = false;
				for (j = 0;j < lArStudentCourse.Count;j++) {
					aCourseStudent = (StuTea)lArStudentCourse[j];
					if (aListStudent.ID == aCourseStudent.ID) {
						exists = true;
						AddStudentToList(treeListStudentInCourse, aListStudent, null);
						break;
					}
				}
				if (exists == false)
					AddStudentToList(treeListAvStudent, aListStudent, gAvStudentRootNode);
			}
			StuTeaGroup aListStudentGroup, aCourseStudentGroup;
			for (i = 0;i < lArStudentGroup.Count;i++) {
				aListStudentGroup = (StuTeaGroup)lArStudentGroup[i];
				exists = false;
				for (j = 0;j < lArStudentGroupCourse.Count;j++) {
					aCourseStudentGroup = (StuTeaGroup)lArStudentGroupCourse[j];
					if (aListStudentGroup.ID == aCourseStudentGroup.ID) {
						exists = true;
						AddStudentGroupToList(treeListStudentInCourse, aListStudentGroup, StuTeaRecordType.Student);
						break;
					}
				}
				if (exists == false)
					AddStudentGroupToList(treeListAvStudent, aListStudentGroup, StuTeaRecordType.Student);
			}
			treeListAvStudent.EndUpdate();
			treeListStudentInCourse.EndUpdate();
			// Only the available tree's columns are fitted to their content.
			treeListAvStudent.BestFitColumns();
		}


		/// <summary>
		/// Teachers may have left the course, so the combo is refreshed first and the lesson check
		/// then takes its replacement from the combo.
		/// </summary>
		private void treeListAvTeacher_DragDrop(object sender, System.Windows.Forms.DragEventArgs e) {
			DoDragDropAvEvent(e, StuTeaRecordType.Teacher, lArTeacherCourse, lArTeacherGroupCourse, treeListAvTeacher, false, gAvTeacherRootNode);
			FillTeacherCombo();
			CheckMissingTeacher();
		}

		private void treeListAvTeacher_DragLeave(object sender, System.EventArgs e) {
			
		}

		private void treeListAvTeacher_DragOver(object sender, System.Windows.Forms.DragEventArgs e) {
			DoDragOverEvent(e, treeListAvTeacher);
		}

		private void treeListAvTeacher_GiveFeedback(object sender, System.Windows.Forms.GiveFeedbackEventArgs e) {
			e.UseDefaultCursors = false;
			Cursor.Current = MyDragMoveCursor;
		}

		private void treeListAvTeacher_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e) {
			if (e.Button == MouseButtons.Right) 
				contextMenuAvTeacher.Show(this.treeListAvTeacher, new Point(e.X, e.Y));
		}


		/// <summary>
		/// Only additions happen here, so the combo is refreshed but no lesson check is needed.
		/// </summary>
		private void treeListTeacherInCourse_DragDrop(object sender, System.Windows.Forms.DragEventArgs e) {
			DoDragDropInEvent(e, StuTeaRecordType.Teacher, lArTeacherCourse, lArTeacherGroupCourse, treeListTeacherInCourse, gAvTeacherRootNode);
			FillTeacherCombo();
		}

		private void treeListTeacherInCourse_DragLeave(object sender, System.EventArgs e) {
			
		}

		private void treeListTeacherInCourse_DragOver(object sender, System.Windows.Forms.DragEventArgs e) {
			DoDragOverEvent(e, treeListTeacherInCourse);
		}




		private void treeListTeacherInCourse_GiveFeedback(object sender, System.Windows.Forms.GiveFeedbackEventArgs e) {
			e.UseDefaultCursors = false;
			Cursor.Current = MyDragMoveCursor;
		}

		private void treeListTeacherInCourse_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e) {
			if (e.Button == MouseButtons.Right) 
				contextMenuTeacherInCourse.Show(this.treeListTeacherInCourse, new Point(e.X, e.Y));
		}

		/// <summary>
		/// Same split as LoadAvStudent, done for teachers.
		/// </summary>
		void LoadAvTeacher() {
			// The root row gets the "all teachers" caption and the group icon, and its Tag stays
			// null like the student root.
			gAvTeacherRootNode = treeListAvTeacher.AppendNode(new object[]{GetLocText("FrmEditCourse_ListAllTeachers"), "", "", "", "", ""}, null );
			gAvTeacherRootNode.StateImageIndex = 1;
			gAvTeacherRootNode.Tag = null;

			treeListAvTeacher.BeginUpdate();
			treeListTeacherInCourse.BeginUpdate();
			int i, j;
			bool exists;
			StuTea aListTeacher;
			StuTea aCourseTeacher;
			for (i = 0;i < ArTeacher.Count;i++) {
				aListTeacher = (StuTea)ArTeacher[i];
				exists = false;
				for (j = 0;j < lArTeacherCourse.Count;j++) {
					aCourseTeacher = (StuTea)lArTeacherCourse[j];
					if (aListTeacher.ID == aCourseTeacher.ID) {
						exists = true;
						AddStudentToList(treeListTeacherInCourse, aListTeacher, null);
						break;
					}
				}
				if (exists == false)
					AddStudentToList(treeListAvTeacher, aListTeacher, gAvTeacherRootNode);
			}
			StuTeaGroup aListTeacherGroup, aCourseTeacherGroup;
			for (i = 0;i < lArTeacherGroup.Count;i++) {
				aListTeacherGroup = (StuTeaGroup)lArTeacherGroup[i];
				exists = false;
				for (j = 0;j < lArTeacherGroupCourse.Count;j++) {
					aCourseTeacherGroup = (StuTeaGroup)lArTeacherGroupCourse[j];
					if (aListTeacherGroup.ID == aCourseTeacherGroup.ID) {
						exists = true;
						AddStudentGroupToList(treeListTeacherInCourse, aListTeacherGroup, StuTeaRecordType.Teacher);
						break;
					}
				}
				if (exists == false)
					AddStudentGroupToList(treeListAvTeacher, aListTeacherGroup, StuTeaRecordType.Teacher);
			}
			treeListAvTeacher.EndUpdate();
			treeListTeacherInCourse.EndUpdate();
			treeListAvTeacher.BestFitColumns();
		}

		/// <summary>
		/// True only when every teacher of the lesson is found by ID in the given list. A lesson
		/// with no teachers counts as covered.
		/// </summary>
		bool TeacherInLesson(Lesson pLesson, ArrayList pArTeacherInTree) {
			// Example: a lesson with teacher IDs {3, 7} and a tree list holding only 3 returns
			// false as soon as 7 is not found.
			int j, k;
			StuTeaInLesson aTeacherInLesson;
			StuTea aTeacherInTree;

			bool exists = false;
			for (j = 0;j < pLesson.TeacherInLesson.Count;j ++) {
				aTeacherInLesson = (StuTeaInLesson)pLesson.TeacherInLesson[j];
				exists = false;
				for (k = 0;k < pArTeacherInTree.Count;k ++) {
					aTeacherInTree = (StuTea)pArTeacherInTree[k];
					if (aTeacherInTree.ID == aTeacherInLesson.StuTeaID) {
						exists = true;
						break;
					}
				}
				if (exists == false)
					return false;
			}
			return true;
		}
		/// <summary>
		/// Runs after teachers leave the course. If any lesson names a teacher no longer in the
		/// teacher tree, the user is asked once whether to reassign; "No" leaves all lessons
		/// unchanged.
		/// </summary>
		void CheckMissingTeacher() {
			Lesson aLesson;
			int j;
			long newTeacherID;

			bool changeTeacher = false;

			// The teacher set is gathered once and used for both passes, so both passes judge
			// lessons against the same set.
			ArrayList arMyTeacherInTree = new ArrayList();
			arMyTeacherInTree.Clear();
			GetTeacherInTree(arMyTeacherInTree);

			// The first uncovered lesson triggers the question, so the user is asked at most once
			// per call.
			for (j= 0;j < lArLesson.Count;j++) {
				aLesson = (Lesson)lArLesson[j];
				if (TeacherInLesson(aLesson, arMyTeacherInTree) == false) {
					DialogResult dialogResult = MessageBox.Show(GetLocText("FrmEditCourse_Mesg_CantRemoveTeacher1"), GetLocText("FrmEditCourse_Mesg_Mesg_Error"), MessageBoxButtons.YesNo);
					if (dialogResult != DialogResult.Yes) 
						break;
					changeTeacher = true;
					break;
				}
			}
			if (changeTeacher) {
				// The new teacher is the selected main teacher, or else the first combo entry.
				// With an empty combo nothing is reassigned and an error is shown instead.
				newTeacherID = -1;
				// Example: with Smith selected, every slot in an uncovered lesson becomes Smith's
				// ID. With nothing selected but items present, the first combo entry in sorted
				// order is used.
				if (comboBoxTeacher.SelectedIndex >= 0) {
					ComboItem aComboItem = (ComboItem)comboBoxTeacher.Items[comboBoxTeacher.SelectedIndex];
					StuTea newTeacher;
					newTeacher = (StuTea)aComboItem.GetData();
					newTeacherID = newTeacher.ID;
				} else {
					if (comboBoxTeacher.Items.Count == 0) {
						MessageBox.Show(GetLocText("FrmEditCourse_Mesg_CantChangeTeacher"), GetLocText("FrmEditCourse_Mesg_Mesg_Error"));
						return;
					}
					ComboItem aComboItem = (ComboItem)comboBoxTeacher.Items[0];
					StuTea newTeacher;
					newTeacher = (StuTea)aComboItem.GetData();
					newTeacherID = newTeacher.ID;
				}
				// Second pass over all lessons, this time changing every one that is not covered.
				for (j= 0;j < lArLesson.Count;j++) {
					aLesson = (Lesson)lArLesson[j];
					if (TeacherInLesson(aLesson, arMyTeacherInTree) == false) {
						int i;
						// Every teacher slot in an affected lesson gets the same new ID, including
						// slots whose teacher is still in the course.
						for (i = 0;i < aLesson.TeacherInLesson.Count;i++) {
							StuTeaInLesson aTeacherInLesson = (StuTeaInLesson)aLesson.TeacherInLesson[i];
							aTeacherInLesson.StuTeaID = newTeacherID;
							// Marks the lesson changed so the host treats it as modified.
							aLesson.BaseStatus = BaseStatus.Changed;
						}
						if (Event_ChangeLesson != null)
							Event_ChangeLesson(aLesson);
					}
				}
				// Event code 3 is raised after reassignment. This call, unlike the others, does
				// not check for a subscriber first.
				Event_Event(3);

			}
		}

		/// <summary>
		/// Walks a node and all its descendants and collects each distinct teacher by ID, so a
		/// teacher reached both singly and through a group is listed once. Group nodes add only
		/// their members.
		/// </summary>
		void FillTeacherComboTraverseTree(DevExpress.XtraTreeList.Nodes.TreeListNode RootNode, ArrayList pArLi) {
			// Pre-order depth-first walk: a node is handled before its children. A top-level
			// teacher row and the same teacher inside a group produce one entry, the first one
			// met.
			if (RootNode != null) {
				if (RootNode.Tag.GetType() == typeof(StuTea)) {
					StuTea aTeacher = (StuTea)RootNode.Tag;
					bool exists = false;
					for (int j = 0;j < pArLi.Count;j++) {
						StuTea System_Teacher = (StuTea)pArLi[j];
						if (System_Teacher.ID == aTeacher.ID) {
							exists = true;
							break;
						}
					}
					if (exists == false)
						pArLi.Add(aTeacher);
				}
				if (RootNode.HasChildren) {
					for (int i = 0;i < RootNode.Nodes.Count;i++) {
						DevExpress.XtraTreeList.Nodes.TreeListNode aNode = RootNode.Nodes[i];
						FillTeacherComboTraverseTree(aNode, pArLi);
					}
				}
			}
		}
		/// <summary>
		/// Gathers teachers from both direct entries and group members of the in-course teacher
		/// tree. This list feeds the combo, the lesson check and the saved course teachers.
		/// </summary>
		void GetTeacherInTree(ArrayList pArLi) {
			// Appends to the caller's list without clearing it, so callers pass a fresh list.
			if (treeListTeacherInCourse != null) {
				for (int i = 0;i < treeListTeacherInCourse.Nodes.Count;i++) {
					DevExpress.XtraTreeList.Nodes.TreeListNode aNode = treeListTeacherInCourse.Nodes[i];
					FillTeacherComboTraverseTree(aNode, pArLi);
				}
			}
		}
		/// <summary>
		/// Rebuilds the main-teacher combo from the teachers now in the course tree, keeping the
		/// previous choice by ID when it is still present. With no selection, the course's stored
		/// default teacher is tried.
		/// </summary>
		void FillTeacherCombo() {
			StuTea oTeacher;
			long CurrentTeacherID;
			ComboItem comboItem;
			int i;
			ArrayList arTeacherInTree = new ArrayList();

			// -1 means no main teacher was selected before the rebuild.
			CurrentTeacherID = -1;
			if (comboBoxTeacher.SelectedIndex >= 0) {
				comboItem = (ComboItem)comboBoxTeacher.Items[comboBoxTeacher.SelectedIndex];
				oTeacher = (StuTea)comboItem.GetData();
				CurrentTeacherID = oTeacher.ID;
			}
			// Reads gCourse, so this method can run only after EditCourse has stored the course.
			if (CurrentTeacherID == -1)
				CurrentTeacherID = gCourse.DefaultTeacherID;

			GetTeacherInTree(arTeacherInTree);

			comboBoxTeacher.BeginUpdate();
			comboBoxTeacher.Items.Clear();

			// The combo sorts its items, so its order can differ from the tree order in
			// arTeacherInTree.
			for (i = 0;i < arTeacherInTree.Count;i++) {
				oTeacher = (StuTea)arTeacherInTree[i];
				comboItem = new ComboItem(oTeacher.Name, oTeacher);
				comboBoxTeacher.Items.Add(comboItem);
			}
			comboBoxTeacher.EndUpdate();
			// The match is made by ID against the sorted combo, because the items' positions may
			// have moved.
			for (i = 0;i < comboBoxTeacher.Items.Count;i++) {
				comboItem = (ComboItem)comboBoxTeacher.Items[i];
				oTeacher = (StuTea)comboItem.GetData();
				if (oTeacher.ID == CurrentTeacherID) {
					comboBoxTeacher.SelectedIndex = i;
					break;
				}
			}
			// When the previous main teacher is gone, the first teacher is chosen. The user is
			// told only if a previous teacher existed (ID not -1).
			if (comboBoxTeacher.SelectedIndex == -1) {
				if (comboBoxTeacher.Items.Count > 0) {
					comboBoxTeacher.SelectedIndex = 0;
					if (CurrentTeacherID != -1) 
						MessageBox.Show(GetLocText("FrmEditCourse_Mesg_Mesg_RemoveMainTeacher"), GetLocText("FrmEditCourse_Mesg_Message"));
				}
			}
		}

		private void FrmEditCourseNew_Activated(object sender, System.EventArgs e) {
			// Each activation puts the cursor in the name box with its text selected.
			textCourseName.Focus();
			textCourseName.SelectAll();
		}

		void FrmEditCourseNew_Resize(object sender, System.EventArgs e) {
			// The first value of h is overwritten at once; only the height taken from the tab
			// control is used. The two lists on a tab share the remaining height, with an 8-pixel
			// gap between them.
			int h = Height - SystemInformation.BorderSize.Height*2 - SystemInformation.Border3DSize.Height*2 - SystemInformation.CaptionHeight - 24 -16;
			// Example: if the tab control is 488 high and the border and caption terms add up to
			// 24, h is 488 - 24 - 24 - 8 = 432. The upper box then gets 8 + 216 = 224 in height,
			// because its Top is added, and the lower box starts at 8 + 224 + 8 = 240.
			h = tabControl.Height	- SystemInformation.BorderSize.Height*2 - SystemInformation.Border3DSize.Height*2 - SystemInformation.CaptionHeight - 24 -8;
			groupBoxAvStudent.Height = groupBoxAvStudent.Top	+ h/2;
			groupBoxInCourse.Top = groupBoxAvStudent.Bottom + 8;
			groupBoxInCourse.Height	= groupBoxAvStudent.Height;

			groupBoxAvTeacher.Height = groupBoxAvStudent.Height;
			groupBoxInCourseTeacher.Top = groupBoxInCourse.Top;
			groupBoxInCourseTeacher.Height	= groupBoxInCourse.Height;

		}

		private void FrmEditCourseNew_Load(object sender, System.EventArgs e) {
			int a;
			int aCaptionHeight;
			System.Drawing.Size minSize = this.MinimumSize;
			// The minimum height keeps the OK row visible. The gap between the colour box and the
			// buttons is counted twice, once above the buttons and once below them.
			a = buttonOK.Top - (groupBoxColor.Top+groupBoxColor.Height);
			// Example: with the colour box at top 352 and height 120, its bottom is 472. With OK
			// at 480 the gap a is 8, so the client height is 472 + 8 + 8 + 24 = 512, before the
			// caption and borders are added.
			aCaptionHeight = groupBoxColor.Top+groupBoxColor.Height + a + a + buttonOK.Height;
			int minWindowHeight = aCaptionHeight +SystemInformation.CaptionHeight + SystemInformation.BorderSize.Height*2;
			minSize.Height = minWindowHeight;
			this.MinimumSize = minSize;

			// Restores the position that the Closing handler saved under the same key.
			NCS_UserConfig.GetWindowLocation("EditCourse", this);

			// The placeholder tab is removed only after load, leaving the student and teacher
			// tabs.
			tabPageDummy.Dispose();
			// Makes the student tab the page in front once the placeholder is gone.
			tabPageStudent.Select();
			// Mono shows no page after the selected one is disposed; selecting away and back shows it.
			tabControl.SelectedIndex = 1; tabControl.SelectedIndex = 0;
		}

		private void FrmEditCourseNew_Closing(object sender, System.ComponentModel.CancelEventArgs e) {
			// Saves the position on every close path, whether by OK, Cancel or the window frame.
			NCS_UserConfig.SetWindowLocation("EditCourse", this);
		}

		private void radioButtonTextColorBlack_CheckedChanged(object sender, System.EventArgs e) {
			if (radioButtonTextColorBlack.Checked) 
				labelColor.ForeColor = System.Drawing.Color.Black;
			else 
				labelColor.ForeColor = System.Drawing.Color.White;
		}

		/// <summary>
		/// Both radio buttons sit in one group box. Unchecking white therefore means black was
		/// chosen, and the preview label follows.
		/// </summary>
		private void radioButtonTextColorWhite_CheckedChanged(object sender, System.EventArgs e) {
			if (radioButtonTextColorWhite.Checked) 
				labelColor.ForeColor = System.Drawing.Color.White;
			else 
				labelColor.ForeColor = System.Drawing.Color.Black;
		}

		/// <summary>
		/// Selecting all on entry lets typed text replace the old value.
		/// </summary>
		private void textCourseName_Enter(object sender, System.EventArgs e) {
			textCourseName.SelectAll();
		}

		private void textCourseName_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e) {
			// Setting Handled to true drops the character, so keys for which CheckValidTextKey
			// returns true are rejected.
			e.Handled = Cst.CheckValidTextKey(e.KeyChar);
		}

		private void textBoxAltInfo_Enter(object sender, System.EventArgs e) {
			textBoxAltInfo.SelectAll();
		}

		/// <summary>
		/// Same key filter as the course name box.
		/// </summary>
		private void textBoxAltInfo_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e) {
			e.Handled = Cst.CheckValidTextKey(e.KeyChar);
		}

		/// <summary>
		/// Same key filter as the course name box.
		/// </summary>
		private void textBoxAltKey_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e) {
			e.Handled = Cst.CheckValidTextKey(e.KeyChar);
		}

		private void textBoxAltKey_Enter(object sender, System.EventArgs e) {
			textBoxAltKey.SelectAll();
		}

		/// <summary>
		/// Only the visible tab is resized by Resize, so switching tabs copies the last sizes
		/// across to keep both tabs alike.
		/// </summary>
		private void tabControl_SelectedIndexChanged(object sender, System.EventArgs e) {
			// Visible tells which tab is now shown, and the sizes are copied from the hidden tab's
			// boxes.
			if (tabPageStudent.Visible) {
				groupBoxAvStudent.Height	= groupBoxAvTeacher.Height;
				groupBoxInCourse.Top	= groupBoxInCourseTeacher.Top;
				groupBoxInCourse.Height	= groupBoxInCourseTeacher.Height;
				
			} else {
				groupBoxAvTeacher.Height	= groupBoxAvStudent.Height;
				groupBoxInCourseTeacher.Top	= groupBoxInCourse.Top;
				groupBoxInCourseTeacher.Height	= groupBoxInCourse.Height;
			}
		}

		/// <summary>
		/// Collects the form into a new course, validates it, then copies it into the course being
		/// edited and raises the save events. It returns false and leaves the dialog open when no
		/// term is chosen, the term is closed, or validation fails.
		/// </summary>
		private bool ChangeCourse(BaseStatus pBaseStatus) {
			Course newCourse = new Course();
			Period aPeriod;

			if (comboBoxPeriod.SelectedIndex == -1) {
				MessageBox.Show(GetLocText("FrmEditCourse_Mesg_SelectTerm"), GetLocText("FrmEditCourse_Mesg_Mesg_Error"));
				return false;
			}

			// The combo holds ComboItems only after FillTermCombo, so EditCourse must run before
			// OK is pressed.
			ComboItem aComboItem = (ComboItem)comboBoxPeriod.SelectedItem;
			aPeriod = (Period)aComboItem.GetData();
			if (aPeriod.Closed) {
				MessageBox.Show(GetLocText("FrmEditCourse_Mesg_ClosedPeriod"), GetLocText("FrmEditCourse_Mesg_Mesg_Error"));
				return false;
			}

			Grupping aGrupping;
			// Assumes a group is selected, because the combo index is used straight into
			// ArCourseGroup.
			aGrupping = (Grupping)ArCourseGroup[comboBoxGrupping.SelectedIndex];

			// Surrounding spaces are trimmed before validation, so input made only of spaces
			// becomes empty.
			newCourse.Name			= textCourseName.Text.Trim();
			newCourse.AltInfo	= textBoxAltInfo.Text.Trim();
			newCourse.AltKey		= textBoxAltKey.Text.Trim();
			newCourse.BaseStatus	= pBaseStatus;
			newCourse.GroupNameID	= aGrupping.ID;
			newCourse.ID			= gCourse_ID;
			newCourse.PeriodID		= aPeriod.ID;
			// Colours are stored as ARGB integers. EditCourse turns them back with Color.FromArgb.
			newCourse.BackColor		= labelColor.BackColor.ToArgb();
			newCourse.TextColor		= labelColor.ForeColor.ToArgb();

			StuTea aTeacher;
			// Without a selection, DefaultTeacherID keeps whatever value the new Course object
			// starts with.
			if (comboBoxTeacher.SelectedIndex >= 0) {
				ComboItem comboItem = (ComboItem)comboBoxTeacher.Items[comboBoxTeacher.SelectedIndex];
				aTeacher = (StuTea)comboItem.GetData();
				newCourse.DefaultTeacherID		= aTeacher.ID;
			}

			// Course teachers are only filled when a main teacher is selected; otherwise the list
			// stays empty.
			newCourse.Teachers = new ArrayList();
			if (comboBoxTeacher.SelectedIndex >= 0) {
				ArrayList arCourseTeacher = new ArrayList();
				GetTeacherInTree(arCourseTeacher);

				// Clone makes a shallow copy: a new list holding the same teacher objects.
				newCourse.Teachers = (ArrayList)arCourseTeacher.Clone();
			}

			string errMesg;
			if (newCourse.ValidateInsert(out errMesg) == false) {
				MessageBox.Show(errMesg, GetLocText("FrmEditCourse_Mesg_Mesg_Error"));
				return false;
			}

			// The edited object is updated in place, so anyone holding gCourse sees the new
			// values. Event_NewCourse is raised before event code 2.
			gCourse.ReplaceContent(newCourse);
			if (Event_NewCourse != null)
				Event_NewCourse(gCourse, lArStudentCourse, lArStudentGroupCourse, lArTeacherCourse, lArTeacherGroupCourse);
			// Event code 2 signals a saved course.
			if (Event_Event != null)
				Event_Event(2);
			return true;
		}

		/// <summary>
		/// Lists open terms plus the course's current term even when that term is closed. With no
		/// match, the last listed term is selected.
		/// </summary>
		private void FillTermCombo(System.Windows.Forms.ComboBox pCombo, long CurrentPeriodID) {		
			int i;
			// Starts from the current selection so that a previous choice can carry over when no
			// term matches.
			int pos = pCombo.SelectedIndex;
			int j=0;

			// pos keeps the old selection index when the current term is not found, which may
			// point past the rebuilt list.
			pCombo.Items.Clear();
			// Items are cleared before BeginUpdate, and the new items are added inside the update
			// block.
			pCombo.BeginUpdate();
			for (i=0;i<ArPeriod.Count;i++) {
				Period aPeriod;
				aPeriod = (Period)ArPeriod[i];
				// Example: with terms A (open), B (closed, ID 5) and C (open) and a current term
				// of 5, the list is A, B, C and B is selected. If no term matches and nothing was
				// selected before, C is selected as the last entry.
				if (aPeriod.Closed == false || aPeriod.ID == CurrentPeriodID) {
					ComboItem aComboItem = new ComboItem(aPeriod.Name, aPeriod);
					pCombo.Items.Add(aComboItem);
					if (aPeriod.ID == CurrentPeriodID) 
						pos = j;
					j++;
				}
			}
			pCombo.EndUpdate();
			if (pos != -1) {
				pCombo.SelectedIndex = pos;
				return;
			}
			pCombo.SelectedIndex = pCombo.Items.Count - 1;
		}

		/// <summary>
		/// Columns are cleared so they are rebuilt with the new captions. The lists are then
		/// reloaded because clearing the columns drops their rows.
		/// </summary>
		public override void UpdateLocalizedText() {
			// Every caption comes from the localisation table through GetLocText.
			this.Text = GetLocText("FrmEditCourse_Caption");
			groupBoxCourse.Text = GetLocText("FrmEditCourse_groupBoxCourse");
			labelCourseName.Text = GetLocText("FrmEditCourse_labelCourseName");
			labelGroup.Text = GetLocText("FrmEditCourse_labelGroup");
			buttonNewGroup.Text = GetLocText("FrmEditCourse_buttonNewGroup");
			labelPeriod.Text = GetLocText("FrmEditCourse_labelPeriod");
			labelTeacher.Text = GetLocText("FrmEditCourse_labelTeacher");
			labelComment.Text = GetLocText("FrmEditCourse_labelComment");
			labelAltKey.Text	= GetLocText("FrmEditCourse_labelAltKey");

			groupBoxColor.Text = GetLocText("FrmEditCourse_groupBoxColor");
			buttonBackColor.Text = GetLocText("FrmEditCourse_buttonBackColor");
			radioButtonTextColorWhite.Text = GetLocText("FrmEditCourse_radioButtonWhite");
			radioButtonTextColorBlack.Text = GetLocText("FrmEditCourse_radioButtonBlack");
			labelColor.Text		= GetLocText("FrmEditCourse_labelColor");

			groupBoxAvStudent.Text		= GetLocText("FrmEditCourse_groupBoxAvStudent");
			groupBoxInCourse.Text		= GetLocText("FrmEditCourse_groupBoxInCourse");
			buttonOK.Text					= GetLocText("FrmEditCourse_buttonOK");
			buttonCancel.Text				= GetLocText("FrmEditCourse_buttonCancel");
			buttonHelp.Text				= GetLocText("FrmEditCourse_buttonHelp");

			menuItemAvStudentAdd.Text				= GetLocText("FrmEditCourse_menuAdd");
			menuItemAvTeacherAdd.Text				= GetLocText("FrmEditCourse_menuAdd");
			menuItemStudentInCourseDelete.Text	= GetLocText("FrmEditCourse_menuDelete");
			menuItemTeacherInCourseDelete.Text	= GetLocText("FrmEditCourse_menuDelete");

			tabPageStudent.Text			= GetLocText("FrmEditCourse_tabPageStudent");
			tabPageTeacher.Text			= GetLocText("FrmEditCourse_tabPageTeacher");
			groupBoxAvTeacher.Text		= GetLocText("FrmEditCourse_groupBoxAvTeacher");
			groupBoxInCourseTeacher.Text	= GetLocText("FrmEditCourse_groupBoxInCourseTeacher");

			helpProviderMain.HelpNamespace						= GetHelpNameSpace();
			helpProviderMain.SetHelpNavigator(this, System.Windows.Forms.HelpNavigator.Topic);
			// Sets the topic that the Help button opens.
			helpProviderMain.SetHelpKeyword(this, "/Course_NCMCOMP.htm#Edit_Course");

			// Clearing the columns first lets InitStudentInCourse rebuild them. LoadAvStudent then
			// refills from ArStudent and the membership lists as DoInit and EditCourse last stored
			// them.
			treeListStudentInCourse.Columns.Clear();
			treeListAvStudent.Columns.Clear();
			InitStudentInCourse(treeListStudentInCourse, StuTeaRecordType.Student);
			InitStudentInCourse(treeListAvStudent, StuTeaRecordType.Student);
			LoadAvStudent();

			treeListTeacherInCourse.Columns.Clear();
			treeListAvTeacher.Columns.Clear();
			InitStudentInCourse(treeListTeacherInCourse, StuTeaRecordType.Teacher);
			InitStudentInCourse(treeListAvTeacher, StuTeaRecordType.Teacher);
			LoadAvTeacher();
		}

		/// <summary>
		/// Must run before EditCourse. The combos filled here hold plain names, and FillTermCombo
		/// rebuilds the term combo with items.
		/// </summary>
		public void DoInit(ArrayList pArCourse, ArrayList pArCourseGroup, ArrayList pArTeacher, ArrayList pArPeriod, ArrayList pArStudent, ClassManagerDataBaseSize pBaseSize) {
			// The lists are stored by reference, so later changes by the caller show up in this
			// dialog.
			ArCourse = pArCourse;
			ArCourseGroup = pArCourseGroup;
			ArTeacher = pArTeacher;
			ArPeriod = pArPeriod;
			ArStudent = pArStudent;

			// The combos are cleared so that a reused form does not keep items from an earlier
			// call.
			comboBoxTeacher.Items.Clear();
			comboBoxPeriod.Items.Clear();
			comboBoxGrupping.Items.Clear();
			textCourseName.Text		= "";
			textBoxAltInfo.Text	= "";
			textBoxAltKey.Text		= "";

			this.WindowState = FormWindowState.Normal;
			// The drag cursor is loaded from a resource embedded next to this form's type.
			MyDragMoveCursor = new System.Windows.Forms.Cursor(GetType(), "DRAGMOVE.CUR");

			Period aPeriod;
			Grupping aGrupping;
			int i;

			ClassManagerTable aTableRecord;
			// Text box lengths are capped to the database column sizes.
			for (i = 0;i < pBaseSize.TabCourse.Count;i ++) {
				aTableRecord = (ClassManagerTable)pBaseSize.TabCourse[i];
				if (string.Compare(aTableRecord.ColumnName, "aName") == 0)
					textCourseName.MaxLength = aTableRecord.ColumnLength;
				if (string.Compare(aTableRecord.ColumnName, "AltInfo") == 0)
					textBoxAltInfo.MaxLength = aTableRecord.ColumnLength;
				if (string.Compare(aTableRecord.ColumnName, "AltKey") == 0)
					textBoxAltKey.MaxLength = aTableRecord.ColumnLength;
			}
			// Inserting at index i during an ascending loop appends in list order, which keeps
			// combo indexes aligned with ArPeriod.
			for (i=0;i<ArPeriod.Count;i++) {
				aPeriod = (Period)ArPeriod[i];
				comboBoxPeriod.Items.Insert(i, aPeriod.Name);
			}
			if (comboBoxPeriod.Items.Count > 0) 
				comboBoxPeriod.SelectedIndex = 0;

			// Same alignment for groups: combo index i is ArCourseGroup[i].
			for (i=0;i<ArCourseGroup.Count;i++) {
				aGrupping = (Grupping)ArCourseGroup[i];
				comboBoxGrupping.Items.Insert(i, aGrupping.Name);
			}
			if (comboBoxGrupping.Items.Count > 0) 
				comboBoxGrupping.SelectedIndex = 0;

			// -1 marks a new course for the OK handler until EditCourse sets the real ID.
			gCourse_ID = -1;
		}

		/// <summary>
		/// Loads the course into the dialog and all student and teacher lists. For a new course the
		/// current term is used.
		/// </summary>
		public bool EditCourse(Course pCourse, BaseStatus pBaseStatus, long pCurrentPeriod) {
			int i;
			Period aPeriod;
			Grupping aGrupping;

			gCourse = pCourse;
			gCourse_ID = pCourse.ID;
			// A new course takes the current term before the term combo is built, so that term is
			// selected.
			if (pBaseStatus == BaseStatus.New)
				gCourse.PeriodID = pCurrentPeriod;

			// Replaces the plain term names from DoInit with ComboItems that carry the Period.
			FillTermCombo(comboBoxPeriod, gCourse.PeriodID);

			textCourseName.Text		= pCourse.Name;
			textBoxAltInfo.Text	= pCourse.AltInfo;
			textBoxAltKey.Text		= pCourse.AltKey;

			// The label shows the stored colours first. The white/black test below then resets the
			// text colour to pure white or black.
			labelColor.BackColor = Color.FromArgb(Convert.ToInt32(pCourse.BackColor));
			labelColor.ForeColor = Color.FromArgb(Convert.ToInt32(pCourse.TextColor));
			// The text colour must be exactly white to count as white; any other value falls back
			// to black.
			if (pCourse.TextColor == System.Drawing.Color.White.ToArgb()) {
				radioButtonTextColorWhite.Checked = true;
				labelColor.ForeColor = System.Drawing.Color.White;
			} else {
				radioButtonTextColorBlack.Checked = true;
				labelColor.ForeColor = System.Drawing.Color.Black;
			}
			
			// Only a warning is given for a closed term. The dialog still opens, and ChangeCourse
			// refuses to save in a closed term.
			for (i=0;i<ArPeriod.Count;i++) {
				aPeriod = (Period)ArPeriod[i];
				if (gCourse.PeriodID == aPeriod.ID) {
					if (aPeriod.Closed) {
						MessageBox.Show(GetLocText("FrmEditCourse_Mesg_ClosedPeriod"));
						if (pBaseStatus == BaseStatus.New)
							break;
					}
					break;
				}
			}
			lArLesson.Clear();
			// The lessons are read here because both the term lock below and CheckMissingTeacher
			// depend on them.
			DC.ReadCourseLesson(gCourse_ID, lArLesson);
			// The term cannot be changed once the course has lessons.
			if (lArLesson.Count == 0)
				comboBoxPeriod.Enabled = true;
			else 
				comboBoxPeriod.Enabled = false;


			// A new course takes the group marked as default. When no group is marked, the
			// selection set by DoInit stays.
			if (pBaseStatus == BaseStatus.New) {
				for (i=0;i<ArCourseGroup.Count;i++) { 
					aGrupping = (Grupping)ArCourseGroup[i];
					if (aGrupping.IsDefault) {
						comboBoxGrupping.SelectedIndex = i;
						break;
					}
				}
			} else { 
				// An existing course selects its group by ID. When no group matches, the earlier
				// selection stays.
				for (i=0;i<ArCourseGroup.Count;i++) { 
					aGrupping = (Grupping)ArCourseGroup[i];
					if (aGrupping.ID == pCourse.GroupNameID) {
						comboBoxGrupping.SelectedIndex = i;
						break;
					}
				}
			}

			// The group and member lists are refilled before the trees are cleared and rebuilt,
			// because the LoadAv methods read them.
			lArStudentGroupCourse.Clear();
			DC.ReadCourseGroupMember(gCourse_ID, lArStudentGroupCourse, StuTeaRecordType.Student);
			lArStudentGroup.Clear();
			DC.ReadStuTeaGroup(lArStudentGroup, StuTeaRecordType.Student);
			lArStudentCourse.Clear();
			DC.ReadCourseStuTea(gCourse_ID, lArStudentCourse, StuTeaRecordType.Student);
			InitStudentInCourse(treeListStudentInCourse, StuTeaRecordType.Student);
			InitStudentInCourse(treeListAvStudent, StuTeaRecordType.Student);
			LoadAvStudent();

			lArTeacherGroupCourse.Clear();
			DC.ReadCourseGroupMember(gCourse_ID, lArTeacherGroupCourse, StuTeaRecordType.Teacher);
			lArTeacherGroup.Clear();
			DC.ReadStuTeaGroup(lArTeacherGroup, StuTeaRecordType.Teacher);
			lArTeacherCourse.Clear();
			DC.ReadCourseStuTea(gCourse_ID, lArTeacherCourse, StuTeaRecordType.Teacher);
			InitStudentInCourse(treeListTeacherInCourse, StuTeaRecordType.Teacher);
			InitStudentInCourse(treeListAvTeacher, StuTeaRecordType.Teacher);
			LoadAvTeacher();

			// Runs last because it reads the freshly built teacher tree and gCourse.
			FillTeacherCombo();
			return true;
		}
		/// <summary>
		/// An ID of 0 keeps the current group. When the ID is not found, the first group is
		/// selected.
		/// </summary>
		public void UpdateGrupping(long CurentID) {
			// ArCourseGroup stays null until DoInit, so calls made before then do nothing.
			if (ArCourseGroup == null)
				return;
			Grupping aGrupping;
			if (CurentID == 0) {
				if (comboBoxGrupping.SelectedIndex >= 0) {
					aGrupping = (Grupping)ArCourseGroup[comboBoxGrupping.SelectedIndex];
					CurentID = aGrupping.ID;
				}
			}

			int i;
			// Example: with CurentID 0 and group 2 selected, group 2's ID is kept and group 2 is
			// selected again. With an ID that is not in the list, iSel stays 0.
			int iSel = 0;
			comboBoxGrupping.Items.Clear();
			for (i=0;i<ArCourseGroup.Count;i++) {
				aGrupping = (Grupping)ArCourseGroup[i];
				comboBoxGrupping.Items.Insert(i, aGrupping.Name);
				if (aGrupping.ID == CurentID)
					iSel = i;
			}
			comboBoxGrupping.SelectedIndex = iSel;
		}

		private void treeListAvStudent_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e) {
			// Ctrl+A selects top-level nodes only, including the "all" root.
			if (e.KeyCode == Keys.A && e.Control) {
				for (int i = 0;i < treeListAvStudent.Nodes.Count;i++) {
					DevExpress.XtraTreeList.Nodes.TreeListNode aNode = treeListAvStudent.Nodes[i];
					treeListAvStudent.Selection.Add(aNode);
				}
			}
		}

		/// <summary>
		/// Ctrl+A selects only top-level rows, so groups are selected but their member rows are
		/// not.
		/// </summary>
		private void treeListStudentInCourse_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e) {
			if (e.KeyCode == Keys.A && e.Control) {
				for (int i = 0;i < treeListStudentInCourse.Nodes.Count;i++) {
					DevExpress.XtraTreeList.Nodes.TreeListNode aNode = treeListStudentInCourse.Nodes[i];
					treeListStudentInCourse.Selection.Add(aNode);
				}
			}
			if (e.KeyCode == Keys.Delete) {
				// PerformClick raises the menu item's Click, so Delete runs the same remove path
				// as the context menu.
				menuItemStudentInCourseDelete.PerformClick();
			}
		}

		private void treeListAvTeacher_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e) {
			// Selects the top-level rows, including the "all teachers" root, which the add command
			// treats as every teacher under it.
			if (e.KeyCode == Keys.A && e.Control) {
				for (int i = 0;i < treeListAvTeacher.Nodes.Count;i++) {
					DevExpress.XtraTreeList.Nodes.TreeListNode aNode = treeListAvTeacher.Nodes[i];
					treeListAvTeacher.Selection.Add(aNode);
				}
			}
		}

		private void treeListTeacherInCourse_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e) {
			if (e.KeyCode == Keys.A && e.Control) {
				for (int i = 0;i < treeListTeacherInCourse.Nodes.Count;i++) {
					DevExpress.XtraTreeList.Nodes.TreeListNode aNode = treeListTeacherInCourse.Nodes[i];
					treeListTeacherInCourse.Selection.Add(aNode);
				}
			}
			if (e.KeyCode == Keys.Delete) {
				// Delete runs the teacher remove command, including the combo refresh and the
				// lesson teacher check.
				menuItemTeacherInCourseDelete.PerformClick();
			}
		}
	}
}
