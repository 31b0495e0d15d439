// The wrapper of the Gantt control, in place of the aximp-made AxHost: Mono's AxHost cannot make a
// window off Windows, so AxphGantX is the control's stand-in (GanttStub.GantChart, a plain Windows
// Forms control) with aximp's own parts added: OcxState, ISupportInitialize, the event
// multicaster as the control's event sink, and the events it raises.
using System.ComponentModel;
using System.Windows.Forms;

namespace AxcyvoTia
{
	/// <summary>
	/// The Gantt chart as the forms use it. The properties and methods are those of
	/// GanttStub.GantChart; each event here is raised when the chart calls the multicaster.
	/// </summary>
	public class AxphGantX : GanttStub.GantChart, ISupportInitialize
	{
		/// <summary>
		/// The control's only multicaster. It is readonly, so the object handed to the chart in the
		/// constructor stays the same for the control's whole life and is never swapped after forms
		/// attach handlers.
		/// </summary>
		readonly AxphGantXEventMulticaster eventMulticaster;

		public AxphGantX()
		{
			// The multicaster is given this instance so that each call the chart makes on it can
			// be forwarded to the matching RaiseOnOn* method below. It has to exist before the
			// next line hands it to the chart.
			eventMulticaster = new AxphGantXEventMulticaster(this);
			// This assignment is what connects the chart to the events below. By the class
			// summary, the chart reaches them only through the multicaster, so without this line
			// no handler a form attaches here would ever be called by the chart.
			EventSink = eventMulticaster;
		}

		/// <summary>
		/// The designer's saved control state. Kept only (null is accepted): the stand-in is set up
		/// through its properties.
		/// </summary>
		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public AxHost.State OcxState { get; set; }

		/// <summary>
		/// Painting is held back between BeginInit and EndInit.
		/// </summary>
		public void BeginInit()
		{
			// Designer-generated code calls BeginInit before it assigns the control's properties,
			// so every property set in that block lands while updates are held. Each BeginInit
			// needs a later EndInit to release them.
			BeginUpdate();
		}

		/// <summary>
		/// This is BeginInit's counterpart, called after the designer's property assignments. It
		/// hands off to the base class's EndUpdate, so whatever that method does on release happens
		/// once, with the whole block of settings already in place.
		/// </summary>
		public void EndInit()
		{
			EndUpdate();
		}

