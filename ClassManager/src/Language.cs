/*
 * Supplies localized interface text through one lazily created shared instance. Const groups
 * string keys in nested classes. LoadAll passes the listed keys to GetRes, which reads each one
 * from the "ClassMgr" resources with a ResourceManager and adds it to a LocDictionary. Get answers
 * later lookups from that dictionary alone. The constructor sets up the culture, resource manager,
 * logger and an empty dictionary but loads nothing, so texts exist only after ChangeLanguage has
 * cleared the dictionary and run LoadAll. Failed keys are logged, flagged by one message box per
 * load, and come back as "" or "?". Help name strings and a version string are also provided.
 */
using System;
using System.Globalization;
using System.Threading;
using System.Resources;
using System.Windows.Forms;
namespace ClassManager
{
	public class Language
	{
		/// <summary>
		/// Shared instance, created on the first GetInstance call and returned by every later one.
		/// The public constructor does not assign it, so an instance built directly with new is
		/// separate and has its own dictionary.
		/// </summary>
		private static Language LanguageInstance;
		/// <summary>
		/// Resource reader for base name "ClassMgr" in this type's assembly. It is rebuilt in the
		/// constructor and in ChangeLanguage and read only by GetRes, so the loaded texts reflect
		/// whichever UI culture the thread had when LoadAll ran.
		/// </summary>
		private ResourceManager rm;
		/// <summary>
		/// Culture name last applied to the thread's UI culture by the constructor or
		/// ChangeLanguage. ChangeLanguage compares it with its argument to decide whether a reload
		/// can be skipped, and GetCurrentCulture returns it.
		/// </summary>
		private string Culture;
		/// <summary>
		/// Logger that receives missing-key errors from Get and GetRes, the entry count at the end
		/// of LoadAll, and exception messages from GetVersionNumber.
		/// </summary>
		private DebugToTile MyDebug;
		/// <summary>
		/// Cache from resource key to text. GetRes fills it during LoadAll and Get reads it. Get
		/// never falls back to rm, so a key that was not added here is handled as missing even when
		/// the resources contain it.
		/// </summary>
		private LocDictionary MyDict;
		/// <summary>
		/// Shared by Get and GetRes so that at most one message box appears per load. Only
		/// ChangeLanguage sets it back to true, so once a box has been shown, every later miss is
		/// only written to the log.
		/// </summary>
		private bool FirstError = true;
		/// <summary>
		/// Stored and returned unchanged by SetHelpBaseName and GetHelpBaseName; it stays null
		/// until the setter is called.
		/// </summary>
		private string gHelpBaseName;
		/// <summary>
		/// Stored and returned unchanged by SetHelpNameSpace and GetHelpNameSpace; it stays null
		/// until the setter is called.
		/// </summary>
		private string gHelpNameSpace;
		/// <summary>
		/// Returns the shared instance, building it on first use. That first call runs the
		/// constructor, which sets the calling thread's UI culture to "en" and creates the resource
		/// manager. No texts are loaded until some caller invokes ChangeLanguage on the instance.
		/// </summary>
		public static Language GetInstance()
		{
			// Tested on every call; only a call that finds the field still null constructs a new
			// instance.
			if (LanguageInstance == null)
			{
				LanguageInstance = new Language();
			}
			return LanguageInstance;
		}
		/// <summary>
		/// Holds resource keys as compile-time constants, grouped in nested classes by the prefix
		/// of their values. Callers pass a member such as Const.Global.Error to Get. GetRes looks
		/// up the string value, not the member name. A member reaches the dictionary only if
		/// LoadAll has a GetRes call for it. Because these are const, code in another assembly that
		/// uses them embeds the values when it is compiled.
		/// </summary>
		public class Const
		{
			/// <summary>
			/// Keys whose values begin with Global_. LoadAll fetches this group first, so if the
			/// resources cannot be read at all, the single message box of that load is raised by
			/// one of these keys.
			/// </summary>
			public class Global
			{
				public const string Error = "Global_Error";
				public const string Warning = "Global_Warning";
				public const string Message = "Global_Message";
				public const string FileNotExist = "Global_FileNotExist";
				public const string CantOpenFile = "Global_CantOpenFile";
				public const string TerminteImport = "Global_TerminteImport";
				public const string TerminteCaption = "Global_TerminteCaption";
				public const string Yes = "Global_Yes";
				public const string No = "Global_No";
			}
			/// <summary>
			/// Keys with the CommonImport_ prefix. LoadAll fetches them right after the Global_
			/// group, in an order that differs from the declarations here; Get looks texts up by
			/// key, so the order has no effect.
			/// </summary>
			public class CommonImport
			{
				public const string NoneSelected = "CommonImport_NoneSelected";
				public const string Reading = "CommonImport_Reading";
				public const string Scanning = "CommonImport_Scanning";
				public const string NoOfRecord = "CommonImport_NoOfRecord";
				public const string Importing = "CommonImport_Importing";
				public const string ImportComplete = "CommonImport_ImportComplete";
				public const string ImpErrReplacePostponed = "CommonImport_ImpErrReplacePostponed";
				public const string menuItemExclude = "CommonImport_menuItemExclude";
				public const string Mesg_ReplaceData = "CommonImport_Mesg_ReplaceData";
				public const string Mesg_ReplaceWarning = "CommonImport_Mesg_ReplaceWarning";
			}
			/// <summary>
			/// Keys prefixed FrmBaseView_. Member names such as buttonClose and buttonHelp also
			/// appear in other nested classes with other values, so Const.FrmBaseView.buttonClose
			/// and Const.FrmView.buttonClose are separate resource entries with separate texts.
			/// </summary>
			public class FrmBaseView 
			{
				public const string buttonAdd = "FrmBaseView_buttonAdd";
				public const string buttonEdit = "FrmBaseView_buttonEdit";
				public const string buttonDelete = "FrmBaseView_buttonDelete";
				public const string buttonClose = "FrmBaseView_buttonClose";
				public const string buttonHelp = "FrmBaseView_buttonHelp";
			}
			/// <summary>
			/// Keys prefixed FrmDatabaseConfig_. The numbered ShowStateReadOnly1 to
			/// ShowStateReadOnly5 and the MesgTestDBReInstall, MesgTestDBReInstall2 and
			/// MesgTestDBReInstall3 keys are independent entries. Each needs its own resource text
			/// and its own GetRes call; nothing derives one from another.
			/// </summary>
			public class FrmDatabaseConfig 
			{
				public const string Caption = "FrmDatabaseConfig_Caption";
				public const string TabConnection = "FrmDatabaseConfig_TabConnection";
				public const string TabUpgrade = "FrmDatabaseConfig_TabUpgrade";
				public const string tabPageAdvanced = "FrmDatabaseConfig_tabPageAdvanced";
				public const string groupBoxConnection = "FrmDatabaseConfig_groupBoxConnection";
				public const string groupBoxStatus = "FrmDatabaseConfig_groupBoxStatus";
				public const string groupBoxConfiguration = "FrmDatabaseConfig_groupBoxConfiguration";
				public const string groupBoxAdvanceSettings = "FrmDatabaseConfig_groupBoxAdvanceSettings";
				public const string groupBoxSQLOptimizing = "FrmDatabaseConfig_groupBoxSQLOptimizing";
				public const string groupBoxConnectString = "FrmDatabaseConfig_groupBoxConnectString";
				public const string MenuCopyToClipBoard = "FrmDatabaseConfig_MenuCopyToClipBoard";
				public const string checkBoxUseBatchSQL = "FrmDatabaseConfig_checkBoxUseBatchSQL";
				public const string buttonConnChange = "FrmDatabaseConfig_buttonConnChange";
				public const string buttonConnReconnect = "FrmDatabaseConfig_buttonConnReconnect";
				public const string buttonConnRefresh = "FrmDatabaseConfig_buttonConnRefresh";
				public const string buttonOK = "FrmDatabaseConfig_buttonOK";
				public const string buttonHelp = "FrmDatabaseConfig_buttonHelp";
				public const string buttonConfigExecSQL = "FrmDatabaseConfig_buttonConfigExecSQL";
				public const string buttonConfigViewTable = "FrmDatabaseConfig_buttonConfigViewTable";
				public const string buttonConfigViewSQL = "FrmDatabaseConfig_buttonConfigViewSQL";
				public const string buttonTestDatabase = "FrmDatabaseConfig_buttonTestDatabase";
				public const string ShowStateBroken = "FrmDatabaseConfig_ShowStateBroken";
				public const string ShowStateClosed = "FrmDatabaseConfig_ShowStateClosed";
				public const string ShowStateConnecting = "FrmDatabaseConfig_ShowStateConnecting";
				public const string ShowStateExecuting = "FrmDatabaseConfig_ShowStateExecuting";
				public const string ShowStateFetching = "FrmDatabaseConfig_ShowStateFetching";
				public const string ShowStateReady = "FrmDatabaseConfig_ShowStateReady";
				public const string ShowStateUnknown = "FrmDatabaseConfig_ShowStateUnknown";
				public const string ShowStateReadOnly1 = "FrmDatabaseConfig_ShowStateReadOnly1";
				public const string ShowStateReadOnly2 = "FrmDatabaseConfig_ShowStateReadOnly2";
				public const string ShowStateReadOnly3 = "FrmDatabaseConfig_ShowStateReadOnly3";
				public const string ShowStateReadOnly4 = "FrmDatabaseConfig_ShowStateReadOnly4";
				public const string ShowStateReadOnly5 = "FrmDatabaseConfig_ShowStateReadOnly5";
				public const string MesgConnectFirst = "FrmDatabaseConfig_MesgConnectFirst";
				public const string MesgDatabaseUpgraded = "FrmDatabaseConfig_MesgDatabaseUpgraded";
				public const string MesgErrorReadOnly = "FrmDatabaseConfig_MesgErrorReadOnly";
				public const string MesgSelectCreated = "FrmDatabaseConfig_MesgSelectCreated";
				public const string MesgErrorUpdatingDB = "FrmDatabaseConfig_MesgErrorUpdatingDB";
				public const string MesgDBNeedsUpdate = "FrmDatabaseConfig_MesgDBNeedsUpdate";
				public const string MesgTestDBReInstall = "FrmDatabaseConfig_MesgTestDBReInstall";
				public const string MesgTestDBReInstall2 = "FrmDatabaseConfig_MesgTestDBReInstall2";
				public const string MesgTestDBReInstall3 = "FrmDatabaseConfig_MesgTestDBReInstall3";
				public const string MesgError = "FrmDatabaseConfig_MesgError";
				public const string MesgSQLBatchNotSafe = "FrmDatabaseConfig_MesgSQLBatchNotSafe";
			}
			/// <summary>
			/// Keys prefixed FrmClassRoom_. The member listVeiwForeignID carries the same spelling
			/// into its value, and that exact string must exist in the resources for the text to
			/// load.
			/// </summary>
			public class FrmClassRoom 
			{
				public const string Caption = "FrmClassRoom_Caption";
				public const string GroupBox = "FrmClassRoom_GroupBox";
				public const string ListViewClassRoom = "FrmClassRoom_ListViewClassRoom";
				public const string listVeiwForeignID = "FrmClassRoom_listVeiwForeignID";
				public const string ListViewGroup = "FrmClassRoom_ListViewGroup";
				public const string MesgNoneSelected = "FrmClassRoom_MesgNoneSelected";
				public const string MesgError = "FrmClassRoom_MesgError";
				public const string MesgCantDelete = "FrmClassRoom_MesgCantDelete";
				public const string MenuAdd = "FrmClassRoom_MenuAdd";
				public const string MenuDelete = "FrmClassRoom_MenuDelete";
				public const string MenuEdit = "FrmClassRoom_MenuEdit";
			}
			/// <summary>
			/// Keys prefixed FrmCourse_, subdivided by the value segments View_Stu_, View_Event_
			/// and View_Les_. The View_Les_ recurrence member names repeat in FrmCourseLesson under
			/// that class's own prefix, so the two sets are loaded and translated separately.
			/// </summary>
			public class FrmCourse 
			{
				public const string Caption = "FrmCourse_Caption";
				public const string GroupBox = "FrmCourse_GroupBox";
				public const string MesgNoneSelected = "FrmCourse_MesgNoneSelected";
				public const string MesgError = "FrmCourse_MesgError";
				public const string MesgCantDelete = "FrmCourse_MesgCantDelete";
				public const string MesgDelete_1 = "FrmCourse_MesgDelete_1";
				public const string MesgDelete_2 = "FrmCourse_MesgDelete_2";
				public const string MenuAdd = "FrmCourse_MenuAdd";
				public const string MenuDelete = "FrmCourse_MenuDelete";
				public const string MenuEdit = "FrmCourse_MenuEdit";
				public const string MenuView_EventLog = "FrmCourse_MenuView_EventLog";
				public const string MenuView_Lesson = "FrmCourse_MenuView_Lesson";
				public const string MenuView_Student = "FrmCourse_MenuView_Student";
				public const string MenuLessons = "FrmCourse_MenuLessons";
				public const string buttonLessons = "FrmCourse_buttonLessons";
				public const string ListViewCourseName = "FrmCourse_ListViewCourseName";
				public const string ListViewForeignID = "FrmCourse_ListViewForeignID";
				public const string ListViewGroup = "FrmCourse_ListViewGroup";
				public const string ListViewComment = "FrmCourse_ListViewComment";
				public const string ListViewTeacher = "FrmCourse_ListViewTeacher";
				public const string View_Stu_ID = "FrmCourse_View_Stu_ID";
				public const string View_Stu_GroupName = "FrmCourse_View_Stu_GroupName";
				public const string View_Stu_Name = "FrmCourse_View_Stu_Name";
				public const string View_Stu_Comment = "FrmCourse_View_Stu_Comment";
				public const string View_Stu_ForeignID = "FrmCourse_View_Stu_ForeignID";
				public const string View_Stu_WinLogin = "FrmCourse_View_Stu_WinLogin";
				public const string View_Stu_ComName = "FrmCourse_View_Stu_ComName";
				public const string View_Stu_LoginName = "FrmCourse_View_Stu_LoginName";
				public const string View_Stu_InCourse = "FrmCourse_View_Stu_InCourse";
				public const string View_Stu_Inf = "FrmCourse_View_Stu_Inf";
				public const string View_Event_ID = "FrmCourse_View_Event_ID";
				public const string View_Event_date = "FrmCourse_View_Event_date";
				public const string View_Event_Event = "FrmCourse_View_Event_Event";
				public const string View_Event_Caption = "FrmCourse_View_Event_Caption";
				public const string View_Event_Inf = "FrmCourse_View_Event_Inf";
				public const string View_Les_NoRecur= "FrmCourse_View_Les_NoRecur";
				public const string View_Les_Daily = "FrmCourse_View_Les_Daily";
				public const string View_Les_WorkDay = "FrmCourse_View_Les_WorkDay";
				public const string View_Les_Weekly = "FrmCourse_View_Les_Weekly";
				public const string View_Les_ID = "FrmCourse_View_Les_ID";
				public const string View_Les_ClassRoom = "FrmCourse_View_Les_ClassRoom";
				public const string View_Les_Date = "FrmCourse_View_Les_Date";
				public const string View_Les_TimeFrom = "FrmCourse_View_Les_TimeFrom";
				public const string View_Les_TimeTo= "FrmCourse_View_Les_TimeTo";
				public const string View_Les_Reccuring = "FrmCourse_View_Les_Reccuring";
				public const string View_Les_Comment = "FrmCourse_View_Les_Comment";
				public const string View_Les_Caption = "FrmCourse_View_Les_Caption";
				public const string View_Les_Inf = "FrmCourse_View_Les_Inf";
			}
			/// <summary>
			/// Keys whose values use the prefix FrmDBError_ instead of the class name. A search of
			/// the resources by the class name FrmDatabaseError will not find these entries; search
			/// by the value prefix instead.
			/// </summary>
			public class FrmDatabaseError 
			{
				public const string Caption = "FrmDBError_Caption";
				public const string buttonOK = "FrmDBError_buttonOK";
				public const string CheckBoxInternal = "FrmDBError_CheckBoxInternal";
				public const string List_SQLStatement = "FrmDBError_List_SQLStatement";
				public const string List_Error = "FrmDBError_List_Error";
				public const string List_NativeError = "FrmDBError_List_NativeError";
				public const string List_SQLState = "FrmDBError_List_SQLState";
				public const string List_ErrorCode = "FrmDBError_List_ErrorCode";
				public const string List_Source = "FrmDBError_List_Source";
			}
			/// <summary>
			/// Keys prefixed FrmEditClassRoom_. buttonAddGrupping keeps the Grupping spelling that
			/// is also used by the FrmEditGrupping and FrmGrupping classes.
			/// </summary>
			public class FrmEditClassRoom 
			{
				public const string Caption = "FrmEditClassRoom_Caption";
				public const string groupBoxClassRoom = "FrmEditClassRoom_groupBoxClassRoom";
				public const string LblClassRoomName = "FrmEditClassRoom_LblClassRoomName";
				public const string LblGroup = "FrmEditClassRoom_LblGroup";
				public const string LblAltKey = "FrmEditClassRoom_LblAltKey";
				public const string buttonOK = "FrmEditClassRoom_buttonOK";
				public const string buttonCancel = "FrmEditClassRoom_buttonCancel"; 
				public const string buttonHelp = "FrmEditClassRoom_buttonHelp";
				public const string buttonAddGrupping = "FrmEditClassRoom_buttonAddGrupping";
			}
			/// <summary>
			/// Keys prefixed FrmEditCourse_. They include parallel student and teacher member
			/// names, such as groupBoxAvStudent and groupBoxAvTeacher, and each is a separate
			/// resource entry.
			/// </summary>
			public class FrmEditCourse 
			{
				public const string Caption = "FrmEditCourse_Caption";
				public const string groupBoxCourse = "FrmEditCourse_groupBoxCourse";
				public const string labelCourseName = "FrmEditCourse_labelCourseName";
				public const string labelGroup = "FrmEditCourse_labelGroup";
				public const string buttonNewGroup = "FrmEditCourse_buttonNewGroup";
				public const string labelPeriod = "FrmEditCourse_labelPeriod";
				public const string labelTeacher = "FrmEditCourse_labelTeacher";
				public const string labelComment = "FrmEditCourse_labelComment";
				public const string labelAltKey = "FrmEditCourse_labelAltKey";
				public const string groupBoxColor = "FrmEditCourse_groupBoxColor";
				public const string buttonBackColor = "FrmEditCourse_buttonBackColor";
				public const string radioButtonWhite = "FrmEditCourse_radioButtonWhite";
				public const string radioButtonBlack = "FrmEditCourse_radioButtonBlack";
				public const string labelColor = "FrmEditCourse_labelColor";
				public const string groupBoxAvStudent = "FrmEditCourse_groupBoxAvStudent";
				public const string groupBoxInCourse = "FrmEditCourse_groupBoxInCourse";
				public const string buttonOK = "FrmEditCourse_buttonOK";
				public const string buttonCancel = "FrmEditCourse_buttonCancel";
				public const string buttonHelp = "FrmEditCourse_buttonHelp";
				public const string menuAdd = "FrmEditCourse_menuAdd";
				public const string menuDelete = "FrmEditCourse_menuDelete";
				public const string ListGroupName = "FrmEditCourse_ListGroupName";
				public const string ListName = "FrmEditCourse_ListName";
				public const string ListWinLogin = "FrmEditCourse_ListWinLogin";
				public const string ListComName = "FrmEditCourse_ListComName";
				public const string ListForeignID = "FrmEditCourse_ListForeignID";
				public const string ListComment = "FrmEditCourse_ListComment";
				public const string ListAllStudents = "FrmEditCourse_ListAllStudents";
				public const string listStuLoginName = "FrmEditCourse_listStuLoginName";
				public const string listTeacherProfile = "FrmEditCourse_listTeacherProfile";
				public const string tabPageStudent = "FrmEditCourse_tabPageStudent";
				public const string tabPageTeacher = "FrmEditCourse_tabPageTeacher";
				public const string groupBoxAvTeacher = "FrmEditCourse_groupBoxAvTeacher";
				public const string groupBoxInCourseTeacher = "FrmEditCourse_groupBoxInCourseTeacher";
				public const string ListTeacherGroup = "FrmEditCourse_ListTeacherGroup";
				public const string ListTeacher = "FrmEditCourse_ListTeacher";
				public const string ListAllTeachers = "FrmEditCourse_ListAllTeachers";
				public const string Mesg_Message = "FrmEditCourse_Mesg_Message";
				/// <summary>
				/// The value contains Mesg_ twice. The resource entry must be named with exactly
				/// this string, or GetRes stores null or "?" instead of the text.
				/// </summary>
				public const string Mesg_RemoveMainTeacher = "FrmEditCourse_Mesg_Mesg_RemoveMainTeacher";
				public const string Mesg_CantRemoveTeacher1 = "FrmEditCourse_Mesg_CantRemoveTeacher1";
				public const string Mesg_CantRemoveTeacher2 = "FrmEditCourse_Mesg_CantRemoveTeacher2";
				public const string Mesg_ClosedPeriod = "FrmEditCourse_Mesg_ClosedPeriod";
				/// <summary>
				/// Like Mesg_RemoveMainTeacher, the value repeats the Mesg_ segment, so the
				/// resource name has to repeat it as well.
				/// </summary>
				public const string Mesg_Error = "FrmEditCourse_Mesg_Mesg_Error";
				public const string Mesg_SelectTerm = "FrmEditCourse_Mesg_SelectTerm";
				public const string Mesg_CantChangeGroup = "FrmEditCourse_Mesg_CantChangeGroup";
				public const string Mesg_CantChangeGroupTeac = "FrmEditCourse_Mesg_CantChangeGroupTeac";
				public const string Mesg_CantChangeTeacher = "FrmEditCourse_Mesg_CantChangeTeacher";
			}
			/// <summary>
			/// Keys prefixed FrmEditGrupping_. There are separate caption and group-box keys for
			/// the course and class-room variants, plus shared button, label and message keys.
			/// </summary>
			public class FrmEditGrupping 
			{
				public const string CaptionCourse= "FrmEditGrupping_CaptionCourse";
				public const string CaptionClassRoom= "FrmEditGrupping_CaptionClassRoom";
				public const string buttonOK= "FrmEditGrupping_buttonOK";
				public const string buttonCancel= "FrmEditGrupping_buttonCancel";
				public const string buttonHelp= "FrmEditGrupping_buttonHelp";
				public const string groupBoxClassRoom= "FrmEditGrupping_groupBoxClassRoom";
				public const string groupBoxCourse= "FrmEditGrupping_groupBoxCourse";
				public const string LblGroupName= "FrmEditGrupping_LblGroupName";
				public const string LblAltKey= "FrmEditGrupping_LblAltKey";
				public const string Mesg_GroupExist= "FrmEditGrupping_Mesg_GroupExist";
				public const string Mesg_Error= "FrmEditGrupping_Mesg_Error";
				public const string Mesg_MissingName= "FrmEditGrupping_Mesg_MissingName";
			}
			/// <summary>
			/// Keys prefixed FrmEditLesson_, including one key for each of the six LessonStatus
			/// names. FrmEditPeriod also holds one key whose value starts with this prefix.
			/// </summary>
			public class FrmEditLesson 
			{
				public const string Caption = "FrmEditLesson_Caption";
				public const string groupBoxLesson = "FrmEditLesson_groupBoxLesson";
				public const string labelCourseName = "FrmEditLesson_labelCourseName";
				public const string labelClassRoom = "FrmEditLesson_labelClassRoom";
				public const string labelDate = "FrmEditLesson_labelDate";
				public const string labelTimeFrom = "FrmEditLesson_labelTimeFrom";
				public const string labelTimeTo = "FrmEditLesson_labelTimeTo";
				public const string groupBoxRecurring = "FrmEditLesson_groupBoxRecurring";
				public const string radioRecurringNo = "FrmEditLesson_radioRecurringNo";
				public const string radioRecurringDay = "FrmEditLesson_radioRecurringDay";
				public const string radioRecurringWeek = "FrmEditLesson_radioRecurringWeek";
				public const string checkBoxRecurring = "FrmEditLesson_checkBoxRecurring";
				public const string buttonOK = "FrmEditLesson_buttonOK";
				public const string buttonCancel = "FrmEditLesson_buttonCancel";
				public const string buttonHelp = "FrmEditLesson_buttonHelp";
				public const string buttonDelete = "FrmEditLesson_buttonDelete";
				public const string labelTeacher = "FrmEditLesson_labelTeacher";
				public const string buttonDismiss = "FrmEditLesson_buttonDismiss";
				public const string LessonStatusNotHeld = "FrmEditLesson_LessonStatusNotHeld";
				public const string LessonStatusOnGoing = "FrmEditLesson_LessonStatusOnGoing";
				public const string LessonStatusExtended = "FrmEditLesson_LessonStatusExtended";
				public const string LessonStatusDismissed = "FrmEditLesson_LessonStatusDismissed";
				public const string LessonStatusTerminated = "FrmEditLesson_LessonStatusTerminated";
				public const string LessonStatusPassed = "FrmEditLesson_LessonStatusPassed";
				public const string labelStatus = "FrmEditLesson_labelStatus";
			}
			/// <summary>
			/// Keys prefixed FrmEditPeriod_, except Mesg_DisableLesson. That key is still reached
			/// as Const.FrmEditPeriod.Mesg_DisableLesson and is loaded in the FrmEditPeriod run of
			/// LoadAll.
			/// </summary>
			public class FrmEditPeriod 
			{
				public const string Caption = "FrmEditPeriod_Caption";
				public const string groupBoxPeriod = "FrmEditPeriod_groupBoxPeriod";
				public const string labelName = "FrmEditPeriod_labelName";
				public const string labelFromDate = "FrmEditPeriod_labelFromDate";
				public const string labelToDate = "FrmEditPeriod_labelToDate";
				public const string buttonOK = "FrmEditPeriod_buttonOK";
				public const string buttonExit = "FrmEditPeriod_buttonExit";
				public const string buttonHelp = "FrmEditPeriod_buttonHelp";
				public const string Mesg_EndDate = "FrmEditPeriod_Mesg_EndDate";
				public const string Mesg_Error = "FrmEditPeriod_Mesg_Error";
				public const string Mesg_StartDate = "FrmEditPeriod_Mesg_StartDate";
				public const string Mesg_DefineTerm = "FrmEditPeriod_Mesg_DefineTerm";
				/// <summary>
				/// Declared in FrmEditPeriod, but its value starts with FrmEditLesson_, so the
				/// resource entry is named under that prefix.
				/// </summary>
				public const string Mesg_DisableLesson = "FrmEditLesson_Mesg_DisableLesson";
				public const string radioButtonNonSche = "FrmEditPeriod_radioButtonNonSche"; 
				public const string radioButtonSche = "FrmEditPeriod_radioButtonSche";
			}
			/// <summary>
			/// Keys prefixed FrmEditStuTea_, with distinct caption, name-label, information and
			/// identity group-box keys for the teacher and student variants, plus shared label and
			/// button keys.
			/// </summary>
			public class FrmEditStuTea 
			{
				public const string CaptionTeacher = "FrmEditStuTea_CaptionTeacher";
				public const string CaptionStudent = "FrmEditStuTea_CaptionStudent";
				public const string LblStudentName = "FrmEditStuTea_LblStudentName";
				public const string groupBoxStuInf = "FrmEditStuTea_groupBoxStuInf";
				public const string groupBoxStuIdenti = "FrmEditStuTea_groupBoxStuIdenti";
				public const string LblTeacherName = "FrmEditStuTea_LblTeacherName";
				public const string groupBoxTeaInf = "FrmEditStuTea_groupBoxTeaInf";
				public const string groupBoxTeaIdenti = "FrmEditStuTea_groupBoxTeaIdenti";
				public const string labelAltKey = "FrmEditStuTea_labelAltKey";
				public const string labelComment = "FrmEditStuTea_labelComment";
				public const string labelWinLogin = "FrmEditStuTea_labelWinLogin";
				public const string labelComName = "FrmEditStuTea_labelComName";
				public const string labelTeacherProfile = "FrmEditStuTea_labelTeacherProfile";
				public const string labelStudentLoginName= "FrmEditStuTea_labelStudentLoginName";
				public const string buttonOK = "FrmEditStuTea_buttonOK";
				public const string buttonCancel = "FrmEditStuTea_buttonCancel";
				public const string buttonHelp = "FrmEditStuTea_buttonHelp";
				public const string Mesg_Error = "FrmEditStuTea_Mesg_Error";
			}
			/// <summary>
			/// Keys prefixed FrmEditStuTeaGroup_. Pairs such as ListName and ListNameT are distinct
			/// keys that differ only by a suffix, and each needs its own resource text.
			/// </summary>
			public class FrmEditStuTeaGroup 
			{
				public const string CaptionStudent = "FrmEditStuTeaGroup_CaptionStudent";
				public const string groupBoxStuInf = "FrmEditStuTeaGroup_groupBoxStuInf";
				public const string labelStuGroupName = "FrmEditStuTeaGroup_labelStuGroupName";
				public const string groupBoxStuAv = "FrmEditStuTeaGroup_groupBoxStuAv";
				public const string groupBoxStuInGr = "FrmEditStuTeaGroup_groupBoxStuInGr";
				public const string CaptionTeacher = "FrmEditStuTeaGroup_CaptionTeacher";
				public const string groupBoxTeaInf = "FrmEditStuTeaGroup_groupBoxTeaInf";
				public const string labelTeaGroupName = "FrmEditStuTeaGroup_labelTeaGroupName";
				public const string groupBoxTeaAv = "FrmEditStuTeaGroup_groupBoxTeaAv";
				public const string groupBoxTeaInGr = "FrmEditStuTeaGroup_groupBoxTeaInGr";
				public const string labelComment = "FrmEditStuTeaGroup_labelComment";
				public const string labelAltKey = "FrmEditStuTeaGroup_labelAltKey";
				public const string buttonOK = "FrmEditStuTeaGroup_buttonOK";
				public const string buttonCancel = "FrmEditStuTeaGroup_buttonCancel";
				public const string buttonHelp = "FrmEditStuTeaGroup_buttonHelp";
				public const string ListName = "FrmEditStuTeaGroup_ListName";
				public const string ListNameT = "FrmEditStuTeaGroup_ListNameT";
				public const string ListForeignID = "FrmEditStuTeaGroup_ListForeignID";
				public const string ListComment = "FrmEditStuTeaGroup_ListComment";
				public const string ListLoginName= "FrmEditStuTeaGroup_ListLoginName";
				public const string ListComName = "FrmEditStuTeaGroup_ListComName";
				public const string ListTeacherProfile = "FrmEditStuTeaGroup_ListTeacherProfile";
				public const string listStuLoginName = "FrmEditStuTeaGroup_listStuLoginName";
				public const string MenuAdd = "FrmEditStuTeaGroup_MenuAdd";
				public const string MenuDelete = "FrmEditStuTeaGroup_MenuDelete";
				public const string Mesg_Error = "FrmEditStuTeaGroup_Mesg_Error";

			}
			/// <summary>
			/// Keys prefixed FrmGrupping_. They are split into class-room and course captions and
			/// group boxes, followed by menu, list and message keys that both variants share.
			/// </summary>
			public class FrmGrupping 
			{
				public const string CaptionClassRoom= "FrmGrupping_CaptionClassRoom";
				public const string groupBoxClassRoom= "FrmGrupping_groupBoxClassRoom";

