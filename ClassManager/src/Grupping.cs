/*
 * Holds one grouping with a default flag, starting unsaved with ID -1, status New and IsDefault
 * false, and ReplaceContent overwrites every field from another instance. It does not derive from
 * CRecord and declares no validation.
 */
namespace ClassManager
{
	/// <summary>
	/// Summary description for Grupping.
	/// </summary>
	public class Grupping
	{
		public long      ID;
		public bool      IsDefault;
		public string    Name;
		public string    AltKey;
		public BaseStatus BaseStatus;

		public Grupping()
		{
			this.ID         = -1;
			this.IsDefault  = false;
			this.Name       = "";
			this.AltKey     = "";
			this.BaseStatus = BaseStatus.New;
		}

		public void ReplaceContent(Grupping pRecord)
		{
			this.ID         = pRecord.ID;
			this.IsDefault  = pRecord.IsDefault;
			this.Name       = pRecord.Name;
			this.AltKey     = pRecord.AltKey;
			this.BaseStatus = pRecord.BaseStatus;
		}
	}
}
