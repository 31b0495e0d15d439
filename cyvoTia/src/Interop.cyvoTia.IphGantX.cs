/*
 * Declares the managed view of a native Gantt-style COM control that pairs a tree of data entities
 * with a time scale, bars placed on tree rows, and links. Code obtains an instance by casting a
 * COM object to this interface, and each member forwards through the runtime to the native
 * implementation, either by vtable slot or, for late-bound callers, by dispatch id; none of the
 * members has managed code. The members cover update batching, the visible date range and
 * date/pixel conversions, building tree nodes and bars on them, links, snapping and display
 * settings.
 */
namespace cyvoTia
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using stdole;
    
    
    /// <summary>
    /// TypeLibType 4160 combines the dual and dispatchable flags, so the object is reached both by
    /// vtable calls that follow this declaration order and through IDispatch with the DispId values
    /// below. Adding, removing or reordering any member here shifts every later vtable slot, and
    /// early-bound calls would then land on the wrong native function.
    /// </summary>
    [TypeLibType(((short)(4160)))]
    [Guid("1A9D2E19-63A4-11D3-9EC5-5C91AD000000")]
    [ComImport()]
    public interface IphGantX
    {
        
        [DispId(4097)]
        void BeginUpdate();

        [DispId(4098)]
        void EndUpdate();

        [DispId(4099)]
        void ClearSelections();

        /// <summary>
        /// DateTime arguments cross the boundary as COM DATE values, which count days as a double
        /// and carry no DateTimeKind, so the Kind of theStart and theStop does not reach the native
        /// side; theWidth is passed as a plain 32-bit integer.
        /// </summary>
        [DispId(4100)]
        void SetScaleAndTree([In] System.DateTime theStart, [In] System.DateTime theStop, [In] int theWidth);

        [DispId(4101)]
        void MakeSureAllVisibleInTree();

        [DispId(4102)]
        System.DateTime MouseDownDateTime();

        /// <summary>
        /// TopItemTree further down exposes only a getter, so this method is the only member here
        /// that assigns the top item.
        /// </summary>
        [DispId(4193)]
        void SetTopItemTree([In()] [MarshalAs(UnmanagedType.Interface)] IphDataEntity_Tree Value);
        
        /// <summary>
        /// The returned interface pointer is wrapped in a runtime callable wrapper that holds a COM
        /// reference to the native bar object; the tree entity argument must itself be an object of
        /// the control's kind, because interface-marshalled parameters pass the underlying COM
        /// pointer.
        /// </summary>
        [DispId(4194)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IphDataEntity_GantTime AddGantTime([In()] [MarshalAs(UnmanagedType.Interface)] IphDataEntity_Tree theDataEntityTree, [In()] int theDrawLayer);
        
        [DispId(4195)]
        void RemoveGantTime([In()] [MarshalAs(UnmanagedType.Interface)] IphDataEntity_GantTime theGantTime);
        
        [DispId(4196)]
        void LoadAndAddIconToList([In()] [MarshalAs(UnmanagedType.BStr)] string theResourceName);

		/// <summary>
		/// TypeLibFunc 64 is the hidden flag, so StickyMode does not show in type-library browsers,
		/// but it is still callable early-bound and by dispatch id like any other member.
		/// </summary>
		[DispId(4103)]
        TxGantStickyMode StickyMode {
            [DispId(4103)]
            [TypeLibFunc(((short)(64)))]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [DispId(4103)]
            [param: In()]
            [TypeLibFunc(((short)(64)))]
            [MethodImpl(MethodImplOptions.InternalCall)]
            set;
        }

        /// <summary>
        /// ComAliasName marks this uint as an OLE_COLOR. ColorTranslator.ToOle and
        /// ColorTranslator.FromOle in System.Drawing convert between that value and a Color. For
        /// example, Color.Red becomes 0x000000FF, because OLE_COLOR stores red in the low byte.
        /// </summary>
        [DispId(4104)]
        uint GantBackColor {
            [DispId(4104)]
            [return: ComAliasName("stdole.OLE_COLOR")]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [DispId(4104)]
            [param: In()]
            [param: ComAliasName("stdole.OLE_COLOR")]
            [MethodImpl(MethodImplOptions.InternalCall)]
            set;
        }

        [DispId(4105)]
        uint GantPyjamasColor {
            [DispId(4105)]
            [return: ComAliasName("stdole.OLE_COLOR")]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [DispId(4105)]
            [param: In()]
            [param: ComAliasName("stdole.OLE_COLOR")]
            [MethodImpl(MethodImplOptions.InternalCall)]
            set;
        }

		[DispId(4113)]
        bool MoveInTimeWhenMoveRow {
            [DispId(4113)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [DispId(4113)]
            [param: In()]
            [MethodImpl(MethodImplOptions.InternalCall)]
            set;
        }

        [DispId(4114)]
        bool MoveOver12Then24 {
            [DispId(4114)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [DispId(4114)]
            [param: In()]
            [MethodImpl(MethodImplOptions.InternalCall)]
            set;
        }

		[DispId(4131)]
        uint ColorTree {
            [DispId(4131)]
            [return: ComAliasName("stdole.OLE_COLOR")]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [DispId(4131)]
            [param: In()]
            [param: ComAliasName("stdole.OLE_COLOR")]
            [MethodImpl(MethodImplOptions.InternalCall)]
            set;
        }

        /// <summary>
        /// The cursor is passed as a 16-bit short, so a value outside the short range cannot be
        /// sent through this property.
        /// </summary>
        [DispId(4132)]
        short DragCursorTree {
            [DispId(4132)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [DispId(4132)]
            [param: In()]
            [MethodImpl(MethodImplOptions.InternalCall)]
            set;
        }

        /// <summary>
        /// The font crosses as an IFontDisp interface pointer from stdole, so the value assigned
        /// must be a COM font object that implements IFontDisp; a managed System.Drawing.Font
        /// cannot be assigned directly.
        /// </summary>
        [DispId(4134)]
        [ComAliasName("stdole.IFontDisp")]
        IFontDisp FontTree {
            [DispId(4134)]
            [return: MarshalAs(UnmanagedType.Interface)]
            [return: ComAliasName("stdole.IFontDisp")]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [DispId(4134)]
            [param: In()]
            [param: MarshalAs(UnmanagedType.Interface)]
            [param: ComAliasName("stdole.IFontDisp")]
            [MethodImpl(MethodImplOptions.InternalCall)]
            set;
        }


        [DispId(4115)]
        bool DrawShortLines {
            [DispId(4115)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [DispId(4115)]
            [param: In()]
            [MethodImpl(MethodImplOptions.InternalCall)]
            set;
        }

        /// <summary>
        /// The name is marshalled as a BSTR, which the marshaller allocates and frees around the
        /// call; a null string arrives on the native side as a null BSTR.
        /// </summary>
        [DispId(4119)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        bool ClassNameIs([In()] [MarshalAs(UnmanagedType.BStr)] string Name);

        /// <summary>
        /// Dispatch id -552 is the standard id that OLE containers use for a control's About
        /// command, so a container invokes this method through IDispatch by that fixed id rather
        /// than by name.
        /// </summary>
        [DispId(-552)]
        void AboutBox();

        /// <summary>
        /// RowList, AllDataEntities and ActiveDataEntity are methods rather than read-only
        /// properties, so callers write RowList() with parentheses; each returns another interop
        /// interface wrapped by the runtime.
        /// </summary>
        [DispId(4121)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        phGantRowListX RowList();

        [DispId(4128)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        phDataList3Lev AllDataEntities();

        [DispId(4129)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IphDataEntity_GantTime ActiveDataEntity();

		[DispId(4135)]
        bool HideSelectionTree {
            [DispId(4135)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [DispId(4135)]
            [param: In()]
            [MethodImpl(MethodImplOptions.InternalCall)]
            set;
        }

        [DispId(4136)]
        bool HotTrackTree {
            [DispId(4136)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [DispId(4136)]
            [param: In()]
            [MethodImpl(MethodImplOptions.InternalCall)]
            set;
        }

        [DispId(4137)]
        int IndentTree {
            [DispId(4137)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [DispId(4137)]
            [param: In()]
            [MethodImpl(MethodImplOptions.InternalCall)]
            set;
        }
        
        [DispId(4144)]
        bool ToolTipsTree {
            [DispId(4144)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [DispId(4144)]
            [param: In()]
            [MethodImpl(MethodImplOptions.InternalCall)]
            set;
        }

        /// <summary>
        /// ClearTree, BeginUpdateTree and EndUpdateTree are separate members from ClearSelections,
        /// BeginUpdate and EndUpdate above, each with its own dispatch id and vtable slot.
        /// </summary>
        [DispId(4145)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void ClearTree();

        [DispId(4146)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void BeginUpdateTree();

        [DispId(4147)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void EndUpdateTree();

        [DispId(4148)]
        int AutoExpandLevelsTree {
            [DispId(4148)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [DispId(4148)]
            [param: In()]
            [MethodImpl(MethodImplOptions.InternalCall)]
            set;
        }

        [DispId(4149)]
        int MaxLevelsTree {
            [DispId(4149)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [DispId(4149)]
            [param: In()]
            [MethodImpl(MethodImplOptions.InternalCall)]
            set;
        }

        [DispId(4150)]
        bool RightClickSelectTree {
            [DispId(4150)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [DispId(4150)]
            [param: In()]
            [MethodImpl(MethodImplOptions.InternalCall)]
            set;
        }

        [DispId(4151)]
        bool MultiSelectTree {
            [DispId(4151)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [DispId(4151)]
            [param: In()]
            [MethodImpl(MethodImplOptions.InternalCall)]
            set;
        }

        [DispId(4152)]
        bool AutoExpandTree {
            [DispId(4152)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [DispId(4152)]
            [param: In()]
            [MethodImpl(MethodImplOptions.InternalCall)]
            set;
        }

        [DispId(4153)]
        bool RowSelectTree {
            [DispId(4153)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [DispId(4153)]
            [param: In()]
            [MethodImpl(MethodImplOptions.InternalCall)]
            set;
        }

        [DispId(4154)]
        bool ShowButtonsTree {
            [DispId(4154)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [DispId(4154)]
            [param: In()]
            [MethodImpl(MethodImplOptions.InternalCall)]
            set;
        }

        [DispId(4155)]
        bool ShowLinesTree {
            [DispId(4155)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [DispId(4155)]
            [param: In()]
            [MethodImpl(MethodImplOptions.InternalCall)]
            set;
        }

        /// <summary>
        /// AlphaSortTree returns a bool and takes no arguments, so it acts on the whole tree rather
        /// than on a single node passed in.
        /// </summary>
        [DispId(4156)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        bool AlphaSortTree();

        [DispId(4157)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void FullCollapseTree();

        [DispId(4158)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void FullExpandTree();

        [DispId(4159)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        bool IsEditingTree();

        [DispId(4161)]
        short CursorTree {
            [DispId(4161)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [DispId(4161)]
            [param: In()]
            [MethodImpl(MethodImplOptions.InternalCall)]
            set;
        }

        /// <summary>
        /// Optional lets C# callers omit theOwningNode; the runtime then passes a missing or null
        /// interface pointer, and the native side decides what that means. AddRootDataEntityTree
        /// below is the variant that takes no owner at all.
        /// </summary>
        [DispId(4162)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IphDataEntity_Tree AddDataEntityTree([In()] [MarshalAs(UnmanagedType.Interface)] [Optional()] IphDataEntity_Tree theOwningNode);

        [DispId(4163)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void RemoveDataEntityTree([In()] [MarshalAs(UnmanagedType.Interface)] IphDataEntity_Tree theDataEntity);

        /// <summary>
        /// Both coordinates are plain ints. DataEntityFromYTree further down takes only a Y value,
        /// so it finds a tree entity from the vertical position alone.
        /// </summary>
        [DispId(4164)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IphDataEntity_Tree GetDataEntityAtTree([In()] int X, [In()] int Y);

        /// <summary>
        /// GetPrevVisibleTree and GetNextVisibleTree each take one entity and return its neighbour,
        /// so a caller walks the visible nodes by feeding each result back into the next call until
        /// the result changes or comes back null.
        /// </summary>
        [DispId(4165)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IphDataEntity_Tree GetPrevVisibleTree([In()] [MarshalAs(UnmanagedType.Interface)] IphDataEntity_Tree theDataEntity);

        [DispId(4166)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IphDataEntity_Tree GetNextVisibleTree([In()] [MarshalAs(UnmanagedType.Interface)] IphDataEntity_Tree theDataEntity);

        [DispId(4167)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void SetCurrentDataEntityTree([In()] [MarshalAs(UnmanagedType.Interface)] IphDataEntity_Tree Value);

        /// <summary>
        /// DataEntityList2LevTree and RootDataEntitiesTree are read-only: the interface has only a
        /// get accessor for each, so these collections cannot be replaced from managed code.
        /// </summary>
        [DispId(4168)]
        phDataList2Lev DataEntityList2LevTree { [DispId(4168)] [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }

        [DispId(4169)]
        IphDataList_Tree RootDataEntitiesTree { [DispId(4169)] [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }

        [DispId(4170)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IphDataEntity_Tree AddRootDataEntityTree();

		/// <summary>
		/// Unlike Start, Stop and SetScaleAndTree, this takes the date as a plain double, so no
		/// DateTime marshalling conversion happens; the caller must supply the value in whatever
		/// numeric form the native side expects.
		/// </summary>
		[DispId(4171)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        int DateToPixel([In()] double theDate);
        
        [DispId(4172)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        double PixelToDate([In()] int thePixel);
        
        /// <summary>
        /// PixelToDate converts a pixel position, while PixelLenToDate takes a length in pixels;
        /// the two are separate members and do not share a dispatch id.
        /// </summary>
        [DispId(4173)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        double PixelLenToDate([In()] int thePixelLen);
        
        [DispId(4174)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void StartStepUp();

		[DispId(4175)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void StartStepDown();

		[DispId(4176)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void StopStep();

        [DispId(4177)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        int GetScaleLen();

        /// <summary>
        /// AcumDropOut has only a hidden getter, so it can be read but not set through this
        /// interface.
        /// </summary>
        [DispId(4178)]
        double AcumDropOut { [DispId(4178)] [TypeLibFunc(((short)(64)))] [MethodImpl(MethodImplOptions.InternalCall)] get; }

        /// <summary>
        /// The format string is marshalled as a BSTR in both directions; the getter returns a new
        /// managed string on each call, so changes to that string do not flow back without calling
        /// the setter.
        /// </summary>
        [DispId(4179)]
        string DateFormat
        {
            [DispId(4179)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
            [DispId(4179)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In()]
            [param: MarshalAs(UnmanagedType.BStr)]
            set;
        }

        [DispId(4180)]
        bool IndicatorOn {
            [DispId(4180)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [DispId(4180)]
            [param: In()]
            [MethodImpl(MethodImplOptions.InternalCall)]
            set;
        }

		[DispId(4182)]
        int PixelsForModeSwitch {
            [DispId(4182)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [DispId(4182)]
            [param: In()]
            [MethodImpl(MethodImplOptions.InternalCall)]
            set;
        }

		/// <summary>
		/// Scale and ZoomFactor are both read-write doubles with separate dispatch ids, so setting
		/// one from managed code makes a separate native call from setting the other.
		/// </summary>
		[DispId(4183)]
        double Scale {
            [DispId(4183)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [DispId(4183)]
            [param: In()]
            [MethodImpl(MethodImplOptions.InternalCall)]
            set;
        }

        [DispId(4184)]
        System.DateTime Start {
            [DispId(4184)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [DispId(4184)]
            [param: In()]
            [MethodImpl(MethodImplOptions.InternalCall)]
            set;
        }

        [DispId(4185)]
        System.DateTime Stop {
            [DispId(4185)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [DispId(4185)]
            [param: In()]
            [MethodImpl(MethodImplOptions.InternalCall)]
            set;
        }

		[DispId(4186)]
        string TimeFormat {
            [DispId(4186)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
            [DispId(4186)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In()]
            [param: MarshalAs(UnmanagedType.BStr)]
            set;
        }

        [DispId(4187)]
        double ZoomFactor {
            [DispId(4187)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [DispId(4187)]
            [param: In()]
            [MethodImpl(MethodImplOptions.InternalCall)]
            set;
        }

		/// <summary>
		/// ColorScaler, like the other OLE_COLOR members, takes the 0x00BBGGRR layout, so a red
		/// value set here must be 0x000000FF, not an ARGB value from Color.ToArgb.
		/// </summary>
		[DispId(4188)]
        uint ColorScaler {
            [DispId(4188)]
            [return: ComAliasName("stdole.OLE_COLOR")]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [DispId(4188)]
            [param: In()]
            [param: ComAliasName("stdole.OLE_COLOR")]
            [MethodImpl(MethodImplOptions.InternalCall)]
            set;
        }

        /// <summary>
        /// The FontScaler property has no DispId of its own; only its accessors carry 4189.
        /// </summary>
        IFontDisp FontScaler {
            [DispId(4189)]
            [return: MarshalAs(UnmanagedType.Interface)]
            [return: ComAliasName("stdole.IFontDisp")]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [DispId(4189)]
            [param: In()]
            [param: MarshalAs(UnmanagedType.Interface)]
            [param: ComAliasName("stdole.IFontDisp")]
            [MethodImpl(MethodImplOptions.InternalCall)]
            set;
        }
        
        /// <summary>
        /// let_FontScaler has the same dispatch id 4189 as the FontScaler accessors, but as a
        /// separate method it takes its own vtable slot right after them. Moving it would shift the
        /// slots of every member that follows.
        /// </summary>
        [DispId(4189)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void let_FontScaler([In()] [MarshalAs(UnmanagedType.Interface)] [ComAliasName("stdole.IFontDisp")] IFontDisp Value);

        [DispId(4190)]
        short CursorScaler {
            [DispId(4190)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [DispId(4190)]
            [param: In()]
            [MethodImpl(MethodImplOptions.InternalCall)]
            set;
        }

		[DispId(4191)]
        IphDataEntity_Tree TopItemTree
        {
            [DispId(4191)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }

        [DispId(4192)]
        IphDataEntity_Tree CurrentDataEntityTree
        {
            [DispId(4192)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }

        /// <summary>
        /// Dispatch ids here restart at small numbers and are not in declaration order. For
        /// example, ScalerHeight has id 3 and comes before GetLinks with id 2. Late-bound calls go
        /// by these ids, but early-bound calls go only by declaration position, so the ids can be
        /// in any order while the position cannot change.
        /// </summary>
        [DispId(1)]
        int FirstDayOfWeekScaler {
            [DispId(1)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [DispId(1)]
            [param: In()]
            [MethodImpl(MethodImplOptions.InternalCall)]
            set;
        }

        [DispId(3)]
        int ScalerHeight {
            [DispId(3)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [DispId(3)]
            [param: In()]
            [MethodImpl(MethodImplOptions.InternalCall)]
            set;
        }

        /// <summary>
        /// GetLinks returns the link collection and AddLink returns a new link object; both come
        /// back as interface pointers wrapped by the runtime.
        /// </summary>
        [DispId(2)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        phDataList_SchemaX GetLinks();

        [DispId(4)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        phDataEntity_LinkX AddLink();

        [DispId(5)]
        TxLinkStyle DefaultLinkStyle {
            [DispId(5)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [DispId(5)]
            [param: In()]
            [MethodImpl(MethodImplOptions.InternalCall)]
            set;
        }

        [DispId(6)]
        uint DefaultLinkColor {
            [DispId(6)]
            [return: ComAliasName("stdole.OLE_COLOR")]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [DispId(6)]
            [param: In()]
            [param: ComAliasName("stdole.OLE_COLOR")]
            [MethodImpl(MethodImplOptions.InternalCall)]
            set;
        }

        /// <summary>
        /// StartSnapONOFF and LengthSnapONOFF are the bool switches, while StartSnap and LengthSnap
        /// below hold the snap amounts as DateTime values, each crossing as a COM DATE.
        /// </summary>
        [DispId(7)]
        bool StartSnapONOFF {
            [DispId(7)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [DispId(7)]
            [param: In()]
            [MethodImpl(MethodImplOptions.InternalCall)]
            set;
        }

        [DispId(8)]
        bool LengthSnapONOFF {
            [DispId(8)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [DispId(8)]
            [param: In()]
            [MethodImpl(MethodImplOptions.InternalCall)]
            set;
        }

        [DispId(9)]
        System.DateTime StartSnap {
            [DispId(9)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [DispId(9)]
            [param: In()]
            [MethodImpl(MethodImplOptions.InternalCall)]
            set;
        }

        /// <summary>
        /// LengthSnap is typed as DateTime, so whatever interval it holds reaches managed code
        /// through the COM DATE conversion rather than as a TimeSpan.
        /// </summary>
        [DispId(10)]
        System.DateTime LengthSnap {
            [DispId(10)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [DispId(10)]
            [param: In()]
            [MethodImpl(MethodImplOptions.InternalCall)]
            set;
        }

        [DispId(11)]
        bool LengthSnapWhenMovingONOFF {
            [DispId(11)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [DispId(11)]
            [param: In()]
            [MethodImpl(MethodImplOptions.InternalCall)]
            set;
        }

        /// <summary>
        /// Each ref object parameter is marshalled as a VARIANT in both directions. The caller
        /// passes boxed starting values and reads the replaced boxes after the call. The runtime
        /// type in each box is chosen by the native side, so converting with Convert.ToInt32 is
        /// more robust than a direct unbox cast. For example, given object l = 0, t = 0, r = 0, b =
        /// 0, pass each one by ref and then read the four converted values.
        /// </summary>
        [DispId(12)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void RectFromDataEntityGantTime([In()] [MarshalAs(UnmanagedType.Interface)] IphDataEntity_GantTime theDataEntity, [In()] [Out()] [MarshalAs(UnmanagedType.Struct)] ref object Left, [In()] [Out()] [MarshalAs(UnmanagedType.Struct)] ref object Top, [In()] [Out()] [MarshalAs(UnmanagedType.Struct)] ref object Right, [In()] [Out()] [MarshalAs(UnmanagedType.Struct)] ref object Bottom);

        /// <summary>
        /// Works the same way as RectFromDataEntityGantTime: X and Y go in as boxed VARIANTs and
        /// come back replaced, so the caller reads the new boxes after the call instead of a return
        /// value.
        /// </summary>
        [DispId(13)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void MousePositionGantArea([In()] [Out()] [MarshalAs(UnmanagedType.Struct)] ref object X, [In()] [Out()] [MarshalAs(UnmanagedType.Struct)] ref object Y);

        /// <summary>
        /// The bar lookup takes both coordinates, while DataEntityFromYTree takes only Y; each
        /// returns its interface wrapped by the runtime, or null when the native side returns no
        /// pointer.
        /// </summary>
        [DispId(14)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IphDataEntity_GantTime DataEntityFromXYGantTime([In()] int X, [In()] int Y);

        [DispId(15)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IphDataEntity_Tree DataEntityFromYTree([In()] int Y);
    }
}