				public const string CaptionCourse= "FrmGrupping_CaptionCourse";
				public const string groupBoxCourse= "FrmGrupping_groupBoxCourse";
				public const string menuItemAdd= "FrmGrupping_menuItemAdd";
				public const string menuItemEdit= "FrmGrupping_menuItemEdit";
				public const string menuItemDelete= "FrmGrupping_menuItemDelete";
				public const string ListGroup= "FrmGrupping_ListGroup";
				public const string ListForeignID= "FrmGrupping_ListForeignID";
				public const string Mesg_Error = "FrmGrupping_Mesg_Error";
				public const string Mesg_NoneSelected = "FrmGrupping_Mesg_NoneSelected";
				public const string Mesg_CantDeleteCourse= "FrmGrupping_Mesg_CantDeleteCourse";
				public const string Mesg_CantDeleteClassRoom= "FrmGrupping_Mesg_CantDeleteClassRoom";
			}
			/// <summary>
			/// Keys prefixed FrmLessonTime_. The confirm button member here is buttonOk, while
			/// several other classes name it buttonOK; C# identifiers are case-sensitive, so code
			/// must use the exact member of this class.
			/// </summary>
			public class FrmLessonTime 
			{
				public const string Caption = "FrmLessonTime_Caption";
				public const string groupBoxDayTime = "FrmLessonTime_groupBoxDayTime";
				public const string labelStartTime = "FrmLessonTime_labelStartTime";
				public const string labelEndTime = "FrmLessonTime_labelEndTime";
				public const string labelLessonLength = "FrmLessonTime_labelLessonLength";
				public const string labelRecessLength = "FrmLessonTime_labelRecessLength";
				public const string groupBoxLesson = "FrmLessonTime_groupBoxLesson";
				public const string labelLessonName = "FrmLessonTime_labelLessonName";
				public const string labelStart = "FrmLessonTime_labelStart";
				public const string labelEnd = "FrmLessonTime_labelEnd";
				public const string labelName = "FrmLessonTime_labelName";
				public const string buttonNew = "FrmLessonTime_buttonNew";
				public const string buttonDelete = "FrmLessonTime_buttonDelete";
				public const string buttonOk = "FrmLessonTime_buttonOk";
				public const string buttonCancel = "FrmLessonTime_buttonCancel";
				public const string buttonHelp = "FrmLessonTime_buttonHelp";
				public const string Mesg_Error = "FrmLessonTime_Mesg_Error";
				public const string Mesg_LessonStart= "FrmLessonTime_Mesg_LessonStart";
				public const string Mesg_LessonOutside = "FrmLessonTime_Mesg_LessonOutside";
				public const string Mesg_LessonEnd = "FrmLessonTime_Mesg_LessonEnd";
				public const string Mesg_MissingName = "FrmLessonTime_Mesg_MissingName";
				public const string Mesg_LessonLengthZero = "FrmLessonTime_Mesg_LessonLengthZero";

			}
			/// <summary>
			/// The largest group, with keys prefixed FrmMain_. Member names mix a leading capital
			/// and a leading lower-case letter (MenuGanttEdit beside menuGanttDismiss). C# treats
			/// these as distinct identifiers, so each must be referenced exactly as declared.
			/// </summary>
			public class FrmMain 
			{
				public const string Caption = "FrmMain_Caption";
				public const string labelClassRoom = "FrmMain_labelClassRoom";
				public const string labelTerm = "FrmMain_labelTerm";
				public const string MenuCourseAdd = "FrmMain_MenuCourseAdd";
				public const string MenuCourseDelete = "FrmMain_MenuCourseDelete";
				public const string MenuCourseEdit = "FrmMain_MenuCourseEdit";
				public const string MenuCourseView = "FrmMain_MenuCourseView";
				public const string MenuCourseLessons = "FrmMain_MenuCourseLessons";
				public const string MenuTreeAdd = "FrmMain_MenuTreeAdd";
				public const string MenuTreeDelete = "FrmMain_MenuTreeDelete";
				public const string MenuTreeEdit = "FrmMain_MenuTreeEdit";
				public const string MenuTreeView = "FrmMain_MenuTreeView";
				public const string menuTreeView_Hide = "FrmMain_menuTreeView_Hide";
				public const string menuTreeView_Show = "FrmMain_menuTreeView_Show";
				public const string MenuGanttEdit = "FrmMain_MenuGanttEdit";
				public const string MenuGantDelete = "FrmMain_MenuGantDelete";
				public const string menuGanttDismiss = "FrmMain_menuGanttDismiss";
				public const string MenuGantAllign = "FrmMain_MenuGantAllign";
				public const string MenuToolShowText = "FrmMain_MenuToolShowText";
				public const string MenuToolHide = "FrmMain_MenuToolHide";
				public const string MenuToolHideText = "FrmMain_MenuToolHideText";
				public const string menuPrint = "FrmMain_menuPrint";
				public const string menuExit = "FrmMain_menuExit";
				public const string menuClassRoom ="FrmMain_menuClassRoom";
				public const string menuClassRoomGroup ="FrmMain_menuClassRoomGroup";
				public const string menuPeriod ="FrmMain_menuPeriod";
				public const string menuTeacher ="FrmMain_menuTeacher";
				public const string menuTeacherGR ="FrmMain_menuTeacherGR";
				public const string menuTeacherGRImportDB ="FrmMain_menuTeacherGRImportDB";
				public const string menuTeacherGRImport ="FrmMain_menuTeacherGRImport";
				public const string menuTeacherImportDB ="FrmMain_menuTeacherImportDB";
				public const string menuTeacherImport ="FrmMain_menuTeacherImport";
				public const string menuStudent ="FrmMain_menuStudent";
				public const string menuStudentGR ="FrmMain_menuStudentGR";
				public const string menuStudentGRImportDB ="FrmMain_menuStudentGRImportDB";
				public const string menuStudentGRImport ="FrmMain_menuStudentGRImport";
				public const string menuStudentImportDB ="FrmMain_menuStudentImportDB";
				public const string menuStudentImport ="FrmMain_menuStudentImport";
				public const string menuCourse ="FrmMain_menuCourse";
				public const string menuCourseGroup ="FrmMain_menuCourseGroup";
				public const string menuLessonTime ="FrmMain_menuLessonTime";
				public const string menuConfigDB ="FrmMain_menuConfigDB";
				public const string menuRefresh = "FrmMain_menuRefresh";
				public const string menuShowToolBar= "FrmMain_menuShowToolBar";
				public const string menuHelp ="FrmMain_menuHelp";
				public const string menuHelpAbout ="FrmMain_menuHelpAbout";
				public const string menuHelpContents ="FrmMain_menuHelpContents";
				public const string menuHelpSupport ="FrmMain_menuHelpSupport";
				public const string menuHelpUsing ="FrmMain_menuHelpUsing";
				public const string menuFile = "FrmMain_menuFile";
				public const string menuComponents = "FrmMain_menuComponents";
				public const string menuConf = "FrmMain_menuConf";

				public const string menuItemLanguage = "FrmMain_menuItemLanguage";
				public const string menuItemImportWizard = "FrmMain_menuItemImportWizard";
				public const string menuItemImportFromFile = "FrmMain_menuItemImportFromFile";
				public const string menuItemImportClassRoom = "FrmMain_menuItemImportClassRoom";
				public const string menuItemImportCourse = "FrmMain_menuItemImportCourse";
				public const string menuItemImportClasses = "FrmMain_menuItemImportClasses";
				public const string menuItemImportLesson = "FrmMain_menuItemImportLesson";
				public const string menuItemReports = "FrmMain_menuItemReports";
				public const string menuItemReportCourse = "FrmMain_menuItemReportCourse";
				public const string menuItemReportStudent = "FrmMain_menuItemReportStudent";
				public const string menuItemReportTeacher = "FrmMain_menuItemReportTeacher";
				public const string menuItemCleanup = "FrmMain_menuItemCleanup";


				public const string toolBarClassRoom ="FrmMain_toolBarClassRoom";
				public const string toolBarCourse ="FrmMain_toolBarCourse";
				public const string toolBarTerm ="FrmMain_toolBarTerm";
				public const string toolBarStudent ="FrmMain_toolBarStudent";
				public const string toolBarStudentGroup ="FrmMain_toolBarStudentGroup";
				public const string toolBarTeacher ="FrmMain_toolBarTeacher";
				public const string toolBarTimeTable ="FrmMain_toolBarTimeTable";
				public const string toolBarClassRoomTip ="FrmMain_toolBarClassRoomTip";
				public const string toolBarCourseTip ="FrmMain_toolBarCourseTip";
				public const string toolBarTermTip ="FrmMain_toolBarTermTip";
				public const string toolBarStudentTip ="FrmMain_toolBarStudentTip";
				public const string toolBarStudentGroupTip ="FrmMain_toolBarStudentGroupTip";
				public const string toolBarTeacherTip ="FrmMain_toolBarTeacherTip";
				public const string toolBarTimeTableTip ="FrmMain_toolBarTimeTableTip";
				public const string ListCourse ="FrmMain_ListCourse";
				public const string Group_Default ="FrmMain_Group_Default";
				public const string Mesg_Error ="FrmMain_Mesg_Error";
				public const string Mesg_TermClosed ="FrmMain_Mesg_TermClosed";
				public const string Mesg_DateNotInTerm ="FrmMain_Mesg_DateNotInTerm";
				public const string Mesg_NoneSelected ="FrmMain_Mesg_NoneSelected";
				public const string Mesg_CantDelClassRoom ="FrmMain_Mesg_CantDelClassRoom";
				public const string Mesg_ChangeLesson ="FrmMain_Mesg_ChangeLesson";
				public const string Mesg_ChangeAllLesson ="FrmMain_Mesg_ChangeAllLesson";
				public const string Mesg_CantChangeInPast ="FrmMain_Mesg_CantChangeInPast";
				public const string Mesg_DeleteAllLesson ="FrmMain_Mesg_DeleteAllLesson";
				public const string Mesg_DeleteLesson = "FrmMain_Mesg_DeleteLesson";
				public const string Mesg_CantDelCourse = "FrmMain_Mesg_CantDelCourse";
				public const string Mesg_ContainsLesson = "FrmMain_Mesg_ContainsLesson";
				public const string Mesg_CantCreateInClose = "FrmMain_Mesg_CantCreateInClose";
				public const string Mesg_DropInClassRoom = "FrmMain_Mesg_DropInClassRoom";
				public const string Mesg_Drop_a_Course = "FrmMain_Mesg_Drop_a_Course";
				public const string Mesg_CantDropCourseGroup = "FrmMain_Mesg_CantDropCourseGroup";
				public const string Mesg_IsRunning = "FrmMain_Mesg_IsRunning";
				public const string Mesg_DatabaseMismatch = "FrmMain_Mesg_DatabaseMismatch";
				public const string Mesg_CantInsertInPast = "FrmMain_Mesg_CantInsertInPast";
				public const string Mesg_UnknownTimeTable = "FrmMain_Mesg_UnknownTimeTable";
				public const string Mesg_NoOnlineSupport = "FrmMain_Mesg_NoOnlineSupport";
				public const string Mesg_MissingDefTeacher = "FrmMain_Mesg_MissingDefTeacher";
				public const string Mesg_MissingTerm = "FrmMain_Mesg_MissingTerm";
				public const string Mesg_CantDelClassRoomGr = "FrmMain_Mesg_CantDelClassRoomGr";
				/// <summary>
				/// Value contains Mesg_ twice, as does the value of the following key. The resource
				/// names must match that form.
				/// </summary>
				public const string Mesg_RunningScheduled = "FrmMain_Mesg_Mesg_RunningScheduled";
				public const string Mesg_RunningNonScheduled = "FrmMain_Mesg_Mesg_RunningNonScheduled";
				public const string Mesg_NoDatabase = "FrmMain_Mesg_NoDatabase";
			}
			/// <summary>
			/// Keys prefixed FrmNewDatabase_. LoadAll fetches them directly after the FrmMain_
			/// group.
			/// </summary>
			public class FrmNewDatabase 
			{
				public const string Caption = "FrmNewDatabase_Caption";
				public const string groupBoxDatabase = "FrmNewDatabase_groupBoxDatabase";
				public const string labelCreate = "FrmNewDatabase_labelCreate";
				public const string buttonOK = "FrmNewDatabase_buttonOK";
				public const string buttonExit = "FrmNewDatabase_buttonExit";
				public const string buttonHelp = "FrmNewDatabase_buttonHelp";
				public const string buttonUpdate = "FrmNewDatabase_buttonUpdate";
				public const string Mesg_TypeaName = "FrmNewDatabase_Mesg_TypeaName";
				public const string Mesg_PosibleCreateDB = "FrmNewDatabase_Mesg_PosibleCreateDB";
				public const string Mesg_Error = "FrmNewDatabase_Mesg_Error";
			}
			/// <summary>
			/// Keys prefixed FrmPassword_. LoadAll requests them in the same order as they are
			/// declared here.
			/// </summary>
			public class FrmPassword 
			{
				public const string Caption = "FrmPassword_Caption";
				public const string labelPromptPassword = "FrmPassword_labelPromptPassword";
				public const string labelPassword = "FrmPassword_labelPassword";
				public const string buttonOk = "FrmPassword_buttonOk";
				public const string buttonView = "FrmPassword_buttonView";
				public const string buttonCancel = "FrmPassword_buttonCancel";
				public const string Mesg_ErrorMesg = "FrmPassword_Mesg_ErrorMesg";
				public const string Mesg_ErrorInConnect = "FrmPassword_Mesg_ErrorInConnect";
			}
			/// <summary>
			/// Keys prefixed FrmPeriod_. listScheduled and listNonScheduled sit beside the
			/// listScheMode key as separate entries.
			/// </summary>
			public class FrmPeriod 
			{
				public const string  Caption = "FrmPeriod_Caption";
				public const string groupBox = "FrmPeriod_groupBox";	
				public const string menuAdd = "FrmPeriod_menuAdd";
				public const string menuEdit = "FrmPeriod_menuEdit";
				public const string menuDelete = "FrmPeriod_menuDelete";
				public const string listTerm = "FrmPeriod_listTerm";
				public const string listFromDate = "FrmPeriod_listFromDate";
				public const string listToDate = "FrmPeriod_listToDate";
				public const string listScheMode = "FrmPeriod_listScheMode";	
				public const string listScheduled = "FrmPeriod_listScheduled";
				public const string listNonScheduled = "FrmPeriod_listNonScheduled";
				public const string Mesg_Error = "FrmPeriod_Mesg_Error";
				public const string Mesg_NoneSelected = "FrmPeriod_Mesg_NoneSelected";
				public const string Mesg_CantDeleteTerm = "FrmPeriod_Mesg_CantDeleteTerm";	
			
			}
			/// <summary>
			/// Keys prefixed FrmPrint_. LoadAll requests them in declaration order.
			/// </summary>
			public class FrmPrint 
			{
				public const string Caption = "FrmPrint_Caption";
				public const string groupBoxSetup = "FrmPrint_groupBoxSetup";
				public const string labelScale = "FrmPrint_labelScale";
				public const string labelWidth = "FrmPrint_labelWidth";
				public const string buttonSetup = "FrmPrint_buttonSetup";
				public const string buttonPrint = "FrmPrint_buttonPrint";
				public const string buttonClose = "FrmPrint_buttonClose";
				public const string buttonHelp = "FrmPrint_buttonHelp";
				public const string Mesg_Error = "FrmPrint_Mesg_Error";
				public const string Mesg_MissingPrintSetup = "FrmPrint_Mesg_MissingPrintSetup";
			}
			/// <summary>
			/// Keys prefixed FrmStuTea_. They form menu keys, captions and group boxes for each
			/// role, list columns, and the viewGroup and viewCourse sets, which also come in
			/// student and teacher variants.
			/// </summary>
			public class FrmStuTea 
			{
				public const string menuAdd = "FrmStuTea_menuAdd";
				public const string menuDelete = "FrmStuTea_menuDelete";
				public const string menuEdit = "FrmStuTea_menuEdit";
				public const string menuViewCourse = "FrmStuTea_menuViewCourse";
				public const string menuViewGroup = "FrmStuTea_menuViewGroup";
				public const string CaptionStudent = "FrmStuTea_CaptionStudent";
				public const string groupBoxStudent = "FrmStuTea_groupBoxStudent";
				public const string CaptionTeacher = "FrmStuTea_CaptionTeacher";
				public const string groupBoxTeacher = "FrmStuTea_groupBoxTeacher";
				
				public const string listName = "FrmStuTea_listName";
				public const string listNameT = "FrmStuTea_listNameT";
				public const string listForeignID = "FrmStuTea_listForeignID";
				public const string listComment = "FrmStuTea_listComment";
				public const string listComName = "FrmStuTea_listComName";
				public const string listTeacherProfile = "FrmStuTea_listTeacherProfile";
				public const string listStuLoginName = "FrmStuTea_listStuLoginName";
				public const string listWinLogin = "FrmStuTea_listWinLogin";

