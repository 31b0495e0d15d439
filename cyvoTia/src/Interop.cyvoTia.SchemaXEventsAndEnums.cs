/*
 * Declares COM interop bindings for a schema component: a dispatch-only event interface, several
 * enumerations and four hidden coclass wrappers. The event interface and the extern class methods
 * have no managed bodies. Each call is routed by the runtime to the COM object, matched by the
 * DispId on the member and not by its position. Event handlers that take ref parameters return
 * results to the component through them, so the caller reads those values back after the handler
 * returns. The enums rely on implicit ordinals starting at zero, so their member order is part of
 * the contract with the native type library.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace cyvoTia
{
    [Guid("9F8EB910-BAC9-11D3-AD7B-0008C743FEE5"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch), TypeLibType(TypeLibTypeFlags.FDispatchable)]
    [ComImport]
    public partial interface IphSchemaXEvents
    {
        /// <summary>
        /// Members of an IDispatch interface are invoked by DispId through IDispatch::Invoke, so
        /// the numbers here must match the type library exactly, while their order in the source
        /// does not matter. The handler passes header text for column index back through
        /// resultParam. Because it is a BStr passed in and out, it arrives holding the caller's
        /// current value and can be left unchanged.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1)]
        void OnHeaderFromColumn([In] int index, [In, Out, MarshalAs(UnmanagedType.BStr)] ref string resultParam);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(9)]
        void OnScalerChange([In, MarshalAs(UnmanagedType.Interface)] IphSchemaX theSchema);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(10)]
        void OnSelectionChanged([In, MarshalAs(UnmanagedType.Interface)] IphSchemaX theSchema);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(14)]
        void OnClick([In, MarshalAs(UnmanagedType.Interface)] IphSchemaX theSchema);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(15)]
        void OnDblClick([In, MarshalAs(UnmanagedType.Interface)] IphSchemaX theSchema);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(22)]
        void OnResize([In, MarshalAs(UnmanagedType.Interface)] IphSchemaX theSchema);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(2)]
        void OnInitColumnDataObject([In, MarshalAs(UnmanagedType.Interface)] IphSchemaX theSchema, [In, MarshalAs(UnmanagedType.Interface)] phDataEntity_SchemaColumnX theDataEntity_SchemaColumn);
        /// <summary>
        /// All four edge coordinates and resultParam are in/out. A handler can adjust the rectangle
        /// for theDataEntity in place and signal a result through the flag, and the component reads
        /// all five back when the call returns.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(3)]
        void OnGetDrawingRect([In, MarshalAs(UnmanagedType.Interface)] IphSchemaX theSchema, [In, MarshalAs(UnmanagedType.Interface)] IphDataEntity theDataEntity, [In, Out] ref int Left, [In, Out] ref int Top, [In, Out] ref int Right, [In, Out] ref int Bottom, [In, Out] ref bool resultParam);
        /// <summary>
        /// The hint carries screen coordinates X and Y alongside the time entity and its two
        /// DateTime values. Both DateTimes are marshaled as OLE DATE values.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(4)]
        void OnSchemaHintInfo([In, MarshalAs(UnmanagedType.Interface)] IphSchemaX theSchema, [In, MarshalAs(UnmanagedType.Interface)] phDataEntity_SchemaTimeX theObject, [In] DateTime theStart, [In] DateTime theLength, [In] int X, [In] int Y);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(5)]
        void OnHeaderStartDrag([In, MarshalAs(UnmanagedType.Interface)] IphSchemaX theSchema, [In, MarshalAs(UnmanagedType.Interface)] phDataEntity_SchemaColumnX theDataEntity_SchemaColumn);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(6)]
        void OnHeaderEndDrag([In, MarshalAs(UnmanagedType.Interface)] IphSchemaX theSchema);
        /// <summary>
        /// theAccept is in/out, so the handler answers whether a drop of theDataEntity_SchemaColumn
        /// is accepted at this point by writing to it.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(7)]
        void OnHeaderDragOver([In, MarshalAs(UnmanagedType.Interface)] IphSchemaX theSchema, [In, MarshalAs(UnmanagedType.Interface)] phDataEntity_SchemaColumnX theDataEntity_SchemaColumn, [In, Out] ref bool theAccept);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(8)]
        void OnHeaderDragDrop([In, MarshalAs(UnmanagedType.Interface)] IphSchemaX theSchema, [In, MarshalAs(UnmanagedType.Interface)] phDataEntity_SchemaColumnX theDataEntity_SchemaColumn);
        /// <summary>
        /// theCurrentSize is input only. Only theSizeToSet is read back, so the handler sets the
        /// new size of theColumnToSet there, while theInitiatingColumn says which column started
        /// the resize.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(11)]
        void OnUserDecideColSize([In, MarshalAs(UnmanagedType.Interface)] IphSchemaX theSchema, [In, MarshalAs(UnmanagedType.Interface)] phDataEntity_SchemaColumnX theInitiatingColumn, [In, MarshalAs(UnmanagedType.Interface)] phDataEntity_SchemaColumnX theColumnToSet, [In] int theCurrentSize, [In, Out] ref int theSizeToSet);
        /// <summary>
        /// theOldCol is read-only, while theNewCol is in/out. The handler can therefore replace the
        /// destination column chosen for theDataEntity before the component applies it.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(16)]
        void OnSwitchCol([In, MarshalAs(UnmanagedType.Interface)] IphSchemaX theSchema, [In, MarshalAs(UnmanagedType.Interface)] phDataEntity_SchemaTimeX theDataEntity, [In] int theOldCol, [In, Out] ref int theNewCol);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(17)]
        void OnChangeDataEntity_SchemaTime([In, MarshalAs(UnmanagedType.Interface)] IphSchemaX theSchema, [In, MarshalAs(UnmanagedType.Interface)] phDataEntity_SchemaTimeX theDataEntity);
        /// <summary>
        /// Two separate in/out flags come back: RunDefault and resultParam. The handler can set
        /// each one independently.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(18)]
        void OnIsVisible([In, MarshalAs(UnmanagedType.Interface)] IphSchemaX theSchema, [In, MarshalAs(UnmanagedType.Interface)] phDataEntity_SchemaTimeX theDataEntity, [In, Out] ref bool RunDefault, [In, Out] ref bool resultParam);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(19)]
        void OnContentChangedSchemaTime([In, MarshalAs(UnmanagedType.Interface)] IphSchemaX theSchema, [In, MarshalAs(UnmanagedType.Interface)] phDataList_SchemaX thephDataList);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(20)]
        void OnSelectionChangedSchemaTime([In, MarshalAs(UnmanagedType.Interface)] IphSchemaX theSchema, [In, MarshalAs(UnmanagedType.Interface)] phDataList_SchemaX thephDataList, [In, MarshalAs(UnmanagedType.Interface)] phDataEntity_SchemaTimeX theDataEntity);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(21)]
        void OnDeleteItemSchemaTime([In, MarshalAs(UnmanagedType.Interface)] IphSchemaX theSchema, [In, MarshalAs(UnmanagedType.Interface)] phDataEntity_SchemaTimeX theDataEntity);
        /// <summary>
        /// DispId 34 is out of sequence with the DispIds of the neighbouring SchemaTime events.
        /// Binding uses the number, so it must stay 34 even though the member sits here.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(34)]
        void OnInsertItemSchemaTime([In, MarshalAs(UnmanagedType.Interface)] IphSchemaX theSchema, [In, MarshalAs(UnmanagedType.Interface)] phDataEntity_SchemaTimeX theDataEntity);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(23)]
        void OnValueChangedSchemaTime([In, MarshalAs(UnmanagedType.Interface)] IphSchemaX theSchema, [In, MarshalAs(UnmanagedType.Interface)] phDataEntity_SchemaTimeX theDataEntity);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(24)]
        void OnBeforeCanEditSchemaTime([In, MarshalAs(UnmanagedType.Interface)] IphSchemaX theSchema, [In, MarshalAs(UnmanagedType.Interface)] phDataEntity_SchemaTimeX theDataEntity);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(25)]
        void OnContentChangedColumn([In, MarshalAs(UnmanagedType.Interface)] IphSchemaX theSchema, [In, MarshalAs(UnmanagedType.Interface)] phDataList_SchemaX thephDataList);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(26)]
        void OnSelectionChangedColumn([In, MarshalAs(UnmanagedType.Interface)] IphSchemaX theSchema, [In, MarshalAs(UnmanagedType.Interface)] phDataList_SchemaX thephDataList, [In, MarshalAs(UnmanagedType.Interface)] phDataEntity_SchemaColumnX theDataEntity);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(27)]
        void OnDeleteItemColumn([In, MarshalAs(UnmanagedType.Interface)] IphSchemaX theSchema, [In, MarshalAs(UnmanagedType.Interface)] phDataEntity_SchemaColumnX theDataEntity);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(28)]
        void OnInsertItemColumn([In, MarshalAs(UnmanagedType.Interface)] IphSchemaX theSchema, [In, MarshalAs(UnmanagedType.Interface)] phDataEntity_SchemaColumnX theDataEntity);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(29)]
        void OnValueChangedColumn([In, MarshalAs(UnmanagedType.Interface)] IphSchemaX theSchema, [In, MarshalAs(UnmanagedType.Interface)] phDataEntity_SchemaColumnX theDataEntity);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(30)]
        void OnBeforeCanEditColumn([In, MarshalAs(UnmanagedType.Interface)] IphSchemaX theSchema, [In, MarshalAs(UnmanagedType.Interface)] phDataEntity_SchemaColumnX theDataEntity);
        /// <summary>
        /// Unlike the other events, this one and OnScalerStringShort receive IphSchemaX2 rather
        /// than IphSchemaX. The label string for theDate at interval theStep is returned through
        /// theResult, and a font index is returned through theScalerFont.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(12)]
        void OnScalerStringLong([In, MarshalAs(UnmanagedType.Interface)] IphSchemaX2 theSchema, [In] DateTime theDate, [In] DateTime theStep, [In, Out, MarshalAs(UnmanagedType.BStr)] ref string theResult, [In, Out] ref int theScalerFont);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(13)]
        void OnScalerStringShort([In, MarshalAs(UnmanagedType.Interface)] IphSchemaX2 theSchema, [In] DateTime theDate, [In] DateTime theStep, [In, Out, MarshalAs(UnmanagedType.BStr)] ref string theResult, [In, Out] ref int theScalerFont);
        /// <summary>
        /// These four events use the OLE drag-and-drop parameter set. grfKeyState holds the key and
        /// mouse-button state, X and Y give the position, and dwEffect is in/out so the handler can
        /// reply with the allowed drop effect flags. dataObj is marshaled as a VARIANT because of
        /// UnmanagedType.Struct.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(37)]
        void OnOLEDragEnter([In] int senderid, [In, MarshalAs(UnmanagedType.Struct)] object dataObj, [In] int grfKeyState, [In] int X, [In] int Y, [In, Out] ref int dwEffect);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(38)]
        void OnOLEDragOver([In] int senderid, [In] int grfKeyState, [In] int X, [In] int Y, [In, Out] ref int dwEffect);
        /// <summary>
        /// Leave receives only the sender id, so there is no data object, position or effect to
        /// report.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(39)]
        void OnOLEDragLeave([In] int senderid);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(40)]
        void OnOLEDrop([In] int senderid, [In, MarshalAs(UnmanagedType.Struct)] object dataObj, [In] int grfKeyState, [In] int X, [In] int Y, [In, Out] ref int dwEffect);
    }

    /// <summary>
    /// The Guid identifies the enum in the type library. Its members take the implicit values 0 and
    /// 1, so inserting or reordering members would change what the native side receives.
    /// </summary>
    [Guid("2C4DB8A4-C782-11D3-890E-006008D30613")]
    public enum TxBorderStyle
    {
        bsNone,
        bsSingle,
    }

    [Guid("2C4DB8A5-C782-11D3-890E-006008D30613")]
    public enum TxDragMode
    {
        dmManual,
        dmAutomatic,
    }

    /// <summary>
    /// smNone is 0 and smDependency is 1. These ordinals are the values passed across COM.
    /// </summary>
    [Guid("1A9D2E1F-63A4-11D3-9EC5-5C91AD000000")]
    public enum TxGantStickyMode
    {
        smNone,
        smDependency,
    }

    /// <summary>
    /// The values run from 0 (isNone) to 3 (isSober) in declaration order.
    /// </summary>
    [Guid("744622BF-B7A7-4EC9-9777-C9D6EC8F3433")]
    public enum TxIndicatorStyle
    {
        isNone,
        isNormal,
        isColorfull,
        isSober,
    }

    [Guid("20C704D1-0545-11D4-BF9B-0040CA16652A")]
    public enum TxLinkStyle
    {
        tlsDefault,
        tlsMSProject,
        tlsUserDraw,
    }

    /// <summary>
    /// There are nine styles with implicit values from 0 (tsNormal) to 8 (tsPipe). A new member
    /// appended at the end keeps the existing numbers, but one inserted in the middle shifts every
    /// later value.
    /// </summary>
    [Guid("60D5CD61-6C47-11D3-9ED3-807475000000")]
    public enum TxTimeStyle
    {
        tsNormal,
        tsSpan,
        tsUser,
        tsLine,
        tsLineWEnd,
        tsWave,
        tsRomb,
        tsImage,
        tsPipe,
    }

    [Guid("A6DDB7C4-BB81-11D3-AD7B-0008C743FEE5"), ClassInterface(ClassInterfaceType.None), ComImport]
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    public partial class phDataEntity_GantTimeXClass : IphDataEntity_GantTime2, phDataEntity_GantTimeX
    {
        /// <summary>
        /// ClassInterfaceType.None together with ComImport means no managed class interface is
        /// generated. Each extern method is forwarded to the COM object by the runtime, and DispId
        /// 1 is shared by DoInfoPush across all four classes here.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1)]
        public virtual extern void DoInfoPush();
        /// <summary>
        /// Moves the entity to theNewOwner at position theIndex. The same DispId 264 is used for
        /// ChangeOwner in every class in this file.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(264)]
        public virtual extern void ChangeOwner([In, MarshalAs(UnmanagedType.Interface)] phDataList_SchemaX theNewOwner, [In] int theIndex);
        /// <summary>
        /// The TimeItemsText members form an index-based list of text items with their own DispIds
        /// in the 1001 to 1006 range. Count gives the number of items, and indexes passed to
        /// Remove, Get and Set refer to positions within that count.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1001)]
        public virtual extern int TimeItemsTextCount();
        /// <summary>
        /// Add takes no arguments. An item's text, position and font index can only be written
        /// afterwards through TimeItemsTextSet.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1003)]
        public virtual extern void TimeItemsTextAdd();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1004)]
        public virtual extern void TimeItemsTextRemove([In] int index);
        /// <summary>
        /// Returns four values in a single call through ref parameters: the text, the X and Y
        /// position and the font index of the item at index. Their values on entry are passed in as
        /// well because each parameter is in/out.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1005)]
        public virtual extern void TimeItemsTextGet([In] int index, [In, Out, MarshalAs(UnmanagedType.BStr)] ref string Value, [In, Out] ref int X, [In, Out] ref int Y, [In, Out] ref int FontIndex);
        /// <summary>
        /// This is the write counterpart of TimeItemsTextGet. All four values are passed by value
        /// and replace those stored for the item at index.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1006)]
        public virtual extern void TimeItemsTextSet([In] int index, [In, MarshalAs(UnmanagedType.BStr)] string Value, [In] int X, [In] int Y, [In] int FontIndex);
    }

    [Guid("E655C225-D0FA-11D4-BFAC-0040CA16634A"), ClassInterface(ClassInterfaceType.None), ComImport]
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    public partial class phDataEntity_GridTreeNodeXClass : IphDataEntity_Tree2, phDataEntity_GridTreeNodeX
    {
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1)]
        public virtual extern void DoInfoPush();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(264)]
        public virtual extern void ChangeOwner([In, MarshalAs(UnmanagedType.Interface)] phDataList_SchemaX theNewOwner, [In] int theIndex);
        /// <summary>
        /// The child list comes back as a COM interface pointer wrapped as IphDataList_Tree, giving
        /// access to the nodes beneath this one.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(201)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern IphDataList_Tree SubDataList();
        /// <summary>
        /// DispId 1001 here belongs to this class's own dispatch interface, so it does not clash
        /// with TimeItemsTextCount, which uses the same number on a different object.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1001)]
        public virtual extern void StartEdit();
    }

    /// <summary>
    /// Declares only the two members shared with the other entity classes, DoInfoPush and
    /// ChangeOwner, with the same DispIds 1 and 264.
    /// </summary>
    [Guid("2CA41BF3-027F-11D4-9F76-E8FDF4000000"), ClassInterface(ClassInterfaceType.None), ComImport]
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    public class phDataEntity_LinkXClass : IphDataEntity_Link, phDataEntity_LinkX
    {
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1)]
        public virtual extern void DoInfoPush();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(264)]
        public virtual extern void ChangeOwner([In, MarshalAs(UnmanagedType.Interface)] phDataList_SchemaX theNewOwner, [In] int theIndex);
    }

    /// <summary>
    /// Like the link class, this class exposes only DoInfoPush and ChangeOwner. Its instances are
    /// the column objects passed to the column events of IphSchemaXEvents.
    /// </summary>
    [Guid("A6DDB7D0-BB81-11D3-AD7B-0008C743FEE5"), ComImport]
    [TypeLibType(TypeLibTypeFlags.FHidden), ClassInterface(ClassInterfaceType.None)]
    public class phDataEntity_SchemaColumnXClass : IphDataEntity_SchemaColumn, phDataEntity_SchemaColumnX
    {
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1)]
        public virtual extern void DoInfoPush();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(264)]
        public virtual extern void ChangeOwner([In, MarshalAs(UnmanagedType.Interface)] phDataList_SchemaX theNewOwner, [In] int theIndex);
    }
}
