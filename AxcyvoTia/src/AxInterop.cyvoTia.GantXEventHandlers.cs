#pragma warning disable 1591

namespace AxcyvoTia {
    /// <summary>
    ///The delegate that represents IphGantXEvents_OnKeyDownEventHandler.
    ///</summary>
    public delegate void IphGantXEvents_OnKeyDownEventHandler(object sender, IphGantXEvents_OnKeyDownEvent e);
    
    /// <summary>
    ///The delegate that represents IphGantXEvents_OnKeyPressTreeEventHandler.
    ///</summary>
    public delegate void IphGantXEvents_OnKeyPressTreeEventHandler(object sender, IphGantXEvents_OnKeyPressTreeEvent e);
    
    /// <summary>
    ///The delegate that represents IphGantXEvents_OnOLEDragEnterEventHandler.
    ///</summary>
    public delegate void IphGantXEvents_OnOLEDragEnterEventHandler(object sender, IphGantXEvents_OnOLEDragEnterEvent e);
    
    /// <summary>
    ///The delegate that represents IphGantXEvents_OnOLEDragLeaveEventHandler.
    ///</summary>
    public delegate void IphGantXEvents_OnOLEDragLeaveEventHandler(object sender, IphGantXEvents_OnOLEDragLeaveEvent e);
    
    /// <summary>
    ///The delegate that represents IphGantXEvents_OnOLEDragOverEventHandler.
    ///</summary>
    public delegate void IphGantXEvents_OnOLEDragOverEventHandler(object sender, IphGantXEvents_OnOLEDragOverEvent e);
    
    /// <summary>
    ///The delegate that represents IphGantXEvents_OnOLEDropEventHandler.
    ///</summary>
    public delegate void IphGantXEvents_OnOLEDropEventHandler(object sender, IphGantXEvents_OnOLEDropEvent e);
    
    /// <summary>
    ///The delegate that represents IphGantXEvents_OnPrintResizeFontEventHandler.
    ///</summary>
    public delegate void IphGantXEvents_OnPrintResizeFontEventHandler(object sender, IphGantXEvents_OnPrintResizeFontEvent e);
    
    /// <summary>
    ///The delegate that represents IphGantXEvents_OnPrintToHdcNewPageEventHandler.
    ///</summary>
    public delegate void IphGantXEvents_OnPrintToHdcNewPageEventHandler(object sender, IphGantXEvents_OnPrintToHdcNewPageEvent e);
    
    /// <summary>
    ///The delegate that represents IphGantXEvents_OnResizeEventHandler.
    ///</summary>
    public delegate void IphGantXEvents_OnResizeEventHandler(object sender, IphGantXEvents_OnResizeEvent e);
    
    /// <summary>
    ///The delegate that represents IphGantXEvents_OnRightClickGantAreaEventHandler.
    ///</summary>
    public delegate void IphGantXEvents_OnRightClickGantAreaEventHandler(object sender, IphGantXEvents_OnRightClickGantAreaEvent e);
    
    /// <summary>
    ///The delegate that represents IphGantXEvents_OnRightClickGridEventHandler.
    ///</summary>
    public delegate void IphGantXEvents_OnRightClickGridEventHandler(object sender, IphGantXEvents_OnRightClickGridEvent e);
    
    /// <summary>
    ///The delegate that represents IphGantXEvents_OnRightClickTreeEventHandler.
    ///</summary>
    public delegate void IphGantXEvents_OnRightClickTreeEventHandler(object sender, IphGantXEvents_OnRightClickTreeEvent e);
    
    /// <summary>
    ///The delegate that represents IphGantXEvents_OnScalerChangeEventHandler.
    ///</summary>
    public delegate void IphGantXEvents_OnScalerChangeEventHandler(object sender, IphGantXEvents_OnScalerChangeEvent e);
    
    /// <summary>
    ///The delegate that represents IphGantXEvents_OnScalerStringLongEventHandler.
    ///</summary>
    public delegate void IphGantXEvents_OnScalerStringLongEventHandler(object sender, IphGantXEvents_OnScalerStringLongEvent e);
    
