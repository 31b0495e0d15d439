namespace ClassManager
{
	/// <summary>
	/// Base Class for all Records
	/// </summary>
	public abstract class CRecord
	{
		/// <summary>
		/// Returns false to reject the insert; Mesg then carries the localized text to show the
		/// user.
		/// </summary>
		public abstract bool ValidateInsert(out string Mesg);
		public abstract bool ValidateDelete(out string Mesg);
	}
}
