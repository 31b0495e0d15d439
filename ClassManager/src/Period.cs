/*
 * Represents a period with a date range and two flags, Closed and Scheduled, which are both false
 * when new. ReplaceContent overwrites every field from another period in place. Insert validation
 * rejects a blank trimmed name locally and otherwise defers to the database. Delete validation
 * defers to the database dependency check on ID.
 */
using System;

namespace ClassManager
{
	/// <summary>
	/// Summary description for Period.
	/// </summary>
	public class Period:CRecord
	{
		public long       ID;
		public string     Name;
		/// <summary>
		/// The range bounds are kept as strings, empty by default, and nothing in this class checks
		/// their format or order.
		/// </summary>
		public string     DateFrom;
		public string     DateTo;
		public bool       Closed;
	    public bool       Scheduled;
		public BaseStatus BaseStatus;

		public Period()
		{
			this.ID         = -1;
			this.Name       = "";
			this.DateFrom   = "";
			this.DateTo     = "";
			this.BaseStatus = BaseStatus.New;
			this.Closed     = false;
			this.Scheduled  = false;
		}

		public void ReplaceContent(Period pRecord)
		{
			this.ID         = pRecord.ID;
			this.Name       = pRecord.Name;
			this.DateFrom   = pRecord.DateFrom;
			this.DateTo     = pRecord.DateTo;
			this.BaseStatus = pRecord.BaseStatus;
			this.Closed     = pRecord.Closed;
			this.Scheduled  = pRecord.Scheduled;
		}

		public override bool ValidateInsert(out string Mesg)
		{
			NCS_DataBase db = NCS_DataBase.GetInstance();
			Mesg = "";

			// Verify valid name.
			if (string.Compare(this.Name.Trim(),"") == 0)
			{
				Language l = ClassManager.Language.GetInstance();

				Mesg = l.Get("DataStructure_PeriodEnterName");
				return false;
			}

			if (!db.ValidatePeriodInsert(this,out Mesg))
				return false;

			return true;
		}


		public override bool ValidateDelete(out string Mesg)
		{
			NCS_DataBase db = NCS_DataBase.GetInstance();
			Mesg = "";

			if (!db.CheckDepen_Period(this.ID,out Mesg))
				return false;

			return true;
		}

	}
}
