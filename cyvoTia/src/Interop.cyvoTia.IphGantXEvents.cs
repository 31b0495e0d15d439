/*
 * Declares a COM dispatch event interface with 44 callback methods, and four managed delegate
 * types that share the parameter lists of its four one-argument click events. A managed sink
 * implements IphGantXEvents and is handed to the component. Each call then comes in through
 * IDispatch::Invoke and is matched to a method by its DispId, not by its name or position. Most
 * methods receive the sending control as an interface pointer together with the affected entity,
 * row or list. Ref parameters are the only way a handler can pass a value back. The delegates are
 * marked ComVisible(false), so they are kept out of COM.
 */
namespace cyvoTia {
    using System.Runtime.InteropServices;

    [ComImport()]
    [InterfaceType(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch)]
    [TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)]
    [Guid("1A9D2E1B-63A4-11D3-9EC5-5C91AD000000")]
    public partial interface IphGantXEvents {
        
        /// <summary>
        /// The Guid and the DispId numbers bind this interface to the component's events. Because
        /// dispatch goes by DispId, the declarations can be reordered; they already run 1–9, 16–22,
        /// 10–15, 23–40 and 56–59. Changing a number or the Guid, however, stops the matching event
        /// from reaching its handler. Every method returns void, so no result goes back through a
        /// return value. DateTime arguments such as theStart, theStop and theLength travel as OLE
        /// Automation dates, so theLength arrives as a DateTime value, not a TimeSpan.
        /// </summary>
        [DispId(1)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void OnHintInfo([In()] [MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] IphGantX theGant, [In()] [MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] IphDataEntity_GantTime theDataEntity, [In()] System.DateTime theStart, [In()] System.DateTime theStop, [In()] System.DateTime theLength);
        
        /// <summary>
        /// OnAfterAddGantRow and OnBeforeFreeGantRow (DispId 3) both pass the control and an
        /// IGantRow as COM interface pointers. The runtime wraps each pointer in a runtime-callable
        /// wrapper, so storing theGantRow in a field keeps that wrapper alive after the handler
        /// returns.
        /// </summary>
        [DispId(2)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void OnAfterAddGantRow([In()] [MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] IphGantX theGant, [In()] [MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] IGantRow theGantRow);
        
        [DispId(3)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void OnBeforeFreeGantRow([In()] [MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] IphGantX theGant, [In()] [MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] IGantRow theGantRow);
        
        /// <summary>
        /// Only the control and the time entity are passed, and neither is ref, so nothing a
        /// handler does to the parameters flows back through this call.
        /// </summary>
        [DispId(4)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void OnGantTimeInfoPush([In()] [MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] IphGantX theGant, [In()] [MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] IphDataEntity_GantTime theDataEntity);
        
        /// <summary>
        /// Both the old and the new IGantRow for one time entity arrive in a single call, so a
        /// handler can compare them without keeping any state of its own between events.
        /// </summary>
        [DispId(5)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void OnGantTimeChangeRow([In()] [MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] IphGantX theGant, [In()] [MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] IphDataEntity_GantTime theDataEntity, [In()] [MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] IGantRow theOldRow, [In()] [MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] IGantRow theNewRow);
        
        [DispId(6)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void OnDblClickTree([In()] [MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] IphGantX theGant);
        
        /// <summary>
        /// Key is an [In, Out] ref short. The handler receives the incoming key value, and whatever
        /// it leaves in Key is marshaled back to the component when the handler returns. Being 16
        /// bits, only values from -32768 to 32767 can be written back.
        /// </summary>
        [DispId(7)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void OnKeyPressTree([In()] [MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] IphGantX theGant, [In()] [Out()] ref short Key);
        
        [DispId(8)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void OnClickTree([In()] [MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] IphGantX theGant);
        
        [DispId(9)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void OnDblClickScaler([In()] [MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] IphGantX theGant);
        
        /// <summary>
        /// OnClickScaler and OnDblClickScaler, like OnClickTree and OnDblClickTree, carry only the
        /// control. These four are the events that have matching delegate types at the end of the
        /// file.
        /// </summary>
        [DispId(16)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void OnClickScaler([In()] [MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] IphGantX theGant);
        
        [DispId(17)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void OnTreeNodeInfoPush([In()] [MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] IphGantX theGant, [In()] [MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] IphDataEntity_Tree theDataEntity);
        
        /// <summary>
        /// OnTreeStartDrag names the dragged tree entity. OnTreeStopDrag, OnTreeDragOver and
        /// OnTreeDragDrop (DispIds 19–21) carry only the control, plus X and Y for the last two. A
        /// handler that needs the entity at drop time must keep it from this call.
        /// </summary>
        [DispId(18)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void OnTreeStartDrag([In()] [MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] IphGantX theGant, [In()] [MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] IphDataEntity_Tree theDataEntity);
        
        [DispId(19)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void OnTreeStopDrag([In()] [MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] IphGantX theGant);
        
        /// <summary>
        /// Accept is copied in and out: the value the handler leaves in it is what the component
        /// reads after the call returns. OnTreeDragDrop gets the same X and Y but has no ref
        /// parameter.
        /// </summary>
        [DispId(20)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void OnTreeDragOver([In()] [MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] IphGantX theGant, [In()] int X, [In()] int Y, [In()] [Out()] ref bool Accept);
        
        [DispId(21)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void OnTreeDragDrop([In()] [MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] IphGantX theGant, [In()] int X, [In()] int Y);
        
        [DispId(22)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void OnResize([In()] [MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] IphGantX theGant);
        
        /// <summary>
        /// theHDC is a device context handle passed as a plain int. Left, Top, Right and Bottom
        /// give the rectangle belonging to theDataEntity, and drawing into that context happens
        /// during the call. OnUserDrawLink (DispId 35) uses the same pattern with two end points
        /// instead of a rectangle.
        /// </summary>
        [DispId(10)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void OnUserDrawTime([In()] [MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] IphGantX theGant, [In()] [MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] IphDataEntity_GantTime theDataEntity, [In()] int theHDC, [In()] int Left, [In()] int Top, [In()] int Right, [In()] int Bottom);
        
        [DispId(11)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void OnClickGantArea([In()] [MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] IphGantX theGant, [In()] [MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] IphDataEntity_GantTime theDataEntity);
        
        [DispId(12)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void OnDblClickGantArea([In()] [MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] IphGantX theGant, [In()] [MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] IphDataEntity_GantTime theDataEntity);
        
        /// <summary>
        /// The visible range is reported as two dates only, whereas OnHintInfo sends start, stop
        /// and length together.
        /// </summary>
        [DispId(13)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void OnScalerChange([In()] [MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] IphGantX theGant, [In()] System.DateTime theStart, [In()] System.DateTime theStop);
        
        /// <summary>
        /// The list arrives as a COM interface pointer, like every other object argument here.
        /// DispIds 14 and 15 for time entities mirror DispIds 27 and 28 for tree entities.
        /// </summary>
        [DispId(14)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void OnContentChangedGantTime([In()] [MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] IphGantX theGant, [In()] [MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] phDataList_SchemaX thephDataList);
        
        [DispId(15)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void OnSelectionChangedGantTime([In()] [MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] IphGantX theGant, [In()] [MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] phDataList_SchemaX thephDataList, [In()] [MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] IphDataEntity_GantTime theDataEntity);
        
        /// <summary>
        /// DispIds 23 to 26 mirror DispIds 29 to 32: the same delete, insert, value-changed and
        /// before-edit set, typed IphDataEntity_GantTime here and IphDataEntity_Tree there.
        /// </summary>
        [DispId(23)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void OnDeleteItemGantTime([In()] [MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] IphGantX theGant, [In()] [MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] IphDataEntity_GantTime theDataEntity);
        
        [DispId(24)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void OnInsertItemGantTime([In()] [MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] IphGantX theGant, [In()] [MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] IphDataEntity_GantTime theDataEntity);
        
        [DispId(25)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void OnValueChangedGantTime([In()] [MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] IphGantX theGant, [In()] [MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] IphDataEntity_GantTime theDataEntity);
        
        /// <summary>
        /// OnBeforeCanEditGantTime and OnBeforeCanEditTree carry no ref parameter. Unlike
        /// OnTreeExpand, nothing the handler sets is passed back through the call itself.
        /// </summary>
        [DispId(26)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void OnBeforeCanEditGantTime([In()] [MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] IphGantX theGant, [In()] [MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] IphDataEntity_GantTime theDataEntity);
        
        [DispId(27)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void OnContentChangedTree([In()] [MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] IphGantX theGant, [In()] [MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] phDataList_SchemaX thephDataList);
        
        [DispId(28)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void OnSelectionChangedTree([In()] [MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] IphGantX theGant, [In()] [MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] phDataList_SchemaX thephDataList, [In()] [MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] IphDataEntity_Tree theDataEntity);
        
        [DispId(29)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void OnDeleteItemTree([In()] [MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] IphGantX theGant, [In()] [MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] IphDataEntity_Tree theDataEntity);
        
        [DispId(30)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void OnInsertItemTree([In()] [MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] IphGantX theGant, [In()] [MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] IphDataEntity_Tree theDataEntity);
        
        [DispId(31)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void OnValueChangedTree([In()] [MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] IphGantX theGant, [In()] [MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] IphDataEntity_Tree theDataEntity);
        
        [DispId(32)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void OnBeforeCanEditTree([In()] [MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] IphGantX theGant, [In()] [MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] IphDataEntity_Tree theDataEntity);
        
        [DispId(33)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void OnRightClickTree([In()] [MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] IphGantX theGant, [In()] [MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] IphDataEntity_Tree theDataEntity);
        
        /// <summary>
        /// OnRightClickTree and OnRightClickGantArea pass only the entity and the control, with no
        /// coordinates, unlike the drag events.
        /// </summary>
        [DispId(34)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void OnRightClickGantArea([In()] [MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] IphGantX theGant, [In()] [MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] IphDataEntity_GantTime theDataEntity);
        
        /// <summary>
        /// From DispId 35 on, the sender is typed IphGantX2 rather than IphGantX, so handlers for
        /// these events receive that interface directly. Startx and Starty, and Stopx and Stopy,
        /// are the two end points drawn through theHDC.
        /// </summary>
        [DispId(35)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void OnUserDrawLink([In()] [MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] IphGantX2 theGant, [In()] [MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] phDataEntity_LinkX theDataEntity_Link, [In()] int theHDC, [In()] int Startx, [In()] int Starty, [In()] int Stopx, [In()] int Stopy);
        
        /// <summary>
        /// theResult is a BSTR passed by reference. The component supplies a string, and whatever
        /// string the handler assigns is converted back to a BSTR for the component when the call
        /// returns. theScalerFont is returned the same way. OnScalerStringShort (DispId 37) has an
        /// identical shape.
        /// </summary>
        [DispId(36)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void OnScalerStringLong([In()] [MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] IphGantX2 theGant, [In()] System.DateTime theDate, [In()] System.DateTime theStep, [In(), Out(), MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] ref string theResult, [In()] [Out()] ref int theScalerFont);
        
        [DispId(37)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void OnScalerStringShort([In()] [MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] IphGantX2 theGant, [In()] System.DateTime theDate, [In()] System.DateTime theStep, [In(), Out(), MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] ref string theResult, [In()] [Out()] ref int theScalerFont);
        
        /// <summary>
        /// The tree entity is named theNode here rather than theDataEntity, but it has the same
        /// IphDataEntity_Tree type.
        /// </summary>
        [DispId(38)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void OnTreeTopChange([In()] [MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] IphGantX2 theGant, [In()] [MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] IphDataEntity_Tree theNode);
        
        /// <summary>
        /// Allow works like Accept: the handler sees the incoming value, and the value it leaves is
        /// marshaled back. OnTreeCollapse (DispId 40) has the same shape.
        /// </summary>
        [DispId(39)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void OnTreeExpand([In()] [MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] IphGantX2 theGant, [In()] [MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] IphDataEntity_Tree theNode, [In()] [Out()] ref bool Allow);
        
        [DispId(40)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void OnTreeCollapse([In()] [MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] IphGantX2 theGant, [In()] [MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] IphDataEntity_Tree theNode, [In()] [Out()] ref bool Allow);
        
        /// <summary>
        /// The OLE drag events (DispIds 56–59) identify the sender by an int senderid instead of an
        /// interface pointer. dataObj is marshaled as a VARIANT, because UnmanagedType.Struct is
        /// applied to an object, so the runtime hands over whatever managed object matches the
        /// variant's type. Code must check that type before casting it. grfKeyState and dwEffect
        /// follow the standard OLE drag-and-drop parameter names, and dwEffect is copied back to
        /// the component after the handler returns.
        /// </summary>
        [DispId(56)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void OnOLEDragEnter([In()] int senderid, [In()] [MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object dataObj, [In()] int grfKeyState, [In()] int X, [In()] int Y, [In()] [Out()] ref int dwEffect);
        
        /// <summary>
        /// OnOLEDragOver carries no dataObj. OnOLEDragEnter and OnOLEDrop are the only two events
        /// that pass it.
        /// </summary>
        [DispId(57)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void OnOLEDragOver([In()] int senderid, [In()] int grfKeyState, [In()] int X, [In()] int Y, [In()] [Out()] ref int dwEffect);
        
        /// <summary>
        /// Only senderid is passed, and there is no ref parameter, so nothing is returned to the
        /// component.
        /// </summary>
        [DispId(58)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void OnOLEDragLeave([In()] int senderid);
        
        /// <summary>
        /// OnOLEDrop repeats the parameter list of OnOLEDragEnter exactly, including the ref
        /// dwEffect.
        /// </summary>
        [DispId(59)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void OnOLEDrop([In()] int senderid, [In()] [MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object dataObj, [In()] int grfKeyState, [In()] int X, [In()] int Y, [In()] [Out()] ref int dwEffect);
    }
    
    /// <summary>
    /// ComVisible(false) keeps this delegate out of any type library exported from the assembly.
    /// Its parameter list is the same as that of OnClickScaler (DispId 16), so a method of this
    /// shape also fits that interface method.
    /// </summary>
    [ComVisible(false)]
    public delegate void IphGantXEvents_OnClickScalerEventHandler([In()] [MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] IphGantX theGant);
    
    /// <summary>
    /// Same parameter list as OnClickTree (DispId 8): only the control is passed.
    /// </summary>
    [ComVisible(false)]
    public delegate void IphGantXEvents_OnClickTreeEventHandler([In()] [MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] IphGantX theGant);
    
    /// <summary>
    /// Same parameter list as OnDblClickScaler (DispId 9): only the control is passed.
    /// </summary>
    [ComVisible(false)]
    public delegate void IphGantXEvents_OnDblClickScalerEventHandler([In()] [MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] IphGantX theGant);
    
    /// <summary>
    /// Same parameter list as OnDblClickTree (DispId 6): only the control is passed.
    /// </summary>
    [ComVisible(false)]
    public delegate void IphGantXEvents_OnDblClickTreeEventHandler([In()] [MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] IphGantX theGant);
}
