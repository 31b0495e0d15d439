/*
 * Wraps a COM row list whose extern members look up a phGantRowX from an int y value, from an
 * IphDataEntity_Tree node or from an IDispatch reference, and report a count. Each call runs in
 * the native object.
 */
namespace cyvoTia
{
	/// <summary>
	/// ComImport and the Guid tie this class to the COM class with that identifier. Unlike the
	/// other wrappers here, this class is not partial.
	/// </summary>
	[System.Runtime.InteropServices.ComImport]
	[System.Runtime.InteropServices.ClassInterface((short)0)]
	[System.Runtime.InteropServices.Guid("A6DDB7C0-BB81-11D3-AD7B-0008C743FEE5")]
	[System.Runtime.InteropServices.TypeLibType((short)16)]
	public class phGantRowListXClass : IGantRowList, phGantRowListX
	{
		/// <summary>
		/// theYCoord is an int passed in only, and the returned pointer is wrapped as phGantRowX.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[System.Runtime.InteropServices.DispId(1)]
		[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
		public virtual extern phGantRowX FindRowFromY([System.Runtime.InteropServices.In] int theYCoord);

		/// <summary>
		/// The node is marshaled as an interface pointer.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[System.Runtime.InteropServices.DispId(2)]
		[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
		public virtual extern phGantRowX FindRowFromTreeNode([System.Runtime.InteropServices.In][System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] IphDataEntity_Tree theNode);

		/// <summary>
		/// The user reference is marshaled as IDispatch.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[System.Runtime.InteropServices.DispId(3)]
		[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
		public virtual extern phGantRowX FindRowFromTreeNodeDataEntityUserReference([System.Runtime.InteropServices.In][System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)] object theUserReference);

		/// <summary>
		/// Count is a method, so each read is one COM call.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[System.Runtime.InteropServices.DispId(4)]
		public virtual extern int Count();
	}
}
