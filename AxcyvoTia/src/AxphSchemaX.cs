// The wrapper of the schema control, in place of the aximp-made AxHost (Mono's AxHost cannot make
// a window off Windows). The program does not use the schema control: this is a plain Control
// with the events and RaiseOnOn* methods that AxphSchemaXEventMulticaster calls.
using System.Windows.Forms;

namespace AxcyvoTia
{
	/// <summary>
	/// The schema control wrapper: its events. Nothing raises them but a multicaster the caller
	/// drives.
	/// </summary>
	public class AxphSchemaX : Control
	{
		/// <summary>
		/// OnMouseUp and OnMouseMove, like OnKeyDown, OnClick, OnResize and OnMouseDown further
		/// down, use new to hide the Control members of the same names. In this class those names
		/// mean the events, and Control's own handling stays reachable as base.OnMouseUp and so on.
		/// </summary>
		public new event IphSchemaXEvents_OnMouseUpEventHandler OnMouseUp;
		public new event IphSchemaXEvents_OnMouseMoveEventHandler OnMouseMove;
		/// <summary>
		/// These events take delegate types from the schema control's event interface. No delegate
		/// type is shared with AxphGantX, even where the names match, as with OnOLEDrop or
		/// OnScalerChange, so a Gantt handler cannot be attached here.
		/// </summary>
		public event IphSchemaXEvents_OnSchemaAreaDrawBackgroundEventHandler OnSchemaAreaDrawBackground;
		public event IphSchemaXEvents_OnSchemaAreaDrawForegroundEventHandler OnSchemaAreaDrawForeground;
		public event IphSchemaXEvents_OnOLEDragEnterEventHandler OnOLEDragEnter;
		public event IphSchemaXEvents_OnOLEDragOverEventHandler OnOLEDragOver;
		public event IphSchemaXEvents_OnOLEDragLeaveEventHandler OnOLEDragLeave;
		public event IphSchemaXEvents_OnOLEDropEventHandler OnOLEDrop;
		public event IphSchemaXEvents_OnPrintResizeFontEventHandler OnPrintResizeFont;
		public event IphSchemaXEvents_OnCollisionDetectedEventHandler OnCollisionDetected;
		public event IphSchemaXEvents_OnPrintToHdcNewPageEventHandler OnPrintToHdcNewPage;
		public event IphSchemaXEvents_OnLimitScalingEventHandler OnLimitScaling;
		public new event IphSchemaXEvents_OnKeyDownEventHandler OnKeyDown;
		public event IphSchemaXEvents_OnUserDrawTimeEventHandler OnUserDrawTime;
		public event IphSchemaXEvents_OnScalerStringShortSubVarEventHandler OnScalerStringShortSubVar;
		public event IphSchemaXEvents_OnScalerStringShortVarEventHandler OnScalerStringShortVar;
		public event IphSchemaXEvents_OnScalerStringLongVarEventHandler OnScalerStringLongVar;
		public event IphSchemaXEvents_OnHeaderFromColumnEventHandler OnHeaderFromColumn;
		public event IphSchemaXEvents_OnScalerChangeEventHandler OnScalerChange;
		public event IphSchemaXEvents_OnSelectionChangedEventHandler OnSelectionChanged;
		/// <summary>
		/// Control.Click is a separate event. Nothing in this class routes a Windows Forms click to
		/// this event, or a RaiseOnOnClick call to Click handlers.
		/// </summary>
		public new event IphSchemaXEvents_OnClickEventHandler OnClick;
		public event IphSchemaXEvents_OnDblClickEventHandler OnDblClick;
		public new event IphSchemaXEvents_OnResizeEventHandler OnResize;
		public event IphSchemaXEvents_OnInitColumnDataObjectEventHandler OnInitColumnDataObject;
		public event IphSchemaXEvents_OnGetDrawingRectEventHandler OnGetDrawingRect;
		public event IphSchemaXEvents_OnSchemaHintInfoEventHandler OnSchemaHintInfo;
		public event IphSchemaXEvents_OnHeaderStartDragEventHandler OnHeaderStartDrag;
		public event IphSchemaXEvents_OnHeaderEndDragEventHandler OnHeaderEndDrag;
		public event IphSchemaXEvents_OnHeaderDragOverEventHandler OnHeaderDragOver;
		public event IphSchemaXEvents_OnHeaderDragDropEventHandler OnHeaderDragDrop;
		public event IphSchemaXEvents_OnUserDecideColSizeEventHandler OnUserDecideColSize;
		public event IphSchemaXEvents_OnSwitchColEventHandler OnSwitchCol;
		public event IphSchemaXEvents_OnChangeDataEntity_SchemaTimeEventHandler OnChangeDataEntity_SchemaTime;
		public event IphSchemaXEvents_OnIsVisibleEventHandler OnIsVisible;
		public event IphSchemaXEvents_OnContentChangedSchemaTimeEventHandler OnContentChangedSchemaTime;
		public event IphSchemaXEvents_OnSelectionChangedSchemaTimeEventHandler OnSelectionChangedSchemaTime;
		public event IphSchemaXEvents_OnDeleteItemSchemaTimeEventHandler OnDeleteItemSchemaTime;
		public event IphSchemaXEvents_OnInsertItemSchemaTimeEventHandler OnInsertItemSchemaTime;
		public event IphSchemaXEvents_OnValueChangedSchemaTimeEventHandler OnValueChangedSchemaTime;
		public event IphSchemaXEvents_OnBeforeCanEditSchemaTimeEventHandler OnBeforeCanEditSchemaTime;
		public event IphSchemaXEvents_OnContentChangedColumnEventHandler OnContentChangedColumn;
		public event IphSchemaXEvents_OnSelectionChangedColumnEventHandler OnSelectionChangedColumn;
		public event IphSchemaXEvents_OnDeleteItemColumnEventHandler OnDeleteItemColumn;
		public event IphSchemaXEvents_OnInsertItemColumnEventHandler OnInsertItemColumn;
		public event IphSchemaXEvents_OnValueChangedColumnEventHandler OnValueChangedColumn;
		public event IphSchemaXEvents_OnBeforeCanEditColumnEventHandler OnBeforeCanEditColumn;
		public event IphSchemaXEvents_OnScalerStringLongEventHandler OnScalerStringLong;
		public event IphSchemaXEvents_OnScalerStringShortEventHandler OnScalerStringShort;
		/// <summary>
		/// The order of these declarations carries no meaning. Each event is reached by name
		/// through its own RaiseOnOn* method, whatever its position in the list.
		/// </summary>
		public new event IphSchemaXEvents_OnMouseDownEventHandler OnMouseDown;

