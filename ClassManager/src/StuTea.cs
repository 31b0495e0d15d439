/*
 * Represents a student or teacher record, with RecordType choosing the messages and the login rule
 * applied on insert. Insert validation runs in a fixed order: blank name, then missing login, then
 * the database check, so the first failure sets Mesg and stops the checks. Delete validation
 * passes both ID and RecordType to the database dependency check. A new record starts unsaved as a
 * Student with ID -1 and all strings empty.
 */
using System;

namespace ClassManager
{
	/// <summary>
	/// Summary description for StuTea.
	/// </summary>
	public class StuTea:CRecord
	{
		public long              ID;
		public string            Name;
		public string            AltKey;
		public string            AltInfo;
		public string            WinLoginName;
		public string            ComLoginName;
		public string            TeacherProfile;
		public string            StudentLoginName;
		public BaseStatus        BaseStatus;
		public StuTeaRecordType RecordType;

		public StuTea()
		{
			this.ID          = -1;
			this.Name        = "";
			this.AltKey      = "";
			this.AltInfo     = "";
			this.WinLoginName      = "";
			this.ComLoginName      = "";
			this.TeacherProfile    = "";
			this.StudentLoginName  = "";
			this.BaseStatus  = BaseStatus.New;
			this.RecordType  = StuTeaRecordType.Student;
		}

		public void ReplaceContent(StuTea pRecord)
		{
			this.ID               = pRecord.ID;
			this.Name             = pRecord.Name;
			this.AltKey           = pRecord.AltKey;
			this.AltInfo          = pRecord.AltInfo;
			this.WinLoginName     = pRecord.WinLoginName;
			this.ComLoginName     = pRecord.ComLoginName;
			this.TeacherProfile   = pRecord.TeacherProfile;
			this.StudentLoginName = pRecord.StudentLoginName;
			this.BaseStatus       = pRecord.BaseStatus;
			this.RecordType       = pRecord.RecordType;
		}

		public override bool ValidateInsert(out string Mesg)
		{
			NCS_DataBase db = NCS_DataBase.GetInstance();

			Mesg = "";

			// Verify valid name.
			if (string.Compare(this.Name.Trim(),"") == 0)
			{
				Language l = ClassManager.Language.GetInstance();

				if (this.RecordType == StuTeaRecordType.Student)
				{
					Mesg = l.Get("DataStructure_StudentEnterName");
				}
				else
				{
					Mesg = l.Get("DataStructure_TeacherEnterName");
				}
				return false;
			}

			// Verify valid login name.
			if (this.RecordType == StuTeaRecordType.Student)
			{
				// A student needs at least one non-blank value among WinLoginName, ComLoginName
				// and StudentLoginName; TeacherProfile is ignored, so a student with only a
				// profile fails.
				if (this.WinLoginName.Trim().Length == 0 
					&& this.ComLoginName.Trim().Length == 0
					&& this.StudentLoginName.Trim().Length == 0)
				{
					Language l = ClassManager.Language.GetInstance();
					Mesg = l.Get("DataStructure_StuTeaEnterLoginName");
					return false;
				}
			}
			else
			{
				// Any non-Student record needs WinLoginName, ComLoginName or TeacherProfile, and
				// StudentLoginName does not count here; for example, a teacher with only
				// StudentLoginName set fails with the second message.
				if (this.WinLoginName.Trim().Length == 0 
					&& this.ComLoginName.Trim().Length == 0
					&& this.TeacherProfile.Trim().Length == 0)
				{
					Language l = ClassManager.Language.GetInstance();
					Mesg = l.Get("DataStructure_StuTeaEnterLoginName2");
					return false;
				}
			}

			if (!db.ValidateStuTeaInsert(this,out Mesg))
				return false;

			return true;
		}


		public override bool ValidateDelete(out string Mesg)
		{
			NCS_DataBase db = NCS_DataBase.GetInstance();
			Mesg = "";

			if (!db.CheckDepen_StuTea(this.ID,this.RecordType,out Mesg))
				return false;

			return true;
		}
	}
}