    /// <summary>
    ///The delegate that represents IphGantXEvents_OnScalerStringLongVarEventHandler.
    ///</summary>
    public delegate void IphGantXEvents_OnScalerStringLongVarEventHandler(object sender, IphGantXEvents_OnScalerStringLongVarEvent e);
    
    /// <summary>
    ///The delegate that represents IphGantXEvents_OnScalerStringShortEventHandler.
    ///</summary>
    public delegate void IphGantXEvents_OnScalerStringShortEventHandler(object sender, IphGantXEvents_OnScalerStringShortEvent e);
    
    /// <summary>
    ///The delegate that represents IphGantXEvents_OnScalerStringShortSubVarEventHandler.
    ///</summary>
    public delegate void IphGantXEvents_OnScalerStringShortSubVarEventHandler(object sender, IphGantXEvents_OnScalerStringShortSubVarEvent e);
    
    /// <summary>
    ///The delegate that represents IphGantXEvents_OnScalerStringShortVarEventHandler.
    ///</summary>
    public delegate void IphGantXEvents_OnScalerStringShortVarEventHandler(object sender, IphGantXEvents_OnScalerStringShortVarEvent e);
    
    /// <summary>
    ///The delegate that represents IphGantXEvents_OnSelectionChangedGantTimeEventHandler.
    ///</summary>
    public delegate void IphGantXEvents_OnSelectionChangedGantTimeEventHandler(object sender, IphGantXEvents_OnSelectionChangedGantTimeEvent e);
    
    /// <summary>
    ///The delegate that represents IphGantXEvents_OnSelectionChangedGridEventHandler.
    ///</summary>
    public delegate void IphGantXEvents_OnSelectionChangedGridEventHandler(object sender, IphGantXEvents_OnSelectionChangedGridEvent e);
    
    /// <summary>
    ///The delegate that represents IphGantXEvents_OnSelectionChangedTreeEventHandler.
    ///</summary>
    public delegate void IphGantXEvents_OnSelectionChangedTreeEventHandler(object sender, IphGantXEvents_OnSelectionChangedTreeEvent e);
    
    /// <summary>
    ///The delegate that represents IphGantXEvents_OnTopChangeGridEventHandler.
    ///</summary>
    public delegate void IphGantXEvents_OnTopChangeGridEventHandler(object sender, IphGantXEvents_OnTopChangeGridEvent e);
    
    /// <summary>
    ///The delegate that represents IphGantXEvents_OnTreeCollapseEventHandler.
    ///</summary>
    public delegate void IphGantXEvents_OnTreeCollapseEventHandler(object sender, IphGantXEvents_OnTreeCollapseEvent e);
    
    /// <summary>
    ///The delegate that represents IphGantXEvents_OnTreeDragDropEventHandler.
    ///</summary>
    public delegate void IphGantXEvents_OnTreeDragDropEventHandler(object sender, IphGantXEvents_OnTreeDragDropEvent e);
    
    /// <summary>
    ///The delegate that represents IphGantXEvents_OnTreeDragOverEventHandler.
    ///</summary>
    public delegate void IphGantXEvents_OnTreeDragOverEventHandler(object sender, IphGantXEvents_OnTreeDragOverEvent e);
    
    /// <summary>
    ///The delegate that represents IphGantXEvents_OnTreeExpandEventHandler.
    ///</summary>
    public delegate void IphGantXEvents_OnTreeExpandEventHandler(object sender, IphGantXEvents_OnTreeExpandEvent e);
    
    /// <summary>
    ///The delegate that represents IphGantXEvents_OnTreeNodeInfoPushEventHandler.
    ///</summary>
    public delegate void IphGantXEvents_OnTreeNodeInfoPushEventHandler(object sender, IphGantXEvents_OnTreeNodeInfoPushEvent e);
    
    /// <summary>
    ///The delegate that represents IphGantXEvents_OnTreeStartDragEventHandler.
    ///</summary>
    public delegate void IphGantXEvents_OnTreeStartDragEventHandler(object sender, IphGantXEvents_OnTreeStartDragEvent e);
    