		/// <summary>
		/// Each event below is a field-like event whose delegate type comes from the control's
		/// event interface. Each has a matching internal RaiseOnOn* method further down, which is
		/// the only way code outside this class can fire it.
		/// </summary>
		public event IphGantXEvents_OnGetIconIndexEventHandler OnGetIconIndex;
		public event IphGantXEvents_OnPrintToHdcNewPageEventHandler OnPrintToHdcNewPage;
		public event IphGantXEvents_OnLimitScalingEventHandler OnLimitScaling;
		/// <summary>
		/// The new modifier hides the OnKeyDown member inherited from Control, where it is a
		/// protected method. Inside this class the name now means this event, and the Windows Forms
		/// key handling stays reachable only as base.OnKeyDown. Handlers take the chart's own
		/// argument type, not KeyEventArgs.
		/// </summary>
		public new event IphGantXEvents_OnKeyDownEventHandler OnKeyDown;
		public event IphGantXEvents_OnScalerStringLongVarEventHandler OnScalerStringLongVar;
		public event IphGantXEvents_OnScalerStringShortVarEventHandler OnScalerStringShortVar;
		public event IphGantXEvents_OnScalerStringShortSubVarEventHandler OnScalerStringShortSubVar;
		public event IphGantXEvents_OnRightClickTreeEventHandler OnRightClickTree;
		public event IphGantXEvents_OnRightClickGantAreaEventHandler OnRightClickGantArea;
		public event IphGantXEvents_OnUserDrawLinkEventHandler OnUserDrawLink;
		public event IphGantXEvents_OnScalerStringLongEventHandler OnScalerStringLong;
		public event IphGantXEvents_OnScalerStringShortEventHandler OnScalerStringShort;
		public event IphGantXEvents_OnTreeTopChangeEventHandler OnTreeTopChange;
		public event IphGantXEvents_OnTreeExpandEventHandler OnTreeExpand;
		public event IphGantXEvents_OnTreeCollapseEventHandler OnTreeCollapse;
		public event IphGantXEvents_OnTopChangeGridEventHandler OnTopChangeGrid;
		public event IphGantXEvents_OnSelectionChangedGridEventHandler OnSelectionChangedGrid;
		public event IphGantXEvents_OnDeleteItemGridEventHandler OnDeleteItemGrid;
		public event IphGantXEvents_OnInsertItemGridEventHandler OnInsertItemGrid;
		public event IphGantXEvents_OnValueChangedGridEventHandler OnValueChangedGrid;
		public event IphGantXEvents_OnBeforeCanEditGridEventHandler OnBeforeCanEditGrid;
		public event IphGantXEvents_OnClickGridEventHandler OnClickGrid;
		public event IphGantXEvents_OnRightClickGridEventHandler OnRightClickGrid;
		/// <summary>
		/// Like OnKeyDown, these three hide the inherited members of the same names. Subscribing
		/// here gets the chart's mouse calls with its own argument types, not MouseEventArgs.
		/// Handlers on Control.MouseDown, MouseUp or MouseMove are a separate list that these
		/// events never touch.
		/// </summary>
		public new event IphGantXEvents_OnMouseDownEventHandler OnMouseDown;
		public new event IphGantXEvents_OnMouseUpEventHandler OnMouseUp;
		public new event IphGantXEvents_OnMouseMoveEventHandler OnMouseMove;
		public event IphGantXEvents_OnGantAreaDrawBackgroundEventHandler OnGantAreaDrawBackground;
		public event IphGantXEvents_OnGantAreaDrawForegroundEventHandler OnGantAreaDrawForeground;
		public event IphGantXEvents_OnInitSubListGridEventHandler OnInitSubListGrid;
		public event IphGantXEvents_OnDblClickGridEventHandler OnDblClickGrid;
		public event IphGantXEvents_OnOLEDragEnterEventHandler OnOLEDragEnter;
		public event IphGantXEvents_OnOLEDragOverEventHandler OnOLEDragOver;
		public event IphGantXEvents_OnOLEDragLeaveEventHandler OnOLEDragLeave;
		public event IphGantXEvents_OnOLEDropEventHandler OnOLEDrop;
		public event IphGantXEvents_OnPrintResizeFontEventHandler OnPrintResizeFont;
		public event IphGantXEvents_OnVirtualLoadGridEventHandler OnVirtualLoadGrid;
		public event IphGantXEvents_OnVirtualUnLoadGridEventHandler OnVirtualUnLoadGrid;
		public event IphGantXEvents_OnCollisionDetectedEventHandler OnCollisionDetected;
		public event IphGantXEvents_OnGroupCompareEventHandler OnGroupCompare;
		public event IphGantXEvents_OnHintInfoEventHandler OnHintInfo;
		public event IphGantXEvents_OnAfterAddGantRowEventHandler OnAfterAddGantRow;
		public event IphGantXEvents_OnBeforeFreeGantRowEventHandler OnBeforeFreeGantRow;
		public event IphGantXEvents_OnGantTimeInfoPushEventHandler OnGantTimeInfoPush;
		public event IphGantXEvents_OnGantTimeChangeRowEventHandler OnGantTimeChangeRow;
		public event IphGantXEvents_OnDblClickTreeEventHandler OnDblClickTree;
		public event IphGantXEvents_OnKeyPressTreeEventHandler OnKeyPressTree;
		public event IphGantXEvents_OnClickTreeEventHandler OnClickTree;
		public event IphGantXEvents_OnDblClickScalerEventHandler OnDblClickScaler;
		public event IphGantXEvents_OnClickScalerEventHandler OnClickScaler;
		public event IphGantXEvents_OnTreeNodeInfoPushEventHandler OnTreeNodeInfoPush;
		public event IphGantXEvents_OnTreeStartDragEventHandler OnTreeStartDrag;
		public event IphGantXEvents_OnTreeStopDragEventHandler OnTreeStopDrag;
		public event IphGantXEvents_OnTreeDragOverEventHandler OnTreeDragOver;
		public event IphGantXEvents_OnTreeDragDropEventHandler OnTreeDragDrop;
		/// <summary>
		/// OnResize also hides an inherited member. This event and Control.Resize are separate:
		/// subscribing to one does not subscribe to the other.
		/// </summary>
		public new event IphGantXEvents_OnResizeEventHandler OnResize;
		public event IphGantXEvents_OnUserDrawTimeEventHandler OnUserDrawTime;
		public event IphGantXEvents_OnClickGantAreaEventHandler OnClickGantArea;
		public event IphGantXEvents_OnDblClickGantAreaEventHandler OnDblClickGantArea;
		public event IphGantXEvents_OnScalerChangeEventHandler OnScalerChange;
		public event IphGantXEvents_OnContentChangedGantTimeEventHandler OnContentChangedGantTime;
		public event IphGantXEvents_OnSelectionChangedGantTimeEventHandler OnSelectionChangedGantTime;
		public event IphGantXEvents_OnDeleteItemGantTimeEventHandler OnDeleteItemGantTime;
		public event IphGantXEvents_OnInsertItemGantTimeEventHandler OnInsertItemGantTime;
		public event IphGantXEvents_OnValueChangedGantTimeEventHandler OnValueChangedGantTime;
		public event IphGantXEvents_OnBeforeCanEditGantTimeEventHandler OnBeforeCanEditGantTime;
		public event IphGantXEvents_OnContentChangedTreeEventHandler OnContentChangedTree;
		public event IphGantXEvents_OnSelectionChangedTreeEventHandler OnSelectionChangedTree;
		public event IphGantXEvents_OnDeleteItemTreeEventHandler OnDeleteItemTree;
		public event IphGantXEvents_OnInsertItemTreeEventHandler OnInsertItemTree;
		public event IphGantXEvents_OnValueChangedTreeEventHandler OnValueChangedTree;
		public event IphGantXEvents_OnBeforeCanEditTreeEventHandler OnBeforeCanEditTree;