		/// <summary>
		/// Every method below has this shape. With no subscriber the call is a no-op; otherwise
		/// each handler runs in the order it was added, with the same sender and e. An exception
		/// from one handler skips the rest and reaches the caller.
		/// </summary>
		internal void RaiseOnOnMouseUp(object sender, IphSchemaXEvents_OnMouseUpEvent e)
		{
			if (OnMouseUp != null)
				OnMouseUp(sender, e);
		}

		/// <summary>
		/// Internal access lets only code in this assembly fire the event. Code outside can only
		/// add or remove handlers.
		/// </summary>
		internal void RaiseOnOnMouseMove(object sender, IphSchemaXEvents_OnMouseMoveEvent e)
		{
			if (OnMouseMove != null)
				OnMouseMove(sender, e);
		}

		/// <summary>
		/// The sender is passed on unchanged, so handlers see whatever object the caller names,
		/// which is not necessarily this control.
		/// </summary>
		internal void RaiseOnOnSchemaAreaDrawBackground(object sender, IphSchemaXEvents_OnSchemaAreaDrawBackgroundEvent e)
		{
			if (OnSchemaAreaDrawBackground != null)
				OnSchemaAreaDrawBackground(sender, e);
		}

		internal void RaiseOnOnSchemaAreaDrawForeground(object sender, IphSchemaXEvents_OnSchemaAreaDrawForegroundEvent e)
		{
			if (OnSchemaAreaDrawForeground != null)
				OnSchemaAreaDrawForeground(sender, e);
		}

