// The event members and sink-helper halves that the files of Interop.cyvoTia name but that were
// missing from the checkout. The event methods are those the sink helpers and the AxcyvoTia
// multicasters implement; their DispIds (from 101 up) are made up for this build.
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace cyvoTia
{
	/// <summary>
	/// Gantt events the sink helper and AxphGantXEventMulticaster implement beyond those declared
	/// in Interop.cyvoTia.IphGantXEvents.cs.
	/// </summary>
	public partial interface IphGantXEvents
	{
		/// <summary>
		/// The control passes x1 and y1 and the current iconIndex. [In, Out] on a ref int copies
		/// the value both ways, so whatever the handler leaves in iconIndex goes back to the
		/// control. DispId sets the dispatch number through which the COM source calls this method,
		/// so no two methods in one interface may share a value.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall), DispId(101)]
		void OnGetIconIndex([In, MarshalAs(UnmanagedType.Interface)] phGantX theGant, [In] int x1, [In] int y1, [In, Out] ref int iconIndex);
		/// <summary>
		/// The four ref parameters let the handler change aPageHeight and aPageWidth and set
		/// goahead and render, and all four go back to the control; aPageNo is input only. In COM
		/// interface methods the bools cross as VARIANT_BOOL by default, so a handler works with
		/// plain C# bool.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall), DispId(102)]
		void OnPrintToHdcNewPage([In, MarshalAs(UnmanagedType.Interface)] phGantX theGant, [In] int aPageNo, [In, Out] ref int aPageHeight, [In, Out] ref int aPageWidth, [In, Out] ref bool goahead, [In, Out] ref bool render);
		/// <summary>
		/// aStart and aStop arrive as DateTime, which COM interop marshals from the OLE Automation
		/// DATE type by default, and aScale arrives as a double. The handler answers only through
		/// aLimit, the one parameter passed back.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall), DispId(103)]
		void OnLimitScaling([In, MarshalAs(UnmanagedType.Interface)] phGantX caller, [In] DateTime aStart, [In] DateTime aStop, [In] double aScale, [In, Out] ref bool aLimit);
		/// <summary>
		/// key is in/out, so a value the handler writes is returned to the control. shiftState is
		/// input only, and changes to it are not seen by the caller. theSubComponent arrives as a
		/// TxGantSubComp value.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall), DispId(104)]
		void OnKeyDown([In, MarshalAs(UnmanagedType.Interface)] phGantX theGant, [In] TxGantSubComp theSubComponent, [In, Out] ref int key, [In] int shiftState);
		/// <summary>
		/// UnmanagedType.Struct on object marshals theResult and theScalerFont as VARIANTs. The
		/// handler may store any variant-compatible value, such as a string or an int, and the
		/// control receives it back by reference.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall), DispId(105)]
		void OnScalerStringLongVar([In, MarshalAs(UnmanagedType.Interface)] phGantX theGant, [In] DateTime theDate, [In] DateTime theStep, [In, Out, MarshalAs(UnmanagedType.Struct)] ref object theResult, [In, Out, MarshalAs(UnmanagedType.Struct)] ref object theScalerFont);
		/// <summary>
		/// Has the same parameter list as OnScalerStringLongVar and OnScalerStringShortSubVar; only
		/// the name and DispId differ, so the dispatch number alone decides which of the three
		/// methods a call from the control reaches.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall), DispId(106)]
		void OnScalerStringShortVar([In, MarshalAs(UnmanagedType.Interface)] phGantX theGant, [In] DateTime theDate, [In] DateTime theStep, [In, Out, MarshalAs(UnmanagedType.Struct)] ref object theResult, [In, Out, MarshalAs(UnmanagedType.Struct)] ref object theScalerFont);
		/// <summary>
		/// Third of the three identical scaler signatures. Because the parameter lists match,
		/// swapping DispIds between them would route calls to another handler without any
		/// marshaling error.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall), DispId(107)]
		void OnScalerStringShortSubVar([In, MarshalAs(UnmanagedType.Interface)] phGantX theGant, [In] DateTime theDate, [In] DateTime theStep, [In, Out, MarshalAs(UnmanagedType.Struct)] ref object theResult, [In, Out, MarshalAs(UnmanagedType.Struct)] ref object theScalerFont);
		/// <summary>
		/// The grid events take the node as IphDataEntity_Tree2 and the control as phGantX, while
		/// the sink helper's tree delegates take IphDataEntity_Tree with IphGantX or IphGantX2.
		/// Each type here has to match the delegate type the sink helper stores for the same event.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall), DispId(108)]
		void OnTopChangeGrid([In, MarshalAs(UnmanagedType.Interface)] phGantX theGant, [In, MarshalAs(UnmanagedType.Interface)] IphDataEntity_Tree2 theNode);
		/// <summary>
		/// Passes the phDataListX list as well as the entity, both as COM interface pointers
		/// (UnmanagedType.Interface); a null pointer from the control arrives as null.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall), DispId(109)]
		void OnSelectionChangedGrid([In, MarshalAs(UnmanagedType.Interface)] phGantX theGant, [In, MarshalAs(UnmanagedType.Interface)] phDataListX thephDataList, [In, MarshalAs(UnmanagedType.Interface)] IphDataEntity_Tree2 theDataEntity);
		/// <summary>
		/// Entity-only notification with no by-ref parameter, so nothing a handler assigns to its
		/// parameters is returned; it can act only on the entity object itself. OnInsertItemGrid
		/// has the same shape.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall), DispId(110)]
		void OnDeleteItemGrid([In, MarshalAs(UnmanagedType.Interface)] phGantX theGant, [In, MarshalAs(UnmanagedType.Interface)] IphDataEntity_Tree2 theDataEntity);
		[MethodImpl(MethodImplOptions.InternalCall), DispId(111)]
		void OnInsertItemGrid([In, MarshalAs(UnmanagedType.Interface)] phGantX theGant, [In, MarshalAs(UnmanagedType.Interface)] IphDataEntity_Tree2 theDataEntity);
		/// <summary>
		/// newValue is a BSTR passed in and out: the handler sees the incoming string and may
		/// assign a different one, which is marshaled back as a new BSTR. x and y are input only.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall), DispId(112)]
		void OnValueChangedGrid([In, MarshalAs(UnmanagedType.Interface)] phGantX theGant, [In, MarshalAs(UnmanagedType.Interface)] IphDataEntity_Tree2 theDataEntity, [In] int x, [In] int y, [In, Out, MarshalAs(UnmanagedType.BStr)] ref string newValue);
		/// <summary>
		/// The signature has no by-ref result, so the call itself carries nothing back to the
		/// control.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall), DispId(113)]
		void OnBeforeCanEditGrid([In, MarshalAs(UnmanagedType.Interface)] phGantX theGant, [In, MarshalAs(UnmanagedType.Interface)] IphDataEntity_Tree2 theDataEntity);
		/// <summary>
		/// OnClickGrid and OnRightClickGrid have identical parameters and are told apart only by
		/// DispId.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall), DispId(114)]
		void OnClickGrid([In, MarshalAs(UnmanagedType.Interface)] phGantX theGant, [In, MarshalAs(UnmanagedType.Interface)] IphDataEntity_Tree2 theDataEntity);
		[MethodImpl(MethodImplOptions.InternalCall), DispId(115)]
		void OnRightClickGrid([In, MarshalAs(UnmanagedType.Interface)] phGantX theGant, [In, MarshalAs(UnmanagedType.Interface)] IphDataEntity_Tree2 theDataEntity);
		/// <summary>
		/// button and shift arrive as plain ints, and x and y are input only. OnMouseUp has the
		/// same list, and OnMouseMove has it without button.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall), DispId(116)]
		void OnMouseDown([In, MarshalAs(UnmanagedType.Interface)] phGantX theGant, [In] TxGantSubComp theSubComponent, [In] int button, [In] int shift, [In] int x, [In] int y);
		[MethodImpl(MethodImplOptions.InternalCall), DispId(117)]
		void OnMouseUp([In, MarshalAs(UnmanagedType.Interface)] phGantX theGant, [In] TxGantSubComp theSubComponent, [In] int button, [In] int shift, [In] int x, [In] int y);
		[MethodImpl(MethodImplOptions.InternalCall), DispId(118)]
		void OnMouseMove([In, MarshalAs(UnmanagedType.Interface)] phGantX theGant, [In] TxGantSubComp theSubComponent, [In] int shift, [In] int x, [In] int y);
		/// <summary>
		/// left, top, right and bottom come first, then theHDC; theHDC is carried as a 32-bit int,
		/// not an IntPtr, so a handler that needs a handle type has to widen it itself.
		/// OnGantAreaDrawForeground has the same parameters.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall), DispId(119)]
		void OnGantAreaDrawBackground([In, MarshalAs(UnmanagedType.Interface)] phGantX theGant, [In] int left, [In] int top, [In] int right, [In] int bottom, [In] int theHDC);
		[MethodImpl(MethodImplOptions.InternalCall), DispId(120)]
		void OnGantAreaDrawForeground([In, MarshalAs(UnmanagedType.Interface)] phGantX theGant, [In] int left, [In] int top, [In] int right, [In] int bottom, [In] int theHDC);
		[MethodImpl(MethodImplOptions.InternalCall), DispId(121)]
		void OnInitSubListGrid([In, MarshalAs(UnmanagedType.Interface)] phGantX theGant, [In, MarshalAs(UnmanagedType.Interface)] IphDataEntity_Tree2 theDataEntity);
		/// <summary>
		/// Passes only the control and no entity, unlike the other grid click events.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall), DispId(122)]
		void OnDblClickGrid([In, MarshalAs(UnmanagedType.Interface)] phGantX theGant);
		/// <summary>
		/// theFontSize and theDefaultResize are VARIANTs in and out, so the handler may read them
		/// and replace either with a value of another variant type.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall), DispId(123)]
		void OnPrintResizeFont([In, MarshalAs(UnmanagedType.Interface)] phGantX theGant, [In] TxGantSubComp theSubComponent, [In, Out, MarshalAs(UnmanagedType.Struct)] ref object theFontSize, [In, Out, MarshalAs(UnmanagedType.Struct)] ref object theDefaultResize);
		/// <summary>
		/// Input-only row index with no result. Its unload counterpart adds unloadPerform, which is
		/// input only, and canUnload, the handler's answer returned by reference.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall), DispId(124)]
		void OnVirtualLoadGrid([In, MarshalAs(UnmanagedType.Interface)] phGantX theGant, [In] int theRowIndex);
		[MethodImpl(MethodImplOptions.InternalCall), DispId(125)]
		void OnVirtualUnLoadGrid([In, MarshalAs(UnmanagedType.Interface)] phGantX theGant, [In] int theRowIndex, [In] bool unloadPerform, [In, Out] ref bool canUnload);
		/// <summary>
		/// Takes the concrete phDataEntity_GantTimeX rather than an interface, plus an int
		/// position, and returns nothing.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall), DispId(126)]
		void OnCollisionDetected([In, MarshalAs(UnmanagedType.Interface)] phGantX theGant, [In, MarshalAs(UnmanagedType.Interface)] phDataEntity_GantTimeX theDataEntity, [In] int theNewSubColPosition);
		/// <summary>
		/// Two coordinate pairs come in, and the handler reports through equal, the only value
		/// passed back. If the handler leaves equal alone, it keeps whatever the control set before
		/// the call.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall), DispId(127)]
		void OnGroupCompare([In, MarshalAs(UnmanagedType.Interface)] phGantX theGant, [In] int x1, [In] int y1, [In] int x2, [In] int y2, [In, Out] ref bool equal);
	}

	/// <summary>
	/// Schema events the sink helper and AxphSchemaXEventMulticaster implement beyond those
	/// declared in Interop.cyvoTia.SchemaXEventsAndEnums.cs.
	/// </summary>
	public partial interface IphSchemaXEvents
	{
		/// <summary>
		/// The schema mouse events take theSchema as IphSchemaX. The drawing, collision,
		/// print-page, scaling, key, user-draw and scaler events below take phSchemaX, and
		/// OnPrintResizeFont takes IphSchemaX2. Each matching delegate type further down uses the
		/// same type.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall), DispId(101)]
		void OnMouseUp([In, MarshalAs(UnmanagedType.Interface)] IphSchemaX theSchema, [In] TxSchemaSubComp theSubComponent, [In] int button, [In] int shift, [In] int x, [In] int y);
		[MethodImpl(MethodImplOptions.InternalCall), DispId(102)]
		void OnMouseMove([In, MarshalAs(UnmanagedType.Interface)] IphSchemaX theSchema, [In] TxSchemaSubComp theSubComponent, [In] int shift, [In] int x, [In] int y);
		/// <summary>
		/// Same geometry and int-typed theHDC as the Gantt area drawing events, with the schema in
		/// place of the Gantt control. The foreground event matches it.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall), DispId(103)]
		void OnSchemaAreaDrawBackground([In, MarshalAs(UnmanagedType.Interface)] phSchemaX theSchema, [In] int left, [In] int top, [In] int right, [In] int bottom, [In] int theHDC);
		[MethodImpl(MethodImplOptions.InternalCall), DispId(104)]
		void OnSchemaAreaDrawForeground([In, MarshalAs(UnmanagedType.Interface)] phSchemaX theSchema, [In] int left, [In] int top, [In] int right, [In] int bottom, [In] int theHDC);
		[MethodImpl(MethodImplOptions.InternalCall), DispId(105)]
		void OnPrintResizeFont([In, MarshalAs(UnmanagedType.Interface)] IphSchemaX2 theSchema, [In] TxSchemaSubComp theSubComponent, [In, Out, MarshalAs(UnmanagedType.Struct)] ref object theFontSize, [In, Out, MarshalAs(UnmanagedType.Struct)] ref object theDefaultResize);
		/// <summary>
		/// Schema counterpart of the Gantt collision event, with phDataEntity_SchemaTimeX as the
		/// entity and an input-only int position.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall), DispId(106)]
		void OnCollisionDetected([In, MarshalAs(UnmanagedType.Interface)] phSchemaX theSchema, [In, MarshalAs(UnmanagedType.Interface)] phDataEntity_SchemaTimeX theDataEntity, [In] int theNewSubColPosition);
		/// <summary>
		/// The names pageHeight and pageWidth differ from the Gantt version's aPageHeight and
		/// aPageWidth, but the types and in/out directions match.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall), DispId(107)]
		void OnPrintToHdcNewPage([In, MarshalAs(UnmanagedType.Interface)] phSchemaX theSchema, [In] int aPageNo, [In, Out] ref int pageHeight, [In, Out] ref int pageWidth, [In, Out] ref bool goahead, [In, Out] ref bool render);
		[MethodImpl(MethodImplOptions.InternalCall), DispId(108)]
		void OnLimitScaling([In, MarshalAs(UnmanagedType.Interface)] phSchemaX caller, [In] DateTime aStart, [In] DateTime aStop, [In] double aScale, [In, Out] ref bool aLimit);
		/// <summary>
		/// key goes back by reference as in the Gantt event; theSubComponent is a TxSchemaSubComp
		/// here.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall), DispId(109)]
		void OnKeyDown([In, MarshalAs(UnmanagedType.Interface)] phSchemaX theSchema, [In] TxSchemaSubComp theSubComponent, [In, Out] ref int key, [In] int shiftState);
		/// <summary>
		/// Unlike the area drawing events, theHDC comes before the rectangle here: theHDC, left,
		/// top, right, bottom. A caller or handler that reuses the area-drawing order would mix the
		/// values up.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall), DispId(110)]
		void OnUserDrawTime([In, MarshalAs(UnmanagedType.Interface)] phSchemaX theSchema, [In, MarshalAs(UnmanagedType.Interface)] phDataEntity_SchemaTimeX theDataEntity, [In] int theHDC, [In] int left, [In] int top, [In] int right, [In] int bottom);
		/// <summary>
		/// The three schema scaler variants are declared in reverse order from the Gantt ones, so
		/// their DispIds run 111 to 113 from short-sub to long, while the Gantt ones run 105 to 107
		/// from long to short-sub.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall), DispId(111)]
		void OnScalerStringShortSubVar([In, MarshalAs(UnmanagedType.Interface)] phSchemaX theSchema, [In] DateTime theDate, [In] DateTime theStep, [In, Out, MarshalAs(UnmanagedType.Struct)] ref object theResult, [In, Out, MarshalAs(UnmanagedType.Struct)] ref object theScalerFont);
		[MethodImpl(MethodImplOptions.InternalCall), DispId(112)]
		void OnScalerStringShortVar([In, MarshalAs(UnmanagedType.Interface)] phSchemaX theSchema, [In] DateTime theDate, [In] DateTime theStep, [In, Out, MarshalAs(UnmanagedType.Struct)] ref object theResult, [In, Out, MarshalAs(UnmanagedType.Struct)] ref object theScalerFont);
		[MethodImpl(MethodImplOptions.InternalCall), DispId(113)]
		void OnScalerStringLongVar([In, MarshalAs(UnmanagedType.Interface)] phSchemaX theSchema, [In] DateTime theDate, [In] DateTime theStep, [In, Out, MarshalAs(UnmanagedType.Struct)] ref object theResult, [In, Out, MarshalAs(UnmanagedType.Struct)] ref object theScalerFont);
		/// <summary>
		/// Same parameter list as OnMouseUp, including IphSchemaX for theSchema; the two differ
		/// only in name and DispId.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall), DispId(114)]
		void OnMouseDown([In, MarshalAs(UnmanagedType.Interface)] IphSchemaX theSchema, [In] TxSchemaSubComp theSubComponent, [In] int button, [In] int shift, [In] int x, [In] int y);
	}

	/// <summary>
	/// The other half of the Gantt sink helper: the connection cookie and one handler field per
	/// event.
	/// </summary>
	public sealed partial class IphGantXEvents_SinkHelper
	{
		/// <summary>
		/// An int with a default of 0, so a helper that has not been given a cookie holds 0. It is
		/// a plain public field with no locking.
		/// </summary>
		public int m_dwCookie;
		/// <summary>
		/// Handler fields are public and start null. Each holds the delegate last assigned to it,
		/// and a plain assignment replaces the earlier handler rather than adding to it as an
		/// event's += would.
		/// </summary>
		public IphGantXEvents_OnGetIconIndexEventHandler m_OnGetIconIndexDelegate;
		public IphGantXEvents_OnPrintToHdcNewPageEventHandler m_OnPrintToHdcNewPageDelegate;
		public IphGantXEvents_OnLimitScalingEventHandler m_OnLimitScalingDelegate;
		public IphGantXEvents_OnKeyDownEventHandler m_OnKeyDownDelegate;
		public IphGantXEvents_OnScalerStringLongVarEventHandler m_OnScalerStringLongVarDelegate;
		public IphGantXEvents_OnScalerStringShortVarEventHandler m_OnScalerStringShortVarDelegate;
		public IphGantXEvents_OnScalerStringShortSubVarEventHandler m_OnScalerStringShortSubVarDelegate;
		/// <summary>
		/// This field and the next seven use delegate types that take IphGantX or IphGantX2 for the
		/// control, not the phGantX used by the grid and mouse handlers.
		/// </summary>
		public IphGantXEvents_OnRightClickTreeEventHandler m_OnRightClickTreeDelegate;
		public IphGantXEvents_OnRightClickGantAreaEventHandler m_OnRightClickGantAreaDelegate;
		public IphGantXEvents_OnUserDrawLinkEventHandler m_OnUserDrawLinkDelegate;
		/// <summary>
		/// The non-Var scaler handlers take ref string and ref int for the result and font, whereas
		/// the Var handlers above take ref object, so one method cannot serve both kinds.
		/// </summary>
		public IphGantXEvents_OnScalerStringLongEventHandler m_OnScalerStringLongDelegate;
		public IphGantXEvents_OnScalerStringShortEventHandler m_OnScalerStringShortDelegate;
		public IphGantXEvents_OnTreeTopChangeEventHandler m_OnTreeTopChangeDelegate;
		/// <summary>
		/// The expand and collapse handlers answer through a ref bool allow that comes back to the
		/// control.
		/// </summary>
		public IphGantXEvents_OnTreeExpandEventHandler m_OnTreeExpandDelegate;
		public IphGantXEvents_OnTreeCollapseEventHandler m_OnTreeCollapseDelegate;
		/// <summary>
		/// Grid handlers switch back to phGantX and IphDataEntity_Tree2, matching the grid methods
		/// of IphGantXEvents.
		/// </summary>
		public IphGantXEvents_OnTopChangeGridEventHandler m_OnTopChangeGridDelegate;
		public IphGantXEvents_OnSelectionChangedGridEventHandler m_OnSelectionChangedGridDelegate;
		public IphGantXEvents_OnDeleteItemGridEventHandler m_OnDeleteItemGridDelegate;
		public IphGantXEvents_OnInsertItemGridEventHandler m_OnInsertItemGridDelegate;
		public IphGantXEvents_OnValueChangedGridEventHandler m_OnValueChangedGridDelegate;
		public IphGantXEvents_OnBeforeCanEditGridEventHandler m_OnBeforeCanEditGridDelegate;
		public IphGantXEvents_OnClickGridEventHandler m_OnClickGridDelegate;
		public IphGantXEvents_OnRightClickGridEventHandler m_OnRightClickGridDelegate;
		public IphGantXEvents_OnMouseDownEventHandler m_OnMouseDownDelegate;
		public IphGantXEvents_OnMouseUpEventHandler m_OnMouseUpDelegate;
		public IphGantXEvents_OnMouseMoveEventHandler m_OnMouseMoveDelegate;
		public IphGantXEvents_OnGantAreaDrawBackgroundEventHandler m_OnGantAreaDrawBackgroundDelegate;
		public IphGantXEvents_OnGantAreaDrawForegroundEventHandler m_OnGantAreaDrawForegroundDelegate;
		public IphGantXEvents_OnInitSubListGridEventHandler m_OnInitSubListGridDelegate;
		public IphGantXEvents_OnDblClickGridEventHandler m_OnDblClickGridDelegate;
		/// <summary>
		/// The four OLE drag handlers receive an int senderid instead of the control. dataObj is a
		/// plain object, and dwEffect comes back by reference; the leave handler gets senderid
		/// alone.
		/// </summary>
		public IphGantXEvents_OnOLEDragEnterEventHandler m_OnOLEDragEnterDelegate;
		public IphGantXEvents_OnOLEDragOverEventHandler m_OnOLEDragOverDelegate;
		public IphGantXEvents_OnOLEDragLeaveEventHandler m_OnOLEDragLeaveDelegate;
		public IphGantXEvents_OnOLEDropEventHandler m_OnOLEDropDelegate;
		public IphGantXEvents_OnPrintResizeFontEventHandler m_OnPrintResizeFontDelegate;
		public IphGantXEvents_OnVirtualLoadGridEventHandler m_OnVirtualLoadGridDelegate;
		public IphGantXEvents_OnVirtualUnLoadGridEventHandler m_OnVirtualUnLoadGridDelegate;
		public IphGantXEvents_OnCollisionDetectedEventHandler m_OnCollisionDetectedDelegate;
		public IphGantXEvents_OnGroupCompareEventHandler m_OnGroupCompareDelegate;
		public IphGantXEvents_OnHintInfoEventHandler m_OnHintInfoDelegate;
		/// <summary>
		/// Both row handlers receive the row as IGantRow with the control as IphGantX.
		/// </summary>
		public IphGantXEvents_OnAfterAddGantRowEventHandler m_OnAfterAddGantRowDelegate;
		public IphGantXEvents_OnBeforeFreeGantRowEventHandler m_OnBeforeFreeGantRowDelegate;
		public IphGantXEvents_OnGantTimeInfoPushEventHandler m_OnGantTimeInfoPushDelegate;
		public IphGantXEvents_OnGantTimeChangeRowEventHandler m_OnGantTimeChangeRowDelegate;
		public IphGantXEvents_OnDblClickTreeEventHandler m_OnDblClickTreeDelegate;
		public IphGantXEvents_OnKeyPressTreeEventHandler m_OnKeyPressTreeDelegate;
		public IphGantXEvents_OnClickTreeEventHandler m_OnClickTreeDelegate;
		public IphGantXEvents_OnDblClickScalerEventHandler m_OnDblClickScalerDelegate;
		public IphGantXEvents_OnClickScalerEventHandler m_OnClickScalerDelegate;
		public IphGantXEvents_OnTreeNodeInfoPushEventHandler m_OnTreeNodeInfoPushDelegate;
		public IphGantXEvents_OnTreeStartDragEventHandler m_OnTreeStartDragDelegate;
		public IphGantXEvents_OnTreeStopDragEventHandler m_OnTreeStopDragDelegate;
		public IphGantXEvents_OnTreeDragOverEventHandler m_OnTreeDragOverDelegate;
		public IphGantXEvents_OnTreeDragDropEventHandler m_OnTreeDragDropDelegate;
		public IphGantXEvents_OnResizeEventHandler m_OnResizeDelegate;
		public IphGantXEvents_OnUserDrawTimeEventHandler m_OnUserDrawTimeDelegate;
		public IphGantXEvents_OnClickGantAreaEventHandler m_OnClickGantAreaDelegate;
		public IphGantXEvents_OnDblClickGantAreaEventHandler m_OnDblClickGantAreaDelegate;
		public IphGantXEvents_OnScalerChangeEventHandler m_OnScalerChangeDelegate;
		/// <summary>
		/// The six GantTime and six Tree list handlers follow one pattern: ContentChanged gets the
		/// list, SelectionChanged gets the list and entity, and the other four get the entity only.
		/// Both groups use phDataList_SchemaX as the list type.
		/// </summary>
		public IphGantXEvents_OnContentChangedGantTimeEventHandler m_OnContentChangedGantTimeDelegate;
		public IphGantXEvents_OnSelectionChangedGantTimeEventHandler m_OnSelectionChangedGantTimeDelegate;
		public IphGantXEvents_OnDeleteItemGantTimeEventHandler m_OnDeleteItemGantTimeDelegate;
		public IphGantXEvents_OnInsertItemGantTimeEventHandler m_OnInsertItemGantTimeDelegate;
		public IphGantXEvents_OnValueChangedGantTimeEventHandler m_OnValueChangedGantTimeDelegate;
		public IphGantXEvents_OnBeforeCanEditGantTimeEventHandler m_OnBeforeCanEditGantTimeDelegate;
		public IphGantXEvents_OnContentChangedTreeEventHandler m_OnContentChangedTreeDelegate;
		public IphGantXEvents_OnSelectionChangedTreeEventHandler m_OnSelectionChangedTreeDelegate;
		public IphGantXEvents_OnDeleteItemTreeEventHandler m_OnDeleteItemTreeDelegate;
		public IphGantXEvents_OnInsertItemTreeEventHandler m_OnInsertItemTreeDelegate;
		public IphGantXEvents_OnValueChangedTreeEventHandler m_OnValueChangedTreeDelegate;
		public IphGantXEvents_OnBeforeCanEditTreeEventHandler m_OnBeforeCanEditTreeDelegate;
	}

	/// <summary>
	/// The other half of the schema sink helper.
	/// </summary>
	public sealed partial class IphSchemaXEvents_SinkHelper
	{
		/// <summary>
		/// Same type and default as the Gantt helper's cookie; the two helpers each keep their own.
		/// </summary>
		public int m_dwCookie;
		/// <summary>
		/// Delegate types here take IphSchemaX, phSchemaX or IphSchemaX2 for the control, following
		/// the matching event. A handler of another delegate type cannot be assigned even when the
		/// parameter lists look alike, because C# delegate types are not interchangeable.
		/// </summary>
		public IphSchemaXEvents_OnMouseUpEventHandler m_OnMouseUpDelegate;
		public IphSchemaXEvents_OnMouseMoveEventHandler m_OnMouseMoveDelegate;
		public IphSchemaXEvents_OnSchemaAreaDrawBackgroundEventHandler m_OnSchemaAreaDrawBackgroundDelegate;
		public IphSchemaXEvents_OnSchemaAreaDrawForegroundEventHandler m_OnSchemaAreaDrawForegroundDelegate;
		/// <summary>
		/// The schema OLE drag handler types have the same parameters as the Gantt ones but are
		/// distinct types, so a Gantt handler instance cannot be stored here; a method with the
		/// right signature can still be turned into either.
		/// </summary>
		public IphSchemaXEvents_OnOLEDragEnterEventHandler m_OnOLEDragEnterDelegate;
		public IphSchemaXEvents_OnOLEDragOverEventHandler m_OnOLEDragOverDelegate;
		public IphSchemaXEvents_OnOLEDragLeaveEventHandler m_OnOLEDragLeaveDelegate;
		public IphSchemaXEvents_OnOLEDropEventHandler m_OnOLEDropDelegate;
		public IphSchemaXEvents_OnPrintResizeFontEventHandler m_OnPrintResizeFontDelegate;
		public IphSchemaXEvents_OnCollisionDetectedEventHandler m_OnCollisionDetectedDelegate;
		public IphSchemaXEvents_OnPrintToHdcNewPageEventHandler m_OnPrintToHdcNewPageDelegate;
		public IphSchemaXEvents_OnLimitScalingEventHandler m_OnLimitScalingDelegate;
		public IphSchemaXEvents_OnKeyDownEventHandler m_OnKeyDownDelegate;
		public IphSchemaXEvents_OnUserDrawTimeEventHandler m_OnUserDrawTimeDelegate;
		public IphSchemaXEvents_OnScalerStringShortSubVarEventHandler m_OnScalerStringShortSubVarDelegate;
		public IphSchemaXEvents_OnScalerStringShortVarEventHandler m_OnScalerStringShortVarDelegate;
		public IphSchemaXEvents_OnScalerStringLongVarEventHandler m_OnScalerStringLongVarDelegate;
		/// <summary>
		/// Takes no control, only an index, and returns a string by reference.
		/// </summary>
		public IphSchemaXEvents_OnHeaderFromColumnEventHandler m_OnHeaderFromColumnDelegate;
		/// <summary>
		/// These five handlers receive only the schema.
		/// </summary>
		public IphSchemaXEvents_OnScalerChangeEventHandler m_OnScalerChangeDelegate;
		public IphSchemaXEvents_OnSelectionChangedEventHandler m_OnSelectionChangedDelegate;
		public IphSchemaXEvents_OnClickEventHandler m_OnClickDelegate;
		public IphSchemaXEvents_OnDblClickEventHandler m_OnDblClickDelegate;
		public IphSchemaXEvents_OnResizeEventHandler m_OnResizeDelegate;
		public IphSchemaXEvents_OnInitColumnDataObjectEventHandler m_OnInitColumnDataObjectDelegate;
		public IphSchemaXEvents_OnGetDrawingRectEventHandler m_OnGetDrawingRectDelegate;
		public IphSchemaXEvents_OnSchemaHintInfoEventHandler m_OnSchemaHintInfoDelegate;
		public IphSchemaXEvents_OnHeaderStartDragEventHandler m_OnHeaderStartDragDelegate;
		public IphSchemaXEvents_OnHeaderEndDragEventHandler m_OnHeaderEndDragDelegate;
		public IphSchemaXEvents_OnHeaderDragOverEventHandler m_OnHeaderDragOverDelegate;
		public IphSchemaXEvents_OnHeaderDragDropEventHandler m_OnHeaderDragDropDelegate;
		public IphSchemaXEvents_OnUserDecideColSizeEventHandler m_OnUserDecideColSizeDelegate;
		public IphSchemaXEvents_OnSwitchColEventHandler m_OnSwitchColDelegate;
		/// <summary>
		/// The SchemaTime and Column list handlers below follow the same pattern as the Gantt
		/// lists: ContentChanged gets the list, SelectionChanged gets the list and entity, and the
		/// other four get the entity only.
		/// </summary>
		public IphSchemaXEvents_OnChangeDataEntity_SchemaTimeEventHandler m_OnChangeDataEntity_SchemaTimeDelegate;
		public IphSchemaXEvents_OnIsVisibleEventHandler m_OnIsVisibleDelegate;
		public IphSchemaXEvents_OnContentChangedSchemaTimeEventHandler m_OnContentChangedSchemaTimeDelegate;
		public IphSchemaXEvents_OnSelectionChangedSchemaTimeEventHandler m_OnSelectionChangedSchemaTimeDelegate;
		public IphSchemaXEvents_OnDeleteItemSchemaTimeEventHandler m_OnDeleteItemSchemaTimeDelegate;
		public IphSchemaXEvents_OnInsertItemSchemaTimeEventHandler m_OnInsertItemSchemaTimeDelegate;
		public IphSchemaXEvents_OnValueChangedSchemaTimeEventHandler m_OnValueChangedSchemaTimeDelegate;
		public IphSchemaXEvents_OnBeforeCanEditSchemaTimeEventHandler m_OnBeforeCanEditSchemaTimeDelegate;
		public IphSchemaXEvents_OnContentChangedColumnEventHandler m_OnContentChangedColumnDelegate;
		public IphSchemaXEvents_OnSelectionChangedColumnEventHandler m_OnSelectionChangedColumnDelegate;
		public IphSchemaXEvents_OnDeleteItemColumnEventHandler m_OnDeleteItemColumnDelegate;
		public IphSchemaXEvents_OnInsertItemColumnEventHandler m_OnInsertItemColumnDelegate;
		public IphSchemaXEvents_OnValueChangedColumnEventHandler m_OnValueChangedColumnDelegate;
		public IphSchemaXEvents_OnBeforeCanEditColumnEventHandler m_OnBeforeCanEditColumnDelegate;
		/// <summary>
		/// Non-Var scaler handlers with ref string and ref int, taking the schema as IphSchemaX2.
		/// </summary>
		public IphSchemaXEvents_OnScalerStringLongEventHandler m_OnScalerStringLongDelegate;
		public IphSchemaXEvents_OnScalerStringShortEventHandler m_OnScalerStringShortDelegate;
		public IphSchemaXEvents_OnMouseDownEventHandler m_OnMouseDownDelegate;
	}

	// Handler types of the sink-helper fields, one per event, with the event's parameters. The four
	// Gantt handlers that pass only the control are declared in Interop.cyvoTia.IphGantXEvents.cs.
	[ComVisible(false)]
	public delegate void IphGantXEvents_OnGetIconIndexEventHandler(phGantX theGant, int x1, int y1, ref int iconIndex);

	/// <summary>
	/// Each delegate repeats its interface method's parameters without marshaling attributes, with
	/// ref standing for [In, Out]. ComVisible(false) keeps the type out of what COM clients see of
	/// the assembly.
	/// </summary>
	[ComVisible(false)]
	public delegate void IphGantXEvents_OnPrintToHdcNewPageEventHandler(phGantX theGant, int aPageNo, ref int aPageHeight, ref int aPageWidth, ref bool goahead, ref bool render);

	[ComVisible(false)]
	public delegate void IphGantXEvents_OnLimitScalingEventHandler(phGantX caller, DateTime aStart, DateTime aStop, double aScale, ref bool aLimit);

	/// <summary>
	/// Only key is ref, so it is the one value the handler can send back.
	/// </summary>
	[ComVisible(false)]
	public delegate void IphGantXEvents_OnKeyDownEventHandler(phGantX theGant, TxGantSubComp theSubComponent, ref int key, int shiftState);

	/// <summary>
	/// theResult and theScalerFont are object, so the handler can assign a string, a number or
	/// null, and the interface method's VARIANT marshaling carries them back.
	/// </summary>
	[ComVisible(false)]
	public delegate void IphGantXEvents_OnScalerStringLongVarEventHandler(phGantX theGant, DateTime theDate, DateTime theStep, ref object theResult, ref object theScalerFont);

	[ComVisible(false)]
	public delegate void IphGantXEvents_OnScalerStringShortVarEventHandler(phGantX theGant, DateTime theDate, DateTime theStep, ref object theResult, ref object theScalerFont);

	[ComVisible(false)]
	public delegate void IphGantXEvents_OnScalerStringShortSubVarEventHandler(phGantX theGant, DateTime theDate, DateTime theStep, ref object theResult, ref object theScalerFont);

	/// <summary>
	/// Takes the IphGantX interface and an IphDataEntity_Tree entity, not the phGantX and
	/// IphDataEntity_Tree2 of the grid handlers.
	/// </summary>
	[ComVisible(false)]
	public delegate void IphGantXEvents_OnRightClickTreeEventHandler(IphGantX theGant, IphDataEntity_Tree theDataEntity);

	[ComVisible(false)]
	public delegate void IphGantXEvents_OnRightClickGantAreaEventHandler(IphGantX theGant, IphDataEntity_GantTime theDataEntity);

	/// <summary>
	/// The start and stop coordinates come after theHDC, and the link entity is the concrete
	/// phDataEntity_LinkX.
	/// </summary>
	[ComVisible(false)]
	public delegate void IphGantXEvents_OnUserDrawLinkEventHandler(IphGantX2 theGant, phDataEntity_LinkX theDataEntity_Link, int theHDC, int startx, int starty, int stopx, int stopy);

	/// <summary>
	/// ref string and ref int replace the object pair of the Var form, so the handler can return
	/// only a string and an int font value.
	/// </summary>
	[ComVisible(false)]
	public delegate void IphGantXEvents_OnScalerStringLongEventHandler(IphGantX2 theGant, DateTime theDate, DateTime theStep, ref string theResult, ref int theScalerFont);

	[ComVisible(false)]
	public delegate void IphGantXEvents_OnScalerStringShortEventHandler(IphGantX2 theGant, DateTime theDate, DateTime theStep, ref string theResult, ref int theScalerFont);

	[ComVisible(false)]
	public delegate void IphGantXEvents_OnTreeTopChangeEventHandler(IphGantX2 theGant, IphDataEntity_Tree theNode);

	/// <summary>
	/// allow comes in holding the control's value, and the handler may change it; the collapse
	/// handler has the same shape.
	/// </summary>
	[ComVisible(false)]
	public delegate void IphGantXEvents_OnTreeExpandEventHandler(IphGantX2 theGant, IphDataEntity_Tree theNode, ref bool allow);

	[ComVisible(false)]
	public delegate void IphGantXEvents_OnTreeCollapseEventHandler(IphGantX2 theGant, IphDataEntity_Tree theNode, ref bool allow);

	[ComVisible(false)]
	public delegate void IphGantXEvents_OnTopChangeGridEventHandler(phGantX theGant, IphDataEntity_Tree2 theNode);

	/// <summary>
	/// The list here is phDataListX, while the GantTime and Tree selection handlers take
	/// phDataList_SchemaX.
	/// </summary>
	[ComVisible(false)]
	public delegate void IphGantXEvents_OnSelectionChangedGridEventHandler(phGantX theGant, phDataListX thephDataList, IphDataEntity_Tree2 theDataEntity);

	[ComVisible(false)]
	public delegate void IphGantXEvents_OnDeleteItemGridEventHandler(phGantX theGant, IphDataEntity_Tree2 theDataEntity);

	[ComVisible(false)]
	public delegate void IphGantXEvents_OnInsertItemGridEventHandler(phGantX theGant, IphDataEntity_Tree2 theDataEntity);

	/// <summary>
	/// Only newValue is ref; x and y are copies.
	/// </summary>
	[ComVisible(false)]
	public delegate void IphGantXEvents_OnValueChangedGridEventHandler(phGantX theGant, IphDataEntity_Tree2 theDataEntity, int x, int y, ref string newValue);

	[ComVisible(false)]
	public delegate void IphGantXEvents_OnBeforeCanEditGridEventHandler(phGantX theGant, IphDataEntity_Tree2 theDataEntity);

	[ComVisible(false)]
	public delegate void IphGantXEvents_OnClickGridEventHandler(phGantX theGant, IphDataEntity_Tree2 theDataEntity);

	[ComVisible(false)]
	public delegate void IphGantXEvents_OnRightClickGridEventHandler(phGantX theGant, IphDataEntity_Tree2 theDataEntity);

	[ComVisible(false)]
	public delegate void IphGantXEvents_OnMouseDownEventHandler(phGantX theGant, TxGantSubComp theSubComponent, int button, int shift, int x, int y);

	[ComVisible(false)]
	public delegate void IphGantXEvents_OnMouseUpEventHandler(phGantX theGant, TxGantSubComp theSubComponent, int button, int shift, int x, int y);

	[ComVisible(false)]
	public delegate void IphGantXEvents_OnMouseMoveEventHandler(phGantX theGant, TxGantSubComp theSubComponent, int shift, int x, int y);

	[ComVisible(false)]
	public delegate void IphGantXEvents_OnGantAreaDrawBackgroundEventHandler(phGantX theGant, int left, int top, int right, int bottom, int theHDC);

	[ComVisible(false)]
	public delegate void IphGantXEvents_OnGantAreaDrawForegroundEventHandler(phGantX theGant, int left, int top, int right, int bottom, int theHDC);

	[ComVisible(false)]
	public delegate void IphGantXEvents_OnInitSubListGridEventHandler(phGantX theGant, IphDataEntity_Tree2 theDataEntity);

	[ComVisible(false)]
	public delegate void IphGantXEvents_OnDblClickGridEventHandler(phGantX theGant);

	/// <summary>
	/// senderid is an int in place of the control reference. dataObj is object, so a handler has to
	/// cast it to the type it expects, and dwEffect is returned by reference.
	/// </summary>
	[ComVisible(false)]
	public delegate void IphGantXEvents_OnOLEDragEnterEventHandler(int senderid, object dataObj, int grfKeyState, int x, int y, ref int dwEffect);

	/// <summary>
	/// Has no dataObj, only key state, position and dwEffect.
	/// </summary>
	[ComVisible(false)]
	public delegate void IphGantXEvents_OnOLEDragOverEventHandler(int senderid, int grfKeyState, int x, int y, ref int dwEffect);

	[ComVisible(false)]
	public delegate void IphGantXEvents_OnOLEDragLeaveEventHandler(int senderid);

	[ComVisible(false)]
	public delegate void IphGantXEvents_OnOLEDropEventHandler(int senderid, object dataObj, int grfKeyState, int x, int y, ref int dwEffect);

	[ComVisible(false)]
	public delegate void IphGantXEvents_OnPrintResizeFontEventHandler(phGantX theGant, TxGantSubComp theSubComponent, ref object theFontSize, ref object theDefaultResize);

	[ComVisible(false)]
	public delegate void IphGantXEvents_OnVirtualLoadGridEventHandler(phGantX theGant, int theRowIndex);

	/// <summary>
	/// unloadPerform is a copy; canUnload is the value the handler returns.
	/// </summary>
	[ComVisible(false)]
	public delegate void IphGantXEvents_OnVirtualUnLoadGridEventHandler(phGantX theGant, int theRowIndex, bool unloadPerform, ref bool canUnload);

	[ComVisible(false)]
	public delegate void IphGantXEvents_OnCollisionDetectedEventHandler(phGantX theGant, phDataEntity_GantTimeX theDataEntity, int theNewSubColPosition);

	/// <summary>
	/// x1, y1 and x2, y2 are two input pairs; only equal goes back.
	/// </summary>
	[ComVisible(false)]
	public delegate void IphGantXEvents_OnGroupCompareEventHandler(phGantX theGant, int x1, int y1, int x2, int y2, ref bool equal);

	/// <summary>
	/// theLength is typed DateTime, like theStart and theStop, so a handler receives it as a date
	/// value and gets no TimeSpan.
	/// </summary>
	[ComVisible(false)]
	public delegate void IphGantXEvents_OnHintInfoEventHandler(IphGantX theGant, IphDataEntity_GantTime theDataEntity, DateTime theStart, DateTime theStop, DateTime theLength);

	[ComVisible(false)]
	public delegate void IphGantXEvents_OnAfterAddGantRowEventHandler(IphGantX theGant, IGantRow theGantRow);

	[ComVisible(false)]
	public delegate void IphGantXEvents_OnBeforeFreeGantRowEventHandler(IphGantX theGant, IGantRow theGantRow);

	[ComVisible(false)]
	public delegate void IphGantXEvents_OnGantTimeInfoPushEventHandler(IphGantX theGant, IphDataEntity_GantTime theDataEntity);

	/// <summary>
	/// Receives both rows, old first and then new, with the entity that moved between them.
	/// </summary>
	[ComVisible(false)]
	public delegate void IphGantXEvents_OnGantTimeChangeRowEventHandler(IphGantX theGant, IphDataEntity_GantTime theDataEntity, IGantRow theOldRow, IGantRow theNewRow);

	/// <summary>
	/// key is a short here, unlike the int key of OnKeyDown, so it cannot hold values above 32767.
	/// </summary>
	[ComVisible(false)]
	public delegate void IphGantXEvents_OnKeyPressTreeEventHandler(IphGantX theGant, ref short key);

	[ComVisible(false)]
	public delegate void IphGantXEvents_OnTreeNodeInfoPushEventHandler(IphGantX theGant, IphDataEntity_Tree theDataEntity);

	[ComVisible(false)]
	public delegate void IphGantXEvents_OnTreeStartDragEventHandler(IphGantX theGant, IphDataEntity_Tree theDataEntity);

	[ComVisible(false)]
	public delegate void IphGantXEvents_OnTreeStopDragEventHandler(IphGantX theGant);

	/// <summary>
	/// accept is returned by reference; x and y are input only.
	/// </summary>
	[ComVisible(false)]
	public delegate void IphGantXEvents_OnTreeDragOverEventHandler(IphGantX theGant, int x, int y, ref bool accept);

	[ComVisible(false)]
	public delegate void IphGantXEvents_OnTreeDragDropEventHandler(IphGantX theGant, int x, int y);

	[ComVisible(false)]
	public delegate void IphGantXEvents_OnResizeEventHandler(IphGantX theGant);

	/// <summary>
	/// theHDC comes before the rectangle, in the same order as the schema user-draw handler.
	/// </summary>
	[ComVisible(false)]
	public delegate void IphGantXEvents_OnUserDrawTimeEventHandler(IphGantX theGant, IphDataEntity_GantTime theDataEntity, int theHDC, int left, int top, int right, int bottom);

	[ComVisible(false)]
	public delegate void IphGantXEvents_OnClickGantAreaEventHandler(IphGantX theGant, IphDataEntity_GantTime theDataEntity);

	[ComVisible(false)]
	public delegate void IphGantXEvents_OnDblClickGantAreaEventHandler(IphGantX theGant, IphDataEntity_GantTime theDataEntity);

	/// <summary>
	/// The Gantt version passes start and stop as DateTime, while the schema version passes only
	/// the schema.
	/// </summary>
	[ComVisible(false)]
	public delegate void IphGantXEvents_OnScalerChangeEventHandler(IphGantX theGant, DateTime theStart, DateTime theStop);

	/// <summary>
	/// The list type is phDataList_SchemaX even though these are Gantt handlers.
	/// </summary>
	[ComVisible(false)]
	public delegate void IphGantXEvents_OnContentChangedGantTimeEventHandler(IphGantX theGant, phDataList_SchemaX thephDataList);

	[ComVisible(false)]
	public delegate void IphGantXEvents_OnSelectionChangedGantTimeEventHandler(IphGantX theGant, phDataList_SchemaX thephDataList, IphDataEntity_GantTime theDataEntity);

	[ComVisible(false)]
	public delegate void IphGantXEvents_OnDeleteItemGantTimeEventHandler(IphGantX theGant, IphDataEntity_GantTime theDataEntity);

	[ComVisible(false)]
	public delegate void IphGantXEvents_OnInsertItemGantTimeEventHandler(IphGantX theGant, IphDataEntity_GantTime theDataEntity);

	[ComVisible(false)]
	public delegate void IphGantXEvents_OnValueChangedGantTimeEventHandler(IphGantX theGant, IphDataEntity_GantTime theDataEntity);

	[ComVisible(false)]
	public delegate void IphGantXEvents_OnBeforeCanEditGantTimeEventHandler(IphGantX theGant, IphDataEntity_GantTime theDataEntity);

	[ComVisible(false)]
	public delegate void IphGantXEvents_OnContentChangedTreeEventHandler(IphGantX theGant, phDataList_SchemaX thephDataList);

	[ComVisible(false)]
	public delegate void IphGantXEvents_OnSelectionChangedTreeEventHandler(IphGantX theGant, phDataList_SchemaX thephDataList, IphDataEntity_Tree theDataEntity);

	[ComVisible(false)]
	public delegate void IphGantXEvents_OnDeleteItemTreeEventHandler(IphGantX theGant, IphDataEntity_Tree theDataEntity);

	[ComVisible(false)]
	public delegate void IphGantXEvents_OnInsertItemTreeEventHandler(IphGantX theGant, IphDataEntity_Tree theDataEntity);

	[ComVisible(false)]
	public delegate void IphGantXEvents_OnValueChangedTreeEventHandler(IphGantX theGant, IphDataEntity_Tree theDataEntity);

	[ComVisible(false)]
	public delegate void IphGantXEvents_OnBeforeCanEditTreeEventHandler(IphGantX theGant, IphDataEntity_Tree theDataEntity);

	[ComVisible(false)]
	public delegate void IphSchemaXEvents_OnMouseUpEventHandler(IphSchemaX theSchema, TxSchemaSubComp theSubComponent, int button, int shift, int x, int y);

	[ComVisible(false)]
	public delegate void IphSchemaXEvents_OnMouseMoveEventHandler(IphSchemaX theSchema, TxSchemaSubComp theSubComponent, int shift, int x, int y);

	[ComVisible(false)]
	public delegate void IphSchemaXEvents_OnSchemaAreaDrawBackgroundEventHandler(phSchemaX theSchema, int left, int top, int right, int bottom, int theHDC);

	[ComVisible(false)]
	public delegate void IphSchemaXEvents_OnSchemaAreaDrawForegroundEventHandler(phSchemaX theSchema, int left, int top, int right, int bottom, int theHDC);

	[ComVisible(false)]
	public delegate void IphSchemaXEvents_OnOLEDragEnterEventHandler(int senderid, object dataObj, int grfKeyState, int x, int y, ref int dwEffect);

	[ComVisible(false)]
	public delegate void IphSchemaXEvents_OnOLEDragOverEventHandler(int senderid, int grfKeyState, int x, int y, ref int dwEffect);

	[ComVisible(false)]
	public delegate void IphSchemaXEvents_OnOLEDragLeaveEventHandler(int senderid);

	[ComVisible(false)]
	public delegate void IphSchemaXEvents_OnOLEDropEventHandler(int senderid, object dataObj, int grfKeyState, int x, int y, ref int dwEffect);

	/// <summary>
	/// The only schema handler that takes IphSchemaX2 apart from the two non-Var scaler handlers.
	/// </summary>
	[ComVisible(false)]
	public delegate void IphSchemaXEvents_OnPrintResizeFontEventHandler(IphSchemaX2 theSchema, TxSchemaSubComp theSubComponent, ref object theFontSize, ref object theDefaultResize);

	[ComVisible(false)]
	public delegate void IphSchemaXEvents_OnCollisionDetectedEventHandler(phSchemaX theSchema, phDataEntity_SchemaTimeX theDataEntity, int theNewSubColPosition);

	[ComVisible(false)]
	public delegate void IphSchemaXEvents_OnPrintToHdcNewPageEventHandler(phSchemaX theSchema, int aPageNo, ref int pageHeight, ref int pageWidth, ref bool goahead, ref bool render);

	[ComVisible(false)]
	public delegate void IphSchemaXEvents_OnLimitScalingEventHandler(phSchemaX caller, DateTime aStart, DateTime aStop, double aScale, ref bool aLimit);

	[ComVisible(false)]
	public delegate void IphSchemaXEvents_OnKeyDownEventHandler(phSchemaX theSchema, TxSchemaSubComp theSubComponent, ref int key, int shiftState);

	[ComVisible(false)]
	public delegate void IphSchemaXEvents_OnUserDrawTimeEventHandler(phSchemaX theSchema, phDataEntity_SchemaTimeX theDataEntity, int theHDC, int left, int top, int right, int bottom);

	[ComVisible(false)]
	public delegate void IphSchemaXEvents_OnScalerStringShortSubVarEventHandler(phSchemaX theSchema, DateTime theDate, DateTime theStep, ref object theResult, ref object theScalerFont);

	[ComVisible(false)]
	public delegate void IphSchemaXEvents_OnScalerStringShortVarEventHandler(phSchemaX theSchema, DateTime theDate, DateTime theStep, ref object theResult, ref object theScalerFont);

	[ComVisible(false)]
	public delegate void IphSchemaXEvents_OnScalerStringLongVarEventHandler(phSchemaX theSchema, DateTime theDate, DateTime theStep, ref object theResult, ref object theScalerFont);

	/// <summary>
	/// Apart from the OLE drag handlers, this is the only schema handler with no control parameter;
	/// resultParam goes back by reference.
	/// </summary>
	[ComVisible(false)]
	public delegate void IphSchemaXEvents_OnHeaderFromColumnEventHandler(int index, ref string resultParam);

	[ComVisible(false)]
	public delegate void IphSchemaXEvents_OnScalerChangeEventHandler(IphSchemaX theSchema);

	[ComVisible(false)]
	public delegate void IphSchemaXEvents_OnSelectionChangedEventHandler(IphSchemaX theSchema);

	[ComVisible(false)]
	public delegate void IphSchemaXEvents_OnClickEventHandler(IphSchemaX theSchema);

	[ComVisible(false)]
	public delegate void IphSchemaXEvents_OnDblClickEventHandler(IphSchemaX theSchema);

	[ComVisible(false)]
	public delegate void IphSchemaXEvents_OnResizeEventHandler(IphSchemaX theSchema);

	[ComVisible(false)]
	public delegate void IphSchemaXEvents_OnInitColumnDataObjectEventHandler(IphSchemaX theSchema, phDataEntity_SchemaColumnX theDataEntity_SchemaColumn);

	/// <summary>
	/// Four ref coordinates plus a ref bool resultParam: the handler can adjust the rectangle and
	/// set the flag, and all five values go back. theDataEntity is the general IphDataEntity.
	/// </summary>
	[ComVisible(false)]
	public delegate void IphSchemaXEvents_OnGetDrawingRectEventHandler(IphSchemaX theSchema, IphDataEntity theDataEntity, ref int left, ref int top, ref int right, ref int bottom, ref bool resultParam);

	/// <summary>
	/// theLength is a DateTime, and x and y come after it.
	/// </summary>
	[ComVisible(false)]
	public delegate void IphSchemaXEvents_OnSchemaHintInfoEventHandler(IphSchemaX theSchema, phDataEntity_SchemaTimeX theObject, DateTime theStart, DateTime theLength, int x, int y);

	[ComVisible(false)]
	public delegate void IphSchemaXEvents_OnHeaderStartDragEventHandler(IphSchemaX theSchema, phDataEntity_SchemaColumnX theDataEntity_SchemaColumn);

	[ComVisible(false)]
	public delegate void IphSchemaXEvents_OnHeaderEndDragEventHandler(IphSchemaX theSchema);

	[ComVisible(false)]
	public delegate void IphSchemaXEvents_OnHeaderDragOverEventHandler(IphSchemaX theSchema, phDataEntity_SchemaColumnX theDataEntity_SchemaColumn, ref bool theAccept);

	[ComVisible(false)]
	public delegate void IphSchemaXEvents_OnHeaderDragDropEventHandler(IphSchemaX theSchema, phDataEntity_SchemaColumnX theDataEntity_SchemaColumn);

	/// <summary>
	/// theCurrentSize is input and theSizeToSet is returned; a handler that sets theSizeToSet to
	/// theCurrentSize * 2 returns 200 for a current size of 100.
	/// </summary>
	[ComVisible(false)]
	public delegate void IphSchemaXEvents_OnUserDecideColSizeEventHandler(IphSchemaX theSchema, phDataEntity_SchemaColumnX theInitiatingColumn, phDataEntity_SchemaColumnX theColumnToSet, int theCurrentSize, ref int theSizeToSet);

	/// <summary>
	/// theOldCol is a copy, and theNewCol is in/out: if the handler leaves it alone, it returns the
	/// value the control passed.
	/// </summary>
	[ComVisible(false)]
	public delegate void IphSchemaXEvents_OnSwitchColEventHandler(IphSchemaX theSchema, phDataEntity_SchemaTimeX theDataEntity, int theOldCol, ref int theNewCol);

	[ComVisible(false)]
	public delegate void IphSchemaXEvents_OnChangeDataEntity_SchemaTimeEventHandler(IphSchemaX theSchema, phDataEntity_SchemaTimeX theDataEntity);

	/// <summary>
	/// Two ref bools, runDefault and resultParam, both come back, so the handler can set either or
	/// both.
	/// </summary>
	[ComVisible(false)]
	public delegate void IphSchemaXEvents_OnIsVisibleEventHandler(IphSchemaX theSchema, phDataEntity_SchemaTimeX theDataEntity, ref bool runDefault, ref bool resultParam);

	[ComVisible(false)]
	public delegate void IphSchemaXEvents_OnContentChangedSchemaTimeEventHandler(IphSchemaX theSchema, phDataList_SchemaX thephDataList);

	[ComVisible(false)]
	public delegate void IphSchemaXEvents_OnSelectionChangedSchemaTimeEventHandler(IphSchemaX theSchema, phDataList_SchemaX thephDataList, phDataEntity_SchemaTimeX theDataEntity);

	[ComVisible(false)]
	public delegate void IphSchemaXEvents_OnDeleteItemSchemaTimeEventHandler(IphSchemaX theSchema, phDataEntity_SchemaTimeX theDataEntity);

	[ComVisible(false)]
	public delegate void IphSchemaXEvents_OnInsertItemSchemaTimeEventHandler(IphSchemaX theSchema, phDataEntity_SchemaTimeX theDataEntity);

	[ComVisible(false)]
	public delegate void IphSchemaXEvents_OnValueChangedSchemaTimeEventHandler(IphSchemaX theSchema, phDataEntity_SchemaTimeX theDataEntity);

	[ComVisible(false)]
	public delegate void IphSchemaXEvents_OnBeforeCanEditSchemaTimeEventHandler(IphSchemaX theSchema, phDataEntity_SchemaTimeX theDataEntity);

	[ComVisible(false)]
	public delegate void IphSchemaXEvents_OnContentChangedColumnEventHandler(IphSchemaX theSchema, phDataList_SchemaX thephDataList);

	[ComVisible(false)]
	public delegate void IphSchemaXEvents_OnSelectionChangedColumnEventHandler(IphSchemaX theSchema, phDataList_SchemaX thephDataList, phDataEntity_SchemaColumnX theDataEntity);

	[ComVisible(false)]
	public delegate void IphSchemaXEvents_OnDeleteItemColumnEventHandler(IphSchemaX theSchema, phDataEntity_SchemaColumnX theDataEntity);

	[ComVisible(false)]
	public delegate void IphSchemaXEvents_OnInsertItemColumnEventHandler(IphSchemaX theSchema, phDataEntity_SchemaColumnX theDataEntity);

	[ComVisible(false)]
	public delegate void IphSchemaXEvents_OnValueChangedColumnEventHandler(IphSchemaX theSchema, phDataEntity_SchemaColumnX theDataEntity);

	[ComVisible(false)]
	public delegate void IphSchemaXEvents_OnBeforeCanEditColumnEventHandler(IphSchemaX theSchema, phDataEntity_SchemaColumnX theDataEntity);

	/// <summary>
	/// Takes IphSchemaX2, like its short twin, with a string result and an int font by reference.
	/// </summary>
	[ComVisible(false)]
	public delegate void IphSchemaXEvents_OnScalerStringLongEventHandler(IphSchemaX2 theSchema, DateTime theDate, DateTime theStep, ref string theResult, ref int theScalerFont);

	[ComVisible(false)]
	public delegate void IphSchemaXEvents_OnScalerStringShortEventHandler(IphSchemaX2 theSchema, DateTime theDate, DateTime theStep, ref string theResult, ref int theScalerFont);

	/// <summary>
	/// Same parameters and schema type as the mouse-up handler.
	/// </summary>
	[ComVisible(false)]
	public delegate void IphSchemaXEvents_OnMouseDownEventHandler(IphSchemaX theSchema, TxSchemaSubComp theSubComponent, int button, int shift, int x, int y);
}