    /// <summary>
    ///The delegate that represents IphGantXEvents_OnTreeStopDragEventHandler.
    ///</summary>
    public delegate void IphGantXEvents_OnTreeStopDragEventHandler(object sender, IphGantXEvents_OnTreeStopDragEvent e);
    
    /// <summary>
    ///The delegate that represents IphGantXEvents_OnTreeTopChangeEventHandler.
    ///</summary>
    public delegate void IphGantXEvents_OnTreeTopChangeEventHandler(object sender, IphGantXEvents_OnTreeTopChangeEvent e);
    
    /// <summary>
    ///The delegate that represents IphGantXEvents_OnUserDrawLinkEventHandler.
    ///</summary>
    public delegate void IphGantXEvents_OnUserDrawLinkEventHandler(object sender, IphGantXEvents_OnUserDrawLinkEvent e);
    
    /// <summary>
    ///The delegate that represents IphGantXEvents_OnUserDrawTimeEventHandler.
    ///</summary>
    public delegate void IphGantXEvents_OnUserDrawTimeEventHandler(object sender, IphGantXEvents_OnUserDrawTimeEvent e);
    
    /// <summary>
    ///The delegate that represents IphGantXEvents_OnValueChangedGantTimeEventHandler.
    ///</summary>
    public delegate void IphGantXEvents_OnValueChangedGantTimeEventHandler(object sender, IphGantXEvents_OnValueChangedGantTimeEvent e);
    
    /// <summary>
    ///The delegate that represents IphGantXEvents_OnValueChangedGridEventHandler.
    ///</summary>
    public delegate void IphGantXEvents_OnValueChangedGridEventHandler(object sender, IphGantXEvents_OnValueChangedGridEvent e);
    
    /// <summary>
    ///The delegate that represents IphGantXEvents_OnValueChangedTreeEventHandler.
    ///</summary>
    public delegate void IphGantXEvents_OnValueChangedTreeEventHandler(object sender, IphGantXEvents_OnValueChangedTreeEvent e);
    
    /// <summary>
    ///The delegate that represents IphGantXEvents_OnVirtualLoadGridEventHandler.
    ///</summary>
    public delegate void IphGantXEvents_OnVirtualLoadGridEventHandler(object sender, IphGantXEvents_OnVirtualLoadGridEvent e);
    
    /// <summary>
    ///The delegate that represents IphGantXEvents_OnVirtualUnLoadGridEventHandler.
    ///</summary>
    public delegate void IphGantXEvents_OnVirtualUnLoadGridEventHandler(object sender, IphGantXEvents_OnVirtualUnLoadGridEvent e);
    
    /// <summary>
    ///The delegate that represents IphGantXEvents_OnAfterAddGantRowEventHandler.
    ///</summary>
    public delegate void IphGantXEvents_OnAfterAddGantRowEventHandler(object sender, IphGantXEvents_OnAfterAddGantRowEvent e);
    
    /// <summary>
    ///The delegate that represents IphGantXEvents_OnBeforeCanEditGantTimeEventHandler.
    ///</summary>
    public delegate void IphGantXEvents_OnBeforeCanEditGantTimeEventHandler(object sender, IphGantXEvents_OnBeforeCanEditGantTimeEvent e);
    
    /// <summary>
    ///The delegate that represents IphGantXEvents_OnBeforeCanEditGridEventHandler.
    ///</summary>
    public delegate void IphGantXEvents_OnBeforeCanEditGridEventHandler(object sender, IphGantXEvents_OnBeforeCanEditGridEvent e);
    
    /// <summary>
    ///The delegate that represents IphGantXEvents_OnBeforeCanEditTreeEventHandler.
    ///</summary>
    public delegate void IphGantXEvents_OnBeforeCanEditTreeEventHandler(object sender, IphGantXEvents_OnBeforeCanEditTreeEvent e);
    
    /// <summary>
    ///The delegate that represents IphGantXEvents_OnBeforeFreeGantRowEventHandler.
    ///</summary>
    public delegate void IphGantXEvents_OnBeforeFreeGantRowEventHandler(object sender, IphGantXEvents_OnBeforeFreeGantRowEvent e);
    