		/// <summary>
		/// The OLE drag calls arrive separately, each with its own argument object. State that must
		/// carry from enter through over to leave or drop has to be kept by the subscriber.
		/// </summary>
		internal void RaiseOnOnOLEDragEnter(object sender, IphSchemaXEvents_OnOLEDragEnterEvent e)
		{
			if (OnOLEDragEnter != null)
				OnOLEDragEnter(sender, e);
		}

		internal void RaiseOnOnOLEDragOver(object sender, IphSchemaXEvents_OnOLEDragOverEvent e)
		{
			if (OnOLEDragOver != null)
				OnOLEDragOver(sender, e);
		}

		internal void RaiseOnOnOLEDragLeave(object sender, IphSchemaXEvents_OnOLEDragLeaveEvent e)
		{
			if (OnOLEDragLeave != null)
				OnOLEDragLeave(sender, e);
		}

		internal void RaiseOnOnOLEDrop(object sender, IphSchemaXEvents_OnOLEDropEvent e)
		{
			if (OnOLEDrop != null)
				OnOLEDrop(sender, e);
		}

		internal void RaiseOnOnPrintResizeFont(object sender, IphSchemaXEvents_OnPrintResizeFontEvent e)
		{
			if (OnPrintResizeFont != null)
				OnPrintResizeFont(sender, e);
		}

		internal void RaiseOnOnCollisionDetected(object sender, IphSchemaXEvents_OnCollisionDetectedEvent e)
		{
			if (OnCollisionDetected != null)
				OnCollisionDetected(sender, e);
		}

		internal void RaiseOnOnPrintToHdcNewPage(object sender, IphSchemaXEvents_OnPrintToHdcNewPageEvent e)
		{
			if (OnPrintToHdcNewPage != null)
				OnPrintToHdcNewPage(sender, e);
		}

		internal void RaiseOnOnLimitScaling(object sender, IphSchemaXEvents_OnLimitScalingEvent e)
		{
			if (OnLimitScaling != null)
				OnLimitScaling(sender, e);
		}

		internal void RaiseOnOnKeyDown(object sender, IphSchemaXEvents_OnKeyDownEvent e)
		{
			if (OnKeyDown != null)
				OnKeyDown(sender, e);
		}

		internal void RaiseOnOnUserDrawTime(object sender, IphSchemaXEvents_OnUserDrawTimeEvent e)
		{
			if (OnUserDrawTime != null)
				OnUserDrawTime(sender, e);
		}

		internal void RaiseOnOnScalerStringShortSubVar(object sender, IphSchemaXEvents_OnScalerStringShortSubVarEvent e)
		{
			if (OnScalerStringShortSubVar != null)
				OnScalerStringShortSubVar(sender, e);
		}

		internal void RaiseOnOnScalerStringShortVar(object sender, IphSchemaXEvents_OnScalerStringShortVarEvent e)
		{
			if (OnScalerStringShortVar != null)
				OnScalerStringShortVar(sender, e);
		}

		internal void RaiseOnOnScalerStringLongVar(object sender, IphSchemaXEvents_OnScalerStringLongVarEvent e)
		{
			if (OnScalerStringLongVar != null)
				OnScalerStringLongVar(sender, e);
		}

		internal void RaiseOnOnHeaderFromColumn(object sender, IphSchemaXEvents_OnHeaderFromColumnEvent e)
		{
			if (OnHeaderFromColumn != null)
				OnHeaderFromColumn(sender, e);
		}

		internal void RaiseOnOnScalerChange(object sender, IphSchemaXEvents_OnScalerChangeEvent e)
		{
			if (OnScalerChange != null)
				OnScalerChange(sender, e);
		}

		/// <summary>
		/// OnSelectionChanged, which has no suffix, is a different event from
		/// OnSelectionChangedSchemaTime and OnSelectionChangedColumn below. Each one needs its own
		/// subscription.
		/// </summary>
		internal void RaiseOnOnSelectionChanged(object sender, IphSchemaXEvents_OnSelectionChangedEvent e)
		{
			if (OnSelectionChanged != null)
				OnSelectionChanged(sender, e);
		}

