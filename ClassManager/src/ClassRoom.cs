/*
 * Represents one classroom record and its insert and delete checks. A new instance starts unsaved,
 * with ID and GroupNameID at -1 and status New, and ReplaceContent overwrites every field from
 * another record in place. Insert validation first rejects a name that is empty after trimming,
 * using a localized message, and only then asks the database singleton. Delete validation leaves
 * the decision to the database dependency check on ID.
 */
using System;

namespace ClassManager
{
	/// <summary>
	/// Summary description for ClassRoom.
	/// </summary>
	public class ClassRoom:CRecord
	{
		public long              ID;
		public string            Name;
		public string            AltKey;
		public long              GroupNameID;
		public long              Position;
		public BaseStatus        BaseStatus;
		public cyvoTia.IphDataEntity_Tree x;

		public ClassRoom()
		{
			this.ID          = -1;
			this.Name        = "";
			this.AltKey      = "";
			this.GroupNameID = -1;
			this.Position    = 0;
			this.BaseStatus  = BaseStatus.New;
			this.x           = null;
		}

		public void ReplaceContent(ClassRoom pRecord)
		{
			this.ID          = pRecord.ID;
			this.Name        = pRecord.Name;
			this.AltKey      = pRecord.AltKey;
			this.GroupNameID = pRecord.GroupNameID;
			this.Position    = pRecord.Position;
			this.BaseStatus  = pRecord.BaseStatus;
			this.x           = pRecord.x;
		}

		public override bool ValidateInsert(out string Mesg)
		{
			NCS_DataBase db = NCS_DataBase.GetInstance();
			Mesg = "";

			// Verify valid name.
			if (string.Compare(this.Name.Trim(),"") == 0)
			{
				// Reached for an empty or whitespace-only name; a null Name would throw at Trim
				// instead.
				Language l = ClassManager.Language.GetInstance();

				Mesg = l.Get("DataStructure_ClassRoomEnterName");
				return false;
			}

			if (!db.ValidateClassRoomInsert(this,out Mesg))
				return false;

			return true;
		}


		public override bool ValidateDelete(out string Mesg)
		{
			NCS_DataBase db = NCS_DataBase.GetInstance();
			Mesg = "";

			if (!db.CheckDepen_ClassRoom(this.ID,out Mesg))
				return false;

			return true;
		}

	}
}