				public const string viewGroupStuCaption = "FrmStuTea_viewGroupStuCaption";
				public const string viewGroupStuInf = "FrmStuTea_viewGroupStuInf";
				public const string viewGroupTeaCaption = "FrmStuTea_viewGroupTeaCaption";
				public const string viewGroupTeaInf = "FrmStuTea_viewGroupTeaInf";
				public const string viewGroupID = "FrmStuTea_viewGroupID";
				public const string viewGroupName = "FrmStuTea_viewGroupName";
				public const string viewGroupComment = "FrmStuTea_viewGroupComment";
				public const string viewGroupForeignID = "FrmStuTea_viewGroupForeignID";
				public const string viewGroupTerm = "FrmStuTea_viewGroupTerm";

				public const string viewCourseStuCaption = "FrmStuTea_viewCourseStuCaption";
				public const string viewCourseStuInf = "FrmStuTea_viewCourseStuInf";
				public const string viewCourseTeaCaption = "FrmStuTea_viewCourseTeaCaption";
				public const string viewCourseTeaInf = "FrmStuTea_viewCourseTeaInf";
				public const string viewCourseID = "FrmStuTea_viewCourseID";
				public const string viewCourseName = "FrmStuTea_viewCourseName";
				public const string viewCourseComment = "FrmStuTea_viewCourseComment";
				public const string viewCourseTerm = "FrmStuTea_viewCourseTerm";
				public const string Mesg_Error = "FrmStuTea_Mesg_Error";
				public const string Mesg_NoneSelected = "FrmStuTea_Mesg_NoneSelected";
				public const string Mesg_CantDeleteStudent = "FrmStuTea_Mesg_CantDeleteStudent";
				public const string Mesg_CantDeleteTeacher = "FrmStuTea_Mesg_CantDeleteTeacher";
			}
			/// <summary>
			/// Keys prefixed FrmStuTeaGroup_. viewGroupStudLoginName uses Stud where neighbouring
			/// names use Stu, and its value must match the resources exactly.
			/// </summary>
			public class FrmStuTeaGroup 
			{
				public const string CaptionStudent = "FrmStuTeaGroup_CaptionStudent";
				public const string groupBoxStudent = "FrmStuTeaGroup_groupBoxStudent";
				public const string menuViewStudent = "FrmStuTeaGroup_menuViewStudent";
				public const string CaptionTeacher = "FrmStuTeaGroup_CaptionTeacher";
				public const string groupBoxTeacher = "FrmStuTeaGroup_groupBoxTeacher";
				public const string menuViewTeacher = "FrmStuTeaGroup_menuViewTeacher";
				public const string menuAdd = "FrmStuTeaGroup_menuAdd";
				public const string menuDelete = "FrmStuTeaGroup_menuDelete";
				public const string menuEdit = "FrmStuTeaGroup_menuEdit";
				
				public const string listGroupName = "FrmStuTeaGroup_listGroupName";
				public const string listForeignID = "FrmStuTeaGroup_listForeignID";
				public const string listComment= "FrmStuTeaGroup_listComment";
				
				public const string viewGroupStuCaption = "FrmStuTeaGroup_viewGroupStuCaption";
				public const string viewGroupStuInf= "FrmStuTeaGroup_viewGroupStuInf";
				public const string viewGroupTeaCaption= "FrmStuTeaGroup_viewGroupTeaCaption";
				public const string viewGroupTeaInf= "FrmStuTeaGroup_viewGroupTeaInf";
				public const string viewGroupID= "FrmStuTeaGroup_viewGroupID";
				public const string viewGroupName = "FrmStuTeaGroup_viewGroupName";
				public const string viewGroupNameT = "FrmStuTeaGroup_viewGroupNameT";
				public const string viewGroupComment= "FrmStuTeaGroup_viewGroupComment";
				public const string viewGroupForeignID = "FrmStuTeaGroup_viewGroupForeignID";
				public const string viewGroupWinLogin= "FrmStuTeaGroup_viewGroupWinLogin";
				public const string viewGroupComName= "FrmStuTeaGroup_viewGroupComName";
				public const string viewGroupTeacherProfile = "FrmStuTeaGroup_viewGroupTeacherProfile";
				public const string viewGroupStudLoginName = "FrmStuTeaGroup_viewGroupStudLoginName";
				public const string Mesg_Error = "FrmStuTeaGroup_Mesg_Error";
				public const string Mesg_NoneSelected = "FrmStuTeaGroup_Mesg_NoneSelected";
				public const string Mesg_CantDeleteStuGroup = "FrmStuTeaGroup_Mesg_CantDeleteStuGroup";
				public const string Mesg_CantDeleteTeaGroup = "FrmStuTeaGroup_Mesg_CantDeleteTeaGroup";
			}
			/// <summary>
			/// Keys prefixed FrmStuTeaGroupImpFile_. This class has no plain Caption member, only
			/// CaptionStudent and CaptionTeacher.
			/// </summary>
			public class FrmStuTeaGroupImpFile 
			{
				public const string tabPageSingle= "FrmStuTeaGroupImpFile_tabPageSingle";
				public const string tabPageMulti= "FrmStuTeaGroupImpFile_tabPageMulti";
				public const string groupBoxSingleTo= "FrmStuTeaGroupImpFile_groupBoxSingleTo";
				public const string groupBoxSingle= "FrmStuTeaGroupImpFile_groupBoxSingle";
				public const string groupBoxMulti= "FrmStuTeaGroupImpFile_groupBoxMulti";
				public const string buttonNewGroup= "FrmStuTeaGroupImpFile_buttonNewGroup";
				public const string buttonCancel= "FrmStuTeaGroupImpFile_buttonCancel";
				public const string buttonBrowse= "FrmStuTeaGroupImpFile_buttonBrowse";
				public const string buttonImportAll= "FrmStuTeaGroupImpFile_buttonImportAll";
				public const string buttonHelp= "FrmStuTeaGroupImpFile_buttonHelp";
				public const string menuItemExclude= "FrmStuTeaGroupImpFile_menuItemExclude";
				public const string CaptionStudent= "FrmStuTeaGroupImpFile_CaptionStudent";
				public const string labelStuAltKey= "FrmStuTeaGroupImpFile_labelStuAltKey";
				public const string CaptionTeacher= "FrmStuTeaGroupImpFile_CaptionTeacher";
				public const string labelTeaAltKey= "FrmStuTeaGroupImpFile_labelTeaAltKey";
				public const string labelName= "FrmStuTeaGroupImpFile_labelName";
				public const string labelForeignID= "FrmStuTeaGroupImpFile_labelForeignID";
				public const string labelComment= "FrmStuTeaGroupImpFile_labelComment";
				public const string Truncated= "FrmStuTeaGroupImpFile_Truncated";
				public const string NewLine= "FrmStuTeaGroupImpFile_NewLine";
				public const string listGroupName= "FrmStuTeaGroupImpFile_listGroupName";
				public const string listGroupComment= "FrmStuTeaGroupImpFile_listGroupComment";
				public const string listGroupForeignID= "FrmStuTeaGroupImpFile_listGroupForeignID";
				public const string listInClassDatabase= "FrmStuTeaGroupImpFile_listInClassDatabase";
				public const string listStuForeignID= "FrmStuTeaGroupImpFile_listStuForeignID";
				public const string listTeaForeignID= "FrmStuTeaGroupImpFile_listTeaForeignID";
				public const string Mesg_Error= "FrmStuTeaGroupImpFile_Mesg_Error";
				public const string Mesg_CantFindFile= "FrmStuTeaGroupImpFile_Mesg_CantFindFile";
				public const string Mesg_SelectGroup= "FrmStuTeaGroupImpFile_Mesg_SelectGroup";
				public const string Mesg_NoneSelected= "FrmStuTeaGroupImpFile_Mesg_NoneSelected";
				public const string labelGroup= "FrmStuTeaGroupImpFile_labelGroup";
				public const string listErrorText= "FrmStuTeaGroupImpFile_listErrorText";
				public const string listStudent= "FrmStuTeaGroupImpFile_listStudent";
				public const string listTeacher= "FrmStuTeaGroupImpFile_listTeacher";
				public const string listNew= "FrmStuTeaGroupImpFile_listNew";
				public const string listExisting= "FrmStuTeaGroupImpFile_listExisting";
				public const string listDelete= "FrmStuTeaGroupImpFile_listDelete";
				public const string Mesg_DeleteMember= "FrmStuTeaGroupImpFile_Mesg_DeleteMember";
				public const string UnknownStudent= "FrmStuTeaGroupImpFile_UnknownStudent";
				public const string UnknownTeacher= "FrmStuTeaGroupImpFile_UnknownTeacher";
				public const string DatabaseError= "FrmStuTeaGroupImpFile_DatabaseError";
			}

			/// <summary>
			/// Keys prefixed FrmStuTeaImportFile_. Like the group-import class it has Truncated and
			/// NewLine keys, but under its own prefix, so each class's variants are separate
			/// resource entries.
			/// </summary>
			public class FrmStuTeaImportFile 
			{
				public const string groupBoxImport= "FrmStuTeaImportFile_groupBoxImport";

				public const string buttonCancel= "FrmStuTeaImportFile_buttonCancel";
				public const string buttonBrowse= "FrmStuTeaImportFile_buttonBrowse";
				public const string buttonImportAll= "FrmStuTeaImportFile_buttonImportAll";
				public const string buttonHelp= "FrmStuTeaImportFile_buttonHelp";
				public const string menuItemExclude= "FrmStuTeaImportFile_menuItemExclude";
				
				public const string CaptionStudent= "FrmStuTeaImportFile_CaptionStudent";
				public const string CaptionTeacher= "FrmStuTeaImportFile_CaptionTeacher";
				public const string menuEditAndImport= "FrmStuTeaImportFile_menuEditAndImport";
				
				public const string labelName= "FrmStuTeaImportFile_labelName";
				public const string labelNameT= "FrmStuTeaImportFile_labelNameT";
				public const string labelForeignID= "FrmStuTeaImportFile_labelForeignID";
				public const string labelForeignIDT= "FrmStuTeaImportFile_labelForeignIDT";
				public const string labelComment= "FrmStuTeaImportFile_labelComment";
				public const string labelWinLogin= "FrmStuTeaImportFile_labelWinLogin";
				public const string labelComName= "FrmStuTeaImportFile_labelComName";
				public const string labelTeacherProfile= "FrmStuTeaImportFile_labelTeacherProfile";
				public const string labelStuLoginName= "FrmStuTeaImportFile_labelStuLoginName";

				public const string Truncated= "FrmStuTeaImportFile_Truncated";
				public const string NewLine= "FrmStuTeaImportFile_NewLine";
				public const string listNew= "FrmStuTeaImportFile_listNew";
				public const string listError= "FrmStuTeaImportFile_listError";
				public const string listReplace= "FrmStuTeaImportFile_listReplace";
				public const string listAction= "FrmStuTeaImportFile_listAction";
				public const string listName= "FrmStuTeaImportFile_listName";
				public const string listNameT= "FrmStuTeaImportFile_listNameT";
				public const string listForeignID= "FrmStuTeaImportFile_listForeignID";
				public const string listComment= "FrmStuTeaImportFile_listComment";
				public const string listLoginName= "FrmStuTeaImportFile_listLoginName";
				public const string listComName= "FrmStuTeaImportFile_listComName";
				public const string listTeacherProfile= "FrmStuTeaImportFile_listTeacherProfile";
				public const string listStuLoginName= "FrmStuTeaImportFile_listStuLoginName";
				public const string Mesg_Error= "FrmStuTeaImportFile_Mesg_Error";
				public const string Mesg_NoneSelected= "FrmStuTeaImportFile_Mesg_NoneSelected";
				public const string listErrorText= "FrmStuTeaImportFile_listErrorText";
				public const string ImpErrMissingName= "FrmStuTeaImportFile_ImpErrMissingName";
				public const string ImpErrDatabaseError= "FrmStuTeaImportFile_ImpErrDatabaseError";
			}

			/// <summary>
			/// The two keys with prefix FrmView_. They are separate from the FrmBaseView_ button
			/// keys that share the same member names.
			/// </summary>
			public class FrmView 
			{
				public const string buttonClose = "FrmView_buttonClose";
				public const string buttonHelp = "FrmView_buttonHelp";
			}
			/// <summary>
			/// Keys prefixed DataStructure_. StuTeaEnterLoginName and StuTeaEnterLoginName2 are
			/// independent entries, each with its own text.
			/// </summary>
			public class DataStructure 
			{
				public const string ClassRoomEnterName = "DataStructure_ClassRoomEnterName";
				public const string CourseSelectTeacher = "DataStructure_CourseSelectTeacher";
				public const string CourseEnterName = "DataStructure_CourseEnterName";
				public const string PeriodEnterName = "DataStructure_PeriodEnterName";
				public const string StudentEnterName = "DataStructure_StudentEnterName";
				public const string TeacherEnterName = "DataStructure_TeacherEnterName";
				public const string StuTeaEnterLoginName = "DataStructure_StuTeaEnterLoginName";
				public const string StuTeaEnterLoginName2 = "DataStructure_StuTeaEnterLoginName2";
				public const string StudentGroupEnterName = "DataStructure_StudentGroupEnterName";
				public const string TeacherGroupEnterName = "DataStructure_TeacherGroupEnterName";
			}

			/// <summary>
			/// Keys prefixed Database_, declared in runs: general messages, the Dependency keys,
			/// the Validate keys, then more Mesg_ keys. LoadAll fetches them in exactly this
			/// sequence.
			/// </summary>
			public class Database 
			{
				public const string RecordExist = "Database_RecordExist";
				public const string Mesg_ErrorMesg = "Database_Mesg_ErrorMesg";
				public const string Mesg_NonQuery = "Database_Mesg_NonQuery";
				public const string Mesg_ErrorInsert = "Database_Mesg_ErrorInsert";
				public const string Mesg_ErrorUpdate = "Database_Mesg_ErrorUpdate";
				public const string Mesg_ErrorDelete = "Database_Mesg_ErrorDelete";

				public const string DependencyTeacer = "Database_DependencyTeacer";
				public const string DependencyStudentGroup = "Database_DependencyStudentGroup";
				public const string DependencyTeacherGroup = "Database_DependencyTeacherGroup";
				public const string DependencyTerm = "Database_DependencyTerm";
				public const string DependencyClassRoom = "Database_DependencyClassRoom";
				public const string DependencyCourseLesson = "Database_DependencyCourseLesson";
				public const string DependencyClassRoomGroup = "Database_DependencyClassRoomGroup";
				public const string DependencyCourseGroup = "Database_DependencyCourseGroup";
				public const string DependencyClassDefault = "Database_DependencyClassDefault";
				public const string DependencyCourseDefault = "Database_DependencyCourseDefault";
				public const string DependencyLesson = "Database_DependencyLesson";
				public const string DependencyLessonDelete = "Database_DependencyLessonDelete";
				public const string DependencyLessonChange = "Database_DependencyLessonChange";
				public const string DependencyLessonClosed = "Database_DependencyLessonClosed";				

				public const string ValidateStuWinLoginExist = "Database_ValidateStuWinLoginExist";
				public const string ValidateTeaWinLoginExist = "Database_ValidateTeaWinLoginExist";
				public const string ValidateStuComNameExist = "Database_ValidateStuComNameExist";
				public const string ValidateTeaComNameExist = "Database_ValidateTeaComNameExist";
				public const string ValidateTeaProfNameExist = "Database_ValidateTeaProfNameExist";
				public const string ValidateStuForeignExist = "Database_ValidateStuForeignExist";
				public const string ValidateTeaForeignExist = "Database_ValidateTeaForeignExist";
				public const string ValidateStuGrForeignExist = "Database_ValidateStuGrForeignExist";
				public const string ValidateTeaGrForeignExist = "Database_ValidateTeaGrForeignExist";
				public const string ValidateStuGrNameExist = "Database_ValidateStuGrNameExist";
				public const string ValidateTeaGrNameExist = "Database_ValidateTeaGrNameExist";
				public const string ValidateStuLoginNameExist = "Database_ValidateStuLoginNameExist";
				public const string ValidateTermNameExist = "Database_ValidateTermNameExist";
				public const string ValidateTermExcludeLesson = "Database_ValidateTermExcludeLesson";
				public const string ValidateCourseNameExist = "Database_ValidateCourseNameExist";
				public const string ValidateClassRoomNameExist = "Database_ValidateClassRoomNameExist";
				public const string ValidateClassRoomKeyExist = "Database_ValidateClassRoomKeyExist";
				public const string ValidateCourseAltKeyExist = "Database_ValidateCourseAltKeyExist";
				public const string ValidateCourseLessonExist = "Database_ValidateCourseLessonExist";
				public const string ValidateClassRmGroupExist = "Database_ValidateClassRmGroupExist";
				public const string ValidateCourseGroupExist = "Database_ValidateCourseGroupExist";
				public const string ValidateTermOverlapping = "Database_ValidateTermOverlapping";

				public const string Mesg_ErrorOpenDB = "Database_Mesg_ErrorOpenDB";
				public const string Mesg_ErrorOpenOleDB = "Database_Mesg_ErrorOpenOleDB";
				public const string Mesg_ErrorConnectDB = "Database_Mesg_ErrorConnectDB";
				public const string Mesg_Error = "Database_Mesg_Error";
				public const string Mesg_CantUpgrade = "Database_Mesg_CantUpgrade";
				public const string Mesg_UsingTestDatabase = "Database_Mesg_UsingTestDatabase";
				public const string Mesg_Using = "Database_Mesg_Using";
				public const string Mesg_DatabaseError = "Database_Mesg_DatabaseError";
				public const string Mesg_AccessDB_Locked = "Database_Mesg_AccessDB_Locked";
			}
			/// <summary>
			/// Keys prefixed FrmLanguageSettings_. The caption member here is the lower-case
			/// caption, unlike the Caption used in most other classes.
			/// </summary>
			public class FrmLanguageSettings 
			{
				public const string caption = "FrmLanguageSettings_caption";
				public const string buttonOK = "FrmLanguageSettings_buttonOK";
				public const string buttonHelp = "FrmLanguageSettings_buttonHelp";
				public const string radioButtonEnglish = "FrmLanguageSettings_radioButtonEnglish";
				public const string radioButtonFrench = "FrmLanguageSettings_radioButtonFrench";
				public const string radioButtonGerman = "FrmLanguageSettings_radioButtonGerman";
				public const string radioButtonSpanish = "FrmLanguageSettings_radioButtonSpanish";
				public const string groupBoxLanguage = "FrmLanguageSettings_groupBoxLanguage";
			}
			/// <summary>
			/// Two keys prefixed FrmStartUpScreen_, fetched together after the language-settings
			/// keys in LoadAll.
			/// </summary>
			public class FrmStartUpScreen
			{
				public const string Caption = "FrmStartUpScreen_Caption";
				public const string labelMessage = "FrmStartUpScreen_labelMessage";
			}
			/// <summary>
			/// Keys prefixed FrmLessonTimeMan_.
			/// </summary>
			public class FrmLessonTimeMan 
			{
				public const string Caption = "FrmLessonTimeMan_Caption";
				public const string GroupBox = "FrmLessonTimeMan_GroupBox";
				public const string buttonDefault = "FrmLessonTimeMan_buttonDefault";
				public const string menuAdd = "FrmLessonTimeMan_menuAdd";
				public const string menuEdit = "FrmLessonTimeMan_menuEdit";
				public const string menuDelete = "FrmLessonTimeMan_menuDelete";
				public const string menuDefault = "FrmLessonTimeMan_menuDefault";
				public const string ListName = "FrmLessonTimeMan_ListName";
				public const string ListStartDayTime = "FrmLessonTimeMan_ListStartDayTime";
				public const string ListEndDayTime = "FrmLessonTimeMan_ListEndDayTime";
				public const string Mesg_Error = "FrmLessonTimeMan_Mesg_Error";
				public const string Mesg_NoneSelected = "FrmLessonTimeMan_Mesg_NoneSelected";
				/// <summary>
				/// The member name has no Mesg_, but the value includes FrmLessonTimeMan_Mesg_, and
				/// the resource entry is named after the value.
				/// </summary>
				public const string CantDeleteLessonTime = "FrmLessonTimeMan_Mesg_CantDeleteLessonTime";
				public const string Mesg_SelectOnlyOne = "FrmLessonTimeMan_Mesg_SelectOnlyOne";
				public const string Mesg_CantDeleteCurrent = "FrmLessonTimeMan_Mesg_CantDeleteCurrent";

			}	
			/// <summary>
			/// Three keys prefixed FrmAbout_. labelTekst keeps that spelling in both the member
			/// name and the value.
			/// </summary>
			public class FrmAbout 
			{
				public const string Caption = "FrmAbout_Caption";
				public const string buttonOK = "FrmAbout_buttonOK";
				public const string labelTekst = "FrmAbout_labelTekst";
			}
			/// <summary>
			/// Keys prefixed FrmCourseLesson_. Its View_Les_ recurrence keys share member names
			/// with FrmCourse but resolve to different resource entries.
			/// </summary>
			public class FrmCourseLesson
			{
				public const string Caption = "FrmCourseLesson_Caption";
				public const string groupBoxCourseLesson = "FrmCourseLesson_groupBoxCourseLesson";
				public const string buttonAssign = "FrmCourseLesson_buttonAssign";
				public const string buttonClose = "FrmCourseLesson_buttonClose";
				public const string buttonHelp = "FrmCourseLesson_buttonHelp";
				public const string menuItemAssign = "FrmCourseLesson_menuItemAssign";
				public const string View_Les_NoRecur = "FrmCourseLesson_View_Les_NoRecur";
				public const string View_Les_Daily = "FrmCourseLesson_View_Les_Daily";
				public const string View_Les_WorkDay = "FrmCourseLesson_View_Les_WorkDay";
				public const string View_Les_Weekly = "FrmCourseLesson_View_Les_Weekly";
				public const string ListViewClassRoom = "FrmCourseLesson_ListViewClassRoom";
				public const string ListViewDate = "FrmCourseLesson_ListViewDate";
				public const string ListViewTimeFrom = "FrmCourseLesson_ListViewTimeFrom";
				public const string ListViewTimeTo = "FrmCourseLesson_ListViewTimeTo";
				public const string ListViewTeacher = "FrmCourseLesson_ListViewTeacher";
				public const string ListViewLessonStatus = "FrmCourseLesson_ListViewLessonStatus";
				public const string ListViewRecurring = "FrmCourseLesson_ListViewRecurring";
				public const string ListViewComment = "FrmCourseLesson_ListViewComment";

