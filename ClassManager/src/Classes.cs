/*
 * Shared vocabulary for the forms and the data layer: enums for a record's pending change, column
 * data types, statement outcomes, edit modes, import targets and record kinds, plus integer event
 * codes and the delegate signatures through which child forms notify their owner. Every *_DoEvent
 * delegate carries an int event number, whose meaning is fixed per form by the constants here or
 * by literals where the event is raised.
 */
using System;
using System.Collections;

namespace ClassManager
{
	/// <summary>
	/// Pending change carried by an in-memory record. FrmLessonTimeMan sets Deleted on a TimeTables
	/// just before passing it to LessonDb.InsertTimeTables, and drops it from its list only when
	/// that call returns true. Values are explicit, so reordering members leaves each member's
	/// number unchanged.
	/// </summary>
	public enum BaseStatus
	{
		NotChanged = 0,
		New = 1,
		Changed = 2,
		Deleted = 3
	}

	public enum DataType 
	{
		Numeric = 0,
		VarChar = 1,
		Char = 2
	}

	/// <summary>
	/// Outcome of one insert, update or delete statement.
	/// </summary>
	public enum RecordStatus
	{
		OK = 0,
		Fail = 1,
		RecordExist = 2,
		RecordNotExist = 3
	}

	public enum EditState
	{
		DoView = 0,
		DoEdit = 1,
		DoAddNew = 2,
		DoDelete = 3
	}

	/// <summary>
	/// Paired with a file path in ImportWizard_DoEvent, so one callback can serve every kind of
	/// import.
	/// </summary>
	public enum ImportType 
	{
		ClassRoom = 0,
		Teacher = 1,
		TeacherGroup = 2,
		Student = 3,
		StudentGroup = 4,
		Course = 5,
		CourseMember = 6,
		Lesson = 7
		}

	/// <summary>
	/// Lets one screen or handler serve both students and teachers; StuTeaHandler,
	/// ImportStuTea_DoEvent and the other StuTea delegates take it as the screen type.
	/// </summary>
	public enum StuTeaRecordType 
	{
		Student = 0,
		Teacher = 1
		}

	/// <summary>
	/// Tells GruppingHandler and NewGruppingHandler whether a Grupping belongs to a course or a
	/// classroom.
	/// </summary>
	public enum GrouppingRecordType 
	{
		Course = 0,
		ClassRoom = 1
		}

	public enum CleanUpFunction 
	{
		CopyOldTeacherInLesson = 0,
		DropTeacherInLesson = 1,
		GenerateStudInLesson = 2,
		DropStudentInLesson = 3,
		GenerateStudInCourse = 4,
		GenerateTeacInCourse = 5
	}

	/// <summary>
	/// Events FrmClassRoomImportFile raises to its owner (FrmMain: 1 new group, 2 refresh).
	/// </summary>
	public class ParentFunction
	{
		/// <summary>
		/// Kept as int constants rather than an enum because ClassRoomImportFile_DoEvent takes a
		/// plain int.
		/// </summary>
		public const int CreateGroup = 1;
		public const int UpdateData = 2;
	}

	/// <summary>
	/// Events FrmStuTeaGroupImportFile raises to its owner (FrmMain: 1 new group, 2 refresh).
	/// </summary>
	public enum ImportStuTeaGroup_DoEventType
	{
		DoNewGroup = 1,
		SelectGroup = 2
	}

	/// <summary>
	/// Events FrmCourse raises to its owner (FrmMain: 1 open the course's lessons, 2 rebuild the
	/// course tree after a delete).
	/// </summary>
	public class DoEventCodes
	{
		public const int ManageLesson = 1;
		public const int CleanUpCmdTeach = 2;
	}

	/// <summary>
	/// Events FrmCourseLesson raises to its owner (FrmMain: 1 a lesson's teachers changed, 2 save
	/// the lessons).
	/// </summary>
	public class CourseLesson_DoEvent_Task
	{
		public const int CourseLesson_Assign_Modify = 1;
		public const int CourseLesson_Assign_ReSchedule = 2;
	}

	public delegate void ClassRoomHandler(ClassRoom pClassRoom, BaseStatus pBaseStatus);
	public delegate void ClassesImportFile_DoEvent(int Event);
	public delegate void ClassRoomImportFile_DoEvent(int Event);
	public delegate void CourseHandler(Course pCourse, BaseStatus BaseStatus);
	public delegate void CourseImportFile_DoEvent(int Event, long PeriodID);
	public delegate void CourseLesson_DoEvent(int Event, Lesson pLesson);
	public delegate void Course_DoEvent(int Event, Course pCourse);
	public delegate void DatabaseConfig_DoEvent(int EventNo);
	public delegate void EditLessonHandler(Lesson pLesson, int LessonIndex, bool OnlyThisLesson);
	public delegate void GruppingHandler(Grupping pGrupping, GrouppingRecordType RecordType, BaseStatus pBaseStatus);
	public delegate void ImportStuTeaHandler(StuTeaRecordType ScreenType, StuTea StuTea, BaseStatus pBaseStatus);
	public delegate void ImportStuTeaGroup_DoEvent(StuTeaRecordType ScreenType, int EventNo);
	public delegate void ImportStuTea_DoEvent(StuTeaRecordType ScreenType, int EventNo);
	/// <summary>
	/// This is the one callback here that returns bool, so the listener can report a result back to
	/// the wizard.
	/// </summary>
	public delegate bool ImportWizard_DoEvent(int Event, ImportType TypeOfImport, string ImportFile);
	public delegate void LessonImportFile_DoEvent(int Event);
	/// <summary>
	/// FrmLessonTimeMan raises this with 1 after a time table is made the default and with 2 after
	/// one is deleted, passing that time table each time.
	/// </summary>
	public delegate void LessonTimeMan_DoEvent(int Event, TimeTables pTimeTables);
	public delegate void NewClassRoomHandler(ClassRoom pClassRoom);
	public delegate void NewClassRoom_DoEvent(int Event);
	public delegate void NewCourseHandlerNEW(Course pCourse, System.Collections.ArrayList pArStudentCourse, System.Collections.ArrayList pArStudentGroupCourse, System.Collections.ArrayList pArTeacherCourse, System.Collections.ArrayList pArTeacherGroupCourse);
	public delegate void NewCourse_DoChangeLesson(Lesson pLesson);
	public delegate void NewCourse_DoEvent(int Event);
	public delegate void NewGruppingHandler(Grupping pGrupping, GrouppingRecordType RecordType);
	public delegate void NewPeriodHandler(Period pPeriod, int Index);
	public delegate void NewStuTeaGroupHandler(StuTeaRecordType ScreenType);
	public delegate void NewStuTeaHandler(StuTea pStuTea, StuTeaRecordType RecordType);
	public delegate void PeriodHandler(Period pPeriod, BaseStatus pBaseStatus);
    public delegate void StuTeaGroupHandler(ClassManager.StuTeaRecordType ScreenType, StuTeaGroup pStuTeaGroup, ClassManager.BaseStatus BaseStatus);
	public delegate void StuTeaHandler(StuTeaRecordType ScreenType, StuTea pStuTea, BaseStatus BaseStatus);
}
