/*
 * Declares, for COM interop, an interface whose methods work on a tree of data entities, a date
 * scale mapped to pixels, grid cells, links and printing. Each method has no managed body: the
 * runtime forwards the call to the wrapped native object, so all state lives on the native side.
 * Tree and time items cross the boundary as COM interface pointers, strings as BSTRs, dates as OLE
 * Automation DATE doubles, and several results as VARIANTs through ref object parameters. A
 * failing HRESULT from any call surfaces as a managed exception, because none of the methods uses
 * PreserveSig.
 */
namespace cyvoTia {
    using System;
    using System.Runtime.InteropServices;
    using System.Runtime.CompilerServices;
    
    
    /// <summary>
    /// ComImport with this GUID binds the interface to the native one with the same IID.
    /// TypeLibType 4160 is FDual (64) plus FDispatchable (4096), so callers can reach it through
    /// IDispatch by DispId and also through the vtable. The runtime maps each member, in
    /// declaration order, to the next vtable slot. Adding, removing or reordering a member shifts
    /// every later early-bound call onto the wrong native method, even though the DispIds are
    /// unchanged.
    /// </summary>
    [GuidAttribute("50A5C4E3-3297-43D1-BE17-ADFE5A3D2088")]
    [ComImportAttribute()]
    [TypeLibTypeAttribute(((short)(4160)))]
    public interface IphGantX3 {
        