		internal void RaiseOnOnClick(object sender, IphSchemaXEvents_OnClickEvent e)
		{
			if (OnClick != null)
				OnClick(sender, e);
		}

		internal void RaiseOnOnDblClick(object sender, IphSchemaXEvents_OnDblClickEvent e)
		{
			if (OnDblClick != null)
				OnDblClick(sender, e);
		}

		internal void RaiseOnOnResize(object sender, IphSchemaXEvents_OnResizeEvent e)
		{
			if (OnResize != null)
				OnResize(sender, e);
		}

		internal void RaiseOnOnInitColumnDataObject(object sender, IphSchemaXEvents_OnInitColumnDataObjectEvent e)
		{
			if (OnInitColumnDataObject != null)
				OnInitColumnDataObject(sender, e);
		}

		/// <summary>
		/// Handlers run synchronously inside the caller's call. The caller resumes only after every
		/// subscriber has returned, and it receives the same e the handlers were given.
		/// </summary>
		internal void RaiseOnOnGetDrawingRect(object sender, IphSchemaXEvents_OnGetDrawingRectEvent e)
		{
			if (OnGetDrawingRect != null)
				OnGetDrawingRect(sender, e);
		}

		internal void RaiseOnOnSchemaHintInfo(object sender, IphSchemaXEvents_OnSchemaHintInfoEvent e)
		{
			if (OnSchemaHintInfo != null)
				OnSchemaHintInfo(sender, e);
		}

		/// <summary>
		/// Header start, end, over and drop are four independent events. A handler on one does not
		/// receive the others, so drag tracking needs all four subscribed.
		/// </summary>
		internal void RaiseOnOnHeaderStartDrag(object sender, IphSchemaXEvents_OnHeaderStartDragEvent e)
		{
			if (OnHeaderStartDrag != null)
				OnHeaderStartDrag(sender, e);
		}

		internal void RaiseOnOnHeaderEndDrag(object sender, IphSchemaXEvents_OnHeaderEndDragEvent e)
		{
			if (OnHeaderEndDrag != null)
				OnHeaderEndDrag(sender, e);
		}

		internal void RaiseOnOnHeaderDragOver(object sender, IphSchemaXEvents_OnHeaderDragOverEvent e)
		{
			if (OnHeaderDragOver != null)
				OnHeaderDragOver(sender, e);
		}

		internal void RaiseOnOnHeaderDragDrop(object sender, IphSchemaXEvents_OnHeaderDragDropEvent e)
		{
			if (OnHeaderDragDrop != null)
				OnHeaderDragDrop(sender, e);
		}

		internal void RaiseOnOnUserDecideColSize(object sender, IphSchemaXEvents_OnUserDecideColSizeEvent e)
		{
			if (OnUserDecideColSize != null)
				OnUserDecideColSize(sender, e);
		}

		internal void RaiseOnOnSwitchCol(object sender, IphSchemaXEvents_OnSwitchColEvent e)
		{
			if (OnSwitchCol != null)
				OnSwitchCol(sender, e);
		}

		internal void RaiseOnOnChangeDataEntity_SchemaTime(object sender, IphSchemaXEvents_OnChangeDataEntity_SchemaTimeEvent e)
		{
			if (OnChangeDataEntity_SchemaTime != null)
				OnChangeDataEntity_SchemaTime(sender, e);
		}

		/// <summary>
		/// With no handler attached, the call returns without touching e, so the caller sees the
		/// argument exactly as it built it.
		/// </summary>
		internal void RaiseOnOnIsVisible(object sender, IphSchemaXEvents_OnIsVisibleEvent e)
		{
			if (OnIsVisible != null)
				OnIsVisible(sender, e);
		}

		/// <summary>
		/// The SchemaTime methods and the Column methods from RaiseOnOnContentChangedColumn onward
		/// form parallel sets of six. Their delegate and argument types differ, so one handler
		/// cannot serve both sets.
		/// </summary>
		internal void RaiseOnOnContentChangedSchemaTime(object sender, IphSchemaXEvents_OnContentChangedSchemaTimeEvent e)
		{
			if (OnContentChangedSchemaTime != null)
				OnContentChangedSchemaTime(sender, e);
		}

