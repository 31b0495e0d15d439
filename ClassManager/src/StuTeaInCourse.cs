/*
 * Links a student or teacher to a course. The copy constructor copies all five fields, but the
 * default constructor leaves TimeFrom null, unlike DTL_Name, so readers of a fresh instance must
 * allow for that.
 */
namespace ClassManager
{
	/// <summary>
	/// Summary description for StuTeaInCourse.
	/// </summary>
	public class StuTeaInCourse
	{
		public long StuTeaID;
		public long CourseID;
		public string DTL_Name;
		public string TimeFrom;
		public StuTeaRecordType RecordType;

		public StuTeaInCourse()
		{
			this.StuTeaID = -1;
			this.CourseID = 0;
			this.DTL_Name = "";
			this.RecordType = StuTeaRecordType.Student;
		}

		public StuTeaInCourse(StuTeaInCourse Old)
		{
			this.StuTeaID   = Old.StuTeaID;
			this.CourseID   = Old.CourseID;
			this.TimeFrom   = Old.TimeFrom;
			this.DTL_Name   = Old.DTL_Name;
			this.RecordType = Old.RecordType;
		}
	}
}
