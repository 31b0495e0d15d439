/*
 * Declares the handler signatures for a set of events named IphSchemaXEvents_*. There is one
 * public delegate type per event. Each takes the sending object and an argument object whose class
 * name is the delegate name without the trailing Handler. The delegates hold no state and call
 * nothing. A class exposing events declares them with these types, subscribers attach methods with
 * a matching signature, and the raiser invokes the delegate with itself and a filled argument
 * object. Because every delegate returns void, anything a handler produces can reach the raiser
 * only through that argument object.
 */
namespace AxcyvoTia
{
    using System.Drawing.Design;
    using System.Windows.Forms;
    using System.Windows.Forms.Design;
    using System.Diagnostics.CodeAnalysis;
    using System.Security.Permissions;
    using System.Runtime.CompilerServices;
    using System.Runtime.Versioning;
    using System.Security;
    using System.ComponentModel.Design;


    /// <summary>
    /// Combining several handlers with += yields one multicast delegate. Invoking it runs each
    /// attached method in subscription order, passing all of them the same sender and argument
    /// object. If the argument type is a class, a change one handler makes to it is seen by later
    /// handlers and by the raiser after the call returns.
    /// </summary>
    public delegate void IphSchemaXEvents_OnBeforeCanEditColumnEventHandler(object sender, IphSchemaXEvents_OnBeforeCanEditColumnEvent e);

    /// <summary>
    /// If one handler in the invocation list throws, the handlers after it are not called. The
    /// exception propagates to the code that invoked the delegate, so a raiser that must finish its
    /// own work afterwards has to catch it.
    /// </summary>
    public delegate void IphSchemaXEvents_OnBeforeCanEditSchemaTimeEventHandler(object sender, IphSchemaXEvents_OnBeforeCanEditSchemaTimeEvent e);

    public delegate void IphSchemaXEvents_OnChangeDataEntity_SchemaTimeEventHandler(object sender, IphSchemaXEvents_OnChangeDataEntity_SchemaTimeEvent e);

    public delegate void IphSchemaXEvents_OnClickEventHandler(object sender, IphSchemaXEvents_OnClickEvent e);

    /// <summary>
    /// An event field of this type is null while nothing is subscribed. Invoking it directly then
    /// throws NullReferenceException, so the raiser must test for null or use the ?. operator.
    /// Copying the field to a local first keeps a concurrent -= from emptying it between the test
    /// and the call.
    /// </summary>
    public delegate void IphSchemaXEvents_OnCollisionDetectedEventHandler(object sender, IphSchemaXEvents_OnCollisionDetectedEvent e);

    public delegate void IphSchemaXEvents_OnContentChangedColumnEventHandler(object sender, IphSchemaXEvents_OnContentChangedColumnEvent e);

    public delegate void IphSchemaXEvents_OnContentChangedSchemaTimeEventHandler(object sender, IphSchemaXEvents_OnContentChangedSchemaTimeEvent e);

    public delegate void IphSchemaXEvents_OnDblClickEventHandler(object sender, IphSchemaXEvents_OnDblClickEvent e);

    public delegate void IphSchemaXEvents_OnDeleteItemColumnEventHandler(object sender, IphSchemaXEvents_OnDeleteItemColumnEvent e);

    public delegate void IphSchemaXEvents_OnDeleteItemSchemaTimeEventHandler(object sender, IphSchemaXEvents_OnDeleteItemSchemaTimeEvent e);

    /// <summary>
    /// A method whose second parameter is a base type of the argument class can still be bound here
    /// through delegate contravariance, but only when the argument type is a reference type. For a
    /// struct argument, the parameter types must match exactly.
    /// </summary>
    public delegate void IphSchemaXEvents_OnGetDrawingRectEventHandler(object sender, IphSchemaXEvents_OnGetDrawingRectEvent e);

    public delegate void IphSchemaXEvents_OnHeaderDragDropEventHandler(object sender, IphSchemaXEvents_OnHeaderDragDropEvent e);

    public delegate void IphSchemaXEvents_OnHeaderDragOverEventHandler(object sender, IphSchemaXEvents_OnHeaderDragOverEvent e);

    public delegate void IphSchemaXEvents_OnHeaderEndDragEventHandler(object sender, IphSchemaXEvents_OnHeaderEndDragEvent e);

    public delegate void IphSchemaXEvents_OnHeaderFromColumnEventHandler(object sender, IphSchemaXEvents_OnHeaderFromColumnEvent e);

    public delegate void IphSchemaXEvents_OnHeaderStartDragEventHandler(object sender, IphSchemaXEvents_OnHeaderStartDragEvent e);

    public delegate void IphSchemaXEvents_OnInitColumnDataObjectEventHandler(object sender, IphSchemaXEvents_OnInitColumnDataObjectEvent e);

    public delegate void IphSchemaXEvents_OnInsertItemColumnEventHandler(object sender, IphSchemaXEvents_OnInsertItemColumnEvent e);

    public delegate void IphSchemaXEvents_OnInsertItemSchemaTimeEventHandler(object sender, IphSchemaXEvents_OnInsertItemSchemaTimeEvent e);

    public delegate void IphSchemaXEvents_OnIsVisibleEventHandler(object sender, IphSchemaXEvents_OnIsVisibleEvent e);