		/// <summary>
		/// Every RaiseOnOn* method has this shape. With no subscriber the delegate is null and the
		/// call does nothing. Otherwise each handler runs in the order it was added, all receiving
		/// the same sender and the same e instance. The sender is passed on as the multicaster
		/// gives it, not replaced by this.
		/// </summary>
		internal void RaiseOnOnGetIconIndex(object sender, IphGantXEvents_OnGetIconIndexEvent e)
		{
			// If a handler throws, the handlers added after it do not run, and the exception goes
			// back to whoever called this method, which is the multicaster.
			if (OnGetIconIndex != null)
				OnGetIconIndex(sender, e);
		}

		/// <summary>
		/// Internal access means only code in this assembly can fire the event. Forms elsewhere can
		/// add or remove handlers through the public event but cannot raise it.
		/// </summary>
		internal void RaiseOnOnPrintToHdcNewPage(object sender, IphGantXEvents_OnPrintToHdcNewPageEvent e)
		{
			if (OnPrintToHdcNewPage != null)
				OnPrintToHdcNewPage(sender, e);
		}

		internal void RaiseOnOnLimitScaling(object sender, IphGantXEvents_OnLimitScalingEvent e)
		{
			if (OnLimitScaling != null)
				OnLimitScaling(sender, e);
		}

		internal void RaiseOnOnKeyDown(object sender, IphGantXEvents_OnKeyDownEvent e)
		{
			if (OnKeyDown != null)
				OnKeyDown(sender, e);
		}

		/// <summary>
		/// The three ScalerString*Var methods here and the plain OnScalerStringLong and
		/// OnScalerStringShort further down are five separate events with five argument types. A
		/// form that wants all of them must subscribe to each one.
		/// </summary>
		internal void RaiseOnOnScalerStringLongVar(object sender, IphGantXEvents_OnScalerStringLongVarEvent e)
		{
			if (OnScalerStringLongVar != null)
				OnScalerStringLongVar(sender, e);
		}

		internal void RaiseOnOnScalerStringShortVar(object sender, IphGantXEvents_OnScalerStringShortVarEvent e)
		{
			if (OnScalerStringShortVar != null)
				OnScalerStringShortVar(sender, e);
		}