        /// <summary>
        /// InternalCall with no body routes the call to the COM object. The DispId is the number
        /// late-bound callers pass to IDispatch. Changing it breaks those callers but leaves vtable
        /// calls untouched. The DispIds here are neither contiguous nor in order, so a new member
        /// needs an unused number.
        /// </summary>
        [DispId(4097)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        void BeginUpdate();
        
        /// <summary>
        /// Neither this method nor BeginUpdate takes an argument, so the interface keeps no count
        /// of open updates; any pairing rule lives in the native object.
        /// </summary>
        [DispId(4098)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        void EndUpdate();
        
        [DispId(4099)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        void ClearSelections();
        
        /// <summary>
        /// Each DateTime is marshalled as an OLE Automation DATE. That is a double counting whole
        /// days, with the fraction giving the time of day, so noon on a day adds 0.5 to that day's
        /// value.
        /// </summary>
        [DispId(4100)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        void SetScaleAndTree([In] System.DateTime theStart, [In] System.DateTime theStop, [In] int theWidth);
        
        [DispId(4101)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        void MakeSureAllVisibleInTree();
        
        /// <summary>
        /// The DATE returned by the native side is converted back into a DateTime on the way out.
        /// </summary>
        [DispId(4102)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        System.DateTime MouseDownDateTime();
        
        /// <summary>
        /// The managed reference is passed as an interface pointer; passing null sends a null
        /// pointer, and what that means is decided natively.
        /// </summary>
        [DispId(4193)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        void SetTopItemTree([In()] [MarshalAs(UnmanagedType.Interface)] IphDataEntity_Tree Value);
        
        /// <summary>
        /// The returned pointer is wrapped in a runtime callable wrapper for
        /// IphDataEntity_GantTime. The draw layer integer is passed unchanged.
        /// </summary>
        [DispId(4194)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IphDataEntity_GantTime AddGantTime([In()] [MarshalAs(UnmanagedType.Interface)] IphDataEntity_Tree theDataEntityTree, [In()] int theDrawLayer);
        
        [DispId(4195)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        void RemoveGantTime([In()] [MarshalAs(UnmanagedType.Interface)] IphDataEntity_GantTime theGantTime);
        
        /// <summary>
        /// The resource name goes over as a BSTR allocated for the call.
        /// </summary>
        [DispId(4196)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        void LoadAndAddIconToList([In()] [MarshalAs(UnmanagedType.BStr)] string theResourceName);
        
        /// <summary>
        /// The bool result is the method's out-retval, marshalled by default for COM as a
        /// VARIANT_BOOL, where true is -1, and converted to a managed bool.
        /// </summary>
        [DispId(4119)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        bool ClassNameIs([In()] [MarshalAs(UnmanagedType.BStr)] string Name);
        
        /// <summary>
        /// DispId -552 is the standard DISPID_ABOUTBOX, which ActiveX containers invoke to show the
        /// control's about dialog.
        /// </summary>
        [DispId(-552)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        void AboutBox();
        
        [DispId(4121)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        phGantRowListX RowList();
        
        [DispId(4128)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        phDataList3Lev AllDataEntities();
        
        [DispId(4129)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IphDataEntity_GantTime ActiveDataEntity();
        
        [DispId(4145)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        void ClearTree();
        
        [DispId(4146)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        void BeginUpdateTree();
        
        [DispId(4147)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        void EndUpdateTree();
        
        [DispId(4157)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        void FullCollapseTree();
        
        [DispId(4158)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        void FullExpandTree();
        
        [DispId(4159)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        bool IsEditingTree();
        
        /// <summary>
        /// Optional lets callers that honour OptionalAttribute leave the owning node out; the
        /// native side decides what an absent owner produces.
        /// </summary>
        [DispId(4162)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IphDataEntity_Tree AddDataEntityTree([In()] [Optional()] [MarshalAs(UnmanagedType.Interface)] IphDataEntity_Tree theOwningNode);
        
        [DispId(4163)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        void RemoveDataEntityTree([In()] [MarshalAs(UnmanagedType.Interface)] IphDataEntity_Tree theDataEntity);
        
        [DispId(4164)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IphDataEntity_Tree GetDataEntityAtTree([In()] int X, [In()] int Y);
        
        [DispId(4165)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IphDataEntity_Tree GetPrevVisibleTree([In()] [MarshalAs(UnmanagedType.Interface)] IphDataEntity_Tree theDataEntity);
        
        [DispId(4166)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IphDataEntity_Tree GetNextVisibleTree([In()] [MarshalAs(UnmanagedType.Interface)] IphDataEntity_Tree theDataEntity);
        
        [DispId(4167)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        void SetCurrentDataEntityTree([In()] [MarshalAs(UnmanagedType.Interface)] IphDataEntity_Tree Value);
        
        [DispId(4170)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IphDataEntity_Tree AddRootDataEntityTree();
        
        /// <summary>
        /// The date is a raw DATE double rather than a DateTime, so callers holding a DateTime
        /// convert it first with ToOADate.
        /// </summary>
        [DispId(4171)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        int DateToPixel([In()] double theDate);
        
        /// <summary>
        /// The result is a DATE double; DateTime.FromOADate turns it into a DateTime.
        /// </summary>
        [DispId(4172)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        double PixelToDate([In()] int thePixel);
        
        [DispId(4173)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        double PixelLenToDate([In()] int thePixelLen);
        
        [DispId(4174)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        void StartStepUp();
        
        [DispId(4175)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        void StartStepDown();
        
        [DispId(4176)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        void StopStep();
        
        [DispId(4177)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        int GetScaleLen();
        
        /// <summary>
        /// SpecialName flags this method as an accessor in metadata. The font crosses as the stdole
        /// IFontDisp automation interface, so the caller must supply an object that implements it.
        /// </summary>
        [DispId(4189)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [SpecialName()]
        void let_FontScaler([In()] [MarshalAs(UnmanagedType.Interface)] [ComAliasName("stdole.IFontDisp")] stdole.IFontDisp Value);
        
        /// <summary>
        /// The list comes back as an interface pointer and is only as current as the native object
        /// keeps it.
        /// </summary>
        [DispId(2)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        phDataList_SchemaX GetLinks();
        
        [DispId(4)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        phDataEntity_LinkX AddLink();
        
        /// <summary>
        /// Each of the four ref object parameters travels as an in/out VARIANT. The caller passes a
        /// boxed value or null, which is sent as VT_EMPTY, and reads back what the native side
        /// stores. The VARIANT type chosen natively decides the managed type, so a VT_I4 arrives as
        /// int and should be unboxed after a type check.
        /// </summary>
        [DispId(12)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        void RectFromDataEntityGantTime([In()] [MarshalAs(UnmanagedType.Interface)] IphDataEntity_GantTime theDataEntity, [In(), Out()] [MarshalAs(UnmanagedType.Struct)] ref object Left, [In(), Out()] [MarshalAs(UnmanagedType.Struct)] ref object Top, [In(), Out()] [MarshalAs(UnmanagedType.Struct)] ref object Right, [In(), Out()] [MarshalAs(UnmanagedType.Struct)] ref object Bottom);
        
        /// <summary>
        /// Like RectFromDataEntityGantTime, the coordinates come back through in/out VARIANTs
        /// rather than plain ints.
        /// </summary>
        [DispId(13)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        void MousePositionGantArea([In(), Out()] [MarshalAs(UnmanagedType.Struct)] ref object X, [In(), Out()] [MarshalAs(UnmanagedType.Struct)] ref object Y);
        
        [DispId(14)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IphDataEntity_GantTime DataEntityFromXYGantTime([In()] int X, [In()] int Y);
        
        [DispId(15)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IphDataEntity_Tree DataEntityFromYTree([In()] int Y);
        
        /// <summary>
        /// The device context handle is passed as a 32-bit int. The two trailing ref int parameters
        /// are plain in/out integers, unlike the VARIANTs PrintToDefault uses for the same values.
        /// Both DateTime bounds are marshalled as DATE values.
        /// </summary>
        [DispId(19)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        void PrintToHdc([In()] int aHDC, [In()] int X, [In()] int Y, [In()] double xScale, [In()] double yScale, [In()] int theTreewidth, [In()] [MarshalAs(UnmanagedType.Interface)] IphDataEntity_Tree theStartRow, [In()] int theCountOfRowsToPrint, [In()] bool theExpandAll, [In()] System.DateTime theStartDate, [In()] System.DateTime theStopDate, [In()] int thePixLengthOfScale, [In()] int thePixHeightOfScale, [In(), Out()] ref int theUsedWidth, [In(), Out()] ref int theUsedHeight);
        
        /// <summary>
        /// The returned pointer is typed IphDataEntity_Tree2, a different interface from the
        /// IphDataEntity_Tree that is passed in.
        /// </summary>
        [DispId(26)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IphGantRow2 TreeNodeToGantRow2([In()] [MarshalAs(UnmanagedType.Interface)] IphDataEntity_Tree theDataEntity_Tree);
        
        [DispId(43)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        int GridColumnCount();
        
        [DispId(44)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        void GridColumnInsert([In()] int index);
        
        [DispId(45)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        void GridColumnAdd();
        
        [DispId(46)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        void GridColumnRemove([In()] int index);
        
        /// <summary>
        /// All four outputs are in/out VARIANTs, so the caller unboxes each according to the type
        /// the native side sets.
        /// </summary>
        [DispId(47)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        void GridColumnGet([In()] int index, [In(), Out()] [MarshalAs(UnmanagedType.Struct)] ref object title, [In(), Out()] [MarshalAs(UnmanagedType.Struct)] ref object editkind, [In(), Out()] [MarshalAs(UnmanagedType.Struct)] ref object Width, [In(), Out()] [MarshalAs(UnmanagedType.Struct)] ref object SortEnable);
        
        [DispId(49)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        int GridEditComboCount();
        
        [DispId(50)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        void GridEditComboClear();
        
        [DispId(51)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        void GridEditComboAdd();
        
        /// <summary>
        /// The index and the BSTR value are passed as they are; nothing here checks the index
        /// against GridEditComboCount.
        /// </summary>
        [DispId(52)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        void GridEditComboInsert([In()] int index, [In()] [MarshalAs(UnmanagedType.BStr)] string Value);
        
        [DispId(53)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        void GridEditComboRemove([In()] int index);
        
        [DispId(54)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string GridEditComboGet([In()] int index);
        
        [DispId(55)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        void GridEditComboSet([In()] int index, [In()] [MarshalAs(UnmanagedType.BStr)] string Value);
        
        /// <summary>
        /// Value and LayoutProp come back as VARIANTs. The matching setter, GridCellValueSet, takes
        /// a BSTR and a plain int instead.
        /// </summary>
        [DispId(56)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        void GridCellValueGet([In()] int X, [In()] int Y, [In(), Out()] [MarshalAs(UnmanagedType.Struct)] ref object Value, [In(), Out()] [MarshalAs(UnmanagedType.Struct)] ref object LayoutProp);
        
        [DispId(57)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        void GridCellValueSet([In()] int X, [In()] int Y, [In()] [MarshalAs(UnmanagedType.BStr)] string Value, [In()] int LayoutProp);
        
        [DispId(41)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        int GridLayoutPropCount();
        
        [DispId(42)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        void GridLayoutPropAdd();
        
        /// <summary>
        /// OLE_COLOR values are laid out as 0x00BBGGRR, so pure red is 0x000000FF (255) and pure
        /// blue is 0x00FF0000. A high byte of 0x80 marks a system colour index rather than an RGB
        /// value.
        /// </summary>
        [DispId(61)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        void GridLayoutPropSet([In()] int index, [In()] [ComAliasName("stdole.OLE_COLOR")] uint BackColor, [In()] [ComAliasName("stdole.OLE_COLOR")] uint FontColor, [In()] [MarshalAs(UnmanagedType.BStr)] string FontName, [In()] int FontSize, [In()] int MinWidth, [In()] int MinHeight, [In()] bool WrapTextAndFit, [In()] bool bold, [In()] bool italic, [In()] bool underline, [In()] bool strikeout);
        
        [DispId(68)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        phDataEntity_GantTimeX CurrentDataEntityGantArea();
        
        [DispId(69)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        phDataList3Lev DataList3levGantTimes();
        
        /// <summary>
        /// The image list handle crosses as a 32-bit int, and GetImageListHandle returns it in the
        /// same form.
        /// </summary>
        [DispId(70)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        void SetImageListHandle([In()] int Value);
        
        [DispId(71)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        int GetImageListHandle();
        
        [DispId(40)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        void GridColumnSort([In()] int colIndex, [In()] bool topToBottom);
        
        [DispId(74)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        int GetRowHeightGrid([In()] int Y);
        
        [DispId(75)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        void SetRowHeightGrid([In()] int Y, [In()] int aNewHeight);
        
        /// <summary>
        /// Both the cursor handle and its index are plain ints passed unchanged.
        /// </summary>
        [DispId(78)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        void AddCursor([In()] int aCursorHandle, [In()] int aIndex);
        
        [DispId(80)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        bool GridIsLoaded([In()] int rowIndex);
        
        /// <summary>
        /// The row count is passed unchanged; GridIsLoaded is the matching query for a single row
        /// index.
        /// </summary>
        [DispId(81)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        void GridAddUnloaded([In()] int noOfUnloadedRows);
        
        [DispId(82)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        void GridUnloadAll();
        
        [DispId(84)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string GetGridCellString([In()] int X, [In()] int Y);
        
        [DispId(86)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        void SetGridCellString([In()] int X, [In()] int Y, [In()] [MarshalAs(UnmanagedType.BStr)] string Value);
        
        [DispId(87)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        int GetGridCellLayoutPropIndex([In()] int X, [In()] int Y);
        
        [DispId(88)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        void SetGridCellLayoutPropIndex([In()] int X, [In()] int Y, [In()] int Value);
        
        /// <summary>
        /// Apart from targeting the default printer with no device context argument, this matches
        /// PrintToHdc, except that the used width and height return as in/out VARIANTs that must be
        /// unboxed.
        /// </summary>
        [DispId(90)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        void PrintToDefault([In()] int X, [In()] int Y, [In()] double xScale, [In()] double yScale, [In()] int theTreewidth, [In()] [MarshalAs(UnmanagedType.Interface)] IphDataEntity_Tree theStartRow, [In()] int theCountOfRowsToPrint, [In()] bool theExpandAll, [In()] System.DateTime theStartDate, [In()] System.DateTime theStopDate, [In()] int thePixLengthOfScale, [In()] int thePixHeightOfScale, [In(), Out()] [MarshalAs(UnmanagedType.Struct)] ref object theUsedWidth, [In(), Out()] [MarshalAs(UnmanagedType.Struct)] ref object theUsedHeight);
        
        /// <summary>
        /// The result is typed IphDataEntity_Tree2, not the IphDataEntity_Tree the other tree
        /// methods return, so a caller needing the older interface has to cast it.
        /// </summary>
        [DispId(94)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IphDataEntity_Tree2 GridRowIndexToTreeNode([In()] int aGridRowIndex);
        
        /// <summary>
        /// GetHiddenHour reads back the flag this sets; both take the hour as a plain int with no
        /// range check on the managed side.
        /// </summary>
        [DispId(201)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        void SetHiddenHour([In()] int aHour, [In()] bool aHidden);
        
        [DispId(202)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        bool GetHiddenHour([In()] int aHour);
        
        [DispId(203)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        void SetHiddenDayType([In()] int aDayType, [In()] bool aHidden);
        
        [DispId(204)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        bool GetHiddenDayType([In()] int aDayType);
        
        /// <summary>
        /// The end scale is a double and the step count an int, both passed unchanged to the native
        /// animation.
        /// </summary>
        [DispId(209)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        void AnimateScaleTransition([In()] double aEndScale, [In()] int aSteps);
        
        [DispId(210)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        void SetGridCellSelected([In()] int X, [In()] int Y, [In()] bool Value);
        
        [DispId(211)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        bool GetGridCellSelected([In()] int X, [In()] int Y);
        
        /// <summary>
        /// The bool result is the retval of the native call, marshalled as a VARIANT_BOOL.
        /// </summary>
        [DispId(213)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        bool PrintSettingsDialog();
        
        [DispId(215)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        void PrintText([In()] int X, [In()] int Y, [In()] int FontSize, [In()] [MarshalAs(UnmanagedType.BStr)] string aString);
        
        /// <summary>
        /// This takes the same phDataEntity_GantTimeX type that CurrentDataEntityGantArea returns,
        /// so a value read there can be passed back here.
        /// </summary>
        [DispId(216)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        void SetCurrentDataEntityGantArea([In()] [MarshalAs(UnmanagedType.Interface)] phDataEntity_GantTimeX aTimeItem);
    }
}