    /// <summary>
    ///The delegate that represents IphGantXEvents_OnClickGantAreaEventHandler.
    ///</summary>
    public delegate void IphGantXEvents_OnClickGantAreaEventHandler(object sender, IphGantXEvents_OnClickGantAreaEvent e);
    
    /// <summary>
    ///The delegate that represents IphGantXEvents_OnClickGridEventHandler.
    ///</summary>
    public delegate void IphGantXEvents_OnClickGridEventHandler(object sender, IphGantXEvents_OnClickGridEvent e);
    
    /// <summary>
    ///The delegate that represents IphGantXEvents_OnClickScalerEventHandler.
    ///</summary>
    public delegate void IphGantXEvents_OnClickScalerEventHandler(object sender, IphGantXEvents_OnClickScalerEvent e);
    
    /// <summary>
    ///The delegate that represents IphGantXEvents_OnClickTreeEventHandler.
    ///</summary>
    public delegate void IphGantXEvents_OnClickTreeEventHandler(object sender, IphGantXEvents_OnClickTreeEvent e);
    
    /// <summary>
    ///The delegate that represents IphGantXEvents_OnCollisionDetectedEventHandler.
    ///</summary>
    public delegate void IphGantXEvents_OnCollisionDetectedEventHandler(object sender, IphGantXEvents_OnCollisionDetectedEvent e);
    
    /// <summary>
    ///The delegate that represents IphGantXEvents_OnContentChangedGantTimeEventHandler.
    ///</summary>
    public delegate void IphGantXEvents_OnContentChangedGantTimeEventHandler(object sender, IphGantXEvents_OnContentChangedGantTimeEvent e);
    
    /// <summary>
    ///The delegate that represents IphGantXEvents_OnContentChangedTreeEventHandler.
    ///</summary>
    public delegate void IphGantXEvents_OnContentChangedTreeEventHandler(object sender, IphGantXEvents_OnContentChangedTreeEvent e);
    
    /// <summary>
    ///The delegate that represents IphGantXEvents_OnDblClickGantAreaEventHandler.
    ///</summary>
    public delegate void IphGantXEvents_OnDblClickGantAreaEventHandler(object sender, IphGantXEvents_OnDblClickGantAreaEvent e);
    
    /// <summary>
    ///The delegate that represents IphGantXEvents_OnDblClickGridEventHandler.
    ///</summary>
    public delegate void IphGantXEvents_OnDblClickGridEventHandler(object sender, IphGantXEvents_OnDblClickGridEvent e);
    
    /// <summary>
    ///The delegate that represents IphGantXEvents_OnDblClickScalerEventHandler.
    ///</summary>
    public delegate void IphGantXEvents_OnDblClickScalerEventHandler(object sender, IphGantXEvents_OnDblClickScalerEvent e);
    
    /// <summary>
    ///The delegate that represents IphGantXEvents_OnDblClickTreeEventHandler.
    ///</summary>
    public delegate void IphGantXEvents_OnDblClickTreeEventHandler(object sender, IphGantXEvents_OnDblClickTreeEvent e);
    
    /// <summary>
    ///The delegate that represents IphGantXEvents_OnDeleteItemGantTimeEventHandler.
    ///</summary>
    public delegate void IphGantXEvents_OnDeleteItemGantTimeEventHandler(object sender, IphGantXEvents_OnDeleteItemGantTimeEvent e);
    
    /// <summary>
    ///The delegate that represents IphGantXEvents_OnDeleteItemGridEventHandler.
    ///</summary>
    public delegate void IphGantXEvents_OnDeleteItemGridEventHandler(object sender, IphGantXEvents_OnDeleteItemGridEvent e);
    
    /// <summary>
    ///The delegate that represents IphGantXEvents_OnDeleteItemTreeEventHandler.
    ///</summary>
    public delegate void IphGantXEvents_OnDeleteItemTreeEventHandler(object sender, IphGantXEvents_OnDeleteItemTreeEvent e);
    
    /// <summary>
    ///The delegate that represents IphGantXEvents_OnGantAreaDrawBackgroundEventHandler.
    ///</summary>
    public delegate void IphGantXEvents_OnGantAreaDrawBackgroundEventHandler(object sender, IphGantXEvents_OnGantAreaDrawBackgroundEvent e);
    