		internal void RaiseOnOnScalerStringShortSubVar(object sender, IphGantXEvents_OnScalerStringShortSubVarEvent e)
		{
			if (OnScalerStringShortSubVar != null)
				OnScalerStringShortSubVar(sender, e);
		}

		internal void RaiseOnOnRightClickTree(object sender, IphGantXEvents_OnRightClickTreeEvent e)
		{
			if (OnRightClickTree != null)
				OnRightClickTree(sender, e);
		}

		internal void RaiseOnOnRightClickGantArea(object sender, IphGantXEvents_OnRightClickGantAreaEvent e)
		{
			if (OnRightClickGantArea != null)
				OnRightClickGantArea(sender, e);
		}

		internal void RaiseOnOnUserDrawLink(object sender, IphGantXEvents_OnUserDrawLinkEvent e)
		{
			if (OnUserDrawLink != null)
				OnUserDrawLink(sender, e);
		}

		internal void RaiseOnOnScalerStringLong(object sender, IphGantXEvents_OnScalerStringLongEvent e)
		{
			if (OnScalerStringLong != null)
				OnScalerStringLong(sender, e);
		}

		internal void RaiseOnOnScalerStringShort(object sender, IphGantXEvents_OnScalerStringShortEvent e)
		{
			if (OnScalerStringShort != null)
				OnScalerStringShort(sender, e);
		}

		internal void RaiseOnOnTreeTopChange(object sender, IphGantXEvents_OnTreeTopChangeEvent e)
		{
			if (OnTreeTopChange != null)
				OnTreeTopChange(sender, e);
		}

		internal void RaiseOnOnTreeExpand(object sender, IphGantXEvents_OnTreeExpandEvent e)
		{
			if (OnTreeExpand != null)
				OnTreeExpand(sender, e);
		}

		internal void RaiseOnOnTreeCollapse(object sender, IphGantXEvents_OnTreeCollapseEvent e)
		{
			if (OnTreeCollapse != null)
				OnTreeCollapse(sender, e);
		}

		/// <summary>
		/// Grid events arrive one call at a time with no link between them. A subscriber that needs
		/// the grid's state across a selection change and a later value change must keep that state
		/// itself.
		/// </summary>
		internal void RaiseOnOnTopChangeGrid(object sender, IphGantXEvents_OnTopChangeGridEvent e)
		{
			if (OnTopChangeGrid != null)
				OnTopChangeGrid(sender, e);
		}

		internal void RaiseOnOnSelectionChangedGrid(object sender, IphGantXEvents_OnSelectionChangedGridEvent e)
		{
			if (OnSelectionChangedGrid != null)
				OnSelectionChangedGrid(sender, e);
		}

		internal void RaiseOnOnDeleteItemGrid(object sender, IphGantXEvents_OnDeleteItemGridEvent e)
		{
			if (OnDeleteItemGrid != null)
				OnDeleteItemGrid(sender, e);
		}

		internal void RaiseOnOnInsertItemGrid(object sender, IphGantXEvents_OnInsertItemGridEvent e)
		{
			if (OnInsertItemGrid != null)
				OnInsertItemGrid(sender, e);
		}

		internal void RaiseOnOnValueChangedGrid(object sender, IphGantXEvents_OnValueChangedGridEvent e)
		{
			if (OnValueChangedGrid != null)
				OnValueChangedGrid(sender, e);
		}

		internal void RaiseOnOnBeforeCanEditGrid(object sender, IphGantXEvents_OnBeforeCanEditGridEvent e)
		{
			if (OnBeforeCanEditGrid != null)
				OnBeforeCanEditGrid(sender, e);
		}

		internal void RaiseOnOnClickGrid(object sender, IphGantXEvents_OnClickGridEvent e)
		{
			if (OnClickGrid != null)
				OnClickGrid(sender, e);
		}

		internal void RaiseOnOnRightClickGrid(object sender, IphGantXEvents_OnRightClickGridEvent e)
		{
			if (OnRightClickGrid != null)
				OnRightClickGrid(sender, e);
		}

		/// <summary>
		/// This reaches only subscribers of the hiding OnMouseDown event above. It does not raise
		/// Control.MouseDown or call the base class's OnMouseDown.
		/// </summary>
		internal void RaiseOnOnMouseDown(object sender, IphGantXEvents_OnMouseDownEvent e)
		{
			if (OnMouseDown != null)
				OnMouseDown(sender, e);
		}

