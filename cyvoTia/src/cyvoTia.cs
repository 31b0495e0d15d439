/*
 * Declares COM interop interfaces through which managed code calls a native list, Gantt-row and
 * tree component: two list interfaces that inherit IphDataList and share one member set and
 * dispatch ids, and two row interfaces. None of them has a managed body, so each call goes through
 * the runtime's COM stub into the native object. Each interface is reached by casting a COM
 * object, which queries for the GUID in its Guid attribute. Because the row interfaces do not
 * inherit one another, an object must answer for each of them separately.
 */
namespace cyvoTia
{
	using System;
	using System.Runtime.InteropServices;
	using System.Runtime.CompilerServices;
	/// <summary>
	/// The GUID must match the native type library exactly, or the cast fails. TypeLibType 0x1040
	/// combines the dual and dispatchable flags, so each member has both a vtable slot and a
	/// DispId.
	/// </summary>
	[Guid("0F119DEF-6600-11D3-9ECA-CE04FC000000")]
	[ComImport()]
	[TypeLibType(0x1040)]
	public interface IphDataList_GantRow : IphDataList
	{
		/// <summary>
		/// Declaration order fixes each method's vtable slot, so moving, inserting or removing a
		/// member shifts every later slot and misroutes early-bound calls.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1)]
		void Sort([In] bool theDescending);
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(2)]
		void ClearSelections();
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(3)]
		[return: MarshalAs(UnmanagedType.Interface)]
		IphDataEntity Add();
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(4)]
		void Clear();
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(5)]
		int Count();
		/// <summary>
		/// Two ways to remove an item: Delete takes a position, as an int of the kind IndexOf
		/// returns, while Remove takes the entity itself.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(6)]
		void Delete([In] int theIndex);
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(7)]
		void Remove([In, MarshalAs(UnmanagedType.Interface)] IphDataEntity theDataEntity);
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(8)]
		int IndexOf([In, MarshalAs(UnmanagedType.Interface)] IphDataEntity theDataEntity);
		/// <summary>
		/// DispIds jump from 8 to 0x1a; the gap mirrors the type library and must be kept, not
		/// closed up.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(0x1a)]
		[return: MarshalAs(UnmanagedType.Interface)]
		IphDataEntity FindFromUserVariantReference([In, MarshalAs(UnmanagedType.Struct)] object theVariant);
		/// <summary>
		/// Three lookups differ only in how the key is marshalled: a VARIANT struct, a plain int,
		/// or an IDispatch pointer, which needs an object that implements IDispatch.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(0x1b)]
		[return: MarshalAs(UnmanagedType.Interface)]
		IphDataEntity FindFromUserIntegerReference([In] int theInt);
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(0x1c)]
		[return: MarshalAs(UnmanagedType.Interface)]
		IphDataEntity FindFromUserReference([In, MarshalAs(UnmanagedType.IDispatch)] object theDisp);
	}

	/// <summary>
	/// Members and DispIds repeat those of the Gantt-row list one for one. Only the GUID differs,
	/// so a cast to this interface succeeds only on an object that exposes this GUID.
	/// </summary>
	[Guid("0F119E55-6600-11D3-9ECA-CE04FC000000")]
	[ComImport()]
	[TypeLibType(0x1040)]
	public interface IphDataList_Tree : IphDataList
	{
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1)]
		void Sort([In] bool theDescending);
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(2)]
		void ClearSelections();
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(3)]
		[return: MarshalAs(UnmanagedType.Interface)]
		IphDataEntity Add();
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(4)]
		void Clear();
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(5)]
		int Count();
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(6)]
		void Delete([In] int theIndex);
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(7)]
		void Remove([In, MarshalAs(UnmanagedType.Interface)] IphDataEntity theDataEntity);
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(8)]
		int IndexOf([In, MarshalAs(UnmanagedType.Interface)] IphDataEntity theDataEntity);
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(0x1a)]
		[return: MarshalAs(UnmanagedType.Interface)]
		IphDataEntity FindFromUserVariantReference([In, MarshalAs(UnmanagedType.Struct)] object theVariant);
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(0x1b)]
		[return: MarshalAs(UnmanagedType.Interface)]
		IphDataEntity FindFromUserIntegerReference([In] int theInt);
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(0x1c)]
		[return: MarshalAs(UnmanagedType.Interface)]
		IphDataEntity FindFromUserReference([In, MarshalAs(UnmanagedType.IDispatch)] object theDisp);
	}

	// IphGantRow2
	[Guid("159A344A-3464-43B7-97B7-89C0FD727C6F")]
	[ComImport()]
	[TypeLibType(0x1040)]

	public interface IphGantRow2
	{
		/// <summary>
		/// The argument is a count of sub-columns, while DataListOnSubCol below takes a list index
		/// and a sub-column index.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1)]
		void SetUseSubCols([In] int theNumOfSubCols);
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(2)]
		void DataListOnSubCol([In] int theDataListIndex, [In] int theSubColIndex);

		// properties
		[DispId(3)]
		phDataList2Lev DataLists
		{
			// Each accessor repeats the property's DispId and InternalCall, because the runtime
			// binds accessors as separate COM methods.
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(3)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}

		[DispId(4)]
		IphDataEntity_Tree TreeNode
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(4)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}

		/// <summary>
		/// Read-only here; no setter is declared, so visibility cannot be changed through this
		/// interface.
		/// </summary>
		[DispId(5)]
		bool Visible
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(5)]
			get;
		}

		[DispId(6)]
		int DrawLayerStart
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(6)]
			get;
			// The setter occupies its own vtable slot right after the getter, so the get/set order
			// matters as much as the member order.
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(6)]
			[param: In]
			set;
		}

		/// <summary>
		/// DispIds 7 and 10 are skipped; the numbering follows the component and is kept as is.
		/// </summary>
		[DispId(8)]
		bool CollitionDetect
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(8)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(8)]
			[param: In]
			set;
		}

		[DispId(9)]
		bool DragEnable
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(9)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(9)]
			[param: In]
			set;
		}

		[DispId(11)]
		bool CollitionDetectBetweenLayers
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(11)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(11)]
			[param: In]
			set;
		}
	}

	// IphGantRow3
	[Guid("E52648F5-67F2-4889-B5F6-2552C41E2DDB")]
	[ComImport()]
	[TypeLibType(0x1040)]
	public partial interface IphGantRow3
	{
		/// <summary>
		/// Both methods repeat IphGantRow2's signatures and DispIds but live under another GUID, so
		/// a reference to one interface cannot be used as the other.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1)]
		void SetUseSubCols([In] int theNumOfSubCols);
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(2)]
		void DataListOnSubCol([In] int theDataListIndex, [In] int theSubColIndex);

		/// <summary>
		/// Each edge comes back as a boxed VARIANT, so callers must convert the four values
		/// themselves rather than cast them to a fixed numeric type.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(16)]
		void GetRect([Out, MarshalAs(UnmanagedType.Struct)] out object Top, [Out, MarshalAs(UnmanagedType.Struct)] out object Left, [Out, MarshalAs(UnmanagedType.Struct)] out object Bottom, [Out, MarshalAs(UnmanagedType.Struct)] out object Right);
	}
}