    /// <summary>
    ///The delegate that represents IphGantXEvents_OnGantAreaDrawForegroundEventHandler.
    ///</summary>
    public delegate void IphGantXEvents_OnGantAreaDrawForegroundEventHandler(object sender, IphGantXEvents_OnGantAreaDrawForegroundEvent e);
    
    /// <summary>
    ///The delegate that represents IphGantXEvents_OnGantTimeChangeRowEventHandler.
    ///</summary>
    public delegate void IphGantXEvents_OnGantTimeChangeRowEventHandler(object sender, IphGantXEvents_OnGantTimeChangeRowEvent e);
    
    /// <summary>
    ///The delegate that represents IphGantXEvents_OnGantTimeInfoPushEventHandler.
    ///</summary>
    public delegate void IphGantXEvents_OnGantTimeInfoPushEventHandler(object sender, IphGantXEvents_OnGantTimeInfoPushEvent e);
    
    /// <summary>
    ///The delegate that represents IphGantXEvents_OnGetIconIndexEventHandler.
    ///</summary>
    public delegate void IphGantXEvents_OnGetIconIndexEventHandler(object sender, IphGantXEvents_OnGetIconIndexEvent e);
    
    /// <summary>
    ///The delegate that represents IphGantXEvents_OnGroupCompareEventHandler.
    ///</summary>
    public delegate void IphGantXEvents_OnGroupCompareEventHandler(object sender, IphGantXEvents_OnGroupCompareEvent e);
    
    /// <summary>
    ///The delegate that represents IphGantXEvents_OnHintInfoEventHandler.
    ///</summary>
    public delegate void IphGantXEvents_OnHintInfoEventHandler(object sender, IphGantXEvents_OnHintInfoEvent e);
    
    /// <summary>
    ///The delegate that represents IphGantXEvents_OnInitSubListGridEventHandler.
    ///</summary>
    public delegate void IphGantXEvents_OnInitSubListGridEventHandler(object sender, IphGantXEvents_OnInitSubListGridEvent e);
    
    /// <summary>
    ///The delegate that represents IphGantXEvents_OnInsertItemGantTimeEventHandler.
    ///</summary>
    public delegate void IphGantXEvents_OnInsertItemGantTimeEventHandler(object sender, IphGantXEvents_OnInsertItemGantTimeEvent e);
    
    /// <summary>
    ///The delegate that represents IphGantXEvents_OnInsertItemGridEventHandler.
    ///</summary>
    public delegate void IphGantXEvents_OnInsertItemGridEventHandler(object sender, IphGantXEvents_OnInsertItemGridEvent e);
    
    /// <summary>
    ///The delegate that represents IphGantXEvents_OnInsertItemTreeEventHandler.
    ///</summary>
    public delegate void IphGantXEvents_OnInsertItemTreeEventHandler(object sender, IphGantXEvents_OnInsertItemTreeEvent e);
    
    /// <summary>
    ///The delegate that represents IphGantXEvents_OnLimitScalingEventHandler.
    ///</summary>
    public delegate void IphGantXEvents_OnLimitScalingEventHandler(object sender, IphGantXEvents_OnLimitScalingEvent e);
    
    /// <summary>
    ///The delegate that represents IphGantXEvents_OnMouseDownEventHandler.
    ///</summary>
    public delegate void IphGantXEvents_OnMouseDownEventHandler(object sender, IphGantXEvents_OnMouseDownEvent e);
    
    /// <summary>
    ///The delegate that represents IphGantXEvents_OnMouseMoveEventHandler.
    ///</summary>
    public delegate void IphGantXEvents_OnMouseMoveEventHandler(object sender, IphGantXEvents_OnMouseMoveEvent e);
    
    /// <summary>
    ///The delegate that represents IphGantXEvents_OnMouseUpEventHandler.
    ///</summary>
    public delegate void IphGantXEvents_OnMouseUpEventHandler(object sender, IphGantXEvents_OnMouseUpEvent e);
}
#pragma warning restore 1591