		internal void RaiseOnOnMouseUp(object sender, IphGantXEvents_OnMouseUpEvent e)
		{
			if (OnMouseUp != null)
				OnMouseUp(sender, e);
		}

		internal void RaiseOnOnMouseMove(object sender, IphGantXEvents_OnMouseMoveEvent e)
		{
			if (OnMouseMove != null)
				OnMouseMove(sender, e);
		}

		internal void RaiseOnOnGantAreaDrawBackground(object sender, IphGantXEvents_OnGantAreaDrawBackgroundEvent e)
		{
			if (OnGantAreaDrawBackground != null)
				OnGantAreaDrawBackground(sender, e);
		}

		internal void RaiseOnOnGantAreaDrawForeground(object sender, IphGantXEvents_OnGantAreaDrawForegroundEvent e)
		{
			if (OnGantAreaDrawForeground != null)
				OnGantAreaDrawForeground(sender, e);
		}

		internal void RaiseOnOnInitSubListGrid(object sender, IphGantXEvents_OnInitSubListGridEvent e)
		{
			if (OnInitSubListGrid != null)
				OnInitSubListGrid(sender, e);
		}

		internal void RaiseOnOnDblClickGrid(object sender, IphGantXEvents_OnDblClickGridEvent e)
		{
			if (OnDblClickGrid != null)
				OnDblClickGrid(sender, e);
		}

		/// <summary>
		/// The four OLE drag calls come separately, and each call's handlers see only that call's
		/// argument object. Any state that must carry from Enter through Over to Leave or Drop has
		/// to be kept by the subscriber.
		/// </summary>
		internal void RaiseOnOnOLEDragEnter(object sender, IphGantXEvents_OnOLEDragEnterEvent e)
		{
			if (OnOLEDragEnter != null)
				OnOLEDragEnter(sender, e);
		}

		internal void RaiseOnOnOLEDragOver(object sender, IphGantXEvents_OnOLEDragOverEvent e)
		{
			if (OnOLEDragOver != null)
				OnOLEDragOver(sender, e);
		}

		internal void RaiseOnOnOLEDragLeave(object sender, IphGantXEvents_OnOLEDragLeaveEvent e)
		{
			if (OnOLEDragLeave != null)
				OnOLEDragLeave(sender, e);
		}

		internal void RaiseOnOnOLEDrop(object sender, IphGantXEvents_OnOLEDropEvent e)
		{
			if (OnOLEDrop != null)
				OnOLEDrop(sender, e);
		}

		internal void RaiseOnOnPrintResizeFont(object sender, IphGantXEvents_OnPrintResizeFontEvent e)
		{
			if (OnPrintResizeFont != null)
				OnPrintResizeFont(sender, e);
		}

		/// <summary>
		/// With no handler attached, the call returns and e is passed back to the multicaster
		/// exactly as it came in.
		/// </summary>
		internal void RaiseOnOnVirtualLoadGrid(object sender, IphGantXEvents_OnVirtualLoadGridEvent e)
		{
			if (OnVirtualLoadGrid != null)
				OnVirtualLoadGrid(sender, e);
		}

		internal void RaiseOnOnVirtualUnLoadGrid(object sender, IphGantXEvents_OnVirtualUnLoadGridEvent e)
		{
			if (OnVirtualUnLoadGrid != null)
				OnVirtualUnLoadGrid(sender, e);
		}

		internal void RaiseOnOnCollisionDetected(object sender, IphGantXEvents_OnCollisionDetectedEvent e)
		{
			if (OnCollisionDetected != null)
				OnCollisionDetected(sender, e);
		}

		internal void RaiseOnOnGroupCompare(object sender, IphGantXEvents_OnGroupCompareEvent e)
		{
			if (OnGroupCompare != null)
				OnGroupCompare(sender, e);
		}

		internal void RaiseOnOnHintInfo(object sender, IphGantXEvents_OnHintInfoEvent e)
		{
			if (OnHintInfo != null)
				OnHintInfo(sender, e);
		}

