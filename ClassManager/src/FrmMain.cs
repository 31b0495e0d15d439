/*
 * Holds the main window's state and start-up sequence for a timetable application covering
 * classrooms, courses, lessons, periods, teachers, students and their groups. The constructor
 * selects the interface language, shows a splash form, builds the designer controls and fetches
 * the database and cache objects. It then creates most child forms once and subscribes handler
 * methods of this window to their events, which is how those forms call back into this window. The
 * child forms stay in fields for the window's whole life. Any exception during construction ends
 * the process.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing.Imaging;
using ADODB;

using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;

namespace ClassManager
{
    public partial class FrmMain : FrmBaseMain{

        private System.Windows.Forms.StatusBar statusBarMain;
        private System.Windows.Forms.Panel panelRight;
        private System.Windows.Forms.MonthCalendar monthCalendar1;
        private System.Windows.Forms.ComboBox comboBoxPeriod;
        private AxcyvoTia.AxphGantX axphGantX1;
        private System.Windows.Forms.MenuItem menuItemTeacherGRImportFile;
        private System.Windows.Forms.MenuItem menuItemTeacherGRImportDatabase;
        private System.Windows.Forms.MenuItem menuItemTeacherImportFile;
        private System.Windows.Forms.MenuItem menuItemTeacherImportDatabase;
        private System.Windows.Forms.MenuItem menuItemStudentGRImportFile;
        private System.Windows.Forms.MenuItem menuItemStudentGRImportDatabase;
        private System.Windows.Forms.MenuItem menuItemStudentImportFile;
        private System.Windows.Forms.MenuItem menuItemStudentImportDatabase;

        private System.Windows.Forms.MenuItem menuItemCourseGroup;
        private System.Windows.Forms.MenuItem menuItemConf;
        private System.Windows.Forms.MenuItem menuItemLessonTime;
        private System.Windows.Forms.MenuItem menuItemConfigDatabase;

        private System.Windows.Forms.MainMenu mainMenuMain;
        private System.Windows.Forms.ContextMenu contextMenuCourse;
        private System.Windows.Forms.MenuItem menuItem_Course_Edit;
        private System.Windows.Forms.MenuItem menuItem_Course_AddNew;
        private System.Windows.Forms.MenuItem menuItem_Course_Delete;
        private System.Windows.Forms.MenuItem menuItem_Course_View;
        private System.Windows.Forms.ContextMenu contextMenuGantt;
        private System.Windows.Forms.MenuItem menuItemGanttDeleteLesson;
        private System.Windows.Forms.MenuItem menuItemGanttEditLesson;
        private System.Windows.Forms.MenuItem menuItemCourseCourse;
        private System.Windows.Forms.MenuItem menuItemClassRoomView;
        private System.Windows.Forms.MenuItem menuItemPeriodView;
        private System.Windows.Forms.MenuItem menuItemClassRoomGroup;
        private System.Windows.Forms.ContextMenu contextMenuTreeView;
        private System.Windows.Forms.MenuItem menuItem_TreeView_Edit;
        private System.Windows.Forms.MenuItem menuItem_TreeView_AddNew;
        private System.Windows.Forms.MenuItem menuItem_TreeView_Delete;
        private System.Windows.Forms.MenuItem menuItem_TreeView_View;

        private System.Windows.Forms.MenuItem menuItemExit;

        private System.Windows.Forms.MenuItem menuItemHelp;
        private System.Windows.Forms.MenuItem menuItemComponents;
        private System.Windows.Forms.MenuItem menuItemTeacher;
        private System.Windows.Forms.MenuItem menuItemTeacherGR;
        private System.Windows.Forms.MenuItem menuItemStudent;
        private System.Windows.Forms.MenuItem menuItemStudentGR;
        private System.Windows.Forms.ToolBar toolBarMain;
        private System.Windows.Forms.ToolBarButton toolBarButtonClassRoom;
        private System.Windows.Forms.ToolBarButton toolBarButtonTimeTable;
        private System.Windows.Forms.ImageList imageListMain;
        private System.Windows.Forms.ToolBarButton toolBarButtonPeriod;
        private System.Windows.Forms.ToolBarButton toolBarButtonTeacher;
        private System.Windows.Forms.ToolBarButton toolBarButtonStudent;
        private System.Windows.Forms.ToolBarButton toolBarButtonStudentGR;

        private System.Windows.Forms.ToolBarButton toolBarButtonCourse;
        private System.Windows.Forms.MenuItem menuItemPrint;
        private System.Windows.Forms.MenuItem menuItemLine1;
        private System.Windows.Forms.MenuItem menuItemGanttAlign;
        private System.Windows.Forms.MenuItem menuItemFile;
        
        private DevExpress.XtraTreeList.TreeList treeListCourse;
        private System.Windows.Forms.ImageList imageListCourse;
        private System.Windows.Forms.MenuItem menuItemRefresh;
        private System.Windows.Forms.ToolTip toolTipMain;
        private System.Windows.Forms.ContextMenu contextMenuToolBar;
        private System.Windows.Forms.MenuItem menuItemTool_ShowText;
        private System.Windows.Forms.MenuItem menuItemTool_HideText;
        private System.Windows.Forms.MenuItem menuItemTool_HideToolbar;
        private System.Windows.Forms.Panel panelGant;
        private System.Windows.Forms.MenuItem menuItemShowToolbar;
        private DevExpress.XtraEditors.TimeEdit timeEditDummy;
        private System.Windows.Forms.Label labelClassRoom;
        private System.Windows.Forms.Label labelTerm;
        private System.Windows.Forms.MenuItem menuItemHelpContents;

        private System.Windows.Forms.MenuItem menuItemHelpSupport;
        private System.Windows.Forms.MenuItem menuItemHelpUsing;
        private System.Windows.Forms.MenuItem menuItemHelpAbout;
        
        private System.Windows.Forms.MenuItem menuItemLanguage;
        private System.ComponentModel.IContainer components;

        private System.Windows.Forms.MenuItem menuItemLine2;
        private System.Windows.Forms.MenuItem menuItemReportCourse;
        private System.Windows.Forms.MenuItem menuItemReportStudent;
        private System.Windows.Forms.MenuItem menuItemReportTeacher;
        private System.Windows.Forms.MenuItem menuItem_Course_Lessons;
        
        /// <summary>
        /// Created by its field initializer, so it exists before the constructor body runs, unlike
        /// the database and cache handles below, which come from GetInstance.
        /// </summary>
        private ClassManagerTool Cst = new ClassManagerTool();
        /// <summary>
        /// LessonDb and DC are assigned only after InitializeComponent has run, so any code that
        /// runs while the controls are being set up sees both as null.
        /// </summary>
        private NCS_DataBase LessonDb;
        private DataCache DC;
        private Configuration ZENDAVO_Config;
        private UserConfig ZENDAVO_UserConfig;
        private System.Windows.Forms.Cursor MyNormalCursor;
        private System.Windows.Forms.MenuItem menuItemLine3;
        private System.Windows.Forms.MenuItem menuItemImportClassRoom;
        private System.Windows.Forms.MenuItem menuItemImportCourse;
        private System.Windows.Forms.MenuItem menuItemImportFromFile;
        private System.Windows.Forms.MenuItem menuItemReports;
        private System.Windows.Forms.MenuItem menuItemImportClasses;
        private System.Windows.Forms.MenuItem menuItemImportLesson;
        private System.Windows.Forms.MenuItem menuItemTest;
        private System.Windows.Forms.MenuItem menuItemImportWizard;
        private System.Windows.Forms.MenuItem menuItemGanttDismiss;

        private TimeTables      gDefaultTimeTable;
        private cyvoTia.IphDataEntity_Tree    gTemp_IphDataEntity_Tree;
        private System.Windows.Forms.MenuItem menuItemLine4;
        private System.Windows.Forms.MenuItem menuItem_TreeView_Hide;
        private System.Windows.Forms.MenuItem menuItem_TreeView_Show;

        /// <summary>
        /// The constructor does not assign these untyped lists, so each stays null until other code
        /// of this form creates it. Their elements come back as object and must be cast before use.
        /// </summary>
        private System.Collections.ArrayList ArClassRoom;
        private System.Collections.ArrayList ArClassRoomGroup;
        private System.Collections.ArrayList ArCourse;
        private System.Collections.ArrayList ArCourseGroup;
        private System.Collections.ArrayList ArLesson;
        private System.Collections.ArrayList ArPeriod;
        private System.Collections.ArrayList ArTeacher;
        private System.Collections.ArrayList ArStudent;
        private System.Collections.ArrayList ArTimeTables;
        private System.Windows.Forms.MenuItem menuItemCleanup;

        /// <summary>
        /// Taken from GetInstance by a field initializer, so the constructor can already write to
        /// it on its first lines, before any other setup.
        /// </summary>
        private DebugToTile MyDebug = DebugToTile.GetInstance();
        private BinSort ArCourseSort_ID;
        /// <summary>
        /// Unlike the forms that follow, pFrmDatabaseConfig and the two student and teacher
        /// import-file forms are not created in the constructor and stay null until assigned.
        /// </summary>
        private FrmDatabaseConfig pFrmDatabaseConfig;
        private FrmStuTeaImportFile pFrmStuTeaImportFile;
        private FrmStuTeaGroupImportFile pFrmStuTeaGroupImportFile;
        /// <summary>
        /// Students and teachers use two instances of one form type. Each such pair subscribes to
        /// one shared handler, so that handler receives events from both instances.
        /// </summary>
        private FrmStuTea pFrmStudent;
        private FrmStuTea pFrmTeacher;
        private FrmEditStuTea pFrmEditStudent;
        private FrmEditStuTea pFrmEditTeacher;
        private FrmStuTeaGroup pFrmStudentGroup;
        private FrmStuTeaGroup pFrmTeacherGroup;
        private FrmEditStuTeaGroup pFrmEditStudentGroup;
        private FrmEditStuTeaGroup pFrmEditTeacherGroup;
        private FrmEditLesson pFrmEditLesson;
        private FrmPeriod pFrmPeriod;
        private FrmEditPeriod pFrmEditPeriod;
        private FrmClassRoom pFrmClassRoom;
        private FrmEditClassRoom pFrmEditClassRoom;
        private FrmGrupping pFrmCourseGrupping;
        private FrmGrupping pFrmClassRoomGrupping;
        private FrmEditGrupping pFrmEditCourseGrupping;
        private FrmEditGrupping pFrmEditClassRoomGrupping;
        private FrmCourse pFrmCourse;
        private FrmEditCourseNew pFrmEditCourse_NEW;
        private FrmStartUpScreen pFrmStartUpScreen;
        private FrmCourseLesson pFrmCourseLesson;
        private FrmClassRoomImportFile pFrmClassRoomImportFile;
        private FrmCourseImportFile pFrmCourseImportFile;
        private FrmClassesImportFile pFrmClassesImportFile;
        private FrmLessonImport pFrmLessonImport;
        private FrmLessonTimeMan pFrmLessonTimeMan;

        /// <summary>
        /// The order of steps matters. The language is switched before any control or child form
        /// exists, and the splash appears before the costly control creation. Child forms are wired
        /// only after the database and cache handles are set.
        /// </summary>
        public FrmMain(){
           	try{
                // Set first so the wait cursor covers the whole start-up, including the splash and
                // the control creation.
                Cursor = Cursors.WaitCursor;

                Language LanTemp = Language.GetInstance();
                string Lan;
               
                Lan="";

                // Lan is reused here. The version text is only written to the debug output, and it
                // is then overwritten by the default language name on the next step.
                if(!this.DesignMode){
                    Lan = LanTemp.GetVersionNumber();
                    MyDebug.DoError(Lan);
                }
                    

                // GetDefaultLanguage is called with an empty string. The one value it returns then
                // drives both the interface strings and the help language, so the two stay in
                // step.
                Lan = LanTemp.GetDefaultLanguage("");
              
                LanTemp.ChangeLanguage(Lan);
                ChangeHelpLanguage(Lan);

                // The splash is shown before InitializeComponent builds this window's many
                // controls. Refresh makes it paint at once, because the constructor holds the
                // thread until it returns and normal paint messages would wait until then.
                pFrmStartUpScreen = new FrmStartUpScreen();
                pFrmStartUpScreen.Show();
                pFrmStartUpScreen.Refresh();

                InitializeComponent();

                LessonDb = ClassManager.NCS_DataBase.GetInstance();
                DC = DataCache.GetInstance();

                // Each child form is built once here and kept in its field for the life of this
                // window, so each event subscription below is made exactly once.
                pFrmStudent = new FrmStuTea();
                pFrmStudent.Event_StuTea += new StuTeaHandler(pFrmStudent_Event_StuTea);

                pFrmTeacher = new FrmStuTea();
                pFrmTeacher.Event_StuTea += new StuTeaHandler(pFrmStudent_Event_StuTea);

                // The student and teacher edit forms share NewStuTeaHandler and one handler
                // method, in the same way as the list forms above.
                pFrmEditStudent = new FrmEditStuTea();
                pFrmEditStudent.Event_NewStuTea += new NewStuTeaHandler(pFrmEditStudent_Event_NewStuTea);

                pFrmEditTeacher = new FrmEditStuTea();
                pFrmEditTeacher.Event_NewStuTea += new NewStuTeaHandler(pFrmEditStudent_Event_NewStuTea);

                // The group list forms and group edit forms follow the same pattern. Each pair of
                // instances shares a single handler method.
                pFrmStudentGroup = new FrmStuTeaGroup();
                pFrmStudentGroup.Event_StuTeaGroup += new StuTeaGroupHandler(pFrmStudentGroup_Event_StuTeaGroup);

                pFrmTeacherGroup = new FrmStuTeaGroup();
                pFrmTeacherGroup.Event_StuTeaGroup += new StuTeaGroupHandler(pFrmStudentGroup_Event_StuTeaGroup);

                pFrmEditStudentGroup = new FrmEditStuTeaGroup();
                pFrmEditStudentGroup.Event_NewStuTeaGroup += new NewStuTeaGroupHandler(pFrmEditStudentGroup_Event_NewStuTeaGroup);

                pFrmEditTeacherGroup = new FrmEditStuTeaGroup();
                pFrmEditTeacherGroup.Event_NewStuTeaGroup += new NewStuTeaGroupHandler(pFrmEditStudentGroup_Event_NewStuTeaGroup);

                pFrmEditLesson = new FrmEditLesson();
                pFrmEditLesson.Event_EditLesson += new EditLessonHandler(pFrmEditLesson_Event_EditLesson);

                pFrmPeriod = new FrmPeriod();
                pFrmPeriod.Event_Period += new PeriodHandler(pFrmPeriod_Event_Period);

                pFrmEditPeriod = new FrmEditPeriod();
                pFrmEditPeriod.Event_NewPeriod += new NewPeriodHandler(pFrmEditPeriod_Event_NewPeriod);

                pFrmClassRoom = new FrmClassRoom();
                pFrmClassRoom.Event_ClassRoom += new ClassRoomHandler(pFrmClassRoom_Event_ClassRoom);

                // The classroom editor raises two separate events, the new-classroom result and a
                // general Event_Event notice, and each is routed to its own handler.
                pFrmEditClassRoom = new FrmEditClassRoom();
                pFrmEditClassRoom.Event_NewClassRoom += new NewClassRoomHandler(pFrmEditClassRoom_Event_NewClassRoom);
                pFrmEditClassRoom.Event_Event += new NewClassRoom_DoEvent(pFrmEditClassRoom_Event_Event);

                // Classroom grouping and course grouping use the same FrmGrupping and
                // FrmEditGrupping types and the same two handlers. Those handlers therefore
                // receive events from either grouping screen.
                pFrmClassRoomGrupping = new FrmGrupping();
                pFrmClassRoomGrupping.Event_Grupping += new GruppingHandler(pFrmGrupping_Event_Grupping);

                pFrmEditClassRoomGrupping = new FrmEditGrupping();
                pFrmEditClassRoomGrupping.Event_NewGrupping += new NewGruppingHandler(pFrmEditGrupping_Event_NewGrupping);

                pFrmCourseGrupping = new FrmGrupping();
                pFrmCourseGrupping.Event_Grupping += new GruppingHandler(pFrmGrupping_Event_Grupping);

                pFrmEditCourseGrupping = new FrmEditGrupping();
                pFrmEditCourseGrupping.Event_NewGrupping += new NewGruppingHandler(pFrmEditGrupping_Event_NewGrupping);

                // The course list form has two events, a course event and a separate DoEvent
                // notice, and each is bound to its own handler.
                pFrmCourse = new FrmCourse();
                pFrmCourse.Event_Course += new CourseHandler(pFrmCourse_Event_Course);
                pFrmCourse.Event_DoEvent += new Course_DoEvent(pFrmCourse_Event_DoEvent);

                // The course editor exposes three events: the new-course result, a general notice
                // and a lesson change. A change to this form's events needs a matching change to
                // all three subscriptions here.
                pFrmEditCourse_NEW = new FrmEditCourseNew();
                pFrmEditCourse_NEW.Event_NewCourse += new NewCourseHandlerNEW(pFrmEditCourse_Event_NewCourse);
                pFrmEditCourse_NEW.Event_Event += new NewCourse_DoEvent(pFrmEditCourse_NEW_Event_Event);
                pFrmEditCourse_NEW.Event_ChangeLesson += new NewCourse_DoChangeLesson(pFrmEditCourse_NEW_Event_ChangeLesson);

                pFrmLessonTimeMan = new FrmLessonTimeMan();
                pFrmLessonTimeMan.Event_DoEvent += new LessonTimeMan_DoEvent(pFrmLessonTimeMan_Event_DoEvent);

                pFrmCourseLesson = new FrmCourseLesson();
                pFrmCourseLesson.Event_DoEvent += new CourseLesson_DoEvent(pFrmCourseLesson_Event_DoEvent);

                // Each import form reports through an Event_DoEvent of its own delegate type, so
                // each one needs its own handler method of matching signature.
                pFrmClassRoomImportFile = new FrmClassRoomImportFile();
                pFrmClassRoomImportFile.Event_DoEvent += new ClassRoomImportFile_DoEvent(pFrmClassRoomImportFile_Event_DoEvent);

                pFrmCourseImportFile = new FrmCourseImportFile();
                pFrmCourseImportFile.Event_DoEvent += new CourseImportFile_DoEvent(pFrmCourseImportFile_Event_DoEvent);

                pFrmClassesImportFile = new FrmClassesImportFile();
                pFrmClassesImportFile.Event_DoEvent += new ClassesImportFile_DoEvent(pFrmClassesImportFile_Event_DoEvent);

                pFrmLessonImport = new FrmLessonImport();
                pFrmLessonImport.Event_DoEvent += new LessonImportFile_DoEvent(pFrmLessonImport_Event_DoEvent);
            }
            catch(Exception er){
                // Construction failures are reported only by message text, with no stack trace.
                // The process is ended here, because the message loop may not be running yet and
                // the caller must never get a partly built form.
                MessageBox.Show("Error!!" + "\n\n" + er.Message);
                Environment.Exit(1);
            }
		}

        /// <summary>
        /// This is the standard dispose pattern. The designer container is released only on an
        /// explicit Dispose call (disposing is true), not on the finalizer path, where managed
        /// objects may already have been finalized.
        /// </summary>
        protected override void Dispose( bool disposing ){
            if( disposing ){
                if( components != null )
                    components.Dispose();
            }
            // The base call runs last, so FrmBaseMain releases its own resources after this class
            // has released its container.
            base.Dispose( disposing );
        }
    }
}
