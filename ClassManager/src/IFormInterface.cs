namespace ClassManager
{
	#region Form IFace
	/// <summary>
	/// Summary description for IFormInterface.
	/// </summary>
	public interface IFormInterface
	{
		/// <summary>
		/// Child forms reload their data and refill their grids through this interface.
		/// </summary>
		bool DoRefresh();
		bool DoFillGrid();
	}
	#endregion
}