		/// <summary>
		/// Handlers run synchronously inside the chart's call, so the chart's own work resumes only
		/// after every subscriber has returned, and a slow handler delays it.
		/// </summary>
		internal void RaiseOnOnAfterAddGantRow(object sender, IphGantXEvents_OnAfterAddGantRowEvent e)
		{
			if (OnAfterAddGantRow != null)
				OnAfterAddGantRow(sender, e);
		}

		internal void RaiseOnOnBeforeFreeGantRow(object sender, IphGantXEvents_OnBeforeFreeGantRowEvent e)
		{
			if (OnBeforeFreeGantRow != null)
				OnBeforeFreeGantRow(sender, e);
		}

		internal void RaiseOnOnGantTimeInfoPush(object sender, IphGantXEvents_OnGantTimeInfoPushEvent e)
		{
			if (OnGantTimeInfoPush != null)
				OnGantTimeInfoPush(sender, e);
		}

		internal void RaiseOnOnGantTimeChangeRow(object sender, IphGantXEvents_OnGantTimeChangeRowEvent e)
		{
			if (OnGantTimeChangeRow != null)
				OnGantTimeChangeRow(sender, e);
		}

		internal void RaiseOnOnDblClickTree(object sender, IphGantXEvents_OnDblClickTreeEvent e)
		{
			if (OnDblClickTree != null)
				OnDblClickTree(sender, e);
		}

		internal void RaiseOnOnKeyPressTree(object sender, IphGantXEvents_OnKeyPressTreeEvent e)
		{
			if (OnKeyPressTree != null)
				OnKeyPressTree(sender, e);
		}

		internal void RaiseOnOnClickTree(object sender, IphGantXEvents_OnClickTreeEvent e)
		{
			if (OnClickTree != null)
				OnClickTree(sender, e);
		}

		internal void RaiseOnOnDblClickScaler(object sender, IphGantXEvents_OnDblClickScalerEvent e)
		{
			if (OnDblClickScaler != null)
				OnDblClickScaler(sender, e);
		}

		internal void RaiseOnOnClickScaler(object sender, IphGantXEvents_OnClickScalerEvent e)
		{
			if (OnClickScaler != null)
				OnClickScaler(sender, e);
		}

		internal void RaiseOnOnTreeNodeInfoPush(object sender, IphGantXEvents_OnTreeNodeInfoPushEvent e)
		{
			if (OnTreeNodeInfoPush != null)
				OnTreeNodeInfoPush(sender, e);
		}

		/// <summary>
		/// Start, stop, over and drop for tree dragging are four separate events. Subscribing to
		/// only some of them means the others still fire, but with nobody listening.
		/// </summary>
		internal void RaiseOnOnTreeStartDrag(object sender, IphGantXEvents_OnTreeStartDragEvent e)
		{
			if (OnTreeStartDrag != null)
				OnTreeStartDrag(sender, e);
		}

		internal void RaiseOnOnTreeStopDrag(object sender, IphGantXEvents_OnTreeStopDragEvent e)
		{
			if (OnTreeStopDrag != null)
				OnTreeStopDrag(sender, e);
		}

		internal void RaiseOnOnTreeDragOver(object sender, IphGantXEvents_OnTreeDragOverEvent e)
		{
			if (OnTreeDragOver != null)
				OnTreeDragOver(sender, e);
		}

		internal void RaiseOnOnTreeDragDrop(object sender, IphGantXEvents_OnTreeDragDropEvent e)
		{
			if (OnTreeDragDrop != null)
				OnTreeDragDrop(sender, e);
		}

		/// <summary>
		/// This is driven only by the multicaster. It neither raises nor listens to Control.Resize,
		/// so Windows Forms layout changes do not pass through here by themselves.
		/// </summary>
		internal void RaiseOnOnResize(object sender, IphGantXEvents_OnResizeEvent e)
		{
			if (OnResize != null)
				OnResize(sender, e);
		}

		internal void RaiseOnOnUserDrawTime(object sender, IphGantXEvents_OnUserDrawTimeEvent e)
		{
			if (OnUserDrawTime != null)
				OnUserDrawTime(sender, e);
		}

