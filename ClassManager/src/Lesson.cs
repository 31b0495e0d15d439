/*
 * Lesson holds the fields of one lesson entry. The default constructor gives a new, unlinked
 * lesson: the New status, -1 IDs, empty strings, the not-held status and no chart item. The copy
 * constructor takes every field from another lesson and gives it its own teacher list.
 */
namespace ClassManager
{
	public class Lesson
	{
		public long ID;
		public long CourseID;
		public long ClassRoomID;
		public string AltKey;
		public string Date;
		public string TimeFrom;
		public string TimeTo;
		public string  Snooze;
		public long Status;
		public string Comment;
		public string ClassRoomName;
		public string CourseName;
		public long Recurring;
		public BaseStatus BaseStatus;
		public System.Collections.ArrayList TeacherInLesson;
		public bool IsShown;
		/// <summary>
		/// gte is null by default, and the copy constructor shares the same object instead of
		/// duplicating it.
		/// </summary>
		public cyvoTia.IphDataEntity_GantTime2 gte;

		public Lesson()
		{
			TeacherInLesson = new System.Collections.ArrayList();
			BaseStatus = BaseStatus.New;
			ClassRoomID = -1;
			AltKey = "";
			ClassRoomName = "";
			Comment = "";
			CourseID = -1;
			CourseName = "";
			Date = "";
			gte = null;
			ID = -1;
			Recurring = 0;
			// Status holds a value taken from LessonStatus and is stored as a long.
			Status = LessonStatus.NotHeld;
			TimeFrom = "";
			TimeTo = "";
			Snooze = "";
			IsShown = false;
		}

		public Lesson(Lesson OldLesson)
		{
			BaseStatus = OldLesson.BaseStatus;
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
			TeacherInLesson = new System.Collections.ArrayList();
			// ArrayList.Clone copies only the list itself, so the teacher entries are shared with
			// the source lesson.
			TeacherInLesson = (System.Collections.ArrayList)OldLesson.TeacherInLesson.Clone();
		}
	}
}
