/*
 * Defines the record for a student or teacher group, plus an empty DataStructure class. The
 * group's RecordType decides which localized message a blank name produces, and it is passed to
 * the database dependency check on delete. A new group starts unsaved as a Student group with ID
 * -1 and status New. ReplaceContent overwrites every field from another group in place.
 */
using System;
using System.Windows.Forms;

using cyvoTia;

namespace ClassManager
{
	/// <summary>
	/// Summary description for StuTeaGroup.
	/// </summary>
	public class StuTeaGroup:CRecord
	{
		public long              ID;
		public string            Name;
		public string            AltKey;
		public string            AltInfo;
		public BaseStatus        BaseStatus;
		public StuTeaRecordType  RecordType;

		public StuTeaGroup()
		{
			this.ID          = -1;
			this.Name        = "";
			this.AltKey      = "";
			this.AltInfo     = "";
			this.BaseStatus  = BaseStatus.New;
			this.RecordType  = StuTeaRecordType.Student;
		}

		public void ReplaceContent(StuTeaGroup pStuTeaGroup)
		{
			this.ID          = pStuTeaGroup.ID;
			this.Name        = pStuTeaGroup.Name;
			this.AltKey      = pStuTeaGroup.AltKey;
			this.AltInfo     = pStuTeaGroup.AltInfo;
			this.BaseStatus  = pStuTeaGroup.BaseStatus;
			this.RecordType  = pStuTeaGroup.RecordType;
		}

		public override bool ValidateInsert(out string Mesg)
		{
			NCS_DataBase db = NCS_DataBase.GetInstance();

			Mesg = "";

			// Verify valid name.
			if (string.Compare(this.Name.Trim(),"") == 0)
			{
				Language l = ClassManager.Language.GetInstance();

				// Any RecordType other than Student gets the teacher-group message.
				if (this.RecordType == StuTeaRecordType.Student)
				{
					Mesg = l.Get("DataStructure_StudentGroupEnterName");
				}
				else
				{
					Mesg = l.Get("DataStructure_TeacherGroupEnterName");
				}
				return false;
			}

			// Reached only with a non-blank name; the database call then decides and overwrites
			// Mesg.
			if (!db.ValidateStuTeaGroupInsert(this,out Mesg))
				return false;

			return true;
		}


		public override bool ValidateDelete(out string Mesg)
		{
			NCS_DataBase db = NCS_DataBase.GetInstance();
			Mesg = "";

			if (!db.CheckDepen_StuTeaGroup(this.ID,this.RecordType,out Mesg))
				return false;

			return true;
		}
	}

	/// <summary>
	/// Summary description for DataStructure.
	/// </summary>
	public class DataStructure
	{
	}
}
