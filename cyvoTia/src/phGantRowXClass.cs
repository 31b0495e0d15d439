/*
 * Wraps a COM row object whose extern members set sub-column options and return its bounds, with
 * each call running in the native object.
 */
namespace cyvoTia
{
	[System.Runtime.InteropServices.ComImport]
	[System.Runtime.InteropServices.ClassInterface((short)0)]
	[System.Runtime.InteropServices.Guid("A6DDB7C2-BB81-11D3-AD7B-0008C743FEE5")]
	[System.Runtime.InteropServices.TypeLibType((short)16)]
	public partial class phGantRowXClass : IphGantRow3, phGantRowX
	{
		/// <summary>
		/// theNumOfSubCols is an int passed by value.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[System.Runtime.InteropServices.DispId(1)]
		public virtual extern void SetUseSubCols([System.Runtime.InteropServices.In] int theNumOfSubCols);

		/// <summary>
		/// Both arguments are int indexes, with the data list first and the sub-column second.
		/// Swapping them would still compile because both are int.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[System.Runtime.InteropServices.DispId(2)]
		public virtual extern void DataListOnSubCol([System.Runtime.InteropServices.In] int theDataListIndex, [System.Runtime.InteropServices.In] int theSubColIndex);

		/// <summary>
		/// Each bound comes back as an out object marshaled from a VARIANT, so the caller must
		/// unbox or convert it. The order is Top, Left, Bottom, Right.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[System.Runtime.InteropServices.DispId(16)]
		public virtual extern void GetRect([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] out object Top, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] out object Left, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] out object Bottom, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] out object Right);
	}
}