				public const string listCompleted = "FrmCourseLesson_listCompleted";
				public const string listPassed = "FrmCourseLesson_listPassed";
				public const string listTeacherNotPart = "FrmCourseLesson_listTeacherNotPart";
				public const string listNotCompleted = "FrmCourseLesson_listNotCompleted";
				public const string Mesg_Error = "FrmCourseLesson_Mesg_Error";
				public const string Mesg_NoneSelected = "FrmCourseLesson_Mesg_NoneSelected";
				public const string Mesg_NoTeacher = "FrmCourseLesson_Mesg_NoTeacher";
				public const string Mesg_CantChangeInPast = "FrmCourseLesson_Mesg_CantChangeInPast";
				public const string Mesg_CantChangeTeacher = "FrmCourseLesson_Mesg_CantChangeTeacher";
			}
			/// <summary>
			/// Keys prefixed FrmClassRoomImpFile_. They include Single and Multi label pairs, group
			/// label keys, and a set of ImpErr keys, each loaded separately.
			/// </summary>
			public class FrmClassRoomImpFile 
			{
				public const string Caption = "FrmClassRoomImpFile_Caption";
				public const string tabPageSingle= "FrmClassRoomImpFile_tabPageSingle";
				public const string tabPageMulti= "FrmClassRoomImpFile_tabPageMulti";
				public const string groupBoxSingleTo= "FrmClassRoomImpFile_groupBoxSingleTo";
				public const string groupBoxSingle= "FrmClassRoomImpFile_groupBoxSingle";
				public const string groupBoxMulti= "FrmClassRoomImpFile_groupBoxMulti";
				public const string buttonNewGroup= "FrmClassRoomImpFile_buttonNewGroup";
				public const string buttonCancel= "FrmClassRoomImpFile_buttonCancel";
				public const string buttonBrowse= "FrmClassRoomImpFile_buttonBrowse";
				public const string buttonImportAll= "FrmClassRoomImpFile_buttonImportAll";
				public const string buttonHelp= "FrmClassRoomImpFile_buttonHelp";
				public const string labelSingleName= "FrmClassRoomImpFile_labelSingleName";
				public const string labelSingleAltKey= "FrmClassRoomImpFile_labelSingleAltKey";
				public const string labelMultiName= "FrmClassRoomImpFile_labelMultiName";
				public const string labelMultiAltKey= "FrmClassRoomImpFile_labelMultiAltKey";
				public const string labelGroupName= "FrmClassRoomImpFile_labelGroupName";
				public const string labelGroupAltKey= "FrmClassRoomImpFile_labelGroupAltKey";
				public const string Truncated= "FrmClassRoomImpFile_Truncated";
				public const string NewLine= "FrmClassRoomImpFile_NewLine";
				public const string listAction= "FrmClassRoomImpFile_listAction";
				public const string listName= "FrmClassRoomImpFile_listName";
				public const string ForeignID= "FrmClassRoomImpFile_ForeignID";
				public const string GroupName= "FrmClassRoomImpFile_GroupName";
				public const string GroupForeignID= "FrmClassRoomImpFile_GroupForeignID";
				public const string listNew= "FrmClassRoomImpFile_listNew";
				public const string listReplace= "FrmClassRoomImpFile_listReplace";
				public const string listError= "FrmClassRoomImpFile_listError";
				public const string listErrorText= "FrmClassRoomImpFile_listErrorText";
				public const string ImpErrDatabase= "FrmClassRoomImpFile_ImpErrDatabase";
				public const string ImpErrDupFID= "FrmClassRoomImpFile_ImpErrDupFID";
				public const string ImpErrDupName= "FrmClassRoomImpFile_ImpErrDupName";
				public const string ImpErrMissingGroup= "FrmClassRoomImpFile_ImpErrMissingGroup";
				public const string ImpErrMissingName= "FrmClassRoomImpFile_ImpErrMissingName";
				public const string Mesg_CantFindFile= "FrmClassRoomImpFile_Mesg_CantFindFile";
				public const string Mesg_Error= "FrmClassRoomImpFile_Mesg_Error";
				public const string labelGroup= "FrmClassRoomImpFile_labelGroup";
				public const string listCRForeignID= "FrmClassRoomImpFile_listCRForeignID";
			}
			/// <summary>
			/// Keys prefixed FrmCourseImpFile_. labelmultiMainTeacher begins its second word in
			/// lower case next to labelMainTeacher; both are separate keys with their own resource
			/// entries.
			/// </summary>
			public class FrmCourseImpFile 
			{
				public const string Caption = "FrmCourseImpFile_Caption";
				public const string tabPageSingle= "FrmCourseImpFile_tabPageSingle";
				public const string tabPageMulti= "FrmCourseImpFile_tabPageMulti";
				public const string groupBoxSingleTo= "FrmCourseImpFile_groupBoxSingleTo";
				public const string groupBoxSingle= "FrmCourseImpFile_groupBoxSingle";
				public const string groupBoxMultiTo= "FrmCourseImpFile_groupBoxMultiTo";
				public const string groupBoxMulti= "FrmCourseImpFile_groupBoxMulti";
				public const string buttonNewGroup= "FrmCourseImpFile_buttonNewGroup";
				public const string buttonNewTerm= "FrmCourseImpFile_buttonNewTerm";
				public const string buttonCancel= "FrmCourseImpFile_buttonCancel";
				public const string buttonBrowse= "FrmCourseImpFile_buttonBrowse";
				public const string buttonImportAll= "FrmCourseImpFile_buttonImportAll";
				public const string buttonHelp= "FrmCourseImpFile_buttonHelp";
				public const string labelSingleName= "FrmCourseImpFile_labelSingleName";
				public const string labelSingleAltKey= "FrmCourseImpFile_labelSingleAltKey";
				public const string labelMultiName= "FrmCourseImpFile_labelMultiName";
				public const string labelMultiAltKey= "FrmCourseImpFile_labelMultiAltKey";
				public const string labelGroupName= "FrmCourseImpFile_labelGroupName";
				public const string labelGroupAltKey= "FrmCourseImpFile_labelGroupAltKey";
				public const string labelSingleComment= "FrmCourseImpFile_labelSingleComment";
				public const string labelMultiComment= "FrmCourseImpFile_labelMultiComment";
				public const string labelTerm= "FrmCourseImpFile_labelTerm";
				public const string labelGroup= "FrmCourseImpFile_labelGroup";
				public const string labelmultiMainTeacher= "FrmCourseImpFile_labelmultiMainTeacher";
				public const string labelMainTeacher= "FrmCourseImpFile_labelMainTeacher";
				public const string Truncated= "FrmCourseImpFile_Truncated";
				public const string NewLine= "FrmCourseImpFile_NewLine";
				public const string labelDefaultColor= "FrmCourseImpFile_labelDefaultColor";
				public const string labelMultiDefaultColor= "FrmCourseImpFile_labelMultiDefaultColor";
				public const string listDefaultColor= "FrmCourseImpFile_listDefaultColor";
				public const string listAction= "FrmCourseImpFile_listAction";
				public const string listName= "FrmCourseImpFile_listName";
				public const string listErrorText= "FrmCourseImpFile_listErrorText";
				public const string ForeignID= "FrmCourseImpFile_ForeignID";
				public const string GroupName= "FrmCourseImpFile_GroupName";
				public const string GroupForeignID= "FrmCourseImpFile_GroupForeignID";
				public const string listComment= "FrmCourseImpFile_listComment";
				public const string Mesg_CantFindFile= "FrmCourseImpFile_Mesg_CantFindFile";
				public const string Mesg_Error= "FrmCourseImpFile_Mesg_Error";
				public const string listNew= "FrmCourseImpFile_listNew";
				public const string listReplace= "FrmCourseImpFile_listReplace";
				public const string ImpErrDatabase= "FrmCourseImpFile_ImpErrDatabase";
				public const string ImpErrDupFID= "FrmCourseImpFile_ImpErrDupFID";
				public const string ImpErrDupName= "FrmCourseImpFile_ImpErrDupName";
				public const string ImpErrMissingGroup= "FrmCourseImpFile_ImpErrMissingGroup";
				public const string ImpErrMissingName= "FrmCourseImpFile_ImpErrMissingName";
				public const string ImpErrWrongColor= "FrmCourseImpFile_ImpErrWrongColor";
				public const string ImpErrUnknownMainTeacher= "FrmCourseImpFile_ImpErrUnknownMainTeacher";
				public const string AltKey_In2Period= "FrmCourseImpFile_AltKey_In2Period";
				public const string Mesg_SelectTerm= "FrmCourseImpFile_Mesg_SelectTerm";
				public const string listMainTeacherFID= "FrmCourseImpFile_listMainTeacherFID";
				public const string listMainTeacher= "FrmCourseImpFile_listMainTeacher";
			}
			/// <summary>
			/// Keys prefixed FrmClassesImpFile_, including list keys for the member types teacher,
			/// student, teacher group and student group, for yes and no, and for action and error
			/// states.
			/// </summary>
			public class FrmClassesImpFile 
			{
				public const string Caption = "FrmClassesImpFile_Caption";
				public const string groupBoxFormat= "FrmClassesImpFile_groupBoxFormat";
				public const string buttonCancel= "FrmClassesImpFile_buttonCancel";
				public const string buttonBrowse= "FrmClassesImpFile_buttonBrowse";
				public const string buttonImportAll= "FrmClassesImpFile_buttonImportAll";
				public const string buttonHelp= "FrmClassesImpFile_buttonHelp";
				public const string labelCourseAltKey= "FrmClassesImpFile_labelCourseAltKey";
				public const string labelMemberAltKey= "FrmClassesImpFile_labelMemberAltKey";
				public const string labelIsMainTeacher= "FrmClassesImpFile_labelIsMainTeacher";
				public const string NewLine= "FrmClassesImpFile_NewLine";
				public const string Truncated= "FrmClassesImpFile_Truncated";
				public const string listAction= "FrmClassesImpFile_listAction";
				public const string listErrorText= "FrmClassesImpFile_listErrorText";
				public const string listCourseForeignID= "FrmClassesImpFile_listCourseForeignID";
				public const string listCourseName= "FrmClassesImpFile_listCourseName";
				public const string listMemberForeignID= "FrmClassesImpFile_listMemberForeignID";
				public const string listMemberName= "FrmClassesImpFile_listMemberName";
				public const string listMemberType= "FrmClassesImpFile_listMemberType";
				public const string listIsDefaultTeacher= "FrmClassesImpFile_listIsDefaultTeacher";
				public const string listTeacher= "FrmClassesImpFile_listTeacher";
				public const string listStudent= "FrmClassesImpFile_listStudent";
				public const string listTeacherGroup= "FrmClassesImpFile_listTeacherGroup";
				public const string listStudentGroup= "FrmClassesImpFile_listStudentGroup";
				public const string listYes= "FrmClassesImpFile_listYes";
				public const string listNo= "FrmClassesImpFile_listNo";
				public const string listError= "FrmClassesImpFile_listError";
				public const string listNoError= "FrmClassesImpFile_listNoError";
				public const string listNew= "FrmClassesImpFile_listNew";
				public const string listExisting= "FrmClassesImpFile_listExisting";
				public const string listDelete= "FrmClassesImpFile_listDelete";
				public const string UnknownCourse= "FrmClassesImpFile_UnknownCourse";
				public const string UnknownMember= "FrmClassesImpFile_UnknownMember";
				public const string listClosedPeriod= "FrmClassesImpFile_listClosedPeriod";
				public const string Mesg_CantFindFile= "FrmClassesImpFile_Mesg_CantFindFile";
				public const string Mesg_Error= "FrmClassesImpFile_Mesg_Error";
				public const string Mesg_DeleteMember= "FrmClassesImpFile_Mesg_DeleteMember";
			}

			/// <summary>
			/// Keys prefixed FrmLessonImpFile_. Four list keys have values with the segment ist
			/// where the member names have list, and those exact strings are what the resources
			/// must contain.
			/// </summary>
			public class FrmLessonImpFile 
			{
				public const string Caption = "FrmLessonImpFile_Caption";
				public const string groupBoxFormat= "FrmLessonImpFile_groupBoxFormat";
				public const string buttonCancel= "FrmLessonImpFile_buttonCancel";
				public const string buttonBrowse= "FrmLessonImpFile_buttonBrowse";
				public const string buttonImportAll= "FrmLessonImpFile_buttonImportAll";
				public const string buttonHelp= "FrmLessonImpFile_buttonHelp";
				public const string NewLine= "FrmLessonImpFile_NewLine";
				public const string Truncated= "FrmLessonImpFile_Truncated";
				public const string listAction= "FrmLessonImpFile_listAction";
				public const string listErrorText= "FrmLessonImpFile_listErrorText";
				public const string listCourseForeignID= "FrmLessonImpFile_listCourseForeignID";
				public const string listCourseName= "FrmLessonImpFile_listCourseName";
				public const string listError= "FrmLessonImpFile_listError";
				public const string listInsert= "FrmLessonImpFile_listInsert";
				public const string listReplace= "FrmLessonImpFile_listReplace";
				/// <summary>
				/// This value and the next three use ist where the member names use list; the value
				/// is the key that GetRes looks up.
				/// </summary>
				public const string listLessonDate= "FrmLessonImpFile_istLessonDate";
				public const string listStartTime= "FrmLessonImpFile_istStartTime";
				public const string listEndTime= "FrmLessonImpFile_istEndTime";
				public const string listLessonForeignID= "FrmLessonImpFile_istLessonForeignID";
				public const string labelCourseAltKey= "FrmLessonImpFile_labelCourseAltKey";
				public const string labelLessonDate= "FrmLessonImpFile_labelLessonDate";
				public const string labelStartTime= "FrmLessonImpFile_labelStartTime";
				public const string labelEndTime= "FrmLessonImpFile_labelEndTime";
				public const string labelLessonAltKey= "FrmLessonImpFile_labelLessonAltKey";
				public const string labelTeacherAltKey= "FrmLessonImpFile_labelTeacherAltKey";
				public const string Mesg_CantFindFile= "FrmLessonImpFile_Mesg_CantFindFile";
				public const string Mesg_Error= "FrmLessonImpFile_Mesg_Error";
				public const string DateOutsideTerm= "FrmLessonImpFile_DateOutsideTerm";
				public const string EndBeforeStart= "FrmLessonImpFile_EndBeforeStart";
				public const string UnknownCourse= "FrmLessonImpFile_UnknownCourse";
				public const string UnknownError= "FrmLessonImpFile_UnknownError";
				public const string WrongDate= "FrmLessonImpFile_WrongDate";
				public const string WrongTime= "FrmLessonImpFile_WrongTime";
				public const string DuplicateLessonAltKey= "FrmLessonImpFile_DuplicateLessonAltKey";
				public const string listCRForeignID= "FrmLessonImpFile_listCRForeignID";
				public const string listClassRoomName= "FrmLessonImpFile_listClassRoomName";
				public const string labelClassRoomAltKey= "FrmLessonImpFile_labelClassRoomAltKey";
				public const string UnknownClassRoom= "FrmLessonImpFile_UnknownClassRoom";
				public const string UnknownTeacher= "FrmLessonImpFile_UnknownTeacher";
				public const string listTeacherForeignID= "FrmLessonImpFile_listTeacherForeignID";
				public const string listTeacherName= "FrmLessonImpFile_listTeacherName";
				public const string DatabaseError= "FrmLessonImpFile_DatabaseError";
				public const string DateToOld= "FrmLessonImpFile_DateToOld";
				public const string Not_Changed = "FrmLessonImpFile_Not_Changed";
			}
			/// <summary>
			/// Keys prefixed FrmTabReportCourse_, covering tab pages, list columns, messages and
			/// three Status_ keys for export progress.
			/// </summary>
			public class FrmTabReportCourse 
			{
				public const string Caption = "FrmTabReportCourse_Caption";
				public const string groupBox= "FrmTabReportCourse_groupBox";
				public const string labelCourse= "FrmTabReportCourse_labelCourse";
				public const string labelDate= "FrmTabReportCourse_labelDate";
				public const string labelTime= "FrmTabReportCourse_labelTime";
				public const string tabPageCourse= "FrmTabReportCourse_tabPageCourse";
				public const string tabPageLesson= "FrmTabReportCourse_tabPageLesson";
				public const string tabPageStuInLesson= "FrmTabReportCourse_tabPageStuInLesson";
				public const string tabPageEventInLesson= "FrmTabReportCourse_tabPageEventInLesson";
				public const string buttonClose= "FrmTabReportCourse_buttonClose";
				public const string buttonExport= "FrmTabReportCourse_buttonExport";
				public const string buttonHelp= "FrmTabReportCourse_buttonHelp";
				public const string buttonOptions= "FrmTabReportCourse_buttonOptions";
				public const string buttonStop= "FrmTabReportCourse_buttonStop";
				public const string listGroupName= "FrmTabReportCourse_listGroupName";
				public const string listCourseName= "FrmTabReportCourse_listCourseName";
				public const string listTerm= "FrmTabReportCourse_listTerm";
				public const string listViewStudents= "FrmTabReportCourse_listViewStudents";
				public const string listViewEvents= "FrmTabReportCourse_listViewEvents";
				public const string listLessonDate= "FrmTabReportCourse_listLessonDate";
				public const string listTeacherName= "FrmTabReportCourse_listTeacherName";
				public const string listComment= "FrmTabReportCourse_listComment";
				public const string listStudentName= "FrmTabReportCourse_listStudentName";
				public const string listForeignID= "FrmTabReportCourse_listForeignID";
				public const string listWindowsLogin= "FrmTabReportCourse_listWindowsLogin";
				public const string listComputerName= "FrmTabReportCourse_listComputerName";
				public const string listStartTime= "FrmTabReportCourse_listStartTime";
				public const string listEndTime= "FrmTabReportCourse_listEndTime";
				public const string listLessonTime= "FrmTabReportCourse_listLessonTime";
				public const string listEvent= "FrmTabReportCourse_listEvent";
				public const string listLessonSnooze= "FrmTabReportCourse_listLessonSnooze";
				public const string listLessonPlanned= "FrmTabReportCourse_listLessonPlanned";
				public const string listLessonHeld= "FrmTabReportCourse_listLessonHeld";
				public const string listCourseAttendance= "FrmTabReportCourse_listCourseAttendance";
				public const string listEnrolledStudents= "FrmTabReportCourse_listEnrolledStudents";
				public const string listLessonAttendance= "FrmTabReportCourse_listLessonAttendance";
				public const string listLessonAttendanceP= "FrmTabReportCourse_listLessonAttendanceP";
				public const string listHeld= "FrmTabReportCourse_listHeld";
				public const string listAttendance= "FrmTabReportCourse_listAttendance";
				public const string Mesg_NoOutData= "FrmTabReportCourse_Mesg_NoOutData";
				public const string Mesg_NoCourseSelected= "FrmTabReportCourse_Mesg_NoCourseSelected";
				public const string Mesg_NoLessonSelected= "FrmTabReportCourse_Mesg_NoLessonSelected";
				public const string Status_ExportAbort= "FrmTabReportCourse_Status_ExportAbort";
				public const string Status_ExportComplete= "FrmTabReportCourse_Status_ExportComplete";
				public const string Status_Export= "FrmTabReportCourse_Status_Export";


			}

