/*
 * Course holds one course record in memory, and its constructor fills placeholder values: -1 for
 * IDs, empty strings, blue and white colours, and the New status. ReplaceContent copies every
 * field from another Course into this one. ValidateInsert runs two local checks, then passes the
 * record to the database singleton for its own checks, and returns the first failure together with
 * a localized message.
 */
namespace ClassManager
{
	using System;
	using System.Collections;
	using System.Drawing;

	/// <summary>
	/// Course Record, handles a record inside the Database
	/// </summary>
	public class Course : ClassManager.CRecord
	{
		public long ID;
		public long PeriodID;
		public long DefaultTeacherID;
		public string AltKey;
		public string Name;
		public string AltInfo;
		public long GroupNameID;
		public long BackColor;
		public long TextColor;
		public BaseStatus BaseStatus;
		public ArrayList Teachers;

		public Course()
		{
            ID = -1;
            PeriodID = -1;
            DefaultTeacherID = -1;
            AltKey = "";
            Name = "";
            AltInfo = "";
            GroupNameID = -1;
            // Colours are kept as ARGB integers in long fields, not as Color values.
            BackColor = System.Drawing.Color.Blue.ToArgb();
            TextColor = System.Drawing.Color.White.ToArgb();
			BaseStatus = BaseStatus.New;
			Teachers = new ArrayList();
		}

		public void ReplaceContent(Course pRecord)
		{
			ID = pRecord.ID;
			PeriodID = pRecord.PeriodID;
			DefaultTeacherID = pRecord.DefaultTeacherID;
            AltKey = pRecord.AltKey;
            Name = pRecord.Name;
			AltInfo = pRecord.AltInfo;
			GroupNameID = pRecord.GroupNameID;
			BackColor = pRecord.BackColor;
			TextColor = pRecord.TextColor;
			BaseStatus = pRecord.BaseStatus;
			// ArrayList.Clone makes a shallow copy: the list object is separate, but both lists
			// point to the same teacher entries.
			Teachers = (ArrayList) pRecord.Teachers.Clone();
		}

		public override bool ValidateInsert(out string Mesg)
		{
			NCS_DataBase pDB = NCS_DataBase.GetInstance();
			Mesg = "";

			// Trimming first means a name made only of spaces also fails this check.
			if (string.Compare(Name.Trim(), "") == 0)
			{
				Language pLanguage = Language.GetInstance();
				Mesg = pLanguage.Get("DataStructure_CourseEnterName");
				return false;
			}

			if (Teachers.Count == 0)
			{
				Language pLanguage = Language.GetInstance();
				Mesg = pLanguage.Get("DataStructure_CourseSelectTeacher");
				return false;
			}
			// The database check writes its own text into Mesg, replacing the empty default.
			if (!pDB.ValidateCourseInsert(this, out Mesg))
				return false;
			return true;
		}

		/// <summary>
		/// Returns false with an empty message on every call.
		/// </summary>
		public override bool ValidateDelete(out string Mesg)
		{
			Mesg = "";
			return false;
		}
	}
}
