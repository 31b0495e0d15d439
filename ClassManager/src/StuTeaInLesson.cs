/*
 * Records one student or teacher's place in a lesson: lesson identity, date and time numbers,
 * status, room, course and teacher IDs, plus display and time strings. The copy constructor copies
 * all fourteen fields one by one. The default constructor sets every field, with StuTeaID and
 * LessonID at -1 and the other IDs at 0.
 */
namespace ClassManager
{
	/// <summary>
	/// Summary description for StuTeaInLesson.
	/// </summary>
	public class StuTeaInLesson
	{
		public long StuTeaID;
		public long LessonID;
		public long LessonDate;
		public long LessonFrom;
		public long LessonTo;
		public long LessonSnooze;
		public long LessonStatus;
		public long ClassRoomID;
		public long CourseID;
		public long TeacherID;
		public string DTL_Name;
		public string TimeFrom;
		public string TimeTo;
		public StuTeaRecordType RecordType;

		public StuTeaInLesson()
		{
			this.StuTeaID = -1;
			this.LessonID = -1;
			this.LessonDate = 0;
			this.LessonFrom = 0;
			this.LessonTo = 0;
			this.LessonSnooze = 0;
			// LessonStatus is stored as a long, so the NotHeld value must convert implicitly to
			// long.
			this.LessonStatus = ClassManager.LessonStatus.NotHeld;
			this.ClassRoomID = 0;
			this.CourseID = 0;
			this.TeacherID = 0;
			this.TimeFrom = "";
			this.TimeTo = "";
			this.DTL_Name = "";
			this.RecordType = StuTeaRecordType.Student;
		}

		public StuTeaInLesson(StuTeaInLesson Old)
		{
			this.StuTeaID     = Old.StuTeaID;
			this.LessonID     = Old.LessonID;
			this.LessonDate   = Old.LessonDate;
			this.LessonFrom   = Old.LessonFrom;
			this.LessonTo     = Old.LessonTo;
			this.LessonSnooze = Old.LessonSnooze;
			this.LessonStatus = Old.LessonStatus;
			this.ClassRoomID  = Old.ClassRoomID;
			this.CourseID     = Old.CourseID;
			this.TeacherID    = Old.TeacherID;
			this.TimeFrom     = Old.TimeFrom;
			this.TimeTo       = Old.TimeTo;
			this.DTL_Name     = Old.DTL_Name;
			this.RecordType   = Old.RecordType;
		}
	}
}