		internal void RaiseOnOnClickGantArea(object sender, IphGantXEvents_OnClickGantAreaEvent e)
		{
			if (OnClickGantArea != null)
				OnClickGantArea(sender, e);
		}

		internal void RaiseOnOnDblClickGantArea(object sender, IphGantXEvents_OnDblClickGantAreaEvent e)
		{
			if (OnDblClickGantArea != null)
				OnDblClickGantArea(sender, e);
		}

		internal void RaiseOnOnScalerChange(object sender, IphGantXEvents_OnScalerChangeEvent e)
		{
			if (OnScalerChange != null)
				OnScalerChange(sender, e);
		}

		/// <summary>
		/// The GantTime methods and the Tree methods from RaiseOnOnContentChangedTree onward come
		/// as parallel sets: ContentChanged, SelectionChanged, DeleteItem, InsertItem, ValueChanged
		/// and BeforeCanEdit. Each set has its own delegate and argument types, so a handler
		/// written for one set cannot be attached to its twin.
		/// </summary>
		internal void RaiseOnOnContentChangedGantTime(object sender, IphGantXEvents_OnContentChangedGantTimeEvent e)
		{
			if (OnContentChangedGantTime != null)
				OnContentChangedGantTime(sender, e);
		}

		internal void RaiseOnOnSelectionChangedGantTime(object sender, IphGantXEvents_OnSelectionChangedGantTimeEvent e)
		{
			if (OnSelectionChangedGantTime != null)
				OnSelectionChangedGantTime(sender, e);
		}

		internal void RaiseOnOnDeleteItemGantTime(object sender, IphGantXEvents_OnDeleteItemGantTimeEvent e)
		{
			if (OnDeleteItemGantTime != null)
				OnDeleteItemGantTime(sender, e);
		}

		internal void RaiseOnOnInsertItemGantTime(object sender, IphGantXEvents_OnInsertItemGantTimeEvent e)
		{
			if (OnInsertItemGantTime != null)
				OnInsertItemGantTime(sender, e);
		}

		internal void RaiseOnOnValueChangedGantTime(object sender, IphGantXEvents_OnValueChangedGantTimeEvent e)
		{
			if (OnValueChangedGantTime != null)
				OnValueChangedGantTime(sender, e);
		}

		/// <summary>
		/// Like every method here, this returns void, so any answer that flows back to the chart
		/// can come only through e or through the handlers' side effects.
		/// </summary>
		internal void RaiseOnOnBeforeCanEditGantTime(object sender, IphGantXEvents_OnBeforeCanEditGantTimeEvent e)
		{
			if (OnBeforeCanEditGantTime != null)
				OnBeforeCanEditGantTime(sender, e);
		}

		internal void RaiseOnOnContentChangedTree(object sender, IphGantXEvents_OnContentChangedTreeEvent e)
		{
			if (OnContentChangedTree != null)
				OnContentChangedTree(sender, e);
		}

		internal void RaiseOnOnSelectionChangedTree(object sender, IphGantXEvents_OnSelectionChangedTreeEvent e)
		{
			if (OnSelectionChangedTree != null)
				OnSelectionChangedTree(sender, e);
		}

		internal void RaiseOnOnDeleteItemTree(object sender, IphGantXEvents_OnDeleteItemTreeEvent e)
		{
			if (OnDeleteItemTree != null)
				OnDeleteItemTree(sender, e);
		}

		internal void RaiseOnOnInsertItemTree(object sender, IphGantXEvents_OnInsertItemTreeEvent e)
		{
			if (OnInsertItemTree != null)
				OnInsertItemTree(sender, e);
		}

		internal void RaiseOnOnValueChangedTree(object sender, IphGantXEvents_OnValueChangedTreeEvent e)
		{
			if (OnValueChangedTree != null)
				OnValueChangedTree(sender, e);
		}

		internal void RaiseOnOnBeforeCanEditTree(object sender, IphGantXEvents_OnBeforeCanEditTreeEvent e)
		{
			// This is the last pass-through method. Adding an event to the chart means keeping
			// three pieces in step: a declaration above, a RaiseOnOn* method like this one, and a
			// multicaster member that calls it.
			if (OnBeforeCanEditTree != null)
				OnBeforeCanEditTree(sender, e);
		}
	}
}
