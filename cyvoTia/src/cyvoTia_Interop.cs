/*
 * Lets .NET code create and call a set of COM classes: two data entities, two nested list
 * containers, a column list and two flat entity lists. Each class is bound to its COM class by the
 * Guid in its attributes. Constructing one with new asks COM to create that object, and each
 * extern method call is forwarded by the runtime to the matching COM interface member. The runtime
 * converts arguments as each MarshalAs states. The containers nest: phDataList3LevClass holds
 * phDataList2Lev objects, phDataList2LevClass holds phDataList_SchemaX lists, and the flat lists
 * create and return IphDataEntity items. No state is kept on the managed side, so the DispIds,
 * parameter order and marshaling must match the COM type library exactly.
 */
namespace cyvoTia
{
	/// <summary>
	/// The Guid is the CLSID that new passes to COM. If that class cannot be created, for example
	/// because it is not registered, construction throws a COMException. ClassInterface set to None
	/// means no class interface is generated, so callers reach members through the two interfaces
	/// this class lists.
	/// </summary>
	[global::System.Runtime.InteropServices.ComImport, global::System.Runtime.InteropServices.TypeLibType((short)16), global::System.Runtime.InteropServices.ClassInterface((short)0), global::System.Runtime.InteropServices.Guid("A6DDB7D2-BB81-11D3-AD7B-0008C743FEE5")]
	public class phDataEntity_SchemaTimeXClass : IphDataEntity_SchemaTime, phDataEntity_SchemaTimeX
	{
		/// <summary>
		/// extern with InternalCall means there is no managed body: the runtime routes the call to
		/// the COM object. DispId 1 is the number that late-bound IDispatch callers use. If it
		/// drifts from the type library, such callers reach a different member or fail. Any effect
		/// of this call happens inside the COM object.
		/// </summary>
		[global::System.Runtime.InteropServices.DispId(1), global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		public virtual extern void DoInfoPush();

		/// <summary>
		/// theNewOwner crosses as a COM interface pointer and theIndex as a plain 32-bit value. The
		/// COM object decides what an out-of-range index or a null owner does. The same signature
		/// and DispId 264 appear on the tree entity, so either entity kind can be moved into a
		/// phDataList_SchemaX in the same way.
		/// </summary>
		[global::System.Runtime.InteropServices.DispId(264), global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		public virtual extern void ChangeOwner([global::System.Runtime.InteropServices.In][global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Interface)] phDataList_SchemaX theNewOwner, [global::System.Runtime.InteropServices.In] int theIndex);

		/// <summary>
		/// theText is converted to a BSTR for the call, and the marshaler frees that copy
		/// afterwards. X and Y are passed by value. Style records -1 as its default in metadata, so
		/// a caller that relies on the declared default sends -1.
		/// </summary>
		[global::System.Runtime.InteropServices.DispId(26), global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		public virtual extern void AddText([global::System.Runtime.InteropServices.In][global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string theText, [global::System.Runtime.InteropServices.In] int X, [global::System.Runtime.InteropServices.In] int Y, [global::System.Runtime.InteropServices.In][global::System.Runtime.InteropServices.DefaultParameterValue(-1)] int Style);

		/// <summary>
		/// Same shape as AddText with index added first. COM binds arguments by position, so
		/// reordering these parameters would silently hand the server swapped values, for example
		/// index arriving where X is expected.
		/// </summary>
		[global::System.Runtime.InteropServices.DispId(2), global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		public virtual extern void SetText([global::System.Runtime.InteropServices.In] int index, [global::System.Runtime.InteropServices.In][global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string theText, [global::System.Runtime.InteropServices.In] int X, [global::System.Runtime.InteropServices.In] int Y, [global::System.Runtime.InteropServices.In][global::System.Runtime.InteropServices.DefaultParameterValue(-1)] int Style);

		/// <summary>
		/// Every ref parameter is both In and Out. The caller's current values are sent, and
		/// whatever the COM object writes is copied back after the call; the string comes back as a
		/// new BSTR converted to a managed string. Example: with t = null, x = 0, y = 0, s = -1,
		/// the call GetText(0, ref t, ref x, ref y, ref s) returns with t, x, y and s replaced by
		/// the server's values for item 0. The -1 default on Style applies only when a caller omits
		/// the argument.
		/// </summary>
		[global::System.Runtime.InteropServices.DispId(8), global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		public virtual extern void GetText([global::System.Runtime.InteropServices.In] int index, [global::System.Runtime.InteropServices.In][global::System.Runtime.InteropServices.Out][global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] ref string theText, [global::System.Runtime.InteropServices.In][global::System.Runtime.InteropServices.Out] ref int X, [global::System.Runtime.InteropServices.In][global::System.Runtime.InteropServices.Out] ref int Y, [global::System.Runtime.InteropServices.In][global::System.Runtime.InteropServices.Out][global::System.Runtime.InteropServices.DefaultParameterValue(-1)] ref int Style);
	}

	[global::System.Runtime.InteropServices.ComImport, global::System.Runtime.InteropServices.TypeLibType((short)16), global::System.Runtime.InteropServices.ClassInterface((short)0), global::System.Runtime.InteropServices.Guid("A6DDB7D4-BB81-11D3-AD7B-0008C743FEE5")]
	public partial class phDataEntity_TreeXClass : IphDataEntity_Tree2, phDataEntity_TreeX
	{
		/// <summary>
		/// This class is bound to IphDataEntity_Tree2 and phDataEntity_TreeX. It reuses DispIds 1
		/// and 264 from the schema-time entity, which is allowed because dispatch ids are scoped
		/// per interface, not per program.
		/// </summary>
		[global::System.Runtime.InteropServices.DispId(1), global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		public virtual extern void DoInfoPush();

		/// <summary>
		/// Identical to the schema-time entity's ChangeOwner. The new owner is a phDataList_SchemaX
		/// passed as an interface pointer, together with the target index.
		/// </summary>
		[global::System.Runtime.InteropServices.DispId(264), global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		public virtual extern void ChangeOwner([global::System.Runtime.InteropServices.In][global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Interface)] phDataList_SchemaX theNewOwner, [global::System.Runtime.InteropServices.In] int theIndex);

		/// <summary>
		/// Returns a COM interface pointer wrapped as IphDataList_Tree. The returned wrapper holds
		/// a reference to the COM object until it is garbage-collected or released with
		/// Marshal.ReleaseComObject. Holding it therefore keeps that child list alive on the COM
		/// side.
		/// </summary>
		[global::System.Runtime.InteropServices.DispId(201), global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)][return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Interface)]
		public virtual extern IphDataList_Tree SubDataList();

		/// <summary>
		/// Takes and returns nothing. Its effect, and any later call it needs to close the edit, is
		/// defined by the COM object rather than by managed code.
		/// </summary>
		[global::System.Runtime.InteropServices.DispId(1001), global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		public virtual extern void StartEdit();
	}

	[global::System.Runtime.InteropServices.ComImport, global::System.Runtime.InteropServices.TypeLibType((short)16), global::System.Runtime.InteropServices.Guid("D463B709-6814-11D3-9ECD-A259D4000000"), global::System.Runtime.InteropServices.ClassInterface((short)0)]
	public partial class phDataList2LevClass : IphDataList2lev, phDataList2Lev
	{
		/// <summary>
		/// Selection state lives inside the COM object. FindSelected, SelectDataEntity, SelectNext
		/// and SelectPrev all read or move that one state, so their results depend on the order of
		/// earlier calls.
		/// </summary>
		[global::System.Runtime.InteropServices.DispId(1), global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		public virtual extern void ClearSelections();

		/// <summary>
		/// Returns the selected item as an IphDataEntity interface pointer. The COM object
		/// determines what comes back when nothing is selected.
		/// </summary>
		[global::System.Runtime.InteropServices.DispId(2), global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)][return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Interface)]
		public virtual extern IphDataEntity FindSelected();

		/// <summary>
		/// Marks theElement as selected. The entity is passed by interface pointer, so it should
		/// come from this container's own lookups, such as the FindFrom methods.
		/// </summary>
		[global::System.Runtime.InteropServices.DispId(3), global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		public virtual extern void SelectDataEntity([global::System.Runtime.InteropServices.In][global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Interface)] IphDataEntity theElement);

		/// <summary>
		/// Takes no argument: it steps from whatever selection ClearSelections or SelectDataEntity
		/// left behind.
		/// </summary>
		[global::System.Runtime.InteropServices.DispId(4), global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		public virtual extern void SelectNext();

		/// <summary>
		/// Mirror of SelectNext, stepping the other way from the current selection.
		/// </summary>
		[global::System.Runtime.InteropServices.DispId(5), global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		public virtual extern void SelectPrev();

		/// <summary>
		/// Adds a whole phDataList_SchemaX, not an entity. This container is a list of lists, while
		/// its find and selection members work on the entities inside those lists.
		/// </summary>
		[global::System.Runtime.InteropServices.DispId(6), global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		public virtual extern void Add([global::System.Runtime.InteropServices.In][global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Interface)] phDataList_SchemaX theDataList);

		/// <summary>
		/// Empties the container on the COM side. Wrappers already obtained still hold their own
		/// COM references.
		/// </summary>
		[global::System.Runtime.InteropServices.DispId(7), global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		public virtual extern void Clear();

		/// <summary>
		/// Returns the number of contained lists as counted by the COM object. Compare it with the
		/// index range passed to Delete.
		/// </summary>
		[global::System.Runtime.InteropServices.DispId(8), global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		public virtual extern int Count();

		/// <summary>
		/// Removes by position, whereas Remove removes by reference. IndexOf turns a reference into
		/// a position that Delete can use.
		/// </summary>
		[global::System.Runtime.InteropServices.DispId(9), global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		public virtual extern void Delete([global::System.Runtime.InteropServices.In] int theIndex);

		/// <summary>
		/// Looks up a contained list by its interface pointer and returns its position as computed
		/// by the COM object. The result for an absent list is decided there.
		/// </summary>
		[global::System.Runtime.InteropServices.DispId(10), global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		public virtual extern int IndexOf([global::System.Runtime.InteropServices.In][global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Interface)] phDataList_SchemaX theDataList);

		/// <summary>
		/// Reference-based counterpart of Delete, taking the same phDataList_SchemaX type that Add
		/// accepts.
		/// </summary>
		[global::System.Runtime.InteropServices.DispId(11), global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		public virtual extern void Remove([global::System.Runtime.InteropServices.In][global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Interface)] phDataList_SchemaX theDataList);

		/// <summary>
		/// UnmanagedType.Struct on an object parameter sends it as a VARIANT. A boxed int arrives
		/// as VT_I4 and a string as VT_BSTR, so the key's managed type changes what the server
		/// compares against.
		/// </summary>
		[global::System.Runtime.InteropServices.DispId(26), global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)][return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Interface)]
		public virtual extern IphDataEntity FindFromUserVariantReference([global::System.Runtime.InteropServices.In][global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)] object theVariant);

		/// <summary>
		/// Integer-keyed lookup passed by value. It uses DispId 27, which is shared with the same
		/// member on the other list classes.
		/// </summary>
		[global::System.Runtime.InteropServices.DispId(27), global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)][return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Interface)]
		public virtual extern IphDataEntity FindFromUserIntegerReference([global::System.Runtime.InteropServices.In] int theInt);

		/// <summary>
		/// theDisp is sent as an IDispatch pointer. A managed object passed here is wrapped in a
		/// COM-callable wrapper, so its class must be COM-visible for the server to call it.
		/// </summary>
		[global::System.Runtime.InteropServices.DispId(28), global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)][return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Interface)]
		public virtual extern IphDataEntity FindFromUserReference([global::System.Runtime.InteropServices.In][global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.IDispatch)] object theDisp);
	}

	/// <summary>
	/// This class sits one level above phDataList2LevClass: Add, IndexOf and Remove take
	/// phDataList2Lev objects. Its DispIds 1 to 6 are numbered differently from
	/// phDataList2LevClass, where Add is 6, so ids must never be copied between these classes.
	/// </summary>
	[global::System.Runtime.InteropServices.ComImport, global::System.Runtime.InteropServices.TypeLibType((short)16), global::System.Runtime.InteropServices.Guid("08A27611-68F5-11D3-9ECE-06EA2E000000"), global::System.Runtime.InteropServices.ClassInterface((short)0)]
	public class phDataList3LevClass : IphDataList3lev, phDataList3Lev
	{
		/// <summary>
		/// Appends a two-level list by interface pointer. This builds the three-level nesting: this
		/// object, then phDataList2Lev, then phDataList_SchemaX.
		/// </summary>
		[global::System.Runtime.InteropServices.DispId(1), global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		public virtual extern void Add([global::System.Runtime.InteropServices.In][global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Interface)] phDataList2Lev thephDataList2lev);

		/// <summary>
		/// Empties the container inside the COM object. Managed wrappers to removed children stay
		/// valid as references.
		/// </summary>
		[global::System.Runtime.InteropServices.DispId(2), global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		public virtual extern void Clear();

		/// <summary>
		/// Returns the count held by the COM object, which is the upper bound for positions given
		/// to Delete.
		/// </summary>
		[global::System.Runtime.InteropServices.DispId(3), global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		public virtual extern int Count();

		/// <summary>
		/// Position-based removal. Use IndexOf to convert a reference into the position this
		/// expects.
		/// </summary>
		[global::System.Runtime.InteropServices.DispId(4), global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		public virtual extern void Delete([global::System.Runtime.InteropServices.In] int theIndex);

		/// <summary>
		/// Returns the position of a given two-level list as the COM object computes it.
		/// </summary>
		[global::System.Runtime.InteropServices.DispId(5), global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		public virtual extern int IndexOf([global::System.Runtime.InteropServices.In][global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Interface)] phDataList2Lev thephDataList2lev);

		/// <summary>
		/// Reference-based removal of a two-level list.
		/// </summary>
		[global::System.Runtime.InteropServices.DispId(6), global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		public virtual extern void Remove([global::System.Runtime.InteropServices.In][global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Interface)] phDataList2Lev thephDataList2lev);

		/// <summary>
		/// Same VARIANT key lookup and DispId 26 as on the other lists. It searches for an entity
		/// even though this container stores lists, so the search reaches through the nested levels
		/// inside the COM object.
		/// </summary>
		[global::System.Runtime.InteropServices.DispId(26), global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)][return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Interface)]
		public virtual extern IphDataEntity FindFromUserVariantReference([global::System.Runtime.InteropServices.In][global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)] object theVariant);

		/// <summary>
		/// Integer key lookup, DispId 27, returning an entity interface pointer.
		/// </summary>
		[global::System.Runtime.InteropServices.DispId(27), global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)][return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Interface)]
		public virtual extern IphDataEntity FindFromUserIntegerReference([global::System.Runtime.InteropServices.In] int theInt);

