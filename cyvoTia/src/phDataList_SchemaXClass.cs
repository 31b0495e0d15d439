/*
 * Wraps a COM list object as a class whose extern methods all run in the native object. The
 * runtime forwards each call and applies the marshaling attributes. The class implements
 * IphDataList and phDataList_SchemaX, and its member list, DispIds and signatures match the grid
 * tree list.
 */
namespace cyvoTia
{
	[System.Runtime.InteropServices.ComImport]
	[System.Runtime.InteropServices.ClassInterface((short)0)]
	[System.Runtime.InteropServices.Guid("A6DDB7CC-BB81-11D3-AD7B-0008C743FEE5")]
	[System.Runtime.InteropServices.TypeLibType((short)16)]
	public partial class phDataList_SchemaXClass : IphDataList, phDataList_SchemaX
	{
		/// <summary>
		/// The bool is passed in only, and the ordering is done by the COM object.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[System.Runtime.InteropServices.DispId(1)]
		public virtual extern void Sort([System.Runtime.InteropServices.In] bool theDescending);

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[System.Runtime.InteropServices.DispId(2)]
		public virtual extern void ClearSelections();

		/// <summary>
		/// The result is wrapped as an IphDataEntity interface.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[System.Runtime.InteropServices.DispId(3)]
		[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
		public virtual extern IphDataEntity Add();

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[System.Runtime.InteropServices.DispId(4)]
		public virtual extern void Clear();

		/// <summary>
		/// Count is a method, so every read makes a fresh COM call.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[System.Runtime.InteropServices.DispId(5)]
		public virtual extern int Count();

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[System.Runtime.InteropServices.DispId(6)]
		public virtual extern void Delete([System.Runtime.InteropServices.In] int theIndex);

		/// <summary>
		/// The entity is marshaled as an interface pointer. Delete above selects by int position
		/// instead.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[System.Runtime.InteropServices.DispId(7)]
		public virtual extern void Remove([System.Runtime.InteropServices.In][System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] IphDataEntity theDataEntity);

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[System.Runtime.InteropServices.DispId(8)]
		public virtual extern int IndexOf([System.Runtime.InteropServices.In][System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] IphDataEntity theDataEntity);

		/// <summary>
		/// DispIds 26 to 28 must match the numbers the COM component exposes. The argument travels
		/// as a VARIANT.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[System.Runtime.InteropServices.DispId(26)]
		[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
		public virtual extern IphDataEntity FindFromUserVariantReference([System.Runtime.InteropServices.In][System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object theVariant);

		/// <summary>
		/// The int key is passed by value, and the returned pointer is wrapped as IphDataEntity.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[System.Runtime.InteropServices.DispId(27)]
		[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
		public virtual extern IphDataEntity FindFromUserIntegerReference([System.Runtime.InteropServices.In] int theInt);

		/// <summary>
		/// The argument is marshaled as IDispatch, so it must be a COM-visible object.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[System.Runtime.InteropServices.DispId(28)]
		[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
		public virtual extern IphDataEntity FindFromUserReference([System.Runtime.InteropServices.In][System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)] object theDisp);
	}
}