    /// <summary>
    /// Each name pairs one to one with an argument class of the same stem. Adding an event
    /// therefore needs both a delegate here and an argument class named to match, or this file will
    /// not compile.
    /// </summary>
    public delegate void IphSchemaXEvents_OnKeyDownEventHandler(object sender, IphSchemaXEvents_OnKeyDownEvent e);

    public delegate void IphSchemaXEvents_OnLimitScalingEventHandler(object sender, IphSchemaXEvents_OnLimitScalingEvent e);

    public delegate void IphSchemaXEvents_OnMouseDownEventHandler(object sender, IphSchemaXEvents_OnMouseDownEvent e);

    public delegate void IphSchemaXEvents_OnMouseMoveEventHandler(object sender, IphSchemaXEvents_OnMouseMoveEvent e);

    public delegate void IphSchemaXEvents_OnMouseUpEventHandler(object sender, IphSchemaXEvents_OnMouseUpEvent e);

    public delegate void IphSchemaXEvents_OnOLEDragEnterEventHandler(object sender, IphSchemaXEvents_OnOLEDragEnterEvent e);

    public delegate void IphSchemaXEvents_OnOLEDragLeaveEventHandler(object sender, IphSchemaXEvents_OnOLEDragLeaveEvent e);

    public delegate void IphSchemaXEvents_OnOLEDragOverEventHandler(object sender, IphSchemaXEvents_OnOLEDragOverEvent e);

    public delegate void IphSchemaXEvents_OnOLEDropEventHandler(object sender, IphSchemaXEvents_OnOLEDropEvent e);

    public delegate void IphSchemaXEvents_OnPrintResizeFontEventHandler(object sender, IphSchemaXEvents_OnPrintResizeFontEvent e);

    public delegate void IphSchemaXEvents_OnPrintToHdcNewPageEventHandler(object sender, IphSchemaXEvents_OnPrintToHdcNewPageEvent e);

    public delegate void IphSchemaXEvents_OnResizeEventHandler(object sender, IphSchemaXEvents_OnResizeEvent e);

    public delegate void IphSchemaXEvents_OnScalerChangeEventHandler(object sender, IphSchemaXEvents_OnScalerChangeEvent e);

    public delegate void IphSchemaXEvents_OnScalerStringLongEventHandler(object sender, IphSchemaXEvents_OnScalerStringLongEvent e);

    public delegate void IphSchemaXEvents_OnScalerStringLongVarEventHandler(object sender, IphSchemaXEvents_OnScalerStringLongVarEvent e);

    public delegate void IphSchemaXEvents_OnScalerStringShortEventHandler(object sender, IphSchemaXEvents_OnScalerStringShortEvent e);

    public delegate void IphSchemaXEvents_OnScalerStringShortSubVarEventHandler(object sender, IphSchemaXEvents_OnScalerStringShortSubVarEvent e);

    public delegate void IphSchemaXEvents_OnScalerStringShortVarEventHandler(object sender, IphSchemaXEvents_OnScalerStringShortVarEvent e);

    public delegate void IphSchemaXEvents_OnSchemaAreaDrawBackgroundEventHandler(object sender, IphSchemaXEvents_OnSchemaAreaDrawBackgroundEvent e);

    public delegate void IphSchemaXEvents_OnSchemaAreaDrawForegroundEventHandler(object sender, IphSchemaXEvents_OnSchemaAreaDrawForegroundEvent e);

    public delegate void IphSchemaXEvents_OnSchemaHintInfoEventHandler(object sender, IphSchemaXEvents_OnSchemaHintInfoEvent e);

    public delegate void IphSchemaXEvents_OnSelectionChangedColumnEventHandler(object sender, IphSchemaXEvents_OnSelectionChangedColumnEvent e);

    public delegate void IphSchemaXEvents_OnSelectionChangedEventHandler(object sender, IphSchemaXEvents_OnSelectionChangedEvent e);

    public delegate void IphSchemaXEvents_OnSelectionChangedSchemaTimeEventHandler(object sender, IphSchemaXEvents_OnSelectionChangedSchemaTimeEvent e);

    public delegate void IphSchemaXEvents_OnSwitchColEventHandler(object sender, IphSchemaXEvents_OnSwitchColEvent e);

    public delegate void IphSchemaXEvents_OnUserDecideColSizeEventHandler(object sender, IphSchemaXEvents_OnUserDecideColSizeEvent e);

    public delegate void IphSchemaXEvents_OnUserDrawTimeEventHandler(object sender, IphSchemaXEvents_OnUserDrawTimeEvent e);

    public delegate void IphSchemaXEvents_OnValueChangedColumnEventHandler(object sender, IphSchemaXEvents_OnValueChangedColumnEvent e);

    /// <summary>
    /// Removing a handler with -= takes out the last matching occurrence from the invocation list.
    /// Removing a handler that was never added leaves the list unchanged and throws nothing. A
    /// handler added twice must be removed twice before it stops running.
    /// </summary>
    public delegate void IphSchemaXEvents_OnValueChangedSchemaTimeEventHandler(object sender, IphSchemaXEvents_OnValueChangedSchemaTimeEvent e);
}