		/// <summary>
		/// IDispatch key lookup, DispId 28. A managed argument is wrapped in a COM-callable wrapper
		/// before the call.
		/// </summary>
		[global::System.Runtime.InteropServices.DispId(28), global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)][return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Interface)]
		public virtual extern IphDataEntity FindFromUserReference([global::System.Runtime.InteropServices.In][global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.IDispatch)] object theDisp);
	}

	/// <summary>
	/// A column list exposed through IphSchemaColumns. Its first members share DispIds 1 to 8 and
	/// 26 to 28 with phDataListXClass and phDataList_GantRowXClass. The column-specific members use
	/// a separate block of large ids, and SetTopLeftCol uses 10.
	/// </summary>
	[global::System.Runtime.InteropServices.ComImport, global::System.Runtime.InteropServices.TypeLibType((short)16), global::System.Runtime.InteropServices.ClassInterface((short)0), global::System.Runtime.InteropServices.Guid("A6DDB7CE-BB81-11D3-AD7B-0008C743FEE5")]
	public class phDataListColumnsXClass : IphSchemaColumns, phDataListColumnsX
	{
		/// <summary>
		/// theDescending uses default COM bool marshaling, which is a VARIANT_BOOL. The ordering
		/// itself is done by the COM object.
		/// </summary>
		[global::System.Runtime.InteropServices.DispId(1), global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		public virtual extern void Sort([global::System.Runtime.InteropServices.In] bool theDescending);

		/// <summary>
		/// Clears the selection state kept inside the COM object. No return value.
		/// </summary>
		[global::System.Runtime.InteropServices.DispId(2), global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		public virtual extern void ClearSelections();

		/// <summary>
		/// Takes no argument and returns the new item. Unlike phDataList2LevClass.Add, which
		/// inserts an existing list, this creates the entity inside the COM object and hands back
		/// its interface pointer.
		/// </summary>
		[global::System.Runtime.InteropServices.DispId(3), global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)][return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Interface)]
		public virtual extern IphDataEntity Add();

		/// <summary>
		/// Empties the column list inside the COM object.
		/// </summary>
		[global::System.Runtime.InteropServices.DispId(4), global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		public virtual extern void Clear();

		/// <summary>
		/// Returns the item count held by the COM object.
		/// </summary>
		[global::System.Runtime.InteropServices.DispId(5), global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		public virtual extern int Count();

		/// <summary>
		/// Position-based removal, paired with IndexOf for callers that hold a reference.
		/// </summary>
		[global::System.Runtime.InteropServices.DispId(6), global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		public virtual extern void Delete([global::System.Runtime.InteropServices.In] int theIndex);

		/// <summary>
		/// Reference-based removal of an entity obtained from Add or the FindFrom methods.
		/// </summary>
		[global::System.Runtime.InteropServices.DispId(7), global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		public virtual extern void Remove([global::System.Runtime.InteropServices.In][global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Interface)] IphDataEntity theDataEntity);

		/// <summary>
		/// Returns the entity's position as computed by the COM object.
		/// </summary>
		[global::System.Runtime.InteropServices.DispId(8), global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		public virtual extern int IndexOf([global::System.Runtime.InteropServices.In][global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Interface)] IphDataEntity theDataEntity);

		/// <summary>
		/// VARIANT-keyed search. The key's managed type decides which VARIANT type the server
		/// receives.
		/// </summary>
		[global::System.Runtime.InteropServices.DispId(26), global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)][return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Interface)]
		public virtual extern IphDataEntity FindFromUserVariantReference([global::System.Runtime.InteropServices.In][global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)] object theVariant);

		/// <summary>
		/// Integer-keyed search, returning an interface pointer.
		/// </summary>
		[global::System.Runtime.InteropServices.DispId(27), global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)][return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Interface)]
		public virtual extern IphDataEntity FindFromUserIntegerReference([global::System.Runtime.InteropServices.In] int theInt);

		/// <summary>
		/// IDispatch-keyed search. The argument must be usable as an IDispatch object.
		/// </summary>
		[global::System.Runtime.InteropServices.DispId(28), global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)][return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Interface)]
		public virtual extern IphDataEntity FindFromUserReference([global::System.Runtime.InteropServices.In][global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.IDispatch)] object theDisp);

		/// <summary>
		/// These large DispIds form a block apart from the small list ids. Only their exact values,
		/// not their order or size, matter to late-bound callers.
		/// </summary>
		[global::System.Runtime.InteropServices.DispId(1610809344), global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		public virtual extern void ClearColumns();

		/// <summary>
		/// BeginUpdate and EndUpdate have consecutive ids. No managed code pairs them or counts
		/// nesting, so any pairing rule is enforced, if at all, inside the COM object.
		/// </summary>
		[global::System.Runtime.InteropServices.DispId(1610809345), global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		public virtual extern void BeginUpdate();

		/// <summary>
		/// Counterpart of BeginUpdate. It takes nothing and returns nothing.
		/// </summary>
		[global::System.Runtime.InteropServices.DispId(1610809346), global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		public virtual extern void EndUpdate();

		/// <summary>
		/// Sends theText as a BSTR with a column number and returns a bool computed by the COM
		/// object. The return uses default COM bool marshaling.
		/// </summary>
		[global::System.Runtime.InteropServices.DispId(1610809347), global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		public virtual extern bool WillFit([global::System.Runtime.InteropServices.In][global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string theText, [global::System.Runtime.InteropServices.In] int theCol);

		/// <summary>
		/// Uses DispId 10, outside the block of large ids used by the other column members.
		/// </summary>
		[global::System.Runtime.InteropServices.DispId(10), global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		public virtual extern void SetTopLeftCol([global::System.Runtime.InteropServices.In] int theCol);
	}

	/// <summary>
	/// A flat entity list bound to IphDataList2. Members with DispIds 1 to 8 and 26 to 28 match the
	/// column and GantRow lists. Move and Insert add positional editing under ids 10 and 11.
	/// </summary>
	[global::System.Runtime.InteropServices.ComImport, global::System.Runtime.InteropServices.TypeLibType((short)16), global::System.Runtime.InteropServices.ClassInterface((short)0), global::System.Runtime.InteropServices.Guid("2CA41BF5-027F-11D4-9F76-E8FDF4000000")]
	public class phDataListXClass : IphDataList2, phDataListX
	{
		/// <summary>
		/// Sort direction goes across as a COM bool. The COM object performs the reordering, which
		/// changes the positions later used by Delete, Move and Insert.
		/// </summary>
		[global::System.Runtime.InteropServices.DispId(1), global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		public virtual extern void Sort([global::System.Runtime.InteropServices.In] bool theDescending);

		/// <summary>
		/// Resets selection state inside the COM object.
		/// </summary>
		[global::System.Runtime.InteropServices.DispId(2), global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		public virtual extern void ClearSelections();

		/// <summary>
		/// Creates an entity inside the list and returns its interface pointer. It takes no
		/// position, unlike Insert.
		/// </summary>
		[global::System.Runtime.InteropServices.DispId(3), global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)][return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Interface)]
		public virtual extern IphDataEntity Add();

		/// <summary>
		/// Empties the list on the COM side.
		/// </summary>
		[global::System.Runtime.InteropServices.DispId(4), global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		public virtual extern void Clear();

		/// <summary>
		/// Returns the count kept by the COM object.
		/// </summary>
		[global::System.Runtime.InteropServices.DispId(5), global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		public virtual extern int Count();

		/// <summary>
		/// Removes by position. Positions shift after Sort, Move or Insert, so recompute them with
		/// IndexOf after those calls.
		/// </summary>
		[global::System.Runtime.InteropServices.DispId(6), global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		public virtual extern void Delete([global::System.Runtime.InteropServices.In] int theIndex);

		/// <summary>
		/// Removes by reference to an entity obtained from this list.
		/// </summary>
		[global::System.Runtime.InteropServices.DispId(7), global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		public virtual extern void Remove([global::System.Runtime.InteropServices.In][global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Interface)] IphDataEntity theDataEntity);

		/// <summary>
		/// Returns the current position of the entity, as computed by the COM object.
		/// </summary>
		[global::System.Runtime.InteropServices.DispId(8), global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		public virtual extern int IndexOf([global::System.Runtime.InteropServices.In][global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Interface)] IphDataEntity theDataEntity);

		/// <summary>
		/// The key is sent as a VARIANT built from the managed object's runtime type.
		/// </summary>
		[global::System.Runtime.InteropServices.DispId(26), global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)][return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Interface)]
		public virtual extern IphDataEntity FindFromUserVariantReference([global::System.Runtime.InteropServices.In][global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)] object theVariant);

		/// <summary>
		/// Integer key lookup returning an entity interface pointer.
		/// </summary>
		[global::System.Runtime.InteropServices.DispId(27), global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)][return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Interface)]
		public virtual extern IphDataEntity FindFromUserIntegerReference([global::System.Runtime.InteropServices.In] int theInt);

		/// <summary>
		/// The key is sent as an IDispatch pointer. Managed objects are wrapped before the call.
		/// </summary>
		[global::System.Runtime.InteropServices.DispId(28), global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)][return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Interface)]
		public virtual extern IphDataEntity FindFromUserReference([global::System.Runtime.InteropServices.In][global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.IDispatch)] object theDisp);

		/// <summary>
		/// Both positions are plain ints, and argument order matters: the first is the current
		/// position and the second is the target. For example, Move(0, 2) asks the COM object to
		/// move the item now at position 0 to position 2.
		/// </summary>
		[global::System.Runtime.InteropServices.DispId(10), global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		public virtual extern void Move([global::System.Runtime.InteropServices.In] int oldindex, [global::System.Runtime.InteropServices.In] int newindex);

		/// <summary>
		/// Takes a position and returns the newly created entity's interface pointer. Add, by
		/// contrast, takes no position.
		/// </summary>
		[global::System.Runtime.InteropServices.DispId(11), global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)][return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Interface)]
		public virtual extern IphDataEntity Insert([global::System.Runtime.InteropServices.In] int index);
	}

	[global::System.Runtime.InteropServices.ComImport, global::System.Runtime.InteropServices.TypeLibType((short)16), global::System.Runtime.InteropServices.ClassInterface((short)0), global::System.Runtime.InteropServices.Guid("A6DDB7C6-BB81-11D3-AD7B-0008C743FEE5")]
	public partial class phDataList_GantRowXClass : IphDataList_GantRow, phDataList_GantRowX
	{
		/// <summary>
		/// Sort on this list shares DispId 1 with the other flat lists. This class implements
		/// IphDataList_GantRow and has no Move or Insert.
		/// </summary>
		[global::System.Runtime.InteropServices.DispId(1), global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		public virtual extern void Sort([global::System.Runtime.InteropServices.In] bool theDescending);

		/// <summary>
		/// Selection state is held inside the COM object.
		/// </summary>
		[global::System.Runtime.InteropServices.DispId(2), global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		public virtual extern void ClearSelections();

		/// <summary>
		/// Creates an entity in this list and returns its interface pointer.
		/// </summary>
		[global::System.Runtime.InteropServices.DispId(3), global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)][return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Interface)]
		public virtual extern IphDataEntity Add();

		/// <summary>
		/// Empties the list inside the COM object.
		/// </summary>
		[global::System.Runtime.InteropServices.DispId(4), global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		public virtual extern void Clear();

		/// <summary>
		/// Returns the count from the COM object.
		/// </summary>
		[global::System.Runtime.InteropServices.DispId(5), global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		public virtual extern int Count();

		/// <summary>
		/// Position-based removal. IndexOf supplies the position for a held reference.
		/// </summary>
		[global::System.Runtime.InteropServices.DispId(6), global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		public virtual extern void Delete([global::System.Runtime.InteropServices.In] int theIndex);

		/// <summary>
		/// Reference-based removal.
		/// </summary>
		[global::System.Runtime.InteropServices.DispId(7), global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		public virtual extern void Remove([global::System.Runtime.InteropServices.In][global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Interface)] IphDataEntity theDataEntity);

		/// <summary>
		/// Returns the entity's position as the COM object computes it.
		/// </summary>
		[global::System.Runtime.InteropServices.DispId(8), global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		public virtual extern int IndexOf([global::System.Runtime.InteropServices.In][global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Interface)] IphDataEntity theDataEntity);

		/// <summary>
		/// VARIANT-keyed lookup. The managed type of the key sets the VARIANT type sent.
		/// </summary>
		[global::System.Runtime.InteropServices.DispId(26), global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)][return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Interface)]
		public virtual extern IphDataEntity FindFromUserVariantReference([global::System.Runtime.InteropServices.In][global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)] object theVariant);

		/// <summary>
		/// Integer-keyed lookup under DispId 27.
		/// </summary>
		[global::System.Runtime.InteropServices.DispId(27), global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)][return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Interface)]
		public virtual extern IphDataEntity FindFromUserIntegerReference([global::System.Runtime.InteropServices.In] int theInt);

		/// <summary>
		/// IDispatch-keyed lookup under DispId 28. A managed argument travels through a
		/// COM-callable wrapper.
		/// </summary>
		[global::System.Runtime.InteropServices.DispId(28), global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)][return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Interface)]
		public virtual extern IphDataEntity FindFromUserReference([global::System.Runtime.InteropServices.In][global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.IDispatch)] object theDisp);
	}
}
