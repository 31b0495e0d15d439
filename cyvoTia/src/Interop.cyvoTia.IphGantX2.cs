/*
 * Declares a COM interface that the runtime maps onto an existing COM object: code obtains that
 * object elsewhere, casts it to IphGantX2, and calls then go through the object's vtable, while
 * the DispIds serve late-bound IDispatch callers. The members fall into read/write settings, calls
 * that create, remove or look up entity objects such as IphDataEntity_Tree and
 * IphDataEntity_GantTime, and conversions between pixel positions and date values. Objects
 * returned by one call are meant to be passed back into others; for example, the
 * IphDataEntity_Tree from AddDataEntityTree has the parameter type that AddGantTime and
 * TreeNodeToGantRow2 take. All state lives in the COM object, not in managed code.
 */
namespace cyvoTia
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    
    
    /// <summary>
    /// ComImport means the runtime never implements this interface itself, so a cast from a COM
    /// object succeeds only if that object answers QueryInterface for this GUID. Because the
    /// interface is dual, early-bound calls use vtable slots in declaration order. Members must not
    /// be reordered, inserted or removed unless the type library changes the same way, even though
    /// the DispIds below are not in numeric order.
    /// </summary>
    [ComImportAttribute()]
    [GuidAttribute("BAFBFEF9-D1F7-4689-99E3-FFAFC0CBEE08")]
    [TypeLibTypeAttribute(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FDual)]
    public interface IphGantX2
    {
        
        /// <summary>
        /// No member uses PreserveSig, so a failing HRESULT from this or any other call here is
        /// thrown as a managed exception instead of being returned.
        /// </summary>
        [DispIdAttribute(4097)]
        void BeginUpdate();
        
        [DispIdAttribute(4098)]
        void EndUpdate();
        
        [DispIdAttribute(4099)]
        void ClearSelections();
        
        /// <summary>
        /// Both DateTime arguments cross COM as OLE DATE doubles, which the marshaler converts to
        /// and from. Start and Stop below expose the same kind of values one at a time, while this
        /// call also takes a pixel width.
        /// </summary>
        [DispIdAttribute(4100)]
        void SetScaleAndTree([InAttribute()] System.DateTime theStart, [InAttribute()] System.DateTime theStop, [InAttribute()] int theWidth);
        
        [DispIdAttribute(4101)]
        void MakeSureAllVisibleInTree();
        
        /// <summary>
        /// The OLE DATE returned by the object is converted back into a DateTime by the marshaler.
        /// </summary>
        [DispIdAttribute(4102)]
        System.DateTime MouseDownDateTime();
        
        /// <summary>
        /// TopItemTree (4191) has only a getter, so this method is the write path for a value of
        /// the same IphDataEntity_Tree type.
        /// </summary>
        [DispIdAttribute(4193)]
        void SetTopItemTree([InAttribute()] [MarshalAs(UnmanagedType.Interface)] IphDataEntity_Tree Value);
        
        /// <summary>
        /// The returned interface pointer is wrapped in a runtime callable wrapper. That same
        /// wrapper object can later be passed to RemoveGantTime or RectFromDataEntityGantTime.
        /// </summary>
        [DispIdAttribute(4194)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IphDataEntity_GantTime AddGantTime([InAttribute()] [MarshalAs(UnmanagedType.Interface)] IphDataEntity_Tree theDataEntityTree, [InAttribute()] int theDrawLayer);
        
        [DispIdAttribute(4195)]
        void RemoveGantTime([InAttribute()] [MarshalAs(UnmanagedType.Interface)] IphDataEntity_GantTime theGantTime);
        
        /// <summary>
        /// The string is marshaled as a BSTR allocated for the duration of the call, so the COM
        /// side receives a copy rather than the managed string.
        /// </summary>
        [DispIdAttribute(4196)]
        void LoadAndAddIconToList([InAttribute()] [MarshalAs(UnmanagedType.BStr)] string theResourceName);
        
        /// <summary>
        /// FHidden only hides the property from type-library browsers; it stays callable through
        /// both the vtable and IDispatch.
        /// </summary>
        [DispIdAttribute(4103)]
        TxGantStickyMode StickyMode {
            [DispIdAttribute(4103)]
            [TypeLibFuncAttribute(TypeLibFuncFlags.FHidden)]
            get;
            [DispIdAttribute(4103)]
            [TypeLibFuncAttribute(TypeLibFuncFlags.FHidden)]
            [param: InAttribute()]
            set;
        }
        
        /// <summary>
        /// OLE_COLOR travels as a 32-bit value laid out as 0x00BBGGRR, so pure red is 0x000000FF
        /// and pure blue is 0x00FF0000. A high byte of 0x80 selects a system color index instead of
        /// an RGB value.
        /// </summary>
        [DispIdAttribute(4104)]
        [ComAliasName("stdole.OLE_COLOR")]
        uint GantBackColor {
            [DispIdAttribute(4104)]
            [return: ComAliasName("stdole.OLE_COLOR")]
            get;
            [DispIdAttribute(4104)]
            [param: InAttribute()]
            [param: ComAliasName("stdole.OLE_COLOR")]
            set;
        }
        
        [DispIdAttribute(4105)]
        [ComAliasName("stdole.OLE_COLOR")]
        uint GantPyjamasColor {
            [DispIdAttribute(4105)]
            [return: ComAliasName("stdole.OLE_COLOR")]
            get;
            [DispIdAttribute(4105)]
            [param: InAttribute()]
            [param: ComAliasName("stdole.OLE_COLOR")]
            set;
        }
        
        /// <summary>
        /// With the default COM interop marshaling, bool crosses as VARIANT_BOOL: true is sent as
        /// -1 (0xFFFF) and false as 0. Any nonzero value returned by the object reads as true.
        /// </summary>
        [DispIdAttribute(4112)]
        bool UseTabSheets {
            [DispIdAttribute(4112)]
            get;
            [DispIdAttribute(4112)]
            [param: InAttribute()]
            set;
        }
        
        [DispIdAttribute(4113)]
        bool MoveInTimeWhenMoveRow {
            [DispIdAttribute(4113)]
            get;
            [DispIdAttribute(4113)]
            [param: InAttribute()]
            set;
        }
        
        [DispIdAttribute(4114)]
        bool MoveOver12Then24 {
            [DispIdAttribute(4114)]
            get;
            [DispIdAttribute(4114)]
            [param: InAttribute()]
            set;
        }
        
        [DispIdAttribute(4131)]
        [ComAliasName("stdole.OLE_COLOR")]
        uint ColorTree {
            [DispIdAttribute(4131)]
            [return: ComAliasName("stdole.OLE_COLOR")]
            get;
            [DispIdAttribute(4131)]
            [param: InAttribute()]
            [param: ComAliasName("stdole.OLE_COLOR")]
            set;
        }
        
        /// <summary>
        /// The short is passed through unchanged as a 16-bit integer.
        /// </summary>
        [DispIdAttribute(4132)]
        short DragCursorTree {
            [DispIdAttribute(4132)]
            get;
            [DispIdAttribute(4132)]
            [param: InAttribute()]
            set;
        }
        
        /// <summary>
        /// The font is exchanged as an IFontDisp interface pointer, so the getter hands back a
        /// wrapper around the object's font rather than a managed Font.
        /// </summary>
        [ComAliasNameAttribute("stdole.IFontDisp")]
        [DispIdAttribute(4134)]
        stdole.IFontDisp FontTree {
            [DispIdAttribute(4134)]
            [return: MarshalAs(UnmanagedType.Interface)]
            [return: ComAliasName("stdole.IFontDisp")]
            get;
            [DispIdAttribute(4134)]
            [param: InAttribute()]
            [param: MarshalAs(UnmanagedType.Interface)]
            [param: ComAliasName("stdole.IFontDisp")]
            set;
        }
        
        [DispIdAttribute(4115)]
        bool DrawShortLines {
            [DispIdAttribute(4115)]
            get;
            [DispIdAttribute(4115)]
            [param: InAttribute()]
            set;
        }
        
        /// <summary>
        /// The name is passed as a BSTR. The result is a VARIANT_BOOL mapped to bool, as with the
        /// bool properties.
        /// </summary>
        [DispIdAttribute(4119)]
        bool ClassNameIs([InAttribute()] [MarshalAs(UnmanagedType.BStr)] string Name);
        
        /// <summary>
        /// -552 is the standard dispatch ID reserved for a control's About box, so containers can
        /// invoke it by that ID without reading the type library.
        /// </summary>
        [DispIdAttribute(-552)]
        void AboutBox();
        
        /// <summary>
        /// Each call returns a wrapper around whatever interface pointer the object hands back.
        /// Callers that need the COM reference dropped at once can use Marshal.ReleaseComObject on
        /// it.
        /// </summary>
        [DispIdAttribute(4121)]
        [return: MarshalAs(UnmanagedType.Interface)]
        phGantRowListX RowList();
        
        [DispIdAttribute(4128)]
        [return: MarshalAs(UnmanagedType.Interface)]
        phDataList3Lev AllDataEntities();
        
        [DispIdAttribute(4129)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IphDataEntity_GantTime ActiveDataEntity();
        
        [DispIdAttribute(4135)]
        bool HideSelectionTree {
            [DispIdAttribute(4135)]
            get;
            [DispIdAttribute(4135)]
            [param: InAttribute()]
            set;
        }
        
        [DispIdAttribute(4136)]
        bool HotTrackTree {
            [DispIdAttribute(4136)]
            get;
            [DispIdAttribute(4136)]
            [param: InAttribute()]
            set;
        }
        
        [DispIdAttribute(4137)]
        int IndentTree {
            [DispIdAttribute(4137)]
            get;
            [DispIdAttribute(4137)]
            [param: InAttribute()]
            set;
        }
        
        [DispIdAttribute(4144)]
        bool ToolTipsTree {
            [DispIdAttribute(4144)]
            get;
            [DispIdAttribute(4144)]
            [param: InAttribute()]
            set;
        }
        
        [DispIdAttribute(4145)]
        void ClearTree();
        
        [DispIdAttribute(4146)]
        void BeginUpdateTree();
        
        [DispIdAttribute(4147)]
        void EndUpdateTree();
        
        [DispIdAttribute(4148)]
        int AutoExpandLevelsTree {
            [DispIdAttribute(4148)]
            get;
            [DispIdAttribute(4148)]
            [param: InAttribute()]
            set;
        }
        
        [DispIdAttribute(4149)]
        int MaxLevelsTree {
            [DispIdAttribute(4149)]
            get;
            [DispIdAttribute(4149)]
            [param: InAttribute()]
            set;
        }
        
        [DispIdAttribute(4150)]
        bool RightClickSelectTree {
            [DispIdAttribute(4150)]
            get;
            [DispIdAttribute(4150)]
            [param: InAttribute()]
            set;
        }
        
        [DispIdAttribute(4151)]
        bool MultiSelectTree {
            [DispIdAttribute(4151)]
            get;
            [DispIdAttribute(4151)]
            [param: InAttribute()]
            set;
        }
        
        [DispIdAttribute(4152)]
        bool AutoExpandTree {
            [DispIdAttribute(4152)]
            get;
            [DispIdAttribute(4152)]
            [param: InAttribute()]
            set;
        }
        
        [DispIdAttribute(4153)]
        bool RowSelectTree {
            [DispIdAttribute(4153)]
            get;
            [DispIdAttribute(4153)]
            [param: InAttribute()]
            set;
        }
        
        [DispIdAttribute(4154)]
        bool ShowButtonsTree {
            [DispIdAttribute(4154)]
            get;
            [DispIdAttribute(4154)]
            [param: InAttribute()]
            set;
        }
        
        [DispIdAttribute(4155)]
        bool ShowLinesTree {
            [DispIdAttribute(4155)]
            get;
            [DispIdAttribute(4155)]
            [param: InAttribute()]
            set;
        }
        
        [DispIdAttribute(4156)]
        bool AlphaSortTree();
        
        [DispIdAttribute(4157)]
        void FullCollapseTree();
        
        [DispIdAttribute(4158)]
        void FullExpandTree();
        
        [DispIdAttribute(4159)]
        bool IsEditingTree();
        
        [DispIdAttribute(4161)]
        short CursorTree {
            [DispIdAttribute(4161)]
            get;
            [DispIdAttribute(4161)]
            [param: InAttribute()]
            set;
        }
        
        /// <summary>
        /// OptionalAttribute lets callers leave out the owning node. The signature does not show
        /// which value the object then receives or what it does with it.
        /// </summary>
        [DispIdAttribute(4162)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IphDataEntity_Tree AddDataEntityTree([InAttribute()] [OptionalAttribute()] [MarshalAs(UnmanagedType.Interface)] IphDataEntity_Tree theOwningNode);
        
        [DispIdAttribute(4163)]
        void RemoveDataEntityTree([InAttribute()] [MarshalAs(UnmanagedType.Interface)] IphDataEntity_Tree theDataEntity);
        
        [DispIdAttribute(4164)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IphDataEntity_Tree GetDataEntityAtTree([InAttribute()] int X, [InAttribute()] int Y);
        
        [DispIdAttribute(4165)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IphDataEntity_Tree GetPrevVisibleTree([InAttribute()] [MarshalAs(UnmanagedType.Interface)] IphDataEntity_Tree theDataEntity);
        
        [DispIdAttribute(4166)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IphDataEntity_Tree GetNextVisibleTree([InAttribute()] [MarshalAs(UnmanagedType.Interface)] IphDataEntity_Tree theDataEntity);
        
        /// <summary>
        /// CurrentDataEntityTree (4192) is read-only, so this method is the way to change the
        /// entity that getter returns.
        /// </summary>
        [DispIdAttribute(4167)]
        void SetCurrentDataEntityTree([InAttribute()] [MarshalAs(UnmanagedType.Interface)] IphDataEntity_Tree Value);
        
        /// <summary>
        /// This property and RootDataEntitiesTree expose only getters; their lists are obtained
        /// from the object, not assigned.
        /// </summary>
        [DispIdAttribute(4168)]
        phDataList2Lev DataEntityList2LevTree {
            [DispIdAttribute(4168)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
        
        [DispIdAttribute(4169)]
        IphDataList_Tree RootDataEntitiesTree {
            [DispIdAttribute(4169)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
        
        [DispIdAttribute(4170)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IphDataEntity_Tree AddRootDataEntityTree();
        
        /// <summary>
        /// The date is an OLE automation double: whole days plus a fraction of a day, so 0.5 added
        /// to a day's value means noon. Convert with DateTime.ToOADate before calling. Because the
        /// result is an int, the sub-pixel part is lost, and PixelToDate(DateToPixel(d)) can differ
        /// from d by up to the date span of about one pixel.
        /// </summary>
        [DispIdAttribute(4171)]
        int DateToPixel([InAttribute()] double theDate);
        
        /// <summary>
        /// This is the reverse direction of DateToPixel: an int pixel in, an OLE date double out,
        /// which DateTime.FromOADate turns back into a DateTime.
        /// </summary>
        [DispIdAttribute(4172)]
        double PixelToDate([InAttribute()] int thePixel);
        
        /// <summary>
        /// Takes a pixel length rather than a pixel position and returns a double. The signature
        /// alone does not fix how that double relates to PixelToDate's result.
        /// </summary>
        [DispIdAttribute(4173)]
        double PixelLenToDate([InAttribute()] int thePixelLen);
        
        [DispIdAttribute(4174)]
        void StartStepUp();
        
        [DispIdAttribute(4175)]
        void StartStepDown();
        
        [DispIdAttribute(4176)]
        void StopStep();
        
        [DispIdAttribute(4177)]
        int GetScaleLen();
        
        /// <summary>
        /// This property is read-only and hidden from browsers by FHidden, but it is still
        /// callable.
        /// </summary>
        [DispIdAttribute(4178)]
        double AcumDropOut {
            [TypeLibFuncAttribute(TypeLibFuncFlags.FHidden)]
            [DispIdAttribute(4178)]
            get;
        }
        
        /// <summary>
        /// The getter returns a BSTR that the marshaler copies into a managed string and then
        /// frees. The setter passes a temporary BSTR copy.
        /// </summary>
        [DispIdAttribute(4179)]
        string DateFormat {
            [DispIdAttribute(4179)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
            [DispIdAttribute(4179)]
            [param: InAttribute()]
            [param: MarshalAs(UnmanagedType.BStr)]
            set;
        }
        
        [DispIdAttribute(4180)]
        bool IndicatorOn {
            [DispIdAttribute(4180)]
            get;
            [DispIdAttribute(4180)]
            [param: InAttribute()]
            set;
        }
        
        [DispIdAttribute(4182)]
        int PixelsForModeSwitch {
            [DispIdAttribute(4182)]
            get;
            [DispIdAttribute(4182)]
            [param: InAttribute()]
            set;
        }
        
        /// <summary>
        /// Scale and ZoomFactor are plain doubles with no declared range; any limits are applied
        /// inside the COM object.
        /// </summary>
        [DispIdAttribute(4183)]
        double Scale {
            [DispIdAttribute(4183)]
            get;
            [DispIdAttribute(4183)]
            [param: InAttribute()]
            set;
        }
        
        /// <summary>
        /// Start and Stop cross COM as OLE DATE doubles, like the arguments of SetScaleAndTree.
        /// </summary>
        [DispIdAttribute(4184)]
        System.DateTime Start {
            [DispIdAttribute(4184)]
            get;
            [DispIdAttribute(4184)]
            [param: InAttribute()]
            set;
        }
        
        [DispIdAttribute(4185)]
        System.DateTime Stop {
            [DispIdAttribute(4185)]
            get;
            [DispIdAttribute(4185)]
            [param: InAttribute()]
            set;
        }
        
        [DispIdAttribute(4186)]
        string TimeFormat {
            [DispIdAttribute(4186)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
            [DispIdAttribute(4186)]
            [param: InAttribute()]
            [param: MarshalAs(UnmanagedType.BStr)]
            set;
        }
        
        [DispIdAttribute(4187)]
        double ZoomFactor {
            [DispIdAttribute(4187)]
            get;
            [DispIdAttribute(4187)]
            [param: InAttribute()]
            set;
        }
        
        [ComAliasName("stdole.OLE_COLOR")]
        [DispIdAttribute(4188)]
        uint ColorScaler {
            [DispIdAttribute(4188)]
            [return: ComAliasName("stdole.OLE_COLOR")]
            get;
            [DispIdAttribute(4188)]
            [param: InAttribute()]
            [param: ComAliasName("stdole.OLE_COLOR")]
            set;
        }
        
        /// <summary>
        /// The FontScaler accessors carry DispId 4189 even though the property declaration itself
        /// has no DispIdAttribute, and late-bound callers reach them through that ID.
        /// </summary>
        stdole.IFontDisp FontScaler {
            [DispIdAttribute(4189)]
            [return: MarshalAs(UnmanagedType.Interface)]
            [return: ComAliasName("stdole.IFontDisp")]
            get;
            [DispIdAttribute(4189)]
            [param: InAttribute()]
            [param: MarshalAs(UnmanagedType.Interface)]
            [param: ComAliasName("stdole.IFontDisp")]
            set;
        }
        
        /// <summary>
        /// This method shares DispId 4189 with FontScaler's accessors. Through IDispatch, the get,
        /// put and putref calls are told apart by invoke kind, not by ID. In the vtable it occupies
        /// its own slot after the property's accessors, so it must stay in this position.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [SpecialNameAttribute()]
        [DispIdAttribute(4189)]
        void let_FontScaler([InAttribute()] [MarshalAs(UnmanagedType.Interface)] [ComAliasName("stdole.IFontDisp")] stdole.IFontDisp Value);
        
        [DispIdAttribute(4190)]
        short CursorScaler {
            [DispIdAttribute(4190)]
            get;
            [DispIdAttribute(4190)]
            [param: InAttribute()]
            set;
        }
        
        /// <summary>
        /// This getter has no matching setter; SetTopItemTree writes the value instead.
        /// </summary>
        [DispIdAttribute(4191)]
        IphDataEntity_Tree TopItemTree {
            [DispIdAttribute(4191)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
        
        /// <summary>
        /// This getter has no matching setter; SetCurrentDataEntityTree writes the value instead.
        /// </summary>
        [DispIdAttribute(4192)]
        IphDataEntity_Tree CurrentDataEntityTree {
            [DispIdAttribute(4192)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }

        /// <summary>
        /// DispIds restart here at 1, separate from the 4097-and-up range used above. Late-bound
        /// clients bind by these numbers, so changing one breaks dispatch calls even when vtable
        /// calls still work.
        /// </summary>
        [DispIdAttribute(1)]
        int FirstDayOfWeekScaler {
            [DispIdAttribute(1)]
            get;
            [DispIdAttribute(1)]
            [param: InAttribute()]
            set;
        }
        
        [DispIdAttribute(3)]
        int ScalerHeight {
            [DispIdAttribute(3)]
            get;
            [DispIdAttribute(3)]
            [param: InAttribute()]
            set;
        }
        
        /// <summary>
        /// This method returns a list interface, while AddLink returns a single link entity.
        /// </summary>
        [DispIdAttribute(2)]
        [return: MarshalAs(UnmanagedType.Interface)]
        phDataList_SchemaX GetLinks();
        
        [DispIdAttribute(4)]
        [return: MarshalAs(UnmanagedType.Interface)]
        phDataEntity_LinkX AddLink();
        
        /// <summary>
        /// The enum crosses COM as its underlying integer value, so the type library's numbering
        /// has to match TxLinkStyle's member values.
        /// </summary>
        [DispIdAttribute(5)]
        TxLinkStyle DefaultLinkStyle {
            [DispIdAttribute(5)]
            get;
            [DispIdAttribute(5)]
            [param: InAttribute()]
            set;
        }
        
        [DispIdAttribute(6)]
        [ComAliasName("stdole.OLE_COLOR")]
        uint DefaultLinkColor {
            [DispIdAttribute(6)]
            [return: ComAliasName("stdole.OLE_COLOR")]
            get;
            [DispIdAttribute(6)]
            [param: InAttribute()]
            [param: ComAliasName("stdole.OLE_COLOR")]
            set;
        }
        
        [DispIdAttribute(7)]
        bool StartSnapONOFF {
            [DispIdAttribute(7)]
            get;
            [DispIdAttribute(7)]
            [param: InAttribute()]
            set;
        }
        
        [DispIdAttribute(8)]
        bool LengthSnapONOFF {
            [DispIdAttribute(8)]
            get;
            [DispIdAttribute(8)]
            [param: InAttribute()]
            set;
        }
        
        /// <summary>
        /// StartSnap and LengthSnap are typed as DateTime, so both cross as OLE DATE doubles.
        /// StartSnapONOFF and LengthSnapONOFF are separate bool switches.
        /// </summary>
        [DispIdAttribute(9)]
        System.DateTime StartSnap {
            [DispIdAttribute(9)]
            get;
            [DispIdAttribute(9)]
            [param: InAttribute()]
            set;
        }
        
        [DispIdAttribute(10)]
        System.DateTime LengthSnap {
            [DispIdAttribute(10)]
            get;
            [DispIdAttribute(10)]
            [param: InAttribute()]
            set;
        }
        
        [DispIdAttribute(11)]
        bool LengthSnapWhenMovingONOFF {
            [DispIdAttribute(11)]
            get;
            [DispIdAttribute(11)]
            [param: InAttribute()]
            set;
        }
        
        /// <summary>
        /// The four ref ints are In/Out, so the caller must pass initialized variables, and the
        /// object writes the edges back into them. For example, Left 10 and Right 70 give a width
        /// of Right - Left = 60.
        /// </summary>
        [DispIdAttribute(12)]
        void RectFromDataEntityGantTime([InAttribute()] [MarshalAs(UnmanagedType.Interface)] IphDataEntity_GantTime theDataEntity, [InAttribute()] [OutAttribute()] ref int Left, [InAttribute()] [OutAttribute()] ref int Top, [InAttribute()] [OutAttribute()] ref int Right, [InAttribute()] [OutAttribute()] ref int Bottom);
        
        /// <summary>
        /// X and Y are In/Out ref ints written back by the object, so the caller must pass
        /// initialized variables, for example zeros.
        /// </summary>
        [DispIdAttribute(13)]
        void MousePositionGantArea([InAttribute()] [OutAttribute()] ref int X, [InAttribute()] [OutAttribute()] ref int Y);
        
        /// <summary>
        /// Takes both coordinates, while DataEntityFromYTree below takes only Y.
        /// </summary>
        [DispIdAttribute(14)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IphDataEntity_GantTime DataEntityFromXYGantTime([InAttribute()] int X, [InAttribute()] int Y);
        
        [DispIdAttribute(15)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IphDataEntity_Tree DataEntityFromYTree([InAttribute()] int Y);
        
        [ComAliasNameAttribute("stdole.IFontDisp")]
        [DispIdAttribute(16)]
        stdole.IFontDisp ScalerFont1 {
            [DispIdAttribute(16)]
            [return: MarshalAs(UnmanagedType.Interface)]
            [return: ComAliasName("stdole.IFontDisp")]
            get;
            [DispIdAttribute(16)]
            [param: InAttribute()]
            [param: MarshalAs(UnmanagedType.Interface)]
            [param: ComAliasName("stdole.IFontDisp")]
            set;
        }
        
        [ComAliasNameAttribute("stdole.IFontDisp")]
        [DispIdAttribute(17)]
        stdole.IFontDisp ScalerFont2 {
            [DispIdAttribute(17)]
            [return: MarshalAs(UnmanagedType.Interface)]
            [return: ComAliasName("stdole.IFontDisp")]
            get;
            [DispIdAttribute(17)]
            [param: InAttribute()]
            [param: MarshalAs(UnmanagedType.Interface)]
            [param: ComAliasName("stdole.IFontDisp")]
            set;
        }
        
        [ComAliasNameAttribute("stdole.IFontDisp")]
        [DispIdAttribute(18)]
        stdole.IFontDisp ScalerFont3 {
            [DispIdAttribute(18)]
            [return: MarshalAs(UnmanagedType.Interface)]
            [return: ComAliasName("stdole.IFontDisp")]
            get;
            [DispIdAttribute(18)]
            [param: InAttribute()]
            [param: MarshalAs(UnmanagedType.Interface)]
            [param: ComAliasName("stdole.IFontDisp")]
            set;
        }
        
        /// <summary>
        /// This method has 15 parameters. The device context is passed as a 32-bit int, and the
        /// dates cross as OLE DATE doubles. theUsedWidth and theUsedHeight are In/Out refs that
        /// report the size written back by the object. theTreewidth is an argument of this call and
        /// is independent of the TreeWidth property.
        /// </summary>
        [DispIdAttribute(19)]
        void PrintToHdc([InAttribute()] int aHDC, [InAttribute()] int X, [InAttribute()] int Y, [InAttribute()] double xScale, [InAttribute()] double yScale, [InAttribute()] int theTreewidth, [InAttribute()] [MarshalAs(UnmanagedType.Interface)] IphDataEntity_Tree theStartRow, [InAttribute()] int theCountOfRowsToPrint, [InAttribute()] bool theExpandAll, [InAttribute()] System.DateTime theStartDate, [InAttribute()] System.DateTime theStopDate, [InAttribute()] int thePixLengthOfScale, [InAttribute()] int thePixHeightOfScale, [InAttribute()] [OutAttribute()] ref int theUsedWidth, [InAttribute()] [OutAttribute()] ref int theUsedHeight);
        
        [DispIdAttribute(21)]
        [ComAliasName("stdole.OLE_COLOR")]
        uint ScalerFont1Color {
            [DispIdAttribute(21)]
            [return: ComAliasName("stdole.OLE_COLOR")]
            get;
            [DispIdAttribute(21)]
            [param: InAttribute()]
            [param: ComAliasName("stdole.OLE_COLOR")]
            set;
        }
        
        [ComAliasNameAttribute("stdole.OLE_COLOR")]
        [DispIdAttribute(22)]
        uint ScalerFont2Color {
            [DispIdAttribute(22)]
            [return: ComAliasName("stdole.OLE_COLOR")]
            get;
            [DispIdAttribute(22)]
            [param: InAttribute()]
            [param: ComAliasName("stdole.OLE_COLOR")]
            set;
        }
        
        [DispIdAttribute(23)]
        [ComAliasName("stdole.OLE_COLOR")]
        uint ScalerFont3Color {
            [DispIdAttribute(23)]
            [return: ComAliasName("stdole.OLE_COLOR")]
            get;
            [DispIdAttribute(23)]
            [param: InAttribute()]
            [param: ComAliasName("stdole.OLE_COLOR")]
            set;
        }
        
        [DispIdAttribute(24)]
        TxIndicatorStyle ScalerIndicatorStyle {
            [DispIdAttribute(24)]
            get;
            [DispIdAttribute(24)]
            [param: InAttribute()]
            set;
        }
        
        [DispIdAttribute(25)]
        bool ScalerWeekNumbers {
            [DispIdAttribute(25)]
            get;
            [DispIdAttribute(25)]
            [param: InAttribute()]
            set;
        }
        
        /// <summary>
        /// The argument is an IphDataEntity_Tree, such as one returned by AddDataEntityTree, and
        /// the call yields an IphGantRow2 wrapper.
        /// </summary>
        [DispIdAttribute(26)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IphGantRow2 TreeNodeToGantRow2([InAttribute()] [MarshalAs(UnmanagedType.Interface)] IphDataEntity_Tree theDataEntity_Tree);
        
        /// <summary>
        /// This property's DispId 20 sits after 26 in declaration order. Only declaration order
        /// sets the vtable slot, so its position must match the type library, not the numbering.
        /// </summary>
        [DispIdAttribute(20)]
        bool RescaleWithCtrl {
            [DispIdAttribute(20)]
            get;
            [DispIdAttribute(20)]
            [param: InAttribute()]
            set;
        }
        
        /// <summary>
        /// TreeWidth is a plain int with no declared range; the COM object applies any limits.
        /// </summary>
        [DispIdAttribute(27)]
        int TreeWidth {
            [DispIdAttribute(27)]
            get;
            [DispIdAttribute(27)]
            [param: InAttribute()]
            set;
        }
    }
}
