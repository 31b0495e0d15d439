/*
 * Receives callbacks through the IphGantXEvents interface and hands each one to its own delegate
 * field, so a consumer can attach handlers for only the events it needs. Every event method does
 * the same thing: it reads its m_…Delegate field, and if that field is non-null it calls it with
 * the arguments in their original order. Ref arguments are passed on by reference, so a handler's
 * writes reach the caller. If the field is null, the method returns at once and leaves every ref
 * argument as it arrived. The fields are the only shared state; the internal constructor clears
 * them and m_dwCookie, so a new instance does nothing until handlers are assigned.
 */
using System;
using System.Runtime.InteropServices;
namespace cyvoTia
{
    [ClassInterface(ClassInterfaceType.None)]
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    public sealed partial class IphGantXEvents_SinkHelper : IphGantXEvents
    {
        /// <summary>
        /// The handler may overwrite d, and because d is passed on by ref, the caller reads the new
        /// value. With no handler, d goes back untouched: if it arrives as 3, the caller still sees
        /// 3.
        /// </summary>
        public void OnGetIconIndex(phGantX a, int b, int c, ref int d)
        {
            // This null check is what makes handlers optional, because invoking a null delegate
            // would throw NullReferenceException. A missing handler means the callback is silently
            // dropped.
            if (m_OnGetIconIndexDelegate != null)
            {
                // There is no try/catch around the call, so an exception thrown by the handler
                // leaves this method and reaches whatever raised the event.
                m_OnGetIconIndexDelegate(a, b, c, ref d);
                return;
            }
        }
        /// <summary>
        /// All four of c, d, e and f are ref, so a handler can change any of them. Any it leaves
        /// alone return to the caller with the values the caller supplied.
        /// </summary>
        public void OnPrintToHdcNewPage(phGantX a, int b, ref int c, ref int d, ref bool e, ref bool f)
        {
            if (m_OnPrintToHdcNewPageDelegate != null)
            {
                // If the field holds a combined delegate, each handler in its invocation list
                // receives the same ref variables in turn. A later handler therefore sees what an
                // earlier one wrote, and the caller gets the values left by the last handler.
                m_OnPrintToHdcNewPageDelegate(a, b, ref c, ref d, ref e, ref f);
                return;
            }
        }
        /// <summary>
        /// The two DateTime values and d are passed by value, so the caller never sees changes a
        /// handler makes to them. Only e is written back to the caller.
        /// </summary>
        public void OnLimitScaling(phGantX a, System.DateTime b, System.DateTime c, double d, ref bool e)
        {
            if (m_OnLimitScalingDelegate != null)
            {
                m_OnLimitScalingDelegate(a, b, c, d, ref e);
                return;
            }
        }
        /// <summary>
        /// c is passed by ref and d by value. A handler that changes c affects the caller, while a
        /// change to d stays local to the handler.
        /// </summary>
        public void OnKeyDown(phGantX a, TxGantSubComp b, ref int c, int d)
        {
            if (m_OnKeyDownDelegate != null)
            {
                m_OnKeyDownDelegate(a, b, ref c, d);
                return;
            }
        }
        /// <summary>
        /// d and e are ref object, so a handler may replace either with an object of any type, or
        /// with null. The caller receives whatever reference is left in the variable.
        /// </summary>
        public void OnScalerStringLongVar(phGantX a, System.DateTime b, System.DateTime c, ref object d, ref object e)
        {
            if (m_OnScalerStringLongVarDelegate != null)
            {
                m_OnScalerStringLongVarDelegate(a, b, c, ref d, ref e);
                return;
            }
        }
        /// <summary>
        /// This method forwards in the same shape as OnScalerStringLongVar but reads its own field,
        /// so a handler attached to one of these events is not called for the other.
        /// </summary>
        public void OnScalerStringShortVar(phGantX a, System.DateTime b, System.DateTime c, ref object d, ref object e)
        {
            if (m_OnScalerStringShortVarDelegate != null)
            {
                m_OnScalerStringShortVarDelegate(a, b, c, ref d, ref e);
                return;
            }
        }
        /// <summary>
        /// This one also has its own field. Assigning m_OnScalerStringShortVarDelegate does not
        /// route calls here, and the reverse is also true.
        /// </summary>
        public void OnScalerStringShortSubVar(phGantX a, System.DateTime b, System.DateTime c, ref object d, ref object e)
        {
            if (m_OnScalerStringShortSubVarDelegate != null)
            {
                m_OnScalerStringShortSubVarDelegate(a, b, c, ref d, ref e);
                return;
            }
        }
        /// <summary>
        /// The first parameter is IphGantX here, while other events use phGantX or IphGantX2. The
        /// value is handed on with this method's declared type, so the delegate for this event has
        /// to accept that type.
        /// </summary>
        public void OnRightClickTree(IphGantX a, IphDataEntity_Tree b)
        {
            if (m_OnRightClickTreeDelegate != null)
            {
                m_OnRightClickTreeDelegate(a, b);
                return;
            }
        }
        public void OnRightClickGantArea(IphGantX a, IphDataEntity_GantTime b)
        {
            if (m_OnRightClickGantAreaDelegate != null)
            {
                m_OnRightClickGantAreaDelegate(a, b);
                return;
            }
        }
        /// <summary>
        /// All seven arguments are passed by value, so nothing flows back to the caller through the
        /// parameters. The callback only informs the handler.
        /// </summary>
        public void OnUserDrawLink(IphGantX2 a, phDataEntity_LinkX b, int c, int d, int e, int f, int g)
        {
            if (m_OnUserDrawLinkDelegate != null)
            {
                m_OnUserDrawLinkDelegate(a, b, c, d, e, f, g);
                return;
            }
        }
        /// <summary>
        /// d is a ref string. Since strings are immutable, a handler changes what the caller
        /// receives only by assigning a new string to d. It can also set e, and both are read back
        /// after the call.
        /// </summary>
        public void OnScalerStringLong(IphGantX2 a, System.DateTime b, System.DateTime c, ref string d, ref int e)
        {
            if (m_OnScalerStringLongDelegate != null)
            {
                m_OnScalerStringLongDelegate(a, b, c, ref d, ref e);
                return;
            }
        }
        /// <summary>
        /// This method uses the same ref string/ref int pattern as OnScalerStringLong, but it is
        /// served by a separate delegate field.
        /// </summary>
        public void OnScalerStringShort(IphGantX2 a, System.DateTime b, System.DateTime c, ref string d, ref int e)
        {
            if (m_OnScalerStringShortDelegate != null)
            {
                m_OnScalerStringShortDelegate(a, b, c, ref d, ref e);
                return;
            }
        }
        public void OnTreeTopChange(IphGantX2 a, IphDataEntity_Tree b)
        {
            if (m_OnTreeTopChangeDelegate != null)
            {
                m_OnTreeTopChangeDelegate(a, b);
                return;
            }
        }
        /// <summary>
        /// c is returned to the caller as the handler leaves it. With no handler, c comes back as
        /// supplied, whether that was true or false.
        /// </summary>
        public void OnTreeExpand(IphGantX2 a, IphDataEntity_Tree b, ref bool c)
        {
            if (m_OnTreeExpandDelegate != null)
            {
                m_OnTreeExpandDelegate(a, b, ref c);
                return;
            }
        }
        /// <summary>
        /// This method forwards in the same shape as OnTreeExpand, with c passed by ref, but it
        /// reads a separate field, so expand and collapse handlers are attached independently.
        /// </summary>
        public void OnTreeCollapse(IphGantX2 a, IphDataEntity_Tree b, ref bool c)
        {
            if (m_OnTreeCollapseDelegate != null)
            {
                m_OnTreeCollapseDelegate(a, b, ref c);
                return;
            }
        }
        public void OnTopChangeGrid(phGantX a, IphDataEntity_Tree2 b)
        {
            if (m_OnTopChangeGridDelegate != null)
            {
                m_OnTopChangeGridDelegate(a, b);
                return;
            }
        }
        /// <summary>
        /// The three arguments are forwarded in the order received, with the list first and the
        /// tree entry second, so the delegate signature must match that order.
        /// </summary>
        public void OnSelectionChangedGrid(phGantX a, phDataListX b, IphDataEntity_Tree2 c)
        {
            if (m_OnSelectionChangedGridDelegate != null)
            {
                m_OnSelectionChangedGridDelegate(a, b, c);
                return;
            }
        }
        public void OnDeleteItemGrid(phGantX a, IphDataEntity_Tree2 b)
        {
            if (m_OnDeleteItemGridDelegate != null)
            {
                m_OnDeleteItemGridDelegate(a, b);
                return;
            }
        }
        public void OnInsertItemGrid(phGantX a, IphDataEntity_Tree2 b)
        {
            if (m_OnInsertItemGridDelegate != null)
            {
                m_OnInsertItemGridDelegate(a, b);
                return;
            }
        }
        /// <summary>
        /// Only e is ref. A handler can swap in a different string for the caller to read back,
        /// while b, c and d are read-only from the caller's view.
        /// </summary>
        public void OnValueChangedGrid(phGantX a, IphDataEntity_Tree2 b, int c, int d, ref string e)
        {
            if (m_OnValueChangedGridDelegate != null)
            {
                m_OnValueChangedGridDelegate(a, b, c, d, ref e);
                return;
            }
        }
        public void OnBeforeCanEditGrid(phGantX a, IphDataEntity_Tree2 b)
        {
            if (m_OnBeforeCanEditGridDelegate != null)
            {
                m_OnBeforeCanEditGridDelegate(a, b);
                return;
            }
        }
        public void OnClickGrid(phGantX a, IphDataEntity_Tree2 b)
        {
            if (m_OnClickGridDelegate != null)
            {
                m_OnClickGridDelegate(a, b);
                return;
            }
        }
        public void OnRightClickGrid(phGantX a, IphDataEntity_Tree2 b)
        {
            if (m_OnRightClickGridDelegate != null)
            {
                m_OnRightClickGridDelegate(a, b);
                return;
            }
        }
        /// <summary>
        /// All arguments are passed by value, so the handler only observes the mouse-down callback.
        /// OnMouseUp and OnMouseMove below follow the same pattern with their own fields.
        /// </summary>
        public void OnMouseDown(phGantX a, TxGantSubComp b, int c, int d, int e, int f)
        {
            if (m_OnMouseDownDelegate != null)
            {
                m_OnMouseDownDelegate(a, b, c, d, e, f);
                return;
            }
        }
        public void OnMouseUp(phGantX a, TxGantSubComp b, int c, int d, int e, int f)
        {
            if (m_OnMouseUpDelegate != null)
            {
                m_OnMouseUpDelegate(a, b, c, d, e, f);
                return;
            }
        }
        public void OnMouseMove(phGantX a, TxGantSubComp b, int c, int d, int e)
        {
            if (m_OnMouseMoveDelegate != null)
            {
                m_OnMouseMoveDelegate(a, b, c, d, e);
                return;
            }
        }
        /// <summary>
        /// The background and foreground drawing callbacks share a signature but use separate
        /// fields, so a handler assigned to one does not run for the other.
        /// </summary>
        public void OnGantAreaDrawBackground(phGantX a, int b, int c, int d, int e, int f)
        {
            if (m_OnGantAreaDrawBackgroundDelegate != null)
            {
                m_OnGantAreaDrawBackgroundDelegate(a, b, c, d, e, f);
                return;
            }
        }
        public void OnGantAreaDrawForeground(phGantX a, int b, int c, int d, int e, int f)
        {
            if (m_OnGantAreaDrawForegroundDelegate != null)
            {
                m_OnGantAreaDrawForegroundDelegate(a, b, c, d, e, f);
                return;
            }
        }
        public void OnInitSubListGrid(phGantX a, IphDataEntity_Tree2 b)
        {
            if (m_OnInitSubListGridDelegate != null)
            {
                m_OnInitSubListGridDelegate(a, b);
                return;
            }
        }
        /// <summary>
        /// This callback carries a single argument, so the handler receives no item and must obtain
        /// any further state on its own.
        /// </summary>
        public void OnDblClickGrid(phGantX a)
        {
            if (m_OnDblClickGridDelegate != null)
            {
                m_OnDblClickGridDelegate(a);
                return;
            }
        }
        /// <summary>
        /// b is an object passed by value, so a handler can use it but cannot replace the caller's
        /// reference. Only f is written back.
        /// </summary>
        public void OnOLEDragEnter(int a, object b, int c, int d, int e, ref int f)
        {
            if (m_OnOLEDragEnterDelegate != null)
            {
                m_OnOLEDragEnterDelegate(a, b, c, d, e, ref f);
                return;
            }
        }
        /// <summary>
        /// This method has the same pattern as OnOLEDragEnter, minus the object argument: e is the
        /// only value that can flow back to the caller.
        /// </summary>
        public void OnOLEDragOver(int a, int b, int c, int d, ref int e)
        {
            if (m_OnOLEDragOverDelegate != null)
            {
                m_OnOLEDragOverDelegate(a, b, c, d, ref e);
                return;
            }
        }
        /// <summary>
        /// With a single by-value int, this callback only informs the handler and returns nothing.
        /// </summary>
        public void OnOLEDragLeave(int a)
        {
            if (m_OnOLEDragLeaveDelegate != null)
            {
                m_OnOLEDragLeaveDelegate(a);
                return;
            }
        }
        public void OnOLEDrop(int a, object b, int c, int d, int e, ref int f)
        {
            if (m_OnOLEDropDelegate != null)
            {
                m_OnOLEDropDelegate(a, b, c, d, e, ref f);
                return;
            }
        }
        /// <summary>
        /// c and d are ref object. As with the other ref object events, the handler may substitute
        /// any object or null, and the caller reads the result.
        /// </summary>
        public void OnPrintResizeFont(phGantX a, TxGantSubComp b, ref object c, ref object d)
        {
            if (m_OnPrintResizeFontDelegate != null)
            {
                m_OnPrintResizeFontDelegate(a, b, ref c, ref d);
                return;
            }
        }
        public void OnVirtualLoadGrid(phGantX a, int b)
        {
            if (m_OnVirtualLoadGridDelegate != null)
            {
                m_OnVirtualLoadGridDelegate(a, b);
                return;
            }
        }
        /// <summary>
        /// c arrives by value and d by ref. For example, if the caller passes d = true and the
        /// handler sets it to false, the caller reads false after the call. Without a handler it
        /// reads true.
        /// </summary>
        public void OnVirtualUnLoadGrid(phGantX a, int b, bool c, ref bool d)
        {
            if (m_OnVirtualUnLoadGridDelegate != null)
            {
                m_OnVirtualUnLoadGridDelegate(a, b, c, ref d);
                return;
            }
        }
        /// <summary>
        /// All three arguments are by value, so this callback is notification only.
        /// </summary>
        public void OnCollisionDetected(phGantX a, phDataEntity_GantTimeX b, int c)
        {
            if (m_OnCollisionDetectedDelegate != null)
            {
                m_OnCollisionDetectedDelegate(a, b, c);
                return;
            }
        }
        /// <summary>
        /// Of the six arguments only f is ref. If no handler is attached, f stays at whatever the
        /// caller initialised it to.
        /// </summary>
        public void OnGroupCompare(phGantX a, int b, int c, int d, int e, ref bool f)
        {
            if (m_OnGroupCompareDelegate != null)
            {
                m_OnGroupCompareDelegate(a, b, c, d, e, ref f);
                return;
            }
        }
        /// <summary>
        /// The three DateTime values are passed by value, so adjusting them inside a handler has no
        /// effect on the caller.
        /// </summary>
        public void OnHintInfo(IphGantX a, IphDataEntity_GantTime b, System.DateTime c, System.DateTime d, System.DateTime e)
        {
            if (m_OnHintInfoDelegate != null)
            {
                m_OnHintInfoDelegate(a, b, c, d, e);
                return;
            }
        }
        public void OnAfterAddGantRow(IphGantX a, IGantRow b)
        {
            if (m_OnAfterAddGantRowDelegate != null)
            {
                m_OnAfterAddGantRowDelegate(a, b);
                return;
            }
        }
        public void OnBeforeFreeGantRow(IphGantX a, IGantRow b)
        {
            if (m_OnBeforeFreeGantRowDelegate != null)
            {
                m_OnBeforeFreeGantRowDelegate(a, b);
                return;
            }
        }
        public void OnGantTimeInfoPush(IphGantX a, IphDataEntity_GantTime b)
        {
            if (m_OnGantTimeInfoPushDelegate != null)
            {
                m_OnGantTimeInfoPushDelegate(a, b);
                return;
            }
        }
        /// <summary>
        /// c and d are both IGantRow and are handed on in the same order they arrive. A delegate
        /// that expects them the other way round would receive them swapped.
        /// </summary>
        public void OnGantTimeChangeRow(IphGantX a, IphDataEntity_GantTime b, IGantRow c, IGantRow d)
        {
            if (m_OnGantTimeChangeRowDelegate != null)
            {
                m_OnGantTimeChangeRowDelegate(a, b, c, d);
                return;
            }
        }
        public void OnDblClickTree(IphGantX a)
        {
            if (m_OnDblClickTreeDelegate != null)
            {
                m_OnDblClickTreeDelegate(a);
                return;
            }
        }
        /// <summary>
        /// b is a ref short. A handler may replace it with another value, and the caller reads the
        /// replacement.
        /// </summary>
        public void OnKeyPressTree(IphGantX a, ref short b)
        {
            if (m_OnKeyPressTreeDelegate != null)
            {
                m_OnKeyPressTreeDelegate(a, ref b);
                return;
            }
        }
        public void OnClickTree(IphGantX a)
        {
            if (m_OnClickTreeDelegate != null)
            {
                m_OnClickTreeDelegate(a);
                return;
            }
        }
        public void OnDblClickScaler(IphGantX a)
        {
            if (m_OnDblClickScalerDelegate != null)
            {
                m_OnDblClickScalerDelegate(a);
                return;
            }
        }
        public void OnClickScaler(IphGantX a)
        {
            if (m_OnClickScalerDelegate != null)
            {
                m_OnClickScalerDelegate(a);
                return;
            }
        }
        public void OnTreeNodeInfoPush(IphGantX a, IphDataEntity_Tree b)
        {
            if (m_OnTreeNodeInfoPushDelegate != null)
            {
                m_OnTreeNodeInfoPushDelegate(a, b);
                return;
            }
        }
        public void OnTreeStartDrag(IphGantX a, IphDataEntity_Tree b)
        {
            if (m_OnTreeStartDragDelegate != null)
            {
                m_OnTreeStartDragDelegate(a, b);
                return;
            }
        }
        public void OnTreeStopDrag(IphGantX a)
        {
            if (m_OnTreeStopDragDelegate != null)
            {
                m_OnTreeStopDragDelegate(a);
                return;
            }
        }
        /// <summary>
        /// Only d is ref. A handler that wants its answer seen must assign d, because b and c are
        /// read-only copies.
        /// </summary>
        public void OnTreeDragOver(IphGantX a, int b, int c, ref bool d)
        {
            if (m_OnTreeDragOverDelegate != null)
            {
                m_OnTreeDragOverDelegate(a, b, c, ref d);
                return;
            }
        }
        public void OnTreeDragDrop(IphGantX a, int b, int c)
        {
            if (m_OnTreeDragDropDelegate != null)
            {
                m_OnTreeDragDropDelegate(a, b, c);
                return;
            }
        }
        public void OnResize(IphGantX a)
        {
            if (m_OnResizeDelegate != null)
            {
                m_OnResizeDelegate(a);
                return;
            }
        }
        /// <summary>
        /// This callback has the same seven by-value shape as OnUserDrawLink but a different
        /// second-argument type and its own field.
        /// </summary>
        public void OnUserDrawTime(IphGantX a, IphDataEntity_GantTime b, int c, int d, int e, int f, int g)
        {
            if (m_OnUserDrawTimeDelegate != null)
            {
                m_OnUserDrawTimeDelegate(a, b, c, d, e, f, g);
                return;
            }
        }
        public void OnClickGantArea(IphGantX a, IphDataEntity_GantTime b)
        {
            if (m_OnClickGantAreaDelegate != null)
            {
                m_OnClickGantAreaDelegate(a, b);
                return;
            }
        }
        public void OnDblClickGantArea(IphGantX a, IphDataEntity_GantTime b)
        {
            if (m_OnDblClickGantAreaDelegate != null)
            {
                m_OnDblClickGantAreaDelegate(a, b);
                return;
            }
        }
        /// <summary>
        /// Both DateTime values are passed by value, so this callback only informs the handler.
        /// </summary>
        public void OnScalerChange(IphGantX a, System.DateTime b, System.DateTime c)
        {
            if (m_OnScalerChangeDelegate != null)
            {
                m_OnScalerChangeDelegate(a, b, c);
                return;
            }
        }
        public void OnContentChangedGantTime(IphGantX a, phDataList_SchemaX b)
        {
            if (m_OnContentChangedGantTimeDelegate != null)
            {
                m_OnContentChangedGantTimeDelegate(a, b);
                return;
            }
        }
        /// <summary>
        /// The list and the entry are forwarded as received, and nothing returns through these
        /// parameters.
        /// </summary>
        public void OnSelectionChangedGantTime(IphGantX a, phDataList_SchemaX b, IphDataEntity_GantTime c)
        {
            if (m_OnSelectionChangedGantTimeDelegate != null)
            {
                m_OnSelectionChangedGantTimeDelegate(a, b, c);
                return;
            }
        }
        public void OnDeleteItemGantTime(IphGantX a, IphDataEntity_GantTime b)
        {
            if (m_OnDeleteItemGantTimeDelegate != null)
            {
                m_OnDeleteItemGantTimeDelegate(a, b);
                return;
            }
        }
        public void OnInsertItemGantTime(IphGantX a, IphDataEntity_GantTime b)
        {
            if (m_OnInsertItemGantTimeDelegate != null)
            {
                m_OnInsertItemGantTimeDelegate(a, b);
                return;
            }
        }
        public void OnValueChangedGantTime(IphGantX a, IphDataEntity_GantTime b)
        {
            if (m_OnValueChangedGantTimeDelegate != null)
            {
                m_OnValueChangedGantTimeDelegate(a, b);
                return;
            }
        }
        public void OnBeforeCanEditGantTime(IphGantX a, IphDataEntity_GantTime b)
        {
            if (m_OnBeforeCanEditGantTimeDelegate != null)
            {
                m_OnBeforeCanEditGantTimeDelegate(a, b);
                return;
            }
        }
        public void OnContentChangedTree(IphGantX a, phDataList_SchemaX b)
        {
            if (m_OnContentChangedTreeDelegate != null)
            {
                m_OnContentChangedTreeDelegate(a, b);
                return;
            }
        }
        /// <summary>
        /// This method forwards in the same order as OnSelectionChangedGantTime, but the third
        /// argument is a tree entry and the method reads a separate field.
        /// </summary>
        public void OnSelectionChangedTree(IphGantX a, phDataList_SchemaX b, IphDataEntity_Tree c)
        {
            if (m_OnSelectionChangedTreeDelegate != null)
            {
                m_OnSelectionChangedTreeDelegate(a, b, c);
                return;
            }
        }
        public void OnDeleteItemTree(IphGantX a, IphDataEntity_Tree b)
        {
            if (m_OnDeleteItemTreeDelegate != null)
            {
                m_OnDeleteItemTreeDelegate(a, b);
                return;
            }
        }
        public void OnInsertItemTree(IphGantX a, IphDataEntity_Tree b)
        {
            if (m_OnInsertItemTreeDelegate != null)
            {
                m_OnInsertItemTreeDelegate(a, b);
                return;
            }
        }
        public void OnValueChangedTree(IphGantX a, IphDataEntity_Tree b)
        {
            if (m_OnValueChangedTreeDelegate != null)
            {
                m_OnValueChangedTreeDelegate(a, b);
                return;
            }
        }
        /// <summary>
        /// This is the last event method, and it follows the same check-then-invoke pattern as all
        /// the others.
        /// </summary>
        public void OnBeforeCanEditTree(IphGantX a, IphDataEntity_Tree b)
        {
            if (m_OnBeforeCanEditTreeDelegate != null)
            {
                m_OnBeforeCanEditTreeDelegate(a, b);
                return;
            }
        }
        /// <summary>
        /// The constructor is internal, so only code in the same assembly can create a sink.
        /// Because it starts every delegate field at null, each event method above passes its null
        /// check and returns without effect until a handler is assigned.
        /// </summary>
        internal IphGantXEvents_SinkHelper()
        {
            // None of the event methods read m_dwCookie; the constructor only gives it the
            // starting value 0.
            m_dwCookie = 0;
            // Assigning null explicitly matches the default a field would have anyway. It keeps
            // the full no-handler starting state visible in one place.
            m_OnGetIconIndexDelegate = null;
            m_OnPrintToHdcNewPageDelegate = null;
            m_OnLimitScalingDelegate = null;
            m_OnKeyDownDelegate = null;
            m_OnScalerStringLongVarDelegate = null;
            m_OnScalerStringShortVarDelegate = null;
            m_OnScalerStringShortSubVarDelegate = null;
            m_OnRightClickTreeDelegate = null;
            m_OnRightClickGantAreaDelegate = null;
            m_OnUserDrawLinkDelegate = null;
            m_OnScalerStringLongDelegate = null;
            m_OnScalerStringShortDelegate = null;
            m_OnTreeTopChangeDelegate = null;
            m_OnTreeExpandDelegate = null;
            m_OnTreeCollapseDelegate = null;
            m_OnTopChangeGridDelegate = null;
            m_OnSelectionChangedGridDelegate = null;
            m_OnDeleteItemGridDelegate = null;
            m_OnInsertItemGridDelegate = null;
            m_OnValueChangedGridDelegate = null;
            m_OnBeforeCanEditGridDelegate = null;
            m_OnClickGridDelegate = null;
            m_OnRightClickGridDelegate = null;
            m_OnMouseDownDelegate = null;
            m_OnMouseUpDelegate = null;
            m_OnMouseMoveDelegate = null;
            m_OnGantAreaDrawBackgroundDelegate = null;
            m_OnGantAreaDrawForegroundDelegate = null;
            m_OnInitSubListGridDelegate = null;
            m_OnDblClickGridDelegate = null;
            m_OnOLEDragEnterDelegate = null;
            m_OnOLEDragOverDelegate = null;
            m_OnOLEDragLeaveDelegate = null;
            m_OnOLEDropDelegate = null;
            m_OnPrintResizeFontDelegate = null;
            m_OnVirtualLoadGridDelegate = null;
            m_OnVirtualUnLoadGridDelegate = null;
            m_OnCollisionDetectedDelegate = null;
            m_OnGroupCompareDelegate = null;
            m_OnHintInfoDelegate = null;
            m_OnAfterAddGantRowDelegate = null;
            m_OnBeforeFreeGantRowDelegate = null;
            m_OnGantTimeInfoPushDelegate = null;
            m_OnGantTimeChangeRowDelegate = null;
            m_OnDblClickTreeDelegate = null;
            m_OnKeyPressTreeDelegate = null;
            m_OnClickTreeDelegate = null;
            m_OnDblClickScalerDelegate = null;
            m_OnClickScalerDelegate = null;
            m_OnTreeNodeInfoPushDelegate = null;
            m_OnTreeStartDragDelegate = null;
            m_OnTreeStopDragDelegate = null;
            m_OnTreeDragOverDelegate = null;
            m_OnTreeDragDropDelegate = null;
            m_OnResizeDelegate = null;
            m_OnUserDrawTimeDelegate = null;
            m_OnClickGantAreaDelegate = null;
            m_OnDblClickGantAreaDelegate = null;
            m_OnScalerChangeDelegate = null;
            m_OnContentChangedGantTimeDelegate = null;
            m_OnSelectionChangedGantTimeDelegate = null;
            m_OnDeleteItemGantTimeDelegate = null;
            m_OnInsertItemGantTimeDelegate = null;
            m_OnValueChangedGantTimeDelegate = null;
            m_OnBeforeCanEditGantTimeDelegate = null;
            m_OnContentChangedTreeDelegate = null;
            m_OnSelectionChangedTreeDelegate = null;
            m_OnDeleteItemTreeDelegate = null;
            m_OnInsertItemTreeDelegate = null;
            m_OnValueChangedTreeDelegate = null;
            // After this line no event has a handler. Each event method reads its field at call
            // time, so a handler assigned later takes effect on the next callback without
            // recreating the sink.
            m_OnBeforeCanEditTreeDelegate = null;
        }
    }
}