			/// <summary>
			/// Keys prefixed FrmTabReportStuTea_. Export here uses buttonStartExport and
			/// buttonStopExport, where the course report class uses buttonExport and buttonStop.
			/// </summary>
			public class FrmTabReportStuTea 
			{
				public const string CaptionStudent= "FrmTabReportStuTea_CaptionStudent";
				public const string CaptionTeacher= "FrmTabReportStuTea_CaptionTeacher";
				public const string groupBoxStudent= "FrmTabReportStuTea_groupBoxStudent";
				public const string groupBoxTeacher= "FrmTabReportStuTea_groupBoxTeacher";
				public const string buttonClose= "FrmTabReportStuTea_buttonClose";
				public const string buttonStartExport= "FrmTabReportStuTea_buttonStartExport";
				public const string buttonStopExport= "FrmTabReportStuTea_buttonStopExport";
				public const string buttonHelp= "FrmTabReportStuTea_buttonHelp";
				public const string buttonOptions= "FrmTabReportStuTea_buttonOptions";
				public const string listGroupName= "FrmTabReportStuTea_listGroupName";
				public const string listStudent= "FrmTabReportStuTea_listStudent";
				public const string listTeacher= "FrmTabReportStuTea_listTeacher";
				public const string listForeignID= "FrmTabReportStuTea_listForeignID";
				public const string listWindowsLogin= "FrmTabReportStuTea_listWindowsLogin";
				public const string listComputerName= "FrmTabReportStuTea_listComputerName";
				public const string listComment= "FrmTabReportStuTea_listComment";
				public const string listAllTeacher= "FrmTabReportStuTea_listAllTeacher";
				public const string listAllStudent= "FrmTabReportStuTea_listAllStudent";
				public const string listCourseName= "FrmTabReportStuTea_listCourseName";
				public const string listTerm= "FrmTabReportStuTea_listTerm";
				public const string listPlannedCount= "FrmTabReportStuTea_listPlannedCount";
				public const string listLessonDate= "FrmTabReportStuTea_listLessonDate";
				public const string listLessonTime= "FrmTabReportStuTea_listLessonTime";
				public const string listLessonSnooze= "FrmTabReportStuTea_listLessonSnooze";
				public const string listStartTime= "FrmTabReportStuTea_listStartTime";
				public const string listEndTime= "FrmTabReportStuTea_listEndTime";
				public const string listEvent= "FrmTabReportStuTea_listEvent";
				public const string listAttendance= "FrmTabReportStuTea_listAttendance";
				public const string listHeld= "FrmTabReportStuTea_listHeld";
				public const string listEnrolled= "FrmTabReportStuTea_listEnrolled";
				public const string listLessonHeld= "FrmTabReportStuTea_listLessonHeld";
				public const string listEnrolledLessons= "FrmTabReportStuTea_listEnrolledLessons";
				public const string listAttendanceLessons= "FrmTabReportStuTea_listAttendanceLessons";
				public const string listAbsenceLessons= "FrmTabReportStuTea_listAbsenceLessons";
				public const string listAttendanceP= "FrmTabReportStuTea_listAttendanceP";
				public const string listAbsenceP= "FrmTabReportStuTea_listAbsenceP";
				public const string listCurriculumP= "FrmTabReportStuTea_listCurriculumP";
				public const string tabPageCourse= "FrmTabReportStuTea_tabPageCourse";
				public const string tabPageEventInLesson= "FrmTabReportStuTea_tabPageEventInLesson";
				public const string tabPageLesson= "FrmTabReportStuTea_tabPageLesson";
				public const string tabPageStudent= "FrmTabReportStuTea_tabPageStudent";
				public const string tabPageTeacher= "FrmTabReportStuTea_tabPageTeacher";
				public const string labelTeacher= "FrmTabReportStuTea_labelTeacher";
				public const string labelStudent= "FrmTabReportStuTea_labelStudent";
				public const string labelCourse= "FrmTabReportStuTea_labelCourse";
				public const string labelDate= "FrmTabReportStuTea_labelDate";
				public const string labelTime= "FrmTabReportStuTea_labelTime";
				public const string Mesg_NoStudentSelected= "FrmTabReportStuTea_Mesg_NoStudentSelected";
				public const string Mesg_NoTeacherSelected= "FrmTabReportStuTea_Mesg_NoTeacherSelected";
				public const string Mesg_NoCourseSelected= "FrmTabReportStuTea_Mesg_NoCourseSelected";
				public const string Mesg_NoLessonSelected= "FrmTabReportStuTea_Mesg_NoLessonSelected";
				public const string Status_ExportAbort= "FrmTabReportStuTea_Status_ExportAbort";
				public const string Status_ExportComplete= "FrmTabReportStuTea_Status_ExportComplete";
				public const string Status_Export= "FrmTabReportStuTea_Status_Export";

			}
			/// <summary>
			/// Keys prefixed FrmReportStuTeaExport_. QouteNone and labelQoute keep that spelling in
			/// both the member names and the values.
			/// </summary>
			public class FrmReportStuTeaExport 
			{
				public const string CaptionStudent= "FrmReportStuTeaExport_CaptionStudent";
				public const string CaptionTeacher= "FrmReportStuTeaExport_CaptionTeacher";
				public const string groupBoxSelection= "FrmReportStuTeaExport_groupBoxSelection";
				public const string groupBoxDateTime= "FrmReportStuTeaExport_groupBoxDateTime";
				public const string groupBoxFileName= "FrmReportStuTeaExport_groupBoxFileName";
				public const string groupBoxFormat= "FrmReportStuTeaExport_groupBoxFormat";
				public const string buttonBrowse= "FrmReportStuTeaExport_buttonBrowse";
				public const string buttonOK= "FrmReportStuTeaExport_buttonOK";
				public const string buttonCancel= "FrmReportStuTeaExport_buttonCancel";
				public const string buttonHelp= "FrmReportStuTeaExport_buttonHelp";
				public const string checkBoxCourseInfo= "FrmReportStuTeaExport_checkBoxCourseInfo";
				public const string radioButtonAllCourse= "FrmReportStuTeaExport_radioButtonAllCourse";
				public const string radioButtonSelectedCourse= "FrmReportStuTeaExport_radioButtonSelectedCourse";
				public const string checkBoxLessonInfo= "FrmReportStuTeaExport_checkBoxLessonInfo";
				public const string radioButtonAllLesson= "FrmReportStuTeaExport_radioButtonAllLesson";
				public const string radioButtonHeldLesson= "FrmReportStuTeaExport_radioButtonHeldLesson";
				public const string radioButtonEnrolledLesson= "FrmReportStuTeaExport_radioButtonEnrolledLesson";
				public const string radioButtonEnrolledHeldLesson= "FrmReportStuTeaExport_radioButtonEnrolledHeldLesson";
				public const string radioButtonAbsenceLesson= "FrmReportStuTeaExport_radioButtonAbsenceLesson";
				public const string checkBoxEventInfo= "FrmReportStuTeaExport_checkBoxEventInfo";
				public const string radioButtonRegionalSetting= "FrmReportStuTeaExport_radioButtonRegionalSetting";
				public const string radioButtonInternalSetting= "FrmReportStuTeaExport_radioButtonInternalSetting";
				public const string radioButtonAllStu= "FrmReportStuTeaExport_radioButtonAllStu";
				public const string radioButtonSelectedStu= "FrmReportStuTeaExport_radioButtonSelectedStu";
				public const string radioButtonSelectedStuGroup= "FrmReportStuTeaExport_radioButtonSelectedStuGroup";
				public const string radioButtonAllTea= "FrmReportStuTeaExport_radioButtonAllTea";
				public const string radioButtonSelectedTea= "FrmReportStuTeaExport_radioButtonSelectedTea";
				public const string radioButtonSelectedTeaGroup= "FrmReportStuTeaExport_radioButtonSelectedTeaGroup";
				public const string QouteNone= "FrmReportStuTeaExport_QouteNone";
				public const string labelQoute= "FrmReportStuTeaExport_labelQoute";
				public const string labelSeperator= "FrmReportStuTeaExport_labelSeperator";
				public const string checkBoxColHead= "FrmReportStuTeaExport_checkBoxColHead";
			}
			/// <summary>
			/// Keys prefixed FrmReportCourseExport_. Unlike the student and teacher export class,
			/// it has one Caption instead of a per-role pair and no QouteNone key.
			/// </summary>
			public class FrmReportCourseExport 
			{
				public const string Caption= "FrmReportCourseExport_Caption";
				public const string groupBoxSelection= "FrmReportCourseExport_groupBoxSelection";
				public const string groupBoxDateTime= "FrmReportCourseExport_groupBoxDateTime";
				public const string groupBoxFormat= "FrmReportCourseExport_groupBoxFormat";
				public const string groupBoxFileName= "FrmReportCourseExport_groupBoxFileName";
				public const string radioButtonAllCourse= "FrmReportCourseExport_radioButtonAllCourse";
				public const string radioButtonSelectedCourse= "FrmReportCourseExport_radioButtonSelectedCourse";
				public const string radioButtonSelectedCourseGroup= "FrmReportCourseExport_radioButtonSelectedCourseGroup";
				public const string checkBoxLessonInfo= "FrmReportCourseExport_checkBoxLessonInfo";
				public const string radioButtonAllLesson= "FrmReportCourseExport_radioButtonAllLesson";
				public const string radioButtonHeldLesson= "FrmReportCourseExport_radioButtonHeldLesson";
				public const string radioButtonNotHeldLesson= "FrmReportCourseExport_radioButtonNotHeldLesson";
				public const string checkBoxStudentInfo= "FrmReportCourseExport_checkBoxStudentInfo";
				public const string radioButtonAllStudent= "FrmReportCourseExport_radioButtonAllStudent";
				public const string radioButtonAtten= "FrmReportCourseExport_radioButtonAtten";
				public const string radioButtonNotAtten= "FrmReportCourseExport_radioButtonNotAtten";
				public const string checkBoxEventInfo= "FrmReportCourseExport_checkBoxEventInfo";
				public const string radioButtonRegionalSetting= "FrmReportCourseExport_radioButtonRegionalSetting";
				public const string radioButtonInternalSetting= "FrmReportCourseExport_radioButtonInternalSetting";
				public const string labelQoute= "FrmReportCourseExport_labelQoute";
				public const string labelSeperator= "FrmReportCourseExport_labelSeperator";
				public const string checkBoxColHead= "FrmReportCourseExport_checkBoxColHead";
				public const string buttonBrowse= "FrmReportCourseExport_buttonBrowse";
				public const string buttonOK= "FrmReportCourseExport_buttonOK";
				public const string buttonCancel= "FrmReportCourseExport_buttonCancel";
				public const string buttonHelp= "FrmReportCourseExport_buttonHelp";
			}
			/// <summary>
			/// Keys prefixed FrmImportWizard_, with a checkBox key for each of ClassRoom, Teacher,
			/// TeacherGroup, Student, StudentGroup, Course, CourseMember and Lesson.
			/// </summary>
			public class FrmImportWizard 
			{
				public const string Caption= "FrmImportWizard_Caption";
				public const string buttonBrowse= "FrmImportWizard_buttonBrowse";
				public const string buttonClose= "FrmImportWizard_buttonClose";
				public const string buttonImportAll= "FrmImportWizard_buttonImportAll";
				public const string buttonHelp= "FrmImportWizard_buttonHelp";
				public const string groupBoxImport= "FrmImportWizard_groupBoxImport";
				public const string checkBoxClassRoom= "FrmImportWizard_checkBoxClassRoom";
				public const string checkBoxTeacher= "FrmImportWizard_checkBoxTeacher";
				public const string checkBoxTeacherGroup= "FrmImportWizard_checkBoxTeacherGroup";
				public const string checkBoxStudent= "FrmImportWizard_checkBoxStudent";
				public const string checkBoxStudentGroup= "FrmImportWizard_checkBoxStudentGroup";
				public const string checkBoxCourse= "FrmImportWizard_checkBoxCourse";
				public const string checkBoxCourseMember= "FrmImportWizard_checkBoxCourseMember";
				public const string checkBoxLesson= "FrmImportWizard_checkBoxLesson";
			}
			/// <summary>
			/// Keys prefixed FrmCleanup_. They are the last group LoadAll fetches before it logs
			/// the dictionary size.
			/// </summary>
			public class FrmCleanup 
			{
				public const string Caption= "FrmCleanup_Caption";
				public const string groupBoxCleanup= "FrmCleanup_groupBoxCleanup";
				public const string labelTerm= "FrmCleanup_labelTerm";
				public const string labelDate= "FrmCleanup_labelDate";
				public const string buttonCleanUp= "FrmCleanup_buttonCleanUp";
				public const string buttonClose= "FrmCleanup_buttonClose";
				public const string buttonHelp= "FrmCleanup_buttonHelp";
				public const string Mesg_DoCleanup= "FrmCleanup_Mesg_DoCleanup";
				public const string Mesg_DoCleanup_Cap= "FrmCleanup_Mesg_DoCleanup_Cap";
			}
		}
		/// <summary>
		/// Prepares the culture, resource reader, logger and an empty dictionary, but loads no
		/// texts; LoadAll runs only from ChangeLanguage. A caller that reads texts straight after
		/// construction, without calling ChangeLanguage, therefore gets the missing-key handling in
		/// Get for every key.
		/// </summary>
		public Language()
		{
			// GetDefaultLanguage returns "en" whatever it is passed, so Culture always starts as
			// "en".
			Culture = GetDefaultLanguage("");
			// Changes only the constructing thread's UI culture. Other threads keep their own.
			// ResourceManager.GetString without a culture argument uses the UI culture of the
			// thread that calls it.
			Thread.CurrentThread.CurrentUICulture = new CultureInfo(Culture);
			// The base name "ClassMgr" is resolved in the assembly that defines this object's
			// type. Creating the manager reads no resources yet, so a missing resource set
			// surfaces only later, inside GetRes.
			rm = new ResourceManager("ClassMgr",this.GetType().Assembly);
			// Assigned here so the logging in Get and GetRes has a target from the first call
			// onward.
			MyDebug = DebugToTile.GetInstance();
			// Starts empty. Until ChangeLanguage fills it, every Get call takes the null path or
			// the exception path, depending on how the indexer treats an absent key.
			MyDict = new LocDictionary();
		}
		/// <summary>
		/// Returns the text stored for Key by the last LoadAll. There are three outcomes: the
		/// stored text; an empty string when the lookup yields null, with every such miss logged
		/// and the first miss of a load also shown in a box; or "?" if the lookup throws. A key
		/// whose GetRes call failed is stored as "?" itself, so a "?" on screen can come from
		/// either path.
		/// </summary>
		public string Get(string Key)
		{
			string Result ="";
			try
			{
				// Reads only the cache; rm is not consulted here, so a key without a GetRes call
				// in LoadAll cannot be found even if the resources define it.
				Result = MyDict[Key];	
				// A null is handled as a missing text. The caller receives an empty string rather
				// than null, so concatenations and control captions built from the result still
				// get a string.
				if (Result==null) 
				{
					// FirstError is shared with GetRes. If a failure during LoadAll has already
					// cleared it, no box appears here and the miss is only logged.
					if (FirstError) 
					{
						FirstError = false;
						// The box is modal and blocks the calling thread until it is dismissed.
						MessageBox.Show("Some text is missing - Key"+Key, "Error");
					}
					// Logged on every miss, unlike the box, so the log lists each absent key by
					// name.
					MyDebug.DoError("!!! Missing Localization key in dictionary:" +Key);
				
					return "";
				}
				else return Result;
			}
			catch
			{
				// Any exception from the lookup yields "?" with nothing logged and no box shown.
				return "?";
			}
		}
		/// <summary>
		/// Clears and rebuilds the dictionary unless the request equals Culture and more than 100
		/// texts are already loaded; it returns true on every path. Example: after construction
		/// Culture is "en" and the dictionary is empty, so ChangeLanguage("en") passes the check
		/// with a count of 0 and loads. A second ChangeLanguage("en") then finds the count above
		/// 100 and returns at once.
		/// </summary>
		public bool ChangeLanguage(string pCulture)
		{
			string OldCulture;
			OldCulture = Culture;
			// The count guard forces a reload when the dictionary is empty or sparsely filled,
			// even for the same culture. The == comparison is ordinal and case-sensitive, so "EN"
			// against "en" counts as a change and reloads.
			if (pCulture==OldCulture && MyDict.Count > 100) return true;			
			Culture = pCulture;
			Culture = "en";
			// Applied to the calling thread only, and before rm is rebuilt. The GetString calls
			// that LoadAll makes on this thread therefore resolve against this UI culture's
			// satellite resources, falling back to the neutral ones.
			Thread.CurrentThread.CurrentUICulture = new CultureInfo(Culture);
			// A new manager starts with no resource sets cached from earlier loads.
			rm = new ResourceManager("ClassMgr",this.GetType().Assembly);
			// Re-arms the one-time message box so that a failure in this load is reported even if
			// an earlier load already showed one.
			FirstError = true;
			// Cleared before LoadAll so that each key goes into an empty dictionary once per
			// reload and is not added a second time.
			MyDict.Clear();
			// Runs on the calling thread and blocks it until every GetRes call has finished,
			// including any modal box raised by a failure.
			LoadAll();
			return true;
		}
		/// <summary>
		/// Returns true for "en", "de", "fr" or "es" in any letter case. For example, "DE" lowers
		/// to "de" and matches, while "it" falls through all four tests and returns false. ToLower
		/// uses the current culture's casing rules, and a null argument throws a
		/// NullReferenceException at the first ToLower call.
		/// </summary>
		bool CheckCulture(string TestCulture)
		{
			if (TestCulture.ToLower() =="en") return true;
			if (TestCulture.ToLower() =="de") return true;
			if (TestCulture.ToLower() =="fr") return true;
			if (TestCulture.ToLower() =="es") return true;
			return false;
		}
		/// <summary>
		/// Returns "en" for any TestCulture, including null or an empty string. The constructor
		/// uses this to set its starting culture.
		/// </summary>
		public string GetDefaultLanguage(string TestCulture)
		{
			return "en";
		}
		/// <summary>
		/// Returns the Culture field as last assigned by the constructor or ChangeLanguage. That
		/// can differ from the thread's CurrentUICulture if other code has changed it since.
		/// </summary>
		public string GetCurrentCulture()
		{
			return Culture;
		}
		/// <summary>
		/// Fetches one text from rm into the dictionary and reports success. On success, whatever
		/// GetString returned is added under Key. On any exception, from GetString or from the Add,
		/// the failure is logged together with the culture, "?" is added under Key, and false is
		/// returned. LoadAll does not inspect the returned value.
		/// </summary>
		private bool GetRes(string Key)
		{
			string Result ="";
			try
			{
				// GetString uses the calling thread's UI culture and returns null for a name
				// missing from the resources. It throws when no resources for base name "ClassMgr"
				// can be found for that culture or the neutral fallback.
				Result= rm.GetString(Key);
				// A null from GetString is passed on unchanged rather than replaced with "?".
				MyDict.Add(Key, Result);
			}
			catch
			{
				// Shares FirstError with Get, so only the first failure of a load shows a box. The
				// box names the culture but not the key.
				if (FirstError) 
				{
					FirstError = false;
					MessageBox.Show("Some text is missing in this language:"+Culture, "Error");
				}
				// Every failing key is logged with the culture, so the log identifies the key that
				// the box does not name.
				MyDebug.DoError("!!! Missing Localization key:" +Key + "    Language:" +Culture);
				// Stores "?" as the text for this key. This Add is outside the try block, so an
				// exception here propagates to LoadAll and on to the caller of ChangeLanguage.
				MyDict.Add(Key,"?");
				return false;
			}
			return true;
		}
		/// <summary>
		/// Returns the value last passed to SetHelpNameSpace, or null if the setter was never
		/// called. This class only stores the value and does not use it itself.
		/// </summary>
		public string GetHelpNameSpace()
		{
			return gHelpNameSpace;
		}
		/// <summary>
		/// Overwrites the stored help namespace without any check; null and empty strings are
		/// accepted as given.
		/// </summary>
		public void SetHelpNameSpace(string NameSpace)
		{
			gHelpNameSpace = NameSpace;
		}

		/// <summary>
		/// Returns the value last passed to SetHelpBaseName, or null if the setter was never
		/// called.
		/// </summary>
		public string GetHelpBaseName()
		{
			return gHelpBaseName;
		}
		/// <summary>
		/// Overwrites the stored help base name without any check; null and empty strings are
		/// accepted as given.
		/// </summary>
		public void SetHelpBaseName(string BaseName)
		{
			gHelpBaseName = BaseName;
		}
		
