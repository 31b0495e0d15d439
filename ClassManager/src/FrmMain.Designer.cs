using System;
using System.Windows.Forms;

namespace ClassManager
{
	public partial class FrmMain
	{
		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmMain));
			this.statusBarMain = new System.Windows.Forms.StatusBar();
			this.panelRight = new System.Windows.Forms.Panel();
			this.labelTerm = new System.Windows.Forms.Label();
			this.comboBoxPeriod = new System.Windows.Forms.ComboBox();
			this.monthCalendar1 = new System.Windows.Forms.MonthCalendar();
			this.treeListCourse = new DevExpress.XtraTreeList.TreeList();
			this.timeEditDummy = new DevExpress.XtraEditors.TimeEdit();
			this.panelGant = new System.Windows.Forms.Panel();
			this.labelClassRoom = new System.Windows.Forms.Label();
			this.axphGantX1 = new AxcyvoTia.AxphGantX();
			this.toolBarMain = new System.Windows.Forms.ToolBar();
			this.toolBarButtonPeriod = new System.Windows.Forms.ToolBarButton();
			this.toolBarButtonTeacher = new System.Windows.Forms.ToolBarButton();
			this.toolBarButtonStudent = new System.Windows.Forms.ToolBarButton();
			this.toolBarButtonStudentGR = new System.Windows.Forms.ToolBarButton();
			this.toolBarButtonCourse = new System.Windows.Forms.ToolBarButton();
			this.toolBarButtonClassRoom = new System.Windows.Forms.ToolBarButton();
			this.toolBarButtonTimeTable = new System.Windows.Forms.ToolBarButton();
			this.imageListMain = new System.Windows.Forms.ImageList(this.components);
			this.imageListCourse = new System.Windows.Forms.ImageList(this.components);
			this.toolTipMain = new System.Windows.Forms.ToolTip(this.components);
			this.mainMenuMain = new System.Windows.Forms.MainMenu();
			this.contextMenuCourse = new System.Windows.Forms.ContextMenu();
			this.contextMenuGantt = new System.Windows.Forms.ContextMenu();
			this.contextMenuTreeView = new System.Windows.Forms.ContextMenu();
			this.contextMenuToolBar = new System.Windows.Forms.ContextMenu();
			this.menuItemFile = new System.Windows.Forms.MenuItem();
			this.menuItemPrint = new System.Windows.Forms.MenuItem();
			this.menuItemLine1 = new System.Windows.Forms.MenuItem();
			this.menuItemExit = new System.Windows.Forms.MenuItem();
			this.menuItemComponents = new System.Windows.Forms.MenuItem();
			this.menuItemClassRoomView = new System.Windows.Forms.MenuItem();
			this.menuItemClassRoomGroup = new System.Windows.Forms.MenuItem();
			this.menuItemPeriodView = new System.Windows.Forms.MenuItem();
			this.menuItemLine2 = new System.Windows.Forms.MenuItem();
			this.menuItemTeacher = new System.Windows.Forms.MenuItem();
			this.menuItemTeacherGR = new System.Windows.Forms.MenuItem();
			this.menuItemStudent = new System.Windows.Forms.MenuItem();
			this.menuItemStudentGR = new System.Windows.Forms.MenuItem();
			this.menuItemLine3 = new System.Windows.Forms.MenuItem();
			this.menuItemCourseCourse = new System.Windows.Forms.MenuItem();
			this.menuItemCourseGroup = new System.Windows.Forms.MenuItem();
			this.menuItemLessonTime = new System.Windows.Forms.MenuItem();
			this.menuItemLine4 = new System.Windows.Forms.MenuItem();
			this.menuItemReports = new System.Windows.Forms.MenuItem();
			this.menuItemReportCourse = new System.Windows.Forms.MenuItem();
			this.menuItemReportStudent = new System.Windows.Forms.MenuItem();
			this.menuItemReportTeacher = new System.Windows.Forms.MenuItem();
			this.menuItemConf = new System.Windows.Forms.MenuItem();
			this.menuItemConfigDatabase = new System.Windows.Forms.MenuItem();
			this.menuItemRefresh = new System.Windows.Forms.MenuItem();
			this.menuItemShowToolbar = new System.Windows.Forms.MenuItem();
			this.menuItemLanguage = new System.Windows.Forms.MenuItem();
			this.menuItemImportWizard = new System.Windows.Forms.MenuItem();
			this.menuItemImportFromFile = new System.Windows.Forms.MenuItem();
			this.menuItemImportClassRoom = new System.Windows.Forms.MenuItem();
			this.menuItemTeacherImportFile = new System.Windows.Forms.MenuItem();
			this.menuItemTeacherGRImportFile = new System.Windows.Forms.MenuItem();
			this.menuItemStudentImportFile = new System.Windows.Forms.MenuItem();
			this.menuItemStudentGRImportFile = new System.Windows.Forms.MenuItem();
			this.menuItemImportCourse = new System.Windows.Forms.MenuItem();
			this.menuItemImportClasses = new System.Windows.Forms.MenuItem();
			this.menuItemImportLesson = new System.Windows.Forms.MenuItem();
			this.menuItemTeacherImportDatabase = new System.Windows.Forms.MenuItem();
			this.menuItemTeacherGRImportDatabase = new System.Windows.Forms.MenuItem();
			this.menuItemStudentImportDatabase = new System.Windows.Forms.MenuItem();
			this.menuItemStudentGRImportDatabase = new System.Windows.Forms.MenuItem();
			this.menuItemCleanup = new System.Windows.Forms.MenuItem();
			this.menuItemTest = new System.Windows.Forms.MenuItem();
			this.menuItemHelp = new System.Windows.Forms.MenuItem();
			this.menuItemHelpContents = new System.Windows.Forms.MenuItem();
			this.menuItemHelpUsing = new System.Windows.Forms.MenuItem();
			this.menuItemHelpSupport = new System.Windows.Forms.MenuItem();
			this.menuItemHelpAbout = new System.Windows.Forms.MenuItem();
			this.menuItem_Course_AddNew = new System.Windows.Forms.MenuItem();
			this.menuItem_Course_Edit = new System.Windows.Forms.MenuItem();
			this.menuItem_Course_Delete = new System.Windows.Forms.MenuItem();
			this.menuItem_Course_View = new System.Windows.Forms.MenuItem();
			this.menuItem_Course_Lessons = new System.Windows.Forms.MenuItem();
			this.menuItemGanttEditLesson = new System.Windows.Forms.MenuItem();
			this.menuItemGanttDeleteLesson = new System.Windows.Forms.MenuItem();
			this.menuItemGanttDismiss = new System.Windows.Forms.MenuItem();
			this.menuItemGanttAlign = new System.Windows.Forms.MenuItem();
			this.menuItem_TreeView_AddNew = new System.Windows.Forms.MenuItem();
			this.menuItem_TreeView_Edit = new System.Windows.Forms.MenuItem();
			this.menuItem_TreeView_Delete = new System.Windows.Forms.MenuItem();
			this.menuItem_TreeView_View = new System.Windows.Forms.MenuItem();
			this.menuItem_TreeView_Hide = new System.Windows.Forms.MenuItem();
			this.menuItem_TreeView_Show = new System.Windows.Forms.MenuItem();
			this.menuItemTool_ShowText = new System.Windows.Forms.MenuItem();
			this.menuItemTool_HideText = new System.Windows.Forms.MenuItem();
			this.menuItemTool_HideToolbar = new System.Windows.Forms.MenuItem();
			this.panelRight.SuspendLayout();
			this.panelGant.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.treeListCourse)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.timeEditDummy.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.axphGantX1)).BeginInit();
			this.SuspendLayout();
			// 
			// mainMenuMain
			// 
			this.mainMenuMain.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
														 this.menuItemFile,
														 this.menuItemComponents,
														 this.menuItemConf,
														 this.menuItemHelp});
			// 
			// contextMenuCourse
			// 
			this.contextMenuCourse.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
														 this.menuItem_Course_AddNew,
														 this.menuItem_Course_Edit,
														 this.menuItem_Course_Delete,
														 this.menuItem_Course_View,
														 this.menuItem_Course_Lessons});
			// 
			// contextMenuGantt
			// 
			this.contextMenuGantt.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
														 this.menuItemGanttEditLesson,
														 this.menuItemGanttDeleteLesson,
														 this.menuItemGanttDismiss,
														 this.menuItemGanttAlign});
			// 
			// contextMenuTreeView
			// 
			this.contextMenuTreeView.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
														 this.menuItem_TreeView_AddNew,
														 this.menuItem_TreeView_Edit,
														 this.menuItem_TreeView_Delete,
														 this.menuItem_TreeView_View,
														 this.menuItem_TreeView_Hide,
														 this.menuItem_TreeView_Show});
			// 
			// contextMenuToolBar
			// 
			this.contextMenuToolBar.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
														 this.menuItemTool_ShowText,
														 this.menuItemTool_HideText,
														 this.menuItemTool_HideToolbar});
			// 
			// menuItemFile
			// 
			this.menuItemFile.Index = 0;
			this.menuItemFile.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
														 this.menuItemPrint,
														 this.menuItemLine1,
														 this.menuItemExit});
			// 
			// menuItemPrint
			// 
			this.menuItemPrint.Index = 0;
			this.menuItemPrint.Click += new System.EventHandler(this.menuItemPrint_Click);
			// 
			// menuItemLine1
			// 
			this.menuItemLine1.Index = 1;
			this.menuItemLine1.Text = "-";
			// 
			// menuItemExit
			// 
			this.menuItemExit.Index = 2;
			this.menuItemExit.Click += new System.EventHandler(this.menuItemExit_Click);
			// 
			// menuItemComponents
			// 
			this.menuItemComponents.Index = 1;
			this.menuItemComponents.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
														 this.menuItemClassRoomView,
														 this.menuItemClassRoomGroup,
														 this.menuItemPeriodView,
														 this.menuItemLine2,
														 this.menuItemTeacher,
														 this.menuItemTeacherGR,
														 this.menuItemStudent,
														 this.menuItemStudentGR,
														 this.menuItemLine3,
														 this.menuItemCourseCourse,
														 this.menuItemCourseGroup,
														 this.menuItemLessonTime,
														 this.menuItemLine4,
														 this.menuItemReports});
			// 
			// menuItemClassRoomView
			// 
			this.menuItemClassRoomView.Index = 0;
			this.menuItemClassRoomView.Click += new System.EventHandler(this.menuItemClassRoomView_Click);
			// 
			// menuItemClassRoomGroup
			// 
			this.menuItemClassRoomGroup.Index = 1;
			this.menuItemClassRoomGroup.Click += new System.EventHandler(this.menuItemClassRoomGroup_Click);
			// 
			// menuItemPeriodView
			// 
			this.menuItemPeriodView.Index = 2;
			this.menuItemPeriodView.Click += new System.EventHandler(this.menuItemPeriodView_Click);
			// 
			// menuItemLine2
			// 
			this.menuItemLine2.Index = 3;
			this.menuItemLine2.Text = "-";
			// 
			// menuItemTeacher
			// 
			this.menuItemTeacher.Index = 4;
			this.menuItemTeacher.Click += new System.EventHandler(this.menuItemTeacher_Click);
			// 
			// menuItemTeacherGR
			// 
			this.menuItemTeacherGR.Index = 5;
			this.menuItemTeacherGR.Click += new System.EventHandler(this.menuItemTeacherGR_Click);
			// 
			// menuItemStudent
			// 
			this.menuItemStudent.Index = 6;
			this.menuItemStudent.Click += new System.EventHandler(this.menuItemStudent_Click);
			// 
			// menuItemStudentGR
			// 
			this.menuItemStudentGR.Index = 7;
			this.menuItemStudentGR.Click += new System.EventHandler(this.menuItemStudentGR_Click);
			// 
			// menuItemLine3
			// 
			this.menuItemLine3.Index = 8;
			this.menuItemLine3.Text = "-";
			// 
			// menuItemCourseCourse
			// 
			this.menuItemCourseCourse.Index = 9;
			this.menuItemCourseCourse.Click += new System.EventHandler(this.menuItemCourseCourse_Click);
			// 
			// menuItemCourseGroup
			// 
			this.menuItemCourseGroup.Index = 10;
			this.menuItemCourseGroup.Click += new System.EventHandler(this.menuItemCourseGroup_Click);
			// 
			// menuItemLessonTime
			// 
			this.menuItemLessonTime.Index = 11;
			this.menuItemLessonTime.Click += new System.EventHandler(this.menuItemLessonTime_Click);
			// 
			// menuItemLine4
			// 
			this.menuItemLine4.Index = 12;
			this.menuItemLine4.Text = "-";
			// 
			// menuItemReports
			// 
			this.menuItemReports.Index = 13;
			this.menuItemReports.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
														 this.menuItemReportCourse,
														 this.menuItemReportStudent,
														 this.menuItemReportTeacher});
			// 
			// menuItemReportCourse
			// 
			this.menuItemReportCourse.Index = 0;
			this.menuItemReportCourse.Click += new System.EventHandler(this.menuItemReport_Click);
			// 
			// menuItemReportStudent
			// 
			this.menuItemReportStudent.Index = 1;
			this.menuItemReportStudent.Click += new System.EventHandler(this.menuItemReportStudent_Click);
			// 
			// menuItemReportTeacher
			// 
			this.menuItemReportTeacher.Index = 2;
			this.menuItemReportTeacher.Click += new System.EventHandler(this.menuItemReportTeacher_Click);
			// 
			// menuItemConf
			// 
			this.menuItemConf.Index = 2;
			this.menuItemConf.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
														 this.menuItemConfigDatabase,
														 this.menuItemRefresh,
														 this.menuItemShowToolbar,
														 this.menuItemLanguage,
														 this.menuItemImportWizard,
														 this.menuItemImportFromFile,
														 this.menuItemCleanup,
														 this.menuItemTest});
			// 
			// menuItemConfigDatabase
			// 
			this.menuItemConfigDatabase.Index = 0;
			this.menuItemConfigDatabase.Click += new System.EventHandler(this.menuItemConfigDatabase_Click);
			// 
			// menuItemRefresh
			// 
			this.menuItemRefresh.Index = 1;
			this.menuItemRefresh.Click += new System.EventHandler(this.menuItemRefresh_Click);
			// 
			// menuItemShowToolbar
			// 
			this.menuItemShowToolbar.Index = 2;
			this.menuItemShowToolbar.Checked = true;
			this.menuItemShowToolbar.Click += new System.EventHandler(this.menuItemShowToolbar_Click);
			// 
			// menuItemLanguage
			// 
			this.menuItemLanguage.Index = 3;
			this.menuItemLanguage.Click += new System.EventHandler(this.menuItemLanguage_Click);
			// 
			// menuItemImportWizard
			// 
			this.menuItemImportWizard.Index = 4;
			this.menuItemImportWizard.Click += new System.EventHandler(this.menuItemImportWizard_Click);
			// 
			// menuItemImportFromFile
			// 
			this.menuItemImportFromFile.Index = 5;
			this.menuItemImportFromFile.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
														 this.menuItemImportClassRoom,
														 this.menuItemTeacherImportFile,
														 this.menuItemTeacherGRImportFile,
														 this.menuItemStudentImportFile,
														 this.menuItemStudentGRImportFile,
														 this.menuItemImportCourse,
														 this.menuItemImportClasses,
														 this.menuItemImportLesson,
														 this.menuItemTeacherImportDatabase,
														 this.menuItemTeacherGRImportDatabase,
														 this.menuItemStudentImportDatabase,
														 this.menuItemStudentGRImportDatabase});
			// 
			// menuItemImportClassRoom
			// 
			this.menuItemImportClassRoom.Index = 0;
			this.menuItemImportClassRoom.Click += new System.EventHandler(this.menuItemImportClassRoom_Click);
			// 
			// menuItemTeacherImportFile
			// 
			this.menuItemTeacherImportFile.Index = 1;
			this.menuItemTeacherImportFile.Click += new System.EventHandler(this.menuItemTeacherImportFile_Click);
			// 
			// menuItemTeacherGRImportFile
			// 
			this.menuItemTeacherGRImportFile.Index = 2;
			this.menuItemTeacherGRImportFile.Click += new System.EventHandler(this.menuItemTeacherGRImportFile_Click);
			// 
			// menuItemStudentImportFile
			// 
			this.menuItemStudentImportFile.Index = 3;
			this.menuItemStudentImportFile.Click += new System.EventHandler(this.menuItemStudentImportFile_Click);
			// 
			// menuItemStudentGRImportFile
			// 
			this.menuItemStudentGRImportFile.Index = 4;
			this.menuItemStudentGRImportFile.Click += new System.EventHandler(this.menuItemStudentGRImportFile_Click);
			// 
			// menuItemImportCourse
			// 
			this.menuItemImportCourse.Index = 5;
			this.menuItemImportCourse.Click += new System.EventHandler(this.menuItemImportCourse_Click);
			// 
			// menuItemImportClasses
			// 
			this.menuItemImportClasses.Index = 6;
			this.menuItemImportClasses.Click += new System.EventHandler(this.menuItemImportClasses_Click);
			// 
			// menuItemImportLesson
			// 
			this.menuItemImportLesson.Index = 7;
			this.menuItemImportLesson.Click += new System.EventHandler(this.menuItemImportLesson_Click);
			// 
			// menuItemTeacherImportDatabase
			// 
			this.menuItemTeacherImportDatabase.Index = 8;
			this.menuItemTeacherImportDatabase.Visible = false;
			this.menuItemTeacherImportDatabase.Click += new System.EventHandler(this.menuItemTeacherImportDatabase_Click);
			// 
			// menuItemTeacherGRImportDatabase
			// 
			this.menuItemTeacherGRImportDatabase.Index = 9;
			this.menuItemTeacherGRImportDatabase.Visible = false;
			this.menuItemTeacherGRImportDatabase.Click += new System.EventHandler(this.menuItemTeacherGRImportDatabase_Click);
			// 
			// menuItemStudentImportDatabase
			// 
			this.menuItemStudentImportDatabase.Index = 10;
			this.menuItemStudentImportDatabase.Visible = false;
			this.menuItemStudentImportDatabase.Click += new System.EventHandler(this.menuItemStudentImportDatabase_Click);
			// 
			// menuItemStudentGRImportDatabase
			// 
			this.menuItemStudentGRImportDatabase.Index = 11;
			this.menuItemStudentGRImportDatabase.Visible = false;
			this.menuItemStudentGRImportDatabase.Click += new System.EventHandler(this.menuItemStudentGRImportDatabase_Click);
			// 
			// menuItemCleanup
			// 
			this.menuItemCleanup.Index = 6;
			this.menuItemCleanup.Click += new System.EventHandler(this.menuItemCleanup_Click);
			// 
			// menuItemTest
			// 
			this.menuItemTest.Index = 7;
			this.menuItemTest.Visible = false;
			this.menuItemTest.Click += new System.EventHandler(this.menuItemTest_Click);
			// 
			// menuItemHelp
			// 
			this.menuItemHelp.Index = 3;
			this.menuItemHelp.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
														 this.menuItemHelpContents,
														 this.menuItemHelpUsing,
														 this.menuItemHelpSupport,
														 this.menuItemHelpAbout});
			// 
			// menuItemHelpContents
			// 
			this.menuItemHelpContents.Index = 0;
			this.menuItemHelpContents.Click += new System.EventHandler(this.menuItemHelpContents_Click);
			// 
			// menuItemHelpUsing
			// 
			this.menuItemHelpUsing.Index = 1;
			this.menuItemHelpUsing.Click += new System.EventHandler(this.menuItemHelpUsing_Click);
			// 
			// menuItemHelpSupport
			// 
			this.menuItemHelpSupport.Index = 2;
			this.menuItemHelpSupport.Click += new System.EventHandler(this.menuItemHelpSupport_Click);
			// 
			// menuItemHelpAbout
			// 
			this.menuItemHelpAbout.Index = 3;
			this.menuItemHelpAbout.Click += new System.EventHandler(this.menuItemHelpAbout_Click);
			// 
			// menuItem_Course_AddNew
			// 
			this.menuItem_Course_AddNew.Index = 0;
			this.menuItem_Course_AddNew.Click += new System.EventHandler(this.menuItem_Course_AddNew_Click);
			// 
			// menuItem_Course_Edit
			// 
			this.menuItem_Course_Edit.Index = 1;
			this.menuItem_Course_Edit.Click += new System.EventHandler(this.menuItem_Course_Edit_Click);
			// 
			// menuItem_Course_Delete
			// 
			this.menuItem_Course_Delete.Index = 2;
			this.menuItem_Course_Delete.Click += new System.EventHandler(this.menuItem_Course_Delete_Click);
			// 
			// menuItem_Course_View
			// 
			this.menuItem_Course_View.Index = 3;
			this.menuItem_Course_View.Click += new System.EventHandler(this.menuItem_Course_View_Click);
			// 
			// menuItem_Course_Lessons
			// 
			this.menuItem_Course_Lessons.Index = 4;
			this.menuItem_Course_Lessons.Click += new System.EventHandler(this.menuItem_Course_Lessons_Click);
			// 
			// menuItemGanttEditLesson
			// 
			this.menuItemGanttEditLesson.Index = 0;
			this.menuItemGanttEditLesson.Click += new System.EventHandler(this.menuItemGanttEditLesson_Click);
			// 
			// menuItemGanttDeleteLesson
			// 
			this.menuItemGanttDeleteLesson.Index = 1;
			this.menuItemGanttDeleteLesson.Click += new System.EventHandler(this.menuItemGanttDeleteLesson_Click);
			// 
			// menuItemGanttDismiss
			// 
			this.menuItemGanttDismiss.Index = 2;
			this.menuItemGanttDismiss.Click += new System.EventHandler(this.menuItemGanttDismiss_Click);
			// 
			// menuItemGanttAlign
			// 
			this.menuItemGanttAlign.Index = 3;
			this.menuItemGanttAlign.Click += new System.EventHandler(this.menuItemGanttAlign_Click);
			// 
			// menuItem_TreeView_AddNew
			// 
			this.menuItem_TreeView_AddNew.Index = 0;
			this.menuItem_TreeView_AddNew.Click += new System.EventHandler(this.menuItem_TreeView_AddNew_Click);
			// 
			// menuItem_TreeView_Edit
			// 
			this.menuItem_TreeView_Edit.Index = 1;
			this.menuItem_TreeView_Edit.Click += new System.EventHandler(this.menuItem_TreeView_Edit_Click);
			// 
			// menuItem_TreeView_Delete
			// 
			this.menuItem_TreeView_Delete.Index = 2;
			this.menuItem_TreeView_Delete.Click += new System.EventHandler(this.menuItem_TreeView_Delete_Click);
			// 
			// menuItem_TreeView_View
			// 
			this.menuItem_TreeView_View.Index = 3;
			this.menuItem_TreeView_View.Click += new System.EventHandler(this.menuItem_TreeView_View_Click);
			// 
			// menuItem_TreeView_Hide
			// 
			this.menuItem_TreeView_Hide.Index = 4;
			this.menuItem_TreeView_Hide.Click += new System.EventHandler(this.menuItem_TreeView_Hide_Click);
			// 
			// menuItem_TreeView_Show
			// 
			this.menuItem_TreeView_Show.Index = 5;
			this.menuItem_TreeView_Show.Visible = false;
			this.menuItem_TreeView_Show.Click += new System.EventHandler(this.menuItem_TreeView_Show_Click);
			// 
			// menuItemTool_ShowText
			// 
			this.menuItemTool_ShowText.Index = 0;
			this.menuItemTool_ShowText.Click += new System.EventHandler(this.menuItemTool_ShowText_Click);
			// 
			// menuItemTool_HideText
			// 
			this.menuItemTool_HideText.Index = 1;
			this.menuItemTool_HideText.Click += new System.EventHandler(this.menuItemTool_HideText_Click);
			// 
			// menuItemTool_HideToolbar
			// 
			this.menuItemTool_HideToolbar.Index = 2;
			this.menuItemTool_HideToolbar.Click += new System.EventHandler(this.menuItemTool_HideToolbar_Click);
			// 
			// toolBarMain
			// 
			this.toolBarMain.Appearance = System.Windows.Forms.ToolBarAppearance.Flat;
			this.toolBarMain.Buttons.AddRange(new System.Windows.Forms.ToolBarButton[] {
				this.toolBarButtonPeriod,
				this.toolBarButtonTeacher,
				this.toolBarButtonStudent,
				this.toolBarButtonStudentGR,
				this.toolBarButtonCourse,
				this.toolBarButtonClassRoom,
				this.toolBarButtonTimeTable});
			this.toolBarMain.ButtonSize = new System.Drawing.Size(33, 33);
			this.toolBarMain.DropDownArrows = true;
			this.toolBarMain.ImageList = this.imageListMain;
			this.toolBarMain.Location = new System.Drawing.Point(0, 0);
			this.toolBarMain.Name = "toolBarMain";
			this.toolBarMain.ShowToolTips = true;
			this.toolBarMain.Size = new System.Drawing.Size(792, 39);
			this.toolBarMain.TabIndex = 0;
			this.toolBarMain.ButtonClick += new System.Windows.Forms.ToolBarButtonClickEventHandler(this.toolBarMain_ButtonClick);
			this.toolBarMain.MouseUp += new System.Windows.Forms.MouseEventHandler(this.toolBarMain_MouseUp);
			// 
			// toolBarButtonPeriod
			// 
			this.toolBarButtonPeriod.ImageIndex = 0;
			// 
			// toolBarButtonTeacher
			// 
			this.toolBarButtonTeacher.ImageIndex = 1;
			// 
			// toolBarButtonStudent
			// 
			this.toolBarButtonStudent.ImageIndex = 2;
			// 
			// toolBarButtonStudentGR
			// 
			this.toolBarButtonStudentGR.ImageIndex = 3;
			// 
			// toolBarButtonCourse
			// 
			this.toolBarButtonCourse.ImageIndex = 4;
			// 
			// toolBarButtonClassRoom
			// 
			this.toolBarButtonClassRoom.ImageIndex = 5;
			// 
			// toolBarButtonTimeTable
			// 
			this.toolBarButtonTimeTable.ImageIndex = 6;
			// 
			// imageListMain
			// 
			this.imageListMain.ImageSize = new System.Drawing.Size(32, 32);
			this.imageListMain.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageListMain.ImageStream")));
			this.imageListMain.TransparentColor = System.Drawing.Color.Transparent;
			// 
			// imageListCourse
			// 
			this.imageListCourse.ImageSize = new System.Drawing.Size(16, 16);
			this.imageListCourse.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageListCourse.ImageStream")));
			this.imageListCourse.TransparentColor = System.Drawing.Color.Transparent;
			// 
			// statusBarMain
			// 
			this.statusBarMain.Location = new System.Drawing.Point(0, 531);
			this.statusBarMain.Name = "statusBarMain";
			this.statusBarMain.Size = new System.Drawing.Size(792, 22);
			this.statusBarMain.TabIndex = 3;
			// 
			// panelRight
			// 
			this.panelRight.Controls.Add(this.timeEditDummy);
			this.panelRight.Controls.Add(this.treeListCourse);
			this.panelRight.Controls.Add(this.monthCalendar1);
			this.panelRight.Controls.Add(this.comboBoxPeriod);
			this.panelRight.Controls.Add(this.labelTerm);
			this.panelRight.Dock = System.Windows.Forms.DockStyle.Right;
			this.panelRight.Location = new System.Drawing.Point(592, 39);
			this.panelRight.Name = "panelRight";
			this.panelRight.Size = new System.Drawing.Size(200, 492);
			this.panelRight.TabIndex = 2;
			// 
			// labelTerm
			// 
			this.labelTerm.Location = new System.Drawing.Point(8, 4);
			this.labelTerm.Name = "labelTerm";
			this.labelTerm.Size = new System.Drawing.Size(184, 16);
			this.labelTerm.TabIndex = 0;
			// 
			// comboBoxPeriod
			// 
			this.comboBoxPeriod.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.comboBoxPeriod.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxPeriod.Location = new System.Drawing.Point(8, 22);
			this.comboBoxPeriod.Name = "comboBoxPeriod";
			this.comboBoxPeriod.Size = new System.Drawing.Size(184, 21);
			this.comboBoxPeriod.TabIndex = 1;
			this.comboBoxPeriod.SelectedIndexChanged += new System.EventHandler(this.comboBoxPeriod_SelectedIndexChanged);
			// 
			// monthCalendar1
			// 
			this.monthCalendar1.Location = new System.Drawing.Point(8, 50);
			this.monthCalendar1.MaxSelectionCount = 1;
			this.monthCalendar1.Name = "monthCalendar1";
			this.monthCalendar1.TabIndex = 2;
			this.monthCalendar1.DateChanged += new System.Windows.Forms.DateRangeEventHandler(this.monthCalendar1_DateChanged);
			// 
			// treeListCourse
			// 
			this.treeListCourse.AllowDrop = true;
			this.treeListCourse.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.treeListCourse.BehaviorOptions = (DevExpress.XtraTreeList.BehaviorOptionsFlags)131090;
			this.treeListCourse.Location = new System.Drawing.Point(8, 222);
			this.treeListCourse.Name = "treeListCourse";
			this.treeListCourse.ShowButtonMode = (DevExpress.XtraTreeList.ShowButtonModeEnum)1;
			this.treeListCourse.Size = new System.Drawing.Size(184, 264);
			this.treeListCourse.StateImageList = this.imageListCourse;
			this.treeListCourse.TabIndex = 3;
			this.treeListCourse.ViewOptions = (DevExpress.XtraTreeList.ViewOptionsFlags)526;
			this.treeListCourse.MouseUp += new System.Windows.Forms.MouseEventHandler(this.treeListCourse_MouseUp);
			this.treeListCourse.DoubleClick += new System.EventHandler(this.treeListCourse_DoubleClick);
			this.treeListCourse.DragOver += new System.Windows.Forms.DragEventHandler(this.treeListCourse_DragOver);
			this.treeListCourse.GiveFeedback += new System.Windows.Forms.GiveFeedbackEventHandler(this.treeListCourse_GiveFeedback);
			this.treeListCourse.DragLeave += new System.EventHandler(this.treeListCourse_DragLeave);
			this.treeListCourse.MouseHover += new System.EventHandler(this.treeListCourse_MouseHover);
			this.treeListCourse.QueryContinueDrag += new System.Windows.Forms.QueryContinueDragEventHandler(this.treeListCourse_QueryContinueDrag);
			this.treeListCourse.MouseMove += new System.Windows.Forms.MouseEventHandler(this.treeListCourse_MouseMove);
			this.treeListCourse.MouseLeave += new System.EventHandler(this.treeListCourse_MouseLeave);
			// 
			// timeEditDummy
			// 
			this.timeEditDummy.EditValue = new System.DateTime(2004, 1, 1, 8, 0, 0, 0);
			this.timeEditDummy.Location = new System.Drawing.Point(8, 200);
			this.timeEditDummy.Name = "timeEditDummy";
			this.timeEditDummy.Properties.TimeFormat = DevExpress.XtraEditors.Controls.TimeFormat.HourMin;
			this.timeEditDummy.Size = new System.Drawing.Size(72, 20);
			this.timeEditDummy.TabIndex = 4;
			this.timeEditDummy.Visible = false;
			// 
			// panelGant
			// 
			this.panelGant.Controls.Add(this.axphGantX1);
			this.panelGant.Controls.Add(this.labelClassRoom);
			this.panelGant.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panelGant.Location = new System.Drawing.Point(0, 39);
			this.panelGant.Name = "panelGant";
			this.panelGant.Size = new System.Drawing.Size(592, 492);
			this.panelGant.TabIndex = 1;
			// 
			// labelClassRoom
			// 
			this.labelClassRoom.Dock = System.Windows.Forms.DockStyle.Top;
			this.labelClassRoom.Location = new System.Drawing.Point(0, 0);
			this.labelClassRoom.Name = "labelClassRoom";
			this.labelClassRoom.Size = new System.Drawing.Size(592, 20);
			this.labelClassRoom.TabIndex = 0;
			this.labelClassRoom.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// axphGantX1
			// 
			this.axphGantX1.AllowDrop = true;
			this.axphGantX1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.axphGantX1.Location = new System.Drawing.Point(0, 20);
			this.axphGantX1.Name = "axphGantX1";
			this.axphGantX1.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("axphGantX1.OcxState")));
			this.axphGantX1.Size = new System.Drawing.Size(592, 472);
			this.axphGantX1.TabIndex = 1;
			this.axphGantX1.OnDblClickGantArea += new AxcyvoTia.IphGantXEvents_OnDblClickGantAreaEventHandler(this.axphGantX1_OnDblClickGantArea);
			this.axphGantX1.OnGantTimeChangeRow += new AxcyvoTia.IphGantXEvents_OnGantTimeChangeRowEventHandler(this.axphGantX1_OnGantTimeChangeRow);
			this.axphGantX1.OnOLEDragOver += new AxcyvoTia.IphGantXEvents_OnOLEDragOverEventHandler(this.axphGantX1_OnOLEDragOver);
			this.axphGantX1.OnOLEDrop += new AxcyvoTia.IphGantXEvents_OnOLEDropEventHandler(this.axphGantX1_OnOLEDrop);
			this.axphGantX1.OnScalerStringShort += new AxcyvoTia.IphGantXEvents_OnScalerStringShortEventHandler(this.axphGantX1_OnScalerStringShort);
			this.axphGantX1.OnScalerStringLong += new AxcyvoTia.IphGantXEvents_OnScalerStringLongEventHandler(this.axphGantX1_OnScalerStringLong);
			this.axphGantX1.OnValueChangedGantTime += new AxcyvoTia.IphGantXEvents_OnValueChangedGantTimeEventHandler(this.axphGantX1_OnValueChangedGantTime);
			this.axphGantX1.OnMouseDown += new AxcyvoTia.IphGantXEvents_OnMouseDownEventHandler(this.axphGantX1_OnMouseDown);
			this.axphGantX1.OnMouseUp += new AxcyvoTia.IphGantXEvents_OnMouseUpEventHandler(this.axphGantX1_OnMouseUp);
			this.axphGantX1.OnDblClickTree += new AxcyvoTia.IphGantXEvents_OnDblClickTreeEventHandler(this.axphGantX1_OnDblClickTree);
			this.axphGantX1.OnHintInfo += new AxcyvoTia.IphGantXEvents_OnHintInfoEventHandler(this.axphGantX1_OnHintInfo);
			// 
			// FrmMain
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(792, 553);
			this.Controls.Add(this.panelGant);
			this.Controls.Add(this.panelRight);
			this.Controls.Add(this.toolBarMain);
			this.Controls.Add(this.statusBarMain);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Menu = this.mainMenuMain;
			this.Name = "FrmMain";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Load += new System.EventHandler(this.FrmMain_Load);
			this.Resize += new System.EventHandler(this.FrmMain_Resize);
			this.Closing += new System.ComponentModel.CancelEventHandler(this.FrmMain_Closing);
			this.Closed += new System.EventHandler(this.FrmMain_Closed);
			this.panelRight.ResumeLayout(false);
			this.panelGant.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.treeListCourse)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.timeEditDummy.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.axphGantX1)).EndInit();
			this.ResumeLayout(false);
		}
		#endregion
	}
}