		internal void RaiseOnOnSelectionChangedSchemaTime(object sender, IphSchemaXEvents_OnSelectionChangedSchemaTimeEvent e)
		{
			if (OnSelectionChangedSchemaTime != null)
				OnSelectionChangedSchemaTime(sender, e);
		}

		internal void RaiseOnOnDeleteItemSchemaTime(object sender, IphSchemaXEvents_OnDeleteItemSchemaTimeEvent e)
		{
			if (OnDeleteItemSchemaTime != null)
				OnDeleteItemSchemaTime(sender, e);
		}

		internal void RaiseOnOnInsertItemSchemaTime(object sender, IphSchemaXEvents_OnInsertItemSchemaTimeEvent e)
		{
			if (OnInsertItemSchemaTime != null)
				OnInsertItemSchemaTime(sender, e);
		}

		internal void RaiseOnOnValueChangedSchemaTime(object sender, IphSchemaXEvents_OnValueChangedSchemaTimeEvent e)
		{
			if (OnValueChangedSchemaTime != null)
				OnValueChangedSchemaTime(sender, e);
		}

		internal void RaiseOnOnBeforeCanEditSchemaTime(object sender, IphSchemaXEvents_OnBeforeCanEditSchemaTimeEvent e)
		{
			if (OnBeforeCanEditSchemaTime != null)
				OnBeforeCanEditSchemaTime(sender, e);
		}

		internal void RaiseOnOnContentChangedColumn(object sender, IphSchemaXEvents_OnContentChangedColumnEvent e)
		{
			if (OnContentChangedColumn != null)
				OnContentChangedColumn(sender, e);
		}

		internal void RaiseOnOnSelectionChangedColumn(object sender, IphSchemaXEvents_OnSelectionChangedColumnEvent e)
		{
			if (OnSelectionChangedColumn != null)
				OnSelectionChangedColumn(sender, e);
		}

		internal void RaiseOnOnDeleteItemColumn(object sender, IphSchemaXEvents_OnDeleteItemColumnEvent e)
		{
			if (OnDeleteItemColumn != null)
				OnDeleteItemColumn(sender, e);
		}

		internal void RaiseOnOnInsertItemColumn(object sender, IphSchemaXEvents_OnInsertItemColumnEvent e)
		{
			if (OnInsertItemColumn != null)
				OnInsertItemColumn(sender, e);
		}

		internal void RaiseOnOnValueChangedColumn(object sender, IphSchemaXEvents_OnValueChangedColumnEvent e)
		{
			if (OnValueChangedColumn != null)
				OnValueChangedColumn(sender, e);
		}

		/// <summary>
		/// This returns void, so anything a handler reports back can only reach the caller through
		/// e or through side effects.
		/// </summary>
		internal void RaiseOnOnBeforeCanEditColumn(object sender, IphSchemaXEvents_OnBeforeCanEditColumnEvent e)
		{
			if (OnBeforeCanEditColumn != null)
				OnBeforeCanEditColumn(sender, e);
		}

		internal void RaiseOnOnScalerStringLong(object sender, IphSchemaXEvents_OnScalerStringLongEvent e)
		{
			if (OnScalerStringLong != null)
				OnScalerStringLong(sender, e);
		}

		internal void RaiseOnOnScalerStringShort(object sender, IphSchemaXEvents_OnScalerStringShortEvent e)
		{
			if (OnScalerStringShort != null)
				OnScalerStringShort(sender, e);
		}

		/// <summary>
		/// This is the last pass-through method. An added event needs a declaration above, a
		/// RaiseOnOn* method like this one, and a multicaster member that calls it, all kept in
		/// step.
		/// </summary>
		internal void RaiseOnOnMouseDown(object sender, IphSchemaXEvents_OnMouseDownEvent e)
		{
			if (OnMouseDown != null)
				OnMouseDown(sender, e);
		}
	}
}