		/// <summary>
		/// Fetches the listed keys one GetRes call at a time, then logs the dictionary size. A
		/// failure does not stop the sequence: the failed key is stored as "?" and the next call
		/// proceeds. A constant added to Const needs a matching call here, or Get will never find
		/// its text. ChangeLanguage empties the dictionary before calling this, so the calls never
		/// meet keys left over from a previous load.
		/// </summary>
		private void LoadAll()
		{
			// Global_ keys come first. If the resources cannot be read at all, the single message
			// box of this load is raised by the first call here, and every later failure in the
			// method is only written to the log.
			GetRes(Const.Global.Error);
			GetRes(Const.Global.Warning);
			GetRes(Const.Global.Message);
			GetRes(Const.Global.CantOpenFile);
			GetRes(Const.Global.FileNotExist);
			GetRes(Const.Global.TerminteImport);
			GetRes(Const.Global.TerminteCaption);
			GetRes(Const.Global.Yes);
			GetRes(Const.Global.No);
			// CommonImport_ group. ImpErrReplacePostponed is requested last here although it is
			// declared before menuItemExclude; Get looks texts up by key, so the order does not
			// matter.
			GetRes(Const.CommonImport.NoneSelected);
			GetRes(Const.CommonImport.Reading);
			GetRes(Const.CommonImport.Scanning);
			GetRes(Const.CommonImport.NoOfRecord);
			GetRes(Const.CommonImport.ImportComplete);
			GetRes(Const.CommonImport.Importing);
			GetRes(Const.CommonImport.menuItemExclude);
			GetRes(Const.CommonImport.Mesg_ReplaceData);
			GetRes(Const.CommonImport.Mesg_ReplaceWarning);
			GetRes(Const.CommonImport.ImpErrReplacePostponed);
			// Five calls, one for each FrmBaseView_ constant.
			GetRes(Const.FrmBaseView.buttonAdd);
			GetRes(Const.FrmBaseView.buttonEdit);
			GetRes(Const.FrmBaseView.buttonDelete);
			GetRes(Const.FrmBaseView.buttonClose);
			GetRes(Const.FrmBaseView.buttonHelp);
			// FrmDatabaseConfig_ group. checkBoxUseBatchSQL and MenuCopyToClipBoard are requested
			// in the reverse of their declaration order, which Get does not depend on.
			GetRes(Const.FrmDatabaseConfig.Caption);
			GetRes(Const.FrmDatabaseConfig.TabConnection); 
			GetRes(Const.FrmDatabaseConfig.TabUpgrade); 
			GetRes(Const.FrmDatabaseConfig.tabPageAdvanced); 
			GetRes(Const.FrmDatabaseConfig.groupBoxConnection); 
			GetRes(Const.FrmDatabaseConfig.groupBoxStatus); 
			GetRes(Const.FrmDatabaseConfig.groupBoxConfiguration); 
			GetRes(Const.FrmDatabaseConfig.groupBoxAdvanceSettings);
			GetRes(Const.FrmDatabaseConfig.groupBoxSQLOptimizing); 
			GetRes(Const.FrmDatabaseConfig.groupBoxConnectString); 
			GetRes(Const.FrmDatabaseConfig.checkBoxUseBatchSQL);
			GetRes(Const.FrmDatabaseConfig.MenuCopyToClipBoard);
			GetRes(Const.FrmDatabaseConfig.buttonConnChange);
			GetRes(Const.FrmDatabaseConfig.buttonConnReconnect); 
			GetRes(Const.FrmDatabaseConfig.buttonConnRefresh);
			GetRes(Const.FrmDatabaseConfig.buttonOK);
			GetRes(Const.FrmDatabaseConfig.buttonHelp); 
			GetRes(Const.FrmDatabaseConfig.buttonConfigExecSQL);
			GetRes(Const.FrmDatabaseConfig.buttonConfigViewTable); 
			GetRes(Const.FrmDatabaseConfig.buttonConfigViewSQL); 
			GetRes(Const.FrmDatabaseConfig.buttonTestDatabase); 
			GetRes(Const.FrmDatabaseConfig.ShowStateBroken); 
			GetRes(Const.FrmDatabaseConfig.ShowStateClosed); 
			GetRes(Const.FrmDatabaseConfig.ShowStateConnecting);
			GetRes(Const.FrmDatabaseConfig.ShowStateExecuting); 
			GetRes(Const.FrmDatabaseConfig.ShowStateFetching); 
			GetRes(Const.FrmDatabaseConfig.ShowStateReady); 
			GetRes(Const.FrmDatabaseConfig.ShowStateUnknown); 
			GetRes(Const.FrmDatabaseConfig.ShowStateReadOnly1); 
			GetRes(Const.FrmDatabaseConfig.ShowStateReadOnly2); 
			GetRes(Const.FrmDatabaseConfig.ShowStateReadOnly3); 
			GetRes(Const.FrmDatabaseConfig.ShowStateReadOnly4);
			GetRes(Const.FrmDatabaseConfig.ShowStateReadOnly5); 
			GetRes(Const.FrmDatabaseConfig.MesgConnectFirst); 
			GetRes(Const.FrmDatabaseConfig.MesgDatabaseUpgraded);
			GetRes(Const.FrmDatabaseConfig.MesgErrorReadOnly); 
			GetRes(Const.FrmDatabaseConfig.MesgSelectCreated); 
			GetRes(Const.FrmDatabaseConfig.MesgErrorUpdatingDB); 
			GetRes(Const.FrmDatabaseConfig.MesgDBNeedsUpdate); 
			GetRes(Const.FrmDatabaseConfig.MesgTestDBReInstall); 
			GetRes(Const.FrmDatabaseConfig.MesgTestDBReInstall2); 
			GetRes(Const.FrmDatabaseConfig.MesgTestDBReInstall3);
			GetRes(Const.FrmDatabaseConfig.MesgError); 
			GetRes(Const.FrmDatabaseConfig.MesgSQLBatchNotSafe);
			// FrmClassRoom_ group. listVeiwForeignID is requested through its constant, so the
			// resource name must match that exact spelling.
			GetRes(Const.FrmClassRoom.Caption);
			GetRes(Const.FrmClassRoom.GroupBox);
			GetRes(Const.FrmClassRoom.ListViewClassRoom); 
			GetRes(Const.FrmClassRoom.ListViewGroup);
			GetRes(Const.FrmClassRoom.listVeiwForeignID);
			GetRes(Const.FrmClassRoom.MesgNoneSelected); 
			GetRes(Const.FrmClassRoom.MesgError); 
			GetRes(Const.FrmClassRoom.MesgCantDelete);
			GetRes(Const.FrmClassRoom.MenuAdd); 
			GetRes(Const.FrmClassRoom.MenuDelete); 
			GetRes(Const.FrmClassRoom.MenuEdit); 
			// FrmCourse_ group, fetched subset by subset: general keys, then View_Stu_,
			// View_Event_ and View_Les_.
			GetRes(Const.FrmCourse.Caption);
			GetRes(Const.FrmCourse.GroupBox);
			GetRes(Const.FrmCourse.MesgNoneSelected); 
			GetRes(Const.FrmCourse.MesgError); 
			GetRes(Const.FrmCourse.MesgCantDelete);
			GetRes(Const.FrmCourse.MesgDelete_1);
			GetRes(Const.FrmCourse.MesgDelete_2);
			GetRes(Const.FrmCourse.MenuAdd); 
			GetRes(Const.FrmCourse.MenuDelete); 
			GetRes(Const.FrmCourse.MenuEdit);
			GetRes(Const.FrmCourse.MenuView_EventLog); 
			GetRes(Const.FrmCourse.MenuView_Lesson); 
			GetRes(Const.FrmCourse.MenuView_Student); 
			GetRes(Const.FrmCourse.MenuLessons); 
			GetRes(Const.FrmCourse.buttonLessons);
			GetRes(Const.FrmCourse.ListViewCourseName); 
			GetRes(Const.FrmCourse.ListViewForeignID); 
			GetRes(Const.FrmCourse.ListViewGroup);
			GetRes(Const.FrmCourse.ListViewComment);
			GetRes(Const.FrmCourse.ListViewTeacher);
			GetRes(Const.FrmCourse.View_Stu_ID); 
			GetRes(Const.FrmCourse.View_Stu_GroupName); 
			GetRes(Const.FrmCourse.View_Stu_Name); 
			GetRes(Const.FrmCourse.View_Stu_Comment); 
			GetRes(Const.FrmCourse.View_Stu_ForeignID);
			GetRes(Const.FrmCourse.View_Stu_WinLogin); 
			GetRes(Const.FrmCourse.View_Stu_ComName); 
			GetRes(Const.FrmCourse.View_Stu_LoginName); 
			GetRes(Const.FrmCourse.View_Stu_InCourse); 
			GetRes(Const.FrmCourse.View_Stu_Inf);
			GetRes(Const.FrmCourse.View_Event_ID); 
			GetRes(Const.FrmCourse.View_Event_date); 
			GetRes(Const.FrmCourse.View_Event_Event); 
			GetRes(Const.FrmCourse.View_Event_Caption); 
			GetRes(Const.FrmCourse.View_Event_Inf);
			GetRes(Const.FrmCourse.View_Les_NoRecur); 
			GetRes(Const.FrmCourse.View_Les_Daily); 
			GetRes(Const.FrmCourse.View_Les_WorkDay); 
			GetRes(Const.FrmCourse.View_Les_Weekly); 
			GetRes(Const.FrmCourse.View_Les_ID);
			GetRes(Const.FrmCourse.View_Les_ClassRoom); 
			GetRes(Const.FrmCourse.View_Les_Date); 
			GetRes(Const.FrmCourse.View_Les_TimeFrom); 
			GetRes(Const.FrmCourse.View_Les_TimeTo); 
			GetRes(Const.FrmCourse.View_Les_Reccuring); 
			GetRes(Const.FrmCourse.View_Les_Comment);
			GetRes(Const.FrmCourse.View_Les_Caption); 
			GetRes(Const.FrmCourse.View_Les_Inf); 
			// FrmDBError_ keys, reached through the Const.FrmDatabaseError members.
			GetRes(Const.FrmDatabaseError.Caption);
			GetRes(Const.FrmDatabaseError.buttonOK); 
			GetRes(Const.FrmDatabaseError.CheckBoxInternal); 
			GetRes(Const.FrmDatabaseError.List_SQLStatement);
			GetRes(Const.FrmDatabaseError.List_Error); 
			GetRes(Const.FrmDatabaseError.List_NativeError); 
			GetRes(Const.FrmDatabaseError.List_SQLState); 
			GetRes(Const.FrmDatabaseError.List_ErrorCode); 
			GetRes(Const.FrmDatabaseError.List_Source); 
			// FrmEditClassRoom_ group. As elsewhere, a miss stores "?" and the method moves on to
			// the next call.
			GetRes(Const.FrmEditClassRoom.Caption);
			GetRes(Const.FrmEditClassRoom.groupBoxClassRoom); 
			GetRes(Const.FrmEditClassRoom.LblClassRoomName); 
			GetRes(Const.FrmEditClassRoom.LblGroup);
			GetRes(Const.FrmEditClassRoom.LblAltKey);
			GetRes(Const.FrmEditClassRoom.buttonOK); 
			GetRes(Const.FrmEditClassRoom.buttonCancel); 
			GetRes(Const.FrmEditClassRoom.buttonHelp); 
			GetRes(Const.FrmEditClassRoom.buttonAddGrupping); 
			// FrmEditCourse_ group. The two keys whose values repeat Mesg_ are requested through
			// their constants, so the resource names must carry the same repetition.
			GetRes(Const.FrmEditCourse.Caption);
			GetRes(Const.FrmEditCourse.groupBoxCourse); 
			GetRes(Const.FrmEditCourse.labelCourseName); 
			GetRes(Const.FrmEditCourse.labelGroup); 
			GetRes(Const.FrmEditCourse.buttonNewGroup); 
			GetRes(Const.FrmEditCourse.labelPeriod);
			GetRes(Const.FrmEditCourse.labelTeacher);
			GetRes(Const.FrmEditCourse.labelComment);
			GetRes(Const.FrmEditCourse.labelAltKey);
			GetRes(Const.FrmEditCourse.groupBoxColor); 
			GetRes(Const.FrmEditCourse.buttonBackColor); 
			GetRes(Const.FrmEditCourse.radioButtonWhite); 
			GetRes(Const.FrmEditCourse.radioButtonBlack); 
			GetRes(Const.FrmEditCourse.labelColor);
			GetRes(Const.FrmEditCourse.groupBoxAvStudent);
			GetRes(Const.FrmEditCourse.groupBoxInCourse); 
			GetRes(Const.FrmEditCourse.buttonOK); 
			GetRes(Const.FrmEditCourse.buttonCancel); 
			GetRes(Const.FrmEditCourse.buttonHelp); 
			GetRes(Const.FrmEditCourse.menuAdd); 
			GetRes(Const.FrmEditCourse.menuDelete); 
			GetRes(Const.FrmEditCourse.ListGroupName);
			GetRes(Const.FrmEditCourse.ListName); 
			GetRes(Const.FrmEditCourse.ListWinLogin); 
			GetRes(Const.FrmEditCourse.ListComName);
			GetRes(Const.FrmEditCourse.ListForeignID);
			GetRes(Const.FrmEditCourse.ListComment);
			GetRes(Const.FrmEditCourse.ListAllStudents);
			GetRes(Const.FrmEditCourse.listStuLoginName);
			GetRes(Const.FrmEditCourse.listTeacherProfile); 
			GetRes(Const.FrmEditCourse.tabPageStudent); 
			GetRes(Const.FrmEditCourse.tabPageTeacher); 
			GetRes(Const.FrmEditCourse.groupBoxAvTeacher);
			GetRes(Const.FrmEditCourse.groupBoxInCourseTeacher); 
			GetRes(Const.FrmEditCourse.ListTeacherGroup);
			GetRes(Const.FrmEditCourse.ListTeacher); 
			GetRes(Const.FrmEditCourse.ListAllTeachers); 
			GetRes(Const.FrmEditCourse.Mesg_Message); 
			GetRes(Const.FrmEditCourse.Mesg_RemoveMainTeacher);
			GetRes(Const.FrmEditCourse.Mesg_CantRemoveTeacher1);
			GetRes(Const.FrmEditCourse.Mesg_CantRemoveTeacher2);
			GetRes(Const.FrmEditCourse.Mesg_ClosedPeriod);
			GetRes(Const.FrmEditCourse.Mesg_Error); 
			GetRes(Const.FrmEditCourse.Mesg_SelectTerm);
			GetRes(Const.FrmEditCourse.Mesg_CantChangeGroup); 
			GetRes(Const.FrmEditCourse.Mesg_CantChangeGroupTeac); 
			GetRes(Const.FrmEditCourse.Mesg_CantChangeTeacher);
			// FrmEditGrupping_ group, with the course and class-room captions fetched together.
			GetRes(Const.FrmEditGrupping.CaptionCourse);
			GetRes(Const.FrmEditGrupping.CaptionClassRoom);
			GetRes(Const.FrmEditGrupping.buttonOK);
			GetRes(Const.FrmEditGrupping.buttonCancel);
			GetRes(Const.FrmEditGrupping.buttonHelp);
			GetRes(Const.FrmEditGrupping.groupBoxClassRoom);
			GetRes(Const.FrmEditGrupping.groupBoxCourse);
			GetRes(Const.FrmEditGrupping.LblGroupName);
			GetRes(Const.FrmEditGrupping.LblAltKey);
			GetRes(Const.FrmEditGrupping.Mesg_GroupExist);
			GetRes(Const.FrmEditGrupping.Mesg_Error);
			GetRes(Const.FrmEditGrupping.Mesg_MissingName);
			// FrmEditLesson_ group, including the six LessonStatus keys requested one after
			// another.
			GetRes(Const.FrmEditLesson.Caption);
			GetRes(Const.FrmEditLesson.groupBoxLesson); 
			GetRes(Const.FrmEditLesson.labelCourseName);
			GetRes(Const.FrmEditLesson.labelClassRoom);
			GetRes(Const.FrmEditLesson.labelDate);
			GetRes(Const.FrmEditLesson.labelTimeFrom);
			GetRes(Const.FrmEditLesson.labelTimeTo);
			GetRes(Const.FrmEditLesson.groupBoxRecurring);
			GetRes(Const.FrmEditLesson.radioRecurringNo);
			GetRes(Const.FrmEditLesson.radioRecurringDay);
			GetRes(Const.FrmEditLesson.radioRecurringWeek);
			GetRes(Const.FrmEditLesson.checkBoxRecurring);
			GetRes(Const.FrmEditLesson.buttonOK);
			GetRes(Const.FrmEditLesson.buttonCancel); 
			GetRes(Const.FrmEditLesson.buttonHelp); 
			GetRes(Const.FrmEditLesson.buttonDelete); 
			GetRes(Const.FrmEditLesson.labelTeacher);
			GetRes(Const.FrmEditLesson.buttonDismiss);
			GetRes(Const.FrmEditLesson.LessonStatusNotHeld);
			GetRes(Const.FrmEditLesson.LessonStatusOnGoing); 
			GetRes(Const.FrmEditLesson.LessonStatusExtended);
			GetRes(Const.FrmEditLesson.LessonStatusDismissed);
			GetRes(Const.FrmEditLesson.LessonStatusTerminated); 
			GetRes(Const.FrmEditLesson.LessonStatusPassed); 
			GetRes(Const.FrmEditLesson.labelStatus); 
			// FrmEditPeriod_ group. Mesg_DisableLesson, whose value has the FrmEditLesson_ prefix,
			// is loaded here rather than with the FrmEditLesson_ calls above.
			GetRes(Const.FrmEditPeriod.Caption);
			GetRes(Const.FrmEditPeriod.groupBoxPeriod); 
			GetRes(Const.FrmEditPeriod.labelName); 
			GetRes(Const.FrmEditPeriod.labelFromDate);
			GetRes(Const.FrmEditPeriod.labelToDate);
			GetRes(Const.FrmEditPeriod.buttonOK);
			GetRes(Const.FrmEditPeriod.buttonExit);
			GetRes(Const.FrmEditPeriod.buttonHelp);
			GetRes(Const.FrmEditPeriod.Mesg_EndDate);
			GetRes(Const.FrmEditPeriod.Mesg_Error); 
			GetRes(Const.FrmEditPeriod.Mesg_StartDate);
			GetRes(Const.FrmEditPeriod.Mesg_DefineTerm);
			GetRes(Const.FrmEditPeriod.Mesg_DisableLesson);
			GetRes(Const.FrmEditPeriod.radioButtonNonSche);
			GetRes(Const.FrmEditPeriod.radioButtonSche);
			// FrmEditStuTea_ group: teacher and student captions first, then labels, buttons and
			// the error message key.
			GetRes(Const.FrmEditStuTea.CaptionTeacher);
			GetRes(Const.FrmEditStuTea.CaptionStudent);
			GetRes(Const.FrmEditStuTea.LblStudentName);
			GetRes(Const.FrmEditStuTea.groupBoxStuInf);
			GetRes(Const.FrmEditStuTea.groupBoxStuIdenti);
			GetRes(Const.FrmEditStuTea.LblTeacherName);
			GetRes(Const.FrmEditStuTea.groupBoxTeaInf);
			GetRes(Const.FrmEditStuTea.groupBoxTeaIdenti);
			GetRes(Const.FrmEditStuTea.labelAltKey);
			GetRes(Const.FrmEditStuTea.labelComment);
			GetRes(Const.FrmEditStuTea.labelWinLogin);
			GetRes(Const.FrmEditStuTea.labelComName);
			GetRes(Const.FrmEditStuTea.labelTeacherProfile);
			GetRes(Const.FrmEditStuTea.labelStudentLoginName);
			GetRes(Const.FrmEditStuTea.buttonOK); 
			GetRes(Const.FrmEditStuTea.buttonCancel); 
			GetRes(Const.FrmEditStuTea.buttonHelp);
			GetRes(Const.FrmEditStuTea.Mesg_Error); 
			// FrmEditStuTeaGroup_ group: student keys, then teacher keys, then the shared labels,
			// buttons, list columns, menu items and message key.
			GetRes(Const.FrmEditStuTeaGroup.CaptionStudent); 
			GetRes(Const.FrmEditStuTeaGroup.groupBoxStuInf); 
			GetRes(Const.FrmEditStuTeaGroup.labelStuGroupName);
			GetRes(Const.FrmEditStuTeaGroup.groupBoxStuAv); 
			GetRes(Const.FrmEditStuTeaGroup.groupBoxStuInGr); 
			GetRes(Const.FrmEditStuTeaGroup.CaptionTeacher); 
			GetRes(Const.FrmEditStuTeaGroup.groupBoxTeaInf);
			GetRes(Const.FrmEditStuTeaGroup.labelTeaGroupName); 
			GetRes(Const.FrmEditStuTeaGroup.groupBoxTeaAv); 
			GetRes(Const.FrmEditStuTeaGroup.groupBoxTeaInGr); 
			GetRes(Const.FrmEditStuTeaGroup.labelComment); 
			GetRes(Const.FrmEditStuTeaGroup.labelAltKey);
			GetRes(Const.FrmEditStuTeaGroup.buttonOK); 
			GetRes(Const.FrmEditStuTeaGroup.buttonCancel); 
			GetRes(Const.FrmEditStuTeaGroup.buttonHelp); 
			GetRes(Const.FrmEditStuTeaGroup.ListName); 
			GetRes(Const.FrmEditStuTeaGroup.ListNameT); 
			GetRes(Const.FrmEditStuTeaGroup.ListForeignID); 
			GetRes(Const.FrmEditStuTeaGroup.ListComment); 
			GetRes(Const.FrmEditStuTeaGroup.ListLoginName);
			GetRes(Const.FrmEditStuTeaGroup.ListComName); 
			GetRes(Const.FrmEditStuTeaGroup.ListTeacherProfile); 
			GetRes(Const.FrmEditStuTeaGroup.listStuLoginName);
			GetRes(Const.FrmEditStuTeaGroup.MenuAdd); 
			GetRes(Const.FrmEditStuTeaGroup.MenuDelete); 
			GetRes(Const.FrmEditStuTeaGroup.Mesg_Error); 
			// FrmGrupping_ group, with the class-room pair requested before the course pair.
			GetRes(Const.FrmGrupping.CaptionClassRoom);
			GetRes(Const.FrmGrupping.groupBoxClassRoom);
			GetRes(Const.FrmGrupping.CaptionCourse);
			GetRes(Const.FrmGrupping.groupBoxCourse);
			GetRes(Const.FrmGrupping.menuItemAdd);
			GetRes(Const.FrmGrupping.menuItemEdit);
			GetRes(Const.FrmGrupping.menuItemDelete);
			GetRes(Const.FrmGrupping.ListGroup);
			GetRes(Const.FrmGrupping.ListForeignID); 
			GetRes(Const.FrmGrupping.Mesg_Error); 
			GetRes(Const.FrmGrupping.Mesg_NoneSelected); 
			GetRes(Const.FrmGrupping.Mesg_CantDeleteCourse);
			GetRes(Const.FrmGrupping.Mesg_CantDeleteClassRoom);
			// FrmLessonTime_ group. The confirm button is requested through buttonOk, the exact
			// member name of that class.
			GetRes(Const.FrmLessonTime.Caption);
			GetRes(Const.FrmLessonTime.groupBoxDayTime); 
			GetRes(Const.FrmLessonTime.labelStartTime); 
			GetRes(Const.FrmLessonTime.labelEndTime); 
			GetRes(Const.FrmLessonTime.labelLessonLength);
			GetRes(Const.FrmLessonTime.labelRecessLength);
			GetRes(Const.FrmLessonTime.groupBoxLesson); 
			GetRes(Const.FrmLessonTime.labelLessonName);
			GetRes(Const.FrmLessonTime.labelStart); 
			GetRes(Const.FrmLessonTime.labelEnd); 
			GetRes(Const.FrmLessonTime.labelName);
			GetRes(Const.FrmLessonTime.buttonNew); 
			GetRes(Const.FrmLessonTime.buttonDelete); 
			GetRes(Const.FrmLessonTime.buttonOk); 
			GetRes(Const.FrmLessonTime.buttonCancel);
			GetRes(Const.FrmLessonTime.buttonHelp); 
			GetRes(Const.FrmLessonTime.Mesg_Error); 
			GetRes(Const.FrmLessonTime.Mesg_LessonStart);
			GetRes(Const.FrmLessonTime.Mesg_LessonOutside); 
			GetRes(Const.FrmLessonTime.Mesg_LessonEnd); 
			GetRes(Const.FrmLessonTime.Mesg_MissingName); 
			GetRes(Const.FrmLessonTime.Mesg_LessonLengthZero);
			// FrmMain_ group, the longest run of calls in this method. A failure in any of them
			// affects only that key's text and does not interrupt the rest.
			GetRes(Const.FrmMain.Caption);
			GetRes(Const.FrmMain.labelClassRoom);
			GetRes(Const.FrmMain.labelTerm);
			GetRes(Const.FrmMain.MenuCourseAdd); 
			GetRes(Const.FrmMain.MenuCourseDelete); 
			GetRes(Const.FrmMain.MenuCourseEdit);
			GetRes(Const.FrmMain.MenuCourseView); 
			GetRes(Const.FrmMain.MenuCourseLessons); 
			GetRes(Const.FrmMain.MenuTreeAdd);
			GetRes(Const.FrmMain.MenuTreeDelete);
			GetRes(Const.FrmMain.MenuTreeEdit);
			GetRes(Const.FrmMain.MenuTreeView); 
			GetRes(Const.FrmMain.menuTreeView_Hide); 
			GetRes(Const.FrmMain.menuTreeView_Show); 
			GetRes(Const.FrmMain.MenuGanttEdit);
			GetRes(Const.FrmMain.MenuGantDelete); 
			GetRes(Const.FrmMain.menuGanttDismiss); 
			GetRes(Const.FrmMain.MenuGantAllign); 
			GetRes(Const.FrmMain.MenuToolShowText);
			GetRes(Const.FrmMain.MenuToolHide);
			GetRes(Const.FrmMain.MenuToolHideText); 
			GetRes(Const.FrmMain.menuPrint);
			GetRes(Const.FrmMain.menuExit); 
			GetRes(Const.FrmMain.menuClassRoom); 
			GetRes(Const.FrmMain.menuClassRoomGroup); 
			GetRes(Const.FrmMain.menuPeriod);
			GetRes(Const.FrmMain.menuTeacher);
			GetRes(Const.FrmMain.menuTeacherGR);
			GetRes(Const.FrmMain.menuTeacherGRImportDB);
			GetRes(Const.FrmMain.menuTeacherGRImport); 
			GetRes(Const.FrmMain.menuTeacherImportDB); 
			GetRes(Const.FrmMain.menuTeacherImport); 
			GetRes(Const.FrmMain.menuStudent);
			GetRes(Const.FrmMain.menuStudentGR);
			GetRes(Const.FrmMain.menuStudentGRImportDB); 
			GetRes(Const.FrmMain.menuStudentGRImport);
			GetRes(Const.FrmMain.menuStudentImportDB); 
			GetRes(Const.FrmMain.menuStudentImport); 
			GetRes(Const.FrmMain.menuCourse); 
			GetRes(Const.FrmMain.menuCourseGroup); 
			GetRes(Const.FrmMain.menuLessonTime); 
			GetRes(Const.FrmMain.menuConfigDB);
			GetRes(Const.FrmMain.menuRefresh); 
			GetRes(Const.FrmMain.menuShowToolBar);
			GetRes(Const.FrmMain.menuHelp);
			GetRes(Const.FrmMain.menuHelpAbout); 
			GetRes(Const.FrmMain.menuHelpContents); 
			GetRes(Const.FrmMain.menuHelpSupport); 
			GetRes(Const.FrmMain.menuHelpUsing); 
			GetRes(Const.FrmMain.menuFile); 
			GetRes(Const.FrmMain.menuComponents); 
			GetRes(Const.FrmMain.menuConf); 
			GetRes(Const.FrmMain.menuItemLanguage); 
			GetRes(Const.FrmMain.menuItemImportWizard);
			GetRes(Const.FrmMain.menuItemImportFromFile); 
			GetRes(Const.FrmMain.menuItemImportClassRoom); 
			GetRes(Const.FrmMain.menuItemImportCourse);
			GetRes(Const.FrmMain.menuItemImportClasses); 
			GetRes(Const.FrmMain.menuItemImportLesson);
			GetRes(Const.FrmMain.menuItemReports);
			GetRes(Const.FrmMain.menuItemReportCourse); 
			GetRes(Const.FrmMain.menuItemReportStudent);
			GetRes(Const.FrmMain.menuItemReportTeacher); 
			GetRes(Const.FrmMain.menuItemCleanup); 
			GetRes(Const.FrmMain.toolBarClassRoom);
			GetRes(Const.FrmMain.toolBarCourse);
			GetRes(Const.FrmMain.toolBarTerm);
			GetRes(Const.FrmMain.toolBarStudent);
			GetRes(Const.FrmMain.toolBarStudentGroup);
			GetRes(Const.FrmMain.toolBarTeacher);
			GetRes(Const.FrmMain.toolBarTimeTable);
			GetRes(Const.FrmMain.toolBarClassRoomTip);
			GetRes(Const.FrmMain.toolBarCourseTip);
			GetRes(Const.FrmMain.toolBarTermTip);
			GetRes(Const.FrmMain.toolBarStudentTip);
			GetRes(Const.FrmMain.toolBarStudentGroupTip); 
			GetRes(Const.FrmMain.toolBarTeacherTip); 
			GetRes(Const.FrmMain.toolBarTimeTableTip); 
			GetRes(Const.FrmMain.ListCourse);
			GetRes(Const.FrmMain.Group_Default); 
			GetRes(Const.FrmMain.Mesg_Error);
			GetRes(Const.FrmMain.Mesg_TermClosed);
			GetRes(Const.FrmMain.Mesg_DateNotInTerm); 
			GetRes(Const.FrmMain.Mesg_NoneSelected); 
			GetRes(Const.FrmMain.Mesg_CantDelClassRoom);
			GetRes(Const.FrmMain.Mesg_ChangeLesson);
			GetRes(Const.FrmMain.Mesg_ChangeAllLesson); 
			GetRes(Const.FrmMain.Mesg_CantChangeInPast); 
			GetRes(Const.FrmMain.Mesg_DeleteAllLesson); 
			GetRes(Const.FrmMain.Mesg_DeleteLesson); 
			GetRes(Const.FrmMain.Mesg_CantDelCourse); 
			GetRes(Const.FrmMain.Mesg_ContainsLesson);
			GetRes(Const.FrmMain.Mesg_CantCreateInClose); 
			GetRes(Const.FrmMain.Mesg_DropInClassRoom); 
			GetRes(Const.FrmMain.Mesg_Drop_a_Course);
			GetRes(Const.FrmMain.Mesg_CantDropCourseGroup);
			GetRes(Const.FrmMain.Mesg_IsRunning);
			GetRes(Const.FrmMain.Mesg_DatabaseMismatch);
			GetRes(Const.FrmMain.Mesg_CantInsertInPast); 
			GetRes(Const.FrmMain.Mesg_UnknownTimeTable); 
			GetRes(Const.FrmMain.Mesg_NoOnlineSupport); 
			GetRes(Const.FrmMain.Mesg_MissingDefTeacher); 
			GetRes(Const.FrmMain.Mesg_MissingTerm); 
			GetRes(Const.FrmMain.Mesg_CantDelClassRoomGr);
			GetRes(Const.FrmMain.Mesg_RunningScheduled); 
			GetRes(Const.FrmMain.Mesg_RunningNonScheduled); 
			GetRes(Const.FrmMain.Mesg_NoDatabase);
			// FrmNewDatabase_ group.
			GetRes(Const.FrmNewDatabase.Caption);
			GetRes(Const.FrmNewDatabase.groupBoxDatabase); 
			GetRes(Const.FrmNewDatabase.labelCreate);
			GetRes(Const.FrmNewDatabase.buttonOK); 
			GetRes(Const.FrmNewDatabase.buttonExit);
			GetRes(Const.FrmNewDatabase.buttonHelp);
			GetRes(Const.FrmNewDatabase.buttonUpdate); 
			GetRes(Const.FrmNewDatabase.Mesg_TypeaName); 
			GetRes(Const.FrmNewDatabase.Mesg_PosibleCreateDB);
			GetRes(Const.FrmNewDatabase.Mesg_Error); 
			// FrmPassword_ group, in declaration order.
			GetRes(Const.FrmPassword.Caption);
			GetRes(Const.FrmPassword.labelPromptPassword); 
			GetRes(Const.FrmPassword.labelPassword); 
			GetRes(Const.FrmPassword.buttonOk); 
			GetRes(Const.FrmPassword.buttonView); 
			GetRes(Const.FrmPassword.buttonCancel);
			GetRes(Const.FrmPassword.Mesg_ErrorMesg); 
			GetRes(Const.FrmPassword.Mesg_ErrorInConnect); 
			// FrmPeriod_ group, including both scheduling-mode list keys.
			GetRes(Const.FrmPeriod.Caption);
			GetRes(Const.FrmPeriod.groupBox); 
			GetRes(Const.FrmPeriod.menuAdd); 
			GetRes(Const.FrmPeriod.menuEdit); 
			GetRes(Const.FrmPeriod.menuDelete); 
			GetRes(Const.FrmPeriod.listTerm); 
			GetRes(Const.FrmPeriod.listFromDate); 
			GetRes(Const.FrmPeriod.listToDate); 
			GetRes(Const.FrmPeriod.listScheMode); 
			GetRes(Const.FrmPeriod.listScheduled); 
			GetRes(Const.FrmPeriod.listNonScheduled);
			GetRes(Const.FrmPeriod.Mesg_Error); 
			GetRes(Const.FrmPeriod.Mesg_NoneSelected); 
			GetRes(Const.FrmPeriod.Mesg_CantDeleteTerm);
			// FrmPrint_ group, in declaration order.
			GetRes(Const.FrmPrint.Caption);
			GetRes(Const.FrmPrint.groupBoxSetup); 
			GetRes(Const.FrmPrint.labelScale);
			GetRes(Const.FrmPrint.labelWidth); 
			GetRes(Const.FrmPrint.buttonSetup);
			GetRes(Const.FrmPrint.buttonPrint); 
			GetRes(Const.FrmPrint.buttonClose); 
			GetRes(Const.FrmPrint.buttonHelp); 
			GetRes(Const.FrmPrint.Mesg_Error); 
			GetRes(Const.FrmPrint.Mesg_MissingPrintSetup); 
			// FrmStuTea_ group. The list keys are requested in a slightly different order from the
			// declarations, with listWinLogin before listTeacherProfile.
			GetRes(Const.FrmStuTea.menuAdd); 
			GetRes(Const.FrmStuTea.menuDelete); 
			GetRes(Const.FrmStuTea.menuEdit);
			GetRes(Const.FrmStuTea.menuViewCourse);
			GetRes(Const.FrmStuTea.menuViewGroup); 
			GetRes(Const.FrmStuTea.CaptionStudent); 
			GetRes(Const.FrmStuTea.groupBoxStudent); 
			GetRes(Const.FrmStuTea.CaptionTeacher);
			GetRes(Const.FrmStuTea.groupBoxTeacher);
			GetRes(Const.FrmStuTea.listName); 
			GetRes(Const.FrmStuTea.listNameT); 
			GetRes(Const.FrmStuTea.listForeignID);
			GetRes(Const.FrmStuTea.listComment);
			GetRes(Const.FrmStuTea.listComName); 
			GetRes(Const.FrmStuTea.listWinLogin); 
			GetRes(Const.FrmStuTea.listTeacherProfile);
			GetRes(Const.FrmStuTea.listStuLoginName);
			GetRes(Const.FrmStuTea.viewGroupStuCaption);
			GetRes(Const.FrmStuTea.viewGroupStuInf); 
			GetRes(Const.FrmStuTea.viewGroupTeaCaption); 
			GetRes(Const.FrmStuTea.viewGroupTeaInf);
			GetRes(Const.FrmStuTea.viewGroupID); 
			GetRes(Const.FrmStuTea.viewGroupName);
			GetRes(Const.FrmStuTea.viewGroupComment);
			GetRes(Const.FrmStuTea.viewGroupForeignID); 
			GetRes(Const.FrmStuTea.viewGroupTerm); 
			GetRes(Const.FrmStuTea.viewCourseStuCaption); 
			GetRes(Const.FrmStuTea.viewCourseStuInf); 
			GetRes(Const.FrmStuTea.viewCourseTeaCaption);
			GetRes(Const.FrmStuTea.viewCourseTeaInf); 
			GetRes(Const.FrmStuTea.viewCourseID); 
			GetRes(Const.FrmStuTea.viewCourseName); 
			GetRes(Const.FrmStuTea.viewCourseComment); 
			GetRes(Const.FrmStuTea.viewCourseTerm); 
			GetRes(Const.FrmStuTea.Mesg_Error);
			GetRes(Const.FrmStuTea.Mesg_NoneSelected); 
			GetRes(Const.FrmStuTea.Mesg_CantDeleteStudent); 
			GetRes(Const.FrmStuTea.Mesg_CantDeleteTeacher); 
			// FrmStuTeaGroup_ group, including viewGroupStudLoginName requested through its
			// constant as spelled.
			GetRes(Const.FrmStuTeaGroup.CaptionStudent);
			GetRes(Const.FrmStuTeaGroup.groupBoxStudent); 
			GetRes(Const.FrmStuTeaGroup.menuViewStudent); 
			GetRes(Const.FrmStuTeaGroup.CaptionTeacher);
			GetRes(Const.FrmStuTeaGroup.groupBoxTeacher); 
			GetRes(Const.FrmStuTeaGroup.menuViewTeacher); 
			GetRes(Const.FrmStuTeaGroup.menuAdd); 
			GetRes(Const.FrmStuTeaGroup.menuDelete);
			GetRes(Const.FrmStuTeaGroup.menuEdit); 
			GetRes(Const.FrmStuTeaGroup.listGroupName);
			GetRes(Const.FrmStuTeaGroup.listForeignID);
			GetRes(Const.FrmStuTeaGroup.listComment);
			GetRes(Const.FrmStuTeaGroup.viewGroupStuCaption);
			GetRes(Const.FrmStuTeaGroup.viewGroupStuInf); 
			GetRes(Const.FrmStuTeaGroup.viewGroupTeaCaption);
			GetRes(Const.FrmStuTeaGroup.viewGroupTeaInf);
			GetRes(Const.FrmStuTeaGroup.viewGroupID); 
			GetRes(Const.FrmStuTeaGroup.viewGroupName); 
			GetRes(Const.FrmStuTeaGroup.viewGroupNameT); 
			GetRes(Const.FrmStuTeaGroup.viewGroupComment);
			GetRes(Const.FrmStuTeaGroup.viewGroupForeignID);
			GetRes(Const.FrmStuTeaGroup.viewGroupWinLogin);
			GetRes(Const.FrmStuTeaGroup.viewGroupComName);
			GetRes(Const.FrmStuTeaGroup.viewGroupTeacherProfile);
			GetRes(Const.FrmStuTeaGroup.viewGroupStudLoginName); 
			GetRes(Const.FrmStuTeaGroup.Mesg_Error); 
			GetRes(Const.FrmStuTeaGroup.Mesg_NoneSelected); 
			GetRes(Const.FrmStuTeaGroup.Mesg_CantDeleteStuGroup);
			GetRes(Const.FrmStuTeaGroup.Mesg_CantDeleteTeaGroup);
			// FrmStuTeaGroupImpFile_ group. listTeacher is fetched before listStudent, the reverse
			// of their declaration order.
			GetRes(Const.FrmStuTeaGroupImpFile.tabPageSingle);
			GetRes(Const.FrmStuTeaGroupImpFile.tabPageMulti);
			GetRes(Const.FrmStuTeaGroupImpFile.groupBoxSingleTo);
			GetRes(Const.FrmStuTeaGroupImpFile.groupBoxSingle);
			GetRes(Const.FrmStuTeaGroupImpFile.groupBoxMulti);
			GetRes(Const.FrmStuTeaGroupImpFile.buttonNewGroup);
			GetRes(Const.FrmStuTeaGroupImpFile.buttonCancel);
			GetRes(Const.FrmStuTeaGroupImpFile.buttonBrowse);
			GetRes(Const.FrmStuTeaGroupImpFile.buttonImportAll);
			GetRes(Const.FrmStuTeaGroupImpFile.buttonHelp);
			GetRes(Const.FrmStuTeaGroupImpFile.menuItemExclude);
			GetRes(Const.FrmStuTeaGroupImpFile.CaptionStudent);
			GetRes(Const.FrmStuTeaGroupImpFile.labelStuAltKey);
			GetRes(Const.FrmStuTeaGroupImpFile.CaptionTeacher);
			GetRes(Const.FrmStuTeaGroupImpFile.labelTeaAltKey);
			GetRes(Const.FrmStuTeaGroupImpFile.labelName);
			GetRes(Const.FrmStuTeaGroupImpFile.labelForeignID);
			GetRes(Const.FrmStuTeaGroupImpFile.labelComment);
			GetRes(Const.FrmStuTeaGroupImpFile.Truncated);
			GetRes(Const.FrmStuTeaGroupImpFile.NewLine);
			GetRes(Const.FrmStuTeaGroupImpFile.listGroupName);
			GetRes(Const.FrmStuTeaGroupImpFile.listGroupComment);
			GetRes(Const.FrmStuTeaGroupImpFile.listGroupForeignID);
			GetRes(Const.FrmStuTeaGroupImpFile.listInClassDatabase);
			GetRes(Const.FrmStuTeaGroupImpFile.listStuForeignID);
			GetRes(Const.FrmStuTeaGroupImpFile.listTeaForeignID);
			GetRes(Const.FrmStuTeaGroupImpFile.Mesg_Error);
			GetRes(Const.FrmStuTeaGroupImpFile.Mesg_CantFindFile);
			GetRes(Const.FrmStuTeaGroupImpFile.Mesg_SelectGroup);
			GetRes(Const.FrmStuTeaGroupImpFile.Mesg_NoneSelected);
			GetRes(Const.FrmStuTeaGroupImpFile.labelGroup);
			GetRes(Const.FrmStuTeaGroupImpFile.listErrorText);
			GetRes(Const.FrmStuTeaGroupImpFile.listTeacher);
			GetRes(Const.FrmStuTeaGroupImpFile.listStudent);
			GetRes(Const.FrmStuTeaGroupImpFile.listNew);
			GetRes(Const.FrmStuTeaGroupImpFile.listExisting);
			GetRes(Const.FrmStuTeaGroupImpFile.listDelete);
			GetRes(Const.FrmStuTeaGroupImpFile.Mesg_DeleteMember);
			GetRes(Const.FrmStuTeaGroupImpFile.UnknownStudent);
			GetRes(Const.FrmStuTeaGroupImpFile.UnknownTeacher);
			GetRes(Const.FrmStuTeaGroupImpFile.DatabaseError);
			// FrmStuTeaImportFile_ group, whose Truncated and NewLine keys are separate from those
			// of the group-import class.
			GetRes(Const.FrmStuTeaImportFile.groupBoxImport);
			GetRes(Const.FrmStuTeaImportFile.buttonCancel);
			GetRes(Const.FrmStuTeaImportFile.buttonBrowse);
			GetRes(Const.FrmStuTeaImportFile.buttonImportAll);
			GetRes(Const.FrmStuTeaImportFile.buttonHelp);
			GetRes(Const.FrmStuTeaImportFile.menuItemExclude);
			GetRes(Const.FrmStuTeaImportFile.CaptionStudent);
			GetRes(Const.FrmStuTeaImportFile.CaptionTeacher);
			GetRes(Const.FrmStuTeaImportFile.menuEditAndImport);
			GetRes(Const.FrmStuTeaImportFile.labelName);
			GetRes(Const.FrmStuTeaImportFile.labelNameT);
			GetRes(Const.FrmStuTeaImportFile.labelForeignID);
			GetRes(Const.FrmStuTeaImportFile.labelForeignIDT);
			GetRes(Const.FrmStuTeaImportFile.labelComment);
			GetRes(Const.FrmStuTeaImportFile.labelWinLogin);
			GetRes(Const.FrmStuTeaImportFile.labelComName);
			GetRes(Const.FrmStuTeaImportFile.labelTeacherProfile);
			GetRes(Const.FrmStuTeaImportFile.labelStuLoginName);
			GetRes(Const.FrmStuTeaImportFile.Truncated);
			GetRes(Const.FrmStuTeaImportFile.NewLine);
			GetRes(Const.FrmStuTeaImportFile.listNew);
			GetRes(Const.FrmStuTeaImportFile.listError);
			GetRes(Const.FrmStuTeaImportFile.listReplace);
			GetRes(Const.FrmStuTeaImportFile.listAction);
			GetRes(Const.FrmStuTeaImportFile.listName);
			GetRes(Const.FrmStuTeaImportFile.listNameT);
			GetRes(Const.FrmStuTeaImportFile.listForeignID);
			GetRes(Const.FrmStuTeaImportFile.listComment);
			GetRes(Const.FrmStuTeaImportFile.listLoginName);
			GetRes(Const.FrmStuTeaImportFile.listComName);
			GetRes(Const.FrmStuTeaImportFile.listTeacherProfile);
			GetRes(Const.FrmStuTeaImportFile.listStuLoginName);
			GetRes(Const.FrmStuTeaImportFile.Mesg_Error);
			GetRes(Const.FrmStuTeaImportFile.Mesg_NoneSelected);
			GetRes(Const.FrmStuTeaImportFile.listErrorText);
			GetRes(Const.FrmStuTeaImportFile.ImpErrMissingName);
			GetRes(Const.FrmStuTeaImportFile.ImpErrDatabaseError);
			// The two FrmView_ keys.
			GetRes(Const.FrmView.buttonClose); 
			GetRes(Const.FrmView.buttonHelp); 
			// DataStructure_ group, including both StuTeaEnterLoginName keys.
			GetRes(Const.DataStructure.ClassRoomEnterName); 
			GetRes(Const.DataStructure.CourseSelectTeacher); 
			GetRes(Const.DataStructure.CourseEnterName); 
			GetRes(Const.DataStructure.PeriodEnterName); 
			GetRes(Const.DataStructure.StudentEnterName); 
			GetRes(Const.DataStructure.TeacherEnterName); 
			GetRes(Const.DataStructure.StuTeaEnterLoginName); 
			GetRes(Const.DataStructure.StuTeaEnterLoginName2); 
			GetRes(Const.DataStructure.StudentGroupEnterName); 
			GetRes(Const.DataStructure.TeacherGroupEnterName); 
			// Database_ group, fetched in declaration order from RecordExist through
			// Mesg_AccessDB_Locked.
			GetRes(Const.Database.RecordExist); 
			GetRes(Const.Database.Mesg_ErrorMesg);
			GetRes(Const.Database.Mesg_NonQuery);
			GetRes(Const.Database.Mesg_ErrorInsert);
			GetRes(Const.Database.Mesg_ErrorUpdate);
			GetRes(Const.Database.Mesg_ErrorDelete);
			GetRes(Const.Database.DependencyTeacer);
			GetRes(Const.Database.DependencyStudentGroup);
			GetRes(Const.Database.DependencyTeacherGroup);
			GetRes(Const.Database.DependencyTerm); 
			GetRes(Const.Database.DependencyClassRoom); 
			GetRes(Const.Database.DependencyCourseLesson);
			GetRes(Const.Database.DependencyClassRoomGroup); 
			GetRes(Const.Database.DependencyCourseGroup); 
			GetRes(Const.Database.DependencyClassDefault); 
			GetRes(Const.Database.DependencyCourseDefault); 
			GetRes(Const.Database.DependencyLesson);
			GetRes(Const.Database.DependencyLessonDelete); 
			GetRes(Const.Database.DependencyLessonChange); 
			GetRes(Const.Database.DependencyLessonClosed);
			GetRes(Const.Database.ValidateStuWinLoginExist);
			GetRes(Const.Database.ValidateTeaWinLoginExist);
			GetRes(Const.Database.ValidateStuComNameExist);
			GetRes(Const.Database.ValidateTeaComNameExist);
			GetRes(Const.Database.ValidateTeaProfNameExist);
			GetRes(Const.Database.ValidateStuForeignExist);
			GetRes(Const.Database.ValidateTeaForeignExist);
			GetRes(Const.Database.ValidateStuGrForeignExist);
			GetRes(Const.Database.ValidateTeaGrForeignExist);
			GetRes(Const.Database.ValidateStuGrNameExist);
			GetRes(Const.Database.ValidateTeaGrNameExist);
			GetRes(Const.Database.ValidateStuLoginNameExist);
			GetRes(Const.Database.ValidateTermNameExist);
			GetRes(Const.Database.ValidateTermExcludeLesson);
			GetRes(Const.Database.ValidateCourseNameExist);
			GetRes(Const.Database.ValidateClassRoomNameExist);
			GetRes(Const.Database.ValidateClassRoomKeyExist);
			GetRes(Const.Database.ValidateCourseAltKeyExist);
			GetRes(Const.Database.ValidateCourseLessonExist);
			GetRes(Const.Database.ValidateClassRmGroupExist);
			GetRes(Const.Database.ValidateCourseGroupExist);
			GetRes(Const.Database.ValidateTermOverlapping);
			GetRes(Const.Database.Mesg_ErrorOpenDB); 
			GetRes(Const.Database.Mesg_ErrorOpenOleDB);
			GetRes(Const.Database.Mesg_ErrorConnectDB);
			GetRes(Const.Database.Mesg_Error);
			GetRes(Const.Database.Mesg_CantUpgrade);
			GetRes(Const.Database.Mesg_UsingTestDatabase); 
			GetRes(Const.Database.Mesg_Using); 
			GetRes(Const.Database.Mesg_DatabaseError);
			GetRes(Const.Database.Mesg_AccessDB_Locked);
			// FrmLanguageSettings_ group, starting with the lower-case caption member.
			GetRes(Const.FrmLanguageSettings.caption);
			GetRes(Const.FrmLanguageSettings.buttonOK);
			GetRes(Const.FrmLanguageSettings.buttonHelp); 
			GetRes(Const.FrmLanguageSettings.radioButtonEnglish); 
			GetRes(Const.FrmLanguageSettings.radioButtonFrench); 
			GetRes(Const.FrmLanguageSettings.radioButtonGerman);
			GetRes(Const.FrmLanguageSettings.radioButtonSpanish); 
			GetRes(Const.FrmLanguageSettings.groupBoxLanguage);
			// The two FrmStartUpScreen_ keys.
			GetRes(Const.FrmStartUpScreen.Caption);
			GetRes(Const.FrmStartUpScreen.labelMessage);
			// FrmLessonTimeMan_ group. The CantDeleteLessonTime call requests the value that
			// carries the Mesg_ segment.
			GetRes(Const.FrmLessonTimeMan.Caption);
			GetRes(Const.FrmLessonTimeMan.GroupBox);
			GetRes(Const.FrmLessonTimeMan.buttonDefault); 
			GetRes(Const.FrmLessonTimeMan.menuAdd); 
			GetRes(Const.FrmLessonTimeMan.menuEdit);
			GetRes(Const.FrmLessonTimeMan.menuDelete); 
			GetRes(Const.FrmLessonTimeMan.menuDefault); 
			GetRes(Const.FrmLessonTimeMan.ListName); 
			GetRes(Const.FrmLessonTimeMan.ListStartDayTime); 
			GetRes(Const.FrmLessonTimeMan.ListEndDayTime); 
			GetRes(Const.FrmLessonTimeMan.Mesg_Error); 
			GetRes(Const.FrmLessonTimeMan.Mesg_NoneSelected); 
			GetRes(Const.FrmLessonTimeMan.CantDeleteLessonTime); 
			GetRes(Const.FrmLessonTimeMan.Mesg_SelectOnlyOne); 
			GetRes(Const.FrmLessonTimeMan.Mesg_CantDeleteCurrent); 
			// The three FrmAbout_ keys.
			GetRes(Const.FrmAbout.Caption);
			GetRes(Const.FrmAbout.buttonOK); 
			GetRes(Const.FrmAbout.labelTekst);
			// FrmCourseLesson_ group. Its View_Les_ keys are fetched separately from the
			// FrmCourse_ keys that share the same member names.
			GetRes(Const.FrmCourseLesson.Caption);
			GetRes(Const.FrmCourseLesson.groupBoxCourseLesson); 
			GetRes(Const.FrmCourseLesson.buttonAssign); 
			GetRes(Const.FrmCourseLesson.buttonClose); 
			GetRes(Const.FrmCourseLesson.buttonHelp); 
			GetRes(Const.FrmCourseLesson.menuItemAssign);
			GetRes(Const.FrmCourseLesson.View_Les_NoRecur);
			GetRes(Const.FrmCourseLesson.View_Les_Daily); 
			GetRes(Const.FrmCourseLesson.View_Les_WorkDay); 
			GetRes(Const.FrmCourseLesson.View_Les_Weekly); 
			GetRes(Const.FrmCourseLesson.ListViewClassRoom); 
			GetRes(Const.FrmCourseLesson.ListViewDate);
			GetRes(Const.FrmCourseLesson.ListViewTimeFrom); 
			GetRes(Const.FrmCourseLesson.ListViewTimeTo); 
			GetRes(Const.FrmCourseLesson.ListViewTeacher); 
			GetRes(Const.FrmCourseLesson.ListViewLessonStatus); 
			GetRes(Const.FrmCourseLesson.ListViewRecurring);
			GetRes(Const.FrmCourseLesson.ListViewComment);
			GetRes(Const.FrmCourseLesson.listCompleted); 
			GetRes(Const.FrmCourseLesson.listPassed); 
			GetRes(Const.FrmCourseLesson.listTeacherNotPart);
			GetRes(Const.FrmCourseLesson.listNotCompleted);
			GetRes(Const.FrmCourseLesson.Mesg_Error);
			GetRes(Const.FrmCourseLesson.Mesg_NoneSelected); 
			GetRes(Const.FrmCourseLesson.Mesg_NoTeacher); 
			GetRes(Const.FrmCourseLesson.Mesg_CantChangeInPast); 
			GetRes(Const.FrmCourseLesson.Mesg_CantChangeTeacher);
			// FrmClassRoomImpFile_ group, including its ImpErr keys.
			GetRes(Const.FrmClassRoomImpFile.Caption);
			GetRes(Const.FrmClassRoomImpFile.tabPageSingle);
			GetRes(Const.FrmClassRoomImpFile.tabPageMulti);
			GetRes(Const.FrmClassRoomImpFile.groupBoxSingleTo);
			GetRes(Const.FrmClassRoomImpFile.groupBoxSingle);
			GetRes(Const.FrmClassRoomImpFile.groupBoxMulti);
			GetRes(Const.FrmClassRoomImpFile.buttonNewGroup);
			GetRes(Const.FrmClassRoomImpFile.buttonCancel);
			GetRes(Const.FrmClassRoomImpFile.buttonBrowse);
			GetRes(Const.FrmClassRoomImpFile.buttonImportAll);
			GetRes(Const.FrmClassRoomImpFile.buttonHelp);
			GetRes(Const.FrmClassRoomImpFile.labelSingleName);
			GetRes(Const.FrmClassRoomImpFile.labelSingleAltKey);
			GetRes(Const.FrmClassRoomImpFile.labelMultiName);
			GetRes(Const.FrmClassRoomImpFile.labelMultiAltKey);
			GetRes(Const.FrmClassRoomImpFile.labelGroupName);
			GetRes(Const.FrmClassRoomImpFile.labelGroupAltKey);
			GetRes(Const.FrmClassRoomImpFile.Truncated);
			GetRes(Const.FrmClassRoomImpFile.NewLine);
			GetRes(Const.FrmClassRoomImpFile.listAction);
			GetRes(Const.FrmClassRoomImpFile.listName);
			GetRes(Const.FrmClassRoomImpFile.ForeignID);
			GetRes(Const.FrmClassRoomImpFile.GroupName);
			GetRes(Const.FrmClassRoomImpFile.GroupForeignID);
			GetRes(Const.FrmClassRoomImpFile.listNew);
			GetRes(Const.FrmClassRoomImpFile.listReplace);
			GetRes(Const.FrmClassRoomImpFile.listError);
			GetRes(Const.FrmClassRoomImpFile.listErrorText);
			GetRes(Const.FrmClassRoomImpFile.ImpErrDatabase);
			GetRes(Const.FrmClassRoomImpFile.ImpErrDupFID);
			GetRes(Const.FrmClassRoomImpFile.ImpErrDupName);
			GetRes(Const.FrmClassRoomImpFile.ImpErrMissingGroup);
			GetRes(Const.FrmClassRoomImpFile.ImpErrMissingName);
			GetRes(Const.FrmClassRoomImpFile.Mesg_CantFindFile);
			GetRes(Const.FrmClassRoomImpFile.Mesg_Error);
			GetRes(Const.FrmClassRoomImpFile.labelGroup);
			GetRes(Const.FrmClassRoomImpFile.listCRForeignID);
			// FrmCourseImpFile_ group. AltKey_In2Period is fetched before
			// ImpErrUnknownMainTeacher, the reverse of their declaration order.
			GetRes(Const.FrmCourseImpFile.Caption);
			GetRes(Const.FrmCourseImpFile.tabPageSingle);
			GetRes(Const.FrmCourseImpFile.tabPageMulti);
			GetRes(Const.FrmCourseImpFile.groupBoxSingleTo);
			GetRes(Const.FrmCourseImpFile.groupBoxSingle);
			GetRes(Const.FrmCourseImpFile.groupBoxMultiTo);
			GetRes(Const.FrmCourseImpFile.groupBoxMulti);
			GetRes(Const.FrmCourseImpFile.buttonNewGroup);
			GetRes(Const.FrmCourseImpFile.buttonNewTerm);
			GetRes(Const.FrmCourseImpFile.buttonCancel);
			GetRes(Const.FrmCourseImpFile.buttonBrowse);
			GetRes(Const.FrmCourseImpFile.buttonImportAll);
			GetRes(Const.FrmCourseImpFile.buttonHelp);
			GetRes(Const.FrmCourseImpFile.labelSingleName);
			GetRes(Const.FrmCourseImpFile.labelSingleAltKey);
			GetRes(Const.FrmCourseImpFile.labelMultiName);
			GetRes(Const.FrmCourseImpFile.labelMultiAltKey);
			GetRes(Const.FrmCourseImpFile.labelGroupName);
			GetRes(Const.FrmCourseImpFile.labelGroupAltKey);
			GetRes(Const.FrmCourseImpFile.labelSingleComment);
			GetRes(Const.FrmCourseImpFile.labelMultiComment);
			GetRes(Const.FrmCourseImpFile.labelTerm);
			GetRes(Const.FrmCourseImpFile.labelGroup);
			GetRes(Const.FrmCourseImpFile.labelmultiMainTeacher);
			GetRes(Const.FrmCourseImpFile.labelMainTeacher);
			GetRes(Const.FrmCourseImpFile.Truncated);
			GetRes(Const.FrmCourseImpFile.NewLine);
			GetRes(Const.FrmCourseImpFile.labelDefaultColor);
			GetRes(Const.FrmCourseImpFile.labelMultiDefaultColor);
			GetRes(Const.FrmCourseImpFile.listDefaultColor);
			GetRes(Const.FrmCourseImpFile.listAction);
			GetRes(Const.FrmCourseImpFile.listName);
			GetRes(Const.FrmCourseImpFile.listErrorText);
			GetRes(Const.FrmCourseImpFile.ForeignID);
			GetRes(Const.FrmCourseImpFile.GroupName);
			GetRes(Const.FrmCourseImpFile.GroupForeignID);
			GetRes(Const.FrmCourseImpFile.listComment);
			GetRes(Const.FrmCourseImpFile.Mesg_CantFindFile);
			GetRes(Const.FrmCourseImpFile.Mesg_Error);
			GetRes(Const.FrmCourseImpFile.listNew);
			GetRes(Const.FrmCourseImpFile.listReplace);
			GetRes(Const.FrmCourseImpFile.ImpErrDatabase);
			GetRes(Const.FrmCourseImpFile.ImpErrDupFID);
			GetRes(Const.FrmCourseImpFile.ImpErrDupName);
			GetRes(Const.FrmCourseImpFile.ImpErrMissingGroup);
			GetRes(Const.FrmCourseImpFile.ImpErrMissingName);
			GetRes(Const.FrmCourseImpFile.ImpErrWrongColor);
			GetRes(Const.FrmCourseImpFile.AltKey_In2Period);
			GetRes(Const.FrmCourseImpFile.ImpErrUnknownMainTeacher);
			GetRes(Const.FrmCourseImpFile.Mesg_SelectTerm);
			GetRes(Const.FrmCourseImpFile.listMainTeacherFID);
			GetRes(Const.FrmCourseImpFile.listMainTeacher);
			// FrmClassesImpFile_ group.
			GetRes(Const.FrmClassesImpFile.Caption);
			GetRes(Const.FrmClassesImpFile.groupBoxFormat);
			GetRes(Const.FrmClassesImpFile.buttonCancel);
			GetRes(Const.FrmClassesImpFile.buttonBrowse);
			GetRes(Const.FrmClassesImpFile.buttonImportAll);
			GetRes(Const.FrmClassesImpFile.buttonHelp);
			GetRes(Const.FrmClassesImpFile.labelCourseAltKey);
			GetRes(Const.FrmClassesImpFile.labelMemberAltKey);
			GetRes(Const.FrmClassesImpFile.labelIsMainTeacher);
			GetRes(Const.FrmClassesImpFile.NewLine);
			GetRes(Const.FrmClassesImpFile.Truncated);
			GetRes(Const.FrmClassesImpFile.listAction);
			GetRes(Const.FrmClassesImpFile.listErrorText);
			GetRes(Const.FrmClassesImpFile.listCourseForeignID);
			GetRes(Const.FrmClassesImpFile.listCourseName);
			GetRes(Const.FrmClassesImpFile.listMemberForeignID);
			GetRes(Const.FrmClassesImpFile.listMemberName);
			GetRes(Const.FrmClassesImpFile.listMemberType);
			GetRes(Const.FrmClassesImpFile.listIsDefaultTeacher);
			GetRes(Const.FrmClassesImpFile.listTeacher);
			GetRes(Const.FrmClassesImpFile.listStudent);
			GetRes(Const.FrmClassesImpFile.listTeacherGroup);
			GetRes(Const.FrmClassesImpFile.listStudentGroup);
			GetRes(Const.FrmClassesImpFile.listYes);
			GetRes(Const.FrmClassesImpFile.listNo);
			GetRes(Const.FrmClassesImpFile.listError);
			GetRes(Const.FrmClassesImpFile.listNoError);
			GetRes(Const.FrmClassesImpFile.listNew);
			GetRes(Const.FrmClassesImpFile.listExisting);
			GetRes(Const.FrmClassesImpFile.listDelete);
			GetRes(Const.FrmClassesImpFile.UnknownCourse);
			GetRes(Const.FrmClassesImpFile.UnknownMember);
			GetRes(Const.FrmClassesImpFile.listClosedPeriod);
			GetRes(Const.FrmClassesImpFile.Mesg_CantFindFile);
			GetRes(Const.FrmClassesImpFile.Mesg_Error);
			GetRes(Const.FrmClassesImpFile.Mesg_DeleteMember);
			// FrmLessonImpFile_ group. The four constants whose values contain ist are requested
			// with those exact values.
			GetRes(Const.FrmLessonImpFile.Caption);
			GetRes(Const.FrmLessonImpFile.groupBoxFormat);
			GetRes(Const.FrmLessonImpFile.buttonCancel);
			GetRes(Const.FrmLessonImpFile.buttonBrowse);
			GetRes(Const.FrmLessonImpFile.buttonImportAll);
			GetRes(Const.FrmLessonImpFile.buttonHelp);
			GetRes(Const.FrmLessonImpFile.NewLine);
			GetRes(Const.FrmLessonImpFile.Truncated);
			GetRes(Const.FrmLessonImpFile.listAction);
			GetRes(Const.FrmLessonImpFile.listErrorText);
			GetRes(Const.FrmLessonImpFile.listCourseForeignID);
			GetRes(Const.FrmLessonImpFile.listCourseName);
			GetRes(Const.FrmLessonImpFile.listError);
			GetRes(Const.FrmLessonImpFile.listInsert);
			GetRes(Const.FrmLessonImpFile.listReplace);
			GetRes(Const.FrmLessonImpFile.listLessonDate);
			GetRes(Const.FrmLessonImpFile.listStartTime);
			GetRes(Const.FrmLessonImpFile.listEndTime);
			GetRes(Const.FrmLessonImpFile.listLessonForeignID);
			GetRes(Const.FrmLessonImpFile.labelCourseAltKey);
			GetRes(Const.FrmLessonImpFile.labelLessonDate);
			GetRes(Const.FrmLessonImpFile.labelStartTime);
			GetRes(Const.FrmLessonImpFile.labelEndTime);
			GetRes(Const.FrmLessonImpFile.labelLessonAltKey);
			GetRes(Const.FrmLessonImpFile.labelTeacherAltKey);
			GetRes(Const.FrmLessonImpFile.Mesg_CantFindFile);
			GetRes(Const.FrmLessonImpFile.Mesg_Error);
			GetRes(Const.FrmLessonImpFile.DateOutsideTerm);
			GetRes(Const.FrmLessonImpFile.EndBeforeStart);
			GetRes(Const.FrmLessonImpFile.UnknownCourse);
			GetRes(Const.FrmLessonImpFile.UnknownError);
			GetRes(Const.FrmLessonImpFile.WrongDate);
			GetRes(Const.FrmLessonImpFile.WrongTime);
			GetRes(Const.FrmLessonImpFile.DuplicateLessonAltKey);
			GetRes(Const.FrmLessonImpFile.listCRForeignID);
			GetRes(Const.FrmLessonImpFile.listClassRoomName);
			GetRes(Const.FrmLessonImpFile.labelClassRoomAltKey);
			GetRes(Const.FrmLessonImpFile.UnknownClassRoom);
			GetRes(Const.FrmLessonImpFile.UnknownTeacher);
			GetRes(Const.FrmLessonImpFile.listTeacherForeignID);
			GetRes(Const.FrmLessonImpFile.listTeacherName);
			GetRes(Const.FrmLessonImpFile.DatabaseError);
			GetRes(Const.FrmLessonImpFile.DateToOld);
			GetRes(Const.FrmLessonImpFile.Not_Changed);
			// FrmTabReportCourse_ group, ending with the three Status_ keys.
			GetRes(Const.FrmTabReportCourse.Caption);
			GetRes(Const.FrmTabReportCourse.groupBox);
			GetRes(Const.FrmTabReportCourse.labelCourse);
			GetRes(Const.FrmTabReportCourse.labelDate);
			GetRes(Const.FrmTabReportCourse.labelTime);
			GetRes(Const.FrmTabReportCourse.tabPageCourse);
			GetRes(Const.FrmTabReportCourse.tabPageLesson);
			GetRes(Const.FrmTabReportCourse.tabPageStuInLesson);
			GetRes(Const.FrmTabReportCourse.tabPageEventInLesson);
			GetRes(Const.FrmTabReportCourse.buttonClose);
			GetRes(Const.FrmTabReportCourse.buttonExport);
			GetRes(Const.FrmTabReportCourse.buttonHelp);
			GetRes(Const.FrmTabReportCourse.buttonOptions);
			GetRes(Const.FrmTabReportCourse.buttonStop);
			GetRes(Const.FrmTabReportCourse.listGroupName);
			GetRes(Const.FrmTabReportCourse.listCourseName);
			GetRes(Const.FrmTabReportCourse.listTerm);
			GetRes(Const.FrmTabReportCourse.listViewStudents);
			GetRes(Const.FrmTabReportCourse.listViewEvents);
			GetRes(Const.FrmTabReportCourse.listLessonDate);
			GetRes(Const.FrmTabReportCourse.listTeacherName);
			GetRes(Const.FrmTabReportCourse.listComment);
			GetRes(Const.FrmTabReportCourse.listStudentName);
			GetRes(Const.FrmTabReportCourse.listForeignID);
			GetRes(Const.FrmTabReportCourse.listWindowsLogin);
			GetRes(Const.FrmTabReportCourse.listComputerName);
			GetRes(Const.FrmTabReportCourse.listStartTime);
			GetRes(Const.FrmTabReportCourse.listEndTime);
			GetRes(Const.FrmTabReportCourse.listLessonTime);
			GetRes(Const.FrmTabReportCourse.listEvent);
			GetRes(Const.FrmTabReportCourse.listLessonSnooze);
			GetRes(Const.FrmTabReportCourse.listLessonPlanned);
			GetRes(Const.FrmTabReportCourse.listLessonHeld);
			GetRes(Const.FrmTabReportCourse.listCourseAttendance);
			GetRes(Const.FrmTabReportCourse.listEnrolledStudents);
			GetRes(Const.FrmTabReportCourse.listLessonAttendance);
			GetRes(Const.FrmTabReportCourse.listLessonAttendanceP);
			GetRes(Const.FrmTabReportCourse.listHeld);
			GetRes(Const.FrmTabReportCourse.listAttendance);
			GetRes(Const.FrmTabReportCourse.Mesg_NoOutData);
			GetRes(Const.FrmTabReportCourse.Mesg_NoCourseSelected);
			GetRes(Const.FrmTabReportCourse.Mesg_NoLessonSelected);
			GetRes(Const.FrmTabReportCourse.Status_ExportAbort);
			GetRes(Const.FrmTabReportCourse.Status_ExportComplete);
			GetRes(Const.FrmTabReportCourse.Status_Export);
			// FrmTabReportStuTea_ group.
			GetRes(Const.FrmTabReportStuTea.CaptionStudent);
			GetRes(Const.FrmTabReportStuTea.CaptionTeacher);
			GetRes(Const.FrmTabReportStuTea.groupBoxStudent);
			GetRes(Const.FrmTabReportStuTea.groupBoxTeacher);
			GetRes(Const.FrmTabReportStuTea.buttonClose);
			GetRes(Const.FrmTabReportStuTea.buttonStartExport);
			GetRes(Const.FrmTabReportStuTea.buttonStopExport);
			GetRes(Const.FrmTabReportStuTea.buttonHelp);
			GetRes(Const.FrmTabReportStuTea.buttonOptions);
			GetRes(Const.FrmTabReportStuTea.listGroupName);
			GetRes(Const.FrmTabReportStuTea.listStudent);
			GetRes(Const.FrmTabReportStuTea.listTeacher);
			GetRes(Const.FrmTabReportStuTea.listForeignID);
			GetRes(Const.FrmTabReportStuTea.listWindowsLogin);
			GetRes(Const.FrmTabReportStuTea.listComputerName);
			GetRes(Const.FrmTabReportStuTea.listComment);
			GetRes(Const.FrmTabReportStuTea.listAllTeacher);
			GetRes(Const.FrmTabReportStuTea.listAllStudent);
			GetRes(Const.FrmTabReportStuTea.listCourseName);
			GetRes(Const.FrmTabReportStuTea.listTerm);
			GetRes(Const.FrmTabReportStuTea.listPlannedCount);
			GetRes(Const.FrmTabReportStuTea.listLessonDate);
			GetRes(Const.FrmTabReportStuTea.listLessonTime);
			GetRes(Const.FrmTabReportStuTea.listLessonSnooze);
			GetRes(Const.FrmTabReportStuTea.listStartTime);
			GetRes(Const.FrmTabReportStuTea.listEndTime);
			GetRes(Const.FrmTabReportStuTea.listEvent);
			GetRes(Const.FrmTabReportStuTea.listAttendance);
			GetRes(Const.FrmTabReportStuTea.listHeld);
			GetRes(Const.FrmTabReportStuTea.listEnrolled);
			GetRes(Const.FrmTabReportStuTea.listLessonHeld);
			GetRes(Const.FrmTabReportStuTea.listEnrolledLessons);
			GetRes(Const.FrmTabReportStuTea.listAttendanceLessons);
			GetRes(Const.FrmTabReportStuTea.listAbsenceLessons);
			GetRes(Const.FrmTabReportStuTea.listAttendanceP);
			GetRes(Const.FrmTabReportStuTea.listAbsenceP);
			GetRes(Const.FrmTabReportStuTea.listCurriculumP);
			GetRes(Const.FrmTabReportStuTea.tabPageCourse);
			GetRes(Const.FrmTabReportStuTea.tabPageEventInLesson);
			GetRes(Const.FrmTabReportStuTea.tabPageLesson);
			GetRes(Const.FrmTabReportStuTea.tabPageStudent);
			GetRes(Const.FrmTabReportStuTea.tabPageTeacher);
			GetRes(Const.FrmTabReportStuTea.labelTeacher);
			GetRes(Const.FrmTabReportStuTea.labelStudent);
			GetRes(Const.FrmTabReportStuTea.labelCourse);
			GetRes(Const.FrmTabReportStuTea.labelDate);
			GetRes(Const.FrmTabReportStuTea.labelTime);
			GetRes(Const.FrmTabReportStuTea.Mesg_NoStudentSelected);
			GetRes(Const.FrmTabReportStuTea.Mesg_NoTeacherSelected);
			GetRes(Const.FrmTabReportStuTea.Mesg_NoCourseSelected);
			GetRes(Const.FrmTabReportStuTea.Mesg_NoLessonSelected);
			GetRes(Const.FrmTabReportStuTea.Status_ExportAbort);
			GetRes(Const.FrmTabReportStuTea.Status_ExportComplete);
			GetRes(Const.FrmTabReportStuTea.Status_Export);
			// FrmReportStuTeaExport_ group, including QouteNone and labelQoute as spelled.
			GetRes(Const.FrmReportStuTeaExport.CaptionStudent);
			GetRes(Const.FrmReportStuTeaExport.CaptionTeacher);
			GetRes(Const.FrmReportStuTeaExport.groupBoxSelection);
			GetRes(Const.FrmReportStuTeaExport.groupBoxDateTime);
			GetRes(Const.FrmReportStuTeaExport.groupBoxFileName);
			GetRes(Const.FrmReportStuTeaExport.groupBoxFormat);
			GetRes(Const.FrmReportStuTeaExport.buttonBrowse);
			GetRes(Const.FrmReportStuTeaExport.buttonOK);
			GetRes(Const.FrmReportStuTeaExport.buttonCancel);
			GetRes(Const.FrmReportStuTeaExport.buttonHelp);
			GetRes(Const.FrmReportStuTeaExport.checkBoxCourseInfo);
			GetRes(Const.FrmReportStuTeaExport.radioButtonAllCourse);
			GetRes(Const.FrmReportStuTeaExport.radioButtonSelectedCourse);
			GetRes(Const.FrmReportStuTeaExport.checkBoxLessonInfo);
			GetRes(Const.FrmReportStuTeaExport.radioButtonAllLesson);
			GetRes(Const.FrmReportStuTeaExport.radioButtonHeldLesson);
			GetRes(Const.FrmReportStuTeaExport.radioButtonEnrolledLesson);
			GetRes(Const.FrmReportStuTeaExport.radioButtonEnrolledHeldLesson);
			GetRes(Const.FrmReportStuTeaExport.radioButtonAbsenceLesson);
			GetRes(Const.FrmReportStuTeaExport.checkBoxEventInfo);
			GetRes(Const.FrmReportStuTeaExport.radioButtonRegionalSetting);
			GetRes(Const.FrmReportStuTeaExport.radioButtonInternalSetting);
			GetRes(Const.FrmReportStuTeaExport.radioButtonAllStu);
			GetRes(Const.FrmReportStuTeaExport.radioButtonSelectedStu);
			GetRes(Const.FrmReportStuTeaExport.radioButtonSelectedStuGroup);
			GetRes(Const.FrmReportStuTeaExport.radioButtonAllTea);
			GetRes(Const.FrmReportStuTeaExport.radioButtonSelectedTea);
			GetRes(Const.FrmReportStuTeaExport.radioButtonSelectedTeaGroup);
			GetRes(Const.FrmReportStuTeaExport.QouteNone);
			GetRes(Const.FrmReportStuTeaExport.labelQoute);
			GetRes(Const.FrmReportStuTeaExport.labelSeperator);
			GetRes(Const.FrmReportStuTeaExport.checkBoxColHead);
			// FrmReportCourseExport_ group.
			GetRes(Const.FrmReportCourseExport.Caption);
			GetRes(Const.FrmReportCourseExport.groupBoxSelection);
			GetRes(Const.FrmReportCourseExport.groupBoxDateTime);
			GetRes(Const.FrmReportCourseExport.groupBoxFormat);
			GetRes(Const.FrmReportCourseExport.groupBoxFileName);
			GetRes(Const.FrmReportCourseExport.radioButtonAllCourse);
			GetRes(Const.FrmReportCourseExport.radioButtonSelectedCourse);
			GetRes(Const.FrmReportCourseExport.radioButtonSelectedCourseGroup);
			GetRes(Const.FrmReportCourseExport.checkBoxLessonInfo);
			GetRes(Const.FrmReportCourseExport.radioButtonAllLesson);
			GetRes(Const.FrmReportCourseExport.radioButtonHeldLesson);
			GetRes(Const.FrmReportCourseExport.radioButtonNotHeldLesson);
			GetRes(Const.FrmReportCourseExport.checkBoxStudentInfo);
			GetRes(Const.FrmReportCourseExport.radioButtonAllStudent);
			GetRes(Const.FrmReportCourseExport.radioButtonAtten);
			GetRes(Const.FrmReportCourseExport.radioButtonNotAtten);
			GetRes(Const.FrmReportCourseExport.checkBoxEventInfo);
			GetRes(Const.FrmReportCourseExport.radioButtonRegionalSetting);
			GetRes(Const.FrmReportCourseExport.radioButtonInternalSetting);
			GetRes(Const.FrmReportCourseExport.labelQoute);
			GetRes(Const.FrmReportCourseExport.labelSeperator);
			GetRes(Const.FrmReportCourseExport.checkBoxColHead);
			GetRes(Const.FrmReportCourseExport.buttonBrowse);
			GetRes(Const.FrmReportCourseExport.buttonOK);
			GetRes(Const.FrmReportCourseExport.buttonCancel);
			GetRes(Const.FrmReportCourseExport.buttonHelp);
			// FrmImportWizard_ group, with one checkBox key for each kind listed in that class.
			GetRes(Const.FrmImportWizard.Caption);
			GetRes(Const.FrmImportWizard.buttonBrowse);
			GetRes(Const.FrmImportWizard.buttonClose);
			GetRes(Const.FrmImportWizard.buttonImportAll);
			GetRes(Const.FrmImportWizard.buttonHelp);
			GetRes(Const.FrmImportWizard.groupBoxImport);
			GetRes(Const.FrmImportWizard.checkBoxClassRoom);
			GetRes(Const.FrmImportWizard.checkBoxTeacher);
			GetRes(Const.FrmImportWizard.checkBoxTeacherGroup);
			GetRes(Const.FrmImportWizard.checkBoxStudent);
			GetRes(Const.FrmImportWizard.checkBoxStudentGroup);
			GetRes(Const.FrmImportWizard.checkBoxCourse);
			GetRes(Const.FrmImportWizard.checkBoxCourseMember);
			GetRes(Const.FrmImportWizard.checkBoxLesson);
			// FrmCleanup_ keys, the last ones fetched.
			GetRes(Const.FrmCleanup.Caption);
			GetRes(Const.FrmCleanup.groupBoxCleanup);
			GetRes(Const.FrmCleanup.labelTerm);
			GetRes(Const.FrmCleanup.labelDate);
			GetRes(Const.FrmCleanup.buttonCleanUp);
			GetRes(Const.FrmCleanup.buttonClose);
			GetRes(Const.FrmCleanup.buttonHelp);
			GetRes(Const.FrmCleanup.Mesg_DoCleanup);
			GetRes(Const.FrmCleanup.Mesg_DoCleanup_Cap);
			// Logs how many entries the dictionary now holds. ChangeLanguage compares this same
			// count with 100 on a later call to decide whether a reload can be skipped.
			MyDebug.DoDebug("Loaded in Dictionary: "+ MyDict.Count.ToString());
		}
		/// <summary>
		/// Builds a "number (date)" string from a file-based resource named VersionNumber in the
		/// application's startup folder. For example, entries "A" and "B" produce "A (B)". Any
		/// exception is logged and an empty string is returned. Neither rm nor the dictionary is
		/// used.
		/// </summary>
		public string GetVersionNumber()
		{
			string VersionNo="";
			string VersionNo_Raw="";
			string VersionDate="";
			try
			{
				// CreateFileBasedResourceManager reads .resources files from
				// Application.StartupPath instead of resources embedded in the assembly; a null
				// third argument selects the default resource set type.
				ResourceManager rVersionNumber = ResourceManager.CreateFileBasedResourceManager("VersionNumber", Application.StartupPath, null);
				// The invariant culture is passed, so VersionNo comes from the neutral file
				// whatever the thread's UI culture is.
				VersionNo_Raw = rVersionNumber.GetString("VersionNo",new CultureInfo(""));
				// No culture is passed here, so this read follows the calling thread's UI culture,
				// falling back to the neutral file.
				VersionDate = rVersionNumber.GetString("VersionDate");
				// Assigned only after both reads return, so any exception leaves VersionNo empty.
				// A null from either GetString is formatted as an empty string, so entries "A" and
				// none give "A ()".
				VersionNo = string.Format("{0} ({1})",VersionNo_Raw,VersionDate);
			}
			catch(Exception e)
			{
				// Only the exception message is logged. The caller receives an empty string with
				// no other signal of the failure.
				MyDebug.DoError(e.Message);
			}
			return VersionNo;
		}
	}
}
