using System;
using cyvoTia;

namespace AxcyvoTia
{
	/// <summary>
	/// Multicaster used to implement the IphGantXEvents wrapper class.
	/// </summary>
	[System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
	public class AxphGantXEventMulticaster : IphGantXEvents
	{
		/// <summary>
		/// The form-side wrapper that raises every event. The constructor sets it once and this
		/// class never reassigns it, so every callback reaches the same parent. Because of
		/// ClassInterfaceType.None, COM gets no class interface, so the control can call these
		/// methods only through IphGantXEvents.
		/// </summary>
		private AxphGantX parent;

		/// <summary>
		/// There is no null check. With a null parent, every callback throws NullReferenceException
		/// at its Raise call.
		/// </summary>
		public AxphGantXEventMulticaster(AxphGantX parent)
		{
			this.parent = parent;
		}


		/// <summary>
		/// Route events to the AxphGantXEvents wrapper
		/// </summary>
		public virtual void OnGetIconIndex(cyvoTia.phGantX theGant, int x1, int y1, ref int iconIndex)
		{
			// The event object starts with the control's iconIndex, so a handler that leaves it
			// alone hands back the same value.
			IphGantXEvents_OnGetIconIndexEvent e = new IphGantXEvents_OnGetIconIndexEvent(theGant, x1, y1, iconIndex);
			// The sender passed to handlers is the wrapper, not theGant. A handler that needs the
			// COM chart reads it from e.
			parent.RaiseOnOnGetIconIndex(parent, e);
			
			// The copy-back must come after the raise, because the ref parameter is how the
			// control sees the handler's answer. If the raise throws, this line never runs and the
			// control keeps its original value.
			iconIndex = e.iconIndex;
		}

		/// <summary>
		/// Route events to the AxphGantXEvents wrapper
		/// </summary>
		public virtual void OnPrintToHdcNewPage(cyvoTia.phGantX theGant, int aPageNo, ref int aPageHeight, ref int aPageWidth, ref bool goahead, ref bool render)
		{
			// aPageNo is passed by value and is never returned. The other four values are in/out.
			IphGantXEvents_OnPrintToHdcNewPageEvent e = new IphGantXEvents_OnPrintToHdcNewPageEvent(theGant, aPageNo, aPageHeight, aPageWidth, goahead, render);
			parent.RaiseOnOnPrintToHdcNewPage(parent, e);
			
			// All four are written back even when no handler touched them. For example, a page
			// height of 1000 comes back as 1000.
			aPageHeight = e.aPageHeight;
			aPageWidth = e.aPageWidth;
			goahead = e.goahead;
			render = e.render;
		}

		/// <summary>
		/// Route events to the AxphGantXEvents wrapper
		/// </summary>
		public virtual void OnLimitScaling(cyvoTia.phGantX caller, DateTime aStart, DateTime aStop, double aScale, ref bool aLimit)
		{
			// aStart, aStop and aScale are input only. Only aLimit flows back to the control.
			IphGantXEvents_OnLimitScalingEvent e = new IphGantXEvents_OnLimitScalingEvent(caller, aStart, aStop, aScale, aLimit);
			parent.RaiseOnOnLimitScaling(parent, e);
			
			aLimit = e.aLimit;
		}

		/// <summary>
		/// Route events to the AxphGantXEvents wrapper
		/// </summary>
		public virtual void OnKeyDown(cyvoTia.phGantX theGant, cyvoTia.TxGantSubComp theSubComponent, ref int key, int shiftState)
		{
			// shiftState is input only. key is copied back, so a handler's replacement value
			// reaches the control.
			IphGantXEvents_OnKeyDownEvent e = new IphGantXEvents_OnKeyDownEvent(theGant, theSubComponent, key, shiftState);
			parent.RaiseOnOnKeyDown(parent, e);
			
			key = e.key;
		}

		/// <summary>
		/// Route events to the AxphGantXEvents wrapper
		/// </summary>
		public virtual void OnScalerStringLongVar(cyvoTia.phGantX theGant, DateTime theDate, DateTime theStep, ref object theResult, ref object theScalerFont)
		{
			// The Var variants pass theResult and theScalerFont as object. Whatever a handler
			// stores is returned with no type conversion in this wrapper.
			IphGantXEvents_OnScalerStringLongVarEvent e = new IphGantXEvents_OnScalerStringLongVarEvent(theGant, theDate, theStep, theResult, theScalerFont);
			parent.RaiseOnOnScalerStringLongVar(parent, e);
			
			theResult = e.theResult;
			theScalerFont = e.theScalerFont;
		}

		/// <summary>
		/// Route events to the AxphGantXEvents wrapper
		/// </summary>
		public virtual void OnScalerStringShortVar(cyvoTia.phGantX theGant, DateTime theDate, DateTime theStep, ref object theResult, ref object theScalerFont)
		{
			// Same object-typed in/out contract as OnScalerStringLongVar.
			IphGantXEvents_OnScalerStringShortVarEvent e = new IphGantXEvents_OnScalerStringShortVarEvent(theGant, theDate, theStep, theResult, theScalerFont);
			parent.RaiseOnOnScalerStringShortVar(parent, e);
			
			theResult = e.theResult;
			theScalerFont = e.theScalerFont;
		}

		/// <summary>
		/// Route events to the AxphGantXEvents wrapper
		/// </summary>
		public virtual void OnScalerStringShortSubVar(cyvoTia.phGantX theGant, DateTime theDate, DateTime theStep, ref object theResult, ref object theScalerFont)
		{
			// Same object-typed in/out contract as OnScalerStringLongVar.
			IphGantXEvents_OnScalerStringShortSubVarEvent e = new IphGantXEvents_OnScalerStringShortSubVarEvent(theGant, theDate, theStep, theResult, theScalerFont);
			parent.RaiseOnOnScalerStringShortSubVar(parent, e);
			
			theResult = e.theResult;
			theScalerFont = e.theScalerFont;
		}

		/// <summary>
		/// Route events to the AxphGantXEvents wrapper
		/// </summary>
		public virtual void OnRightClickTree(cyvoTia.IphGantX theGant, cyvoTia.IphDataEntity_Tree theDataEntity)
		{
			// This is a notification only. It has no ref parameter, so nothing from the handler
			// reaches the control.
			IphGantXEvents_OnRightClickTreeEvent e = new IphGantXEvents_OnRightClickTreeEvent(theGant, theDataEntity);
			parent.RaiseOnOnRightClickTree(parent, e);
			
		}

		/// <summary>
		/// Route events to the AxphGantXEvents wrapper
		/// </summary>
		public virtual void OnRightClickGantArea(cyvoTia.IphGantX theGant, cyvoTia.IphDataEntity_GantTime theDataEntity)
		{
			IphGantXEvents_OnRightClickGantAreaEvent e = new IphGantXEvents_OnRightClickGantAreaEvent(theGant, theDataEntity);
			parent.RaiseOnOnRightClickGantArea(parent, e);
			
		}

		/// <summary>
		/// Route events to the AxphGantXEvents wrapper
		/// </summary>
		public virtual void OnUserDrawLink(cyvoTia.IphGantX2 theGant, cyvoTia.phDataEntity_LinkX theDataEntity_Link, int theHDC, int startx, int starty, int stopx, int stopy)
		{
			// theHDC and the start and stop coordinates arrive as plain ints. The wrapper keeps no
			// reference to them or to e once the call returns.
			IphGantXEvents_OnUserDrawLinkEvent e = new IphGantXEvents_OnUserDrawLinkEvent(theGant, theDataEntity_Link, theHDC, startx, starty, stopx, stopy);
			parent.RaiseOnOnUserDrawLink(parent, e);
			
		}

		/// <summary>
		/// Route events to the AxphGantXEvents wrapper
		/// </summary>
		public virtual void OnScalerStringLong(cyvoTia.IphGantX2 theGant, DateTime theDate, DateTime theStep, ref string theResult, ref int theScalerFont)
		{
			// Typed counterpart of the Var overload. theResult is a string and theScalerFont an
			// int, and both are copied back after the raise.
			IphGantXEvents_OnScalerStringLongEvent e = new IphGantXEvents_OnScalerStringLongEvent(theGant, theDate, theStep, theResult, theScalerFont);
			parent.RaiseOnOnScalerStringLong(parent, e);
			
			theResult = e.theResult;
			theScalerFont = e.theScalerFont;
		}

		/// <summary>
		/// Route events to the AxphGantXEvents wrapper
		/// </summary>
		public virtual void OnScalerStringShort(cyvoTia.IphGantX2 theGant, DateTime theDate, DateTime theStep, ref string theResult, ref int theScalerFont)
		{
			// Same typed string and int in/out contract as OnScalerStringLong.
			IphGantXEvents_OnScalerStringShortEvent e = new IphGantXEvents_OnScalerStringShortEvent(theGant, theDate, theStep, theResult, theScalerFont);
			parent.RaiseOnOnScalerStringShort(parent, e);
			
			theResult = e.theResult;
			theScalerFont = e.theScalerFont;
		}

		/// <summary>
		/// Route events to the AxphGantXEvents wrapper
		/// </summary>
		public virtual void OnTreeTopChange(cyvoTia.IphGantX2 theGant, cyvoTia.IphDataEntity_Tree theNode)
		{
			IphGantXEvents_OnTreeTopChangeEvent e = new IphGantXEvents_OnTreeTopChangeEvent(theGant, theNode);
			parent.RaiseOnOnTreeTopChange(parent, e);
			
		}

		/// <summary>
		/// Route events to the AxphGantXEvents wrapper
		/// </summary>
		public virtual void OnTreeExpand(cyvoTia.IphGantX2 theGant, cyvoTia.IphDataEntity_Tree theNode, ref bool allow)
		{
			// allow starts as the value the control passed in. A handler that leaves it alone
			// returns that value unchanged.
			IphGantXEvents_OnTreeExpandEvent e = new IphGantXEvents_OnTreeExpandEvent(theGant, theNode, allow);
			parent.RaiseOnOnTreeExpand(parent, e);
			
			// Read only after the raise, so the last handler to set allow decides what the control
			// receives.
			allow = e.allow;
		}

		/// <summary>
		/// Route events to the AxphGantXEvents wrapper
		/// </summary>
		public virtual void OnTreeCollapse(cyvoTia.IphGantX2 theGant, cyvoTia.IphDataEntity_Tree theNode, ref bool allow)
		{
			// Same allow contract as OnTreeExpand.
			IphGantXEvents_OnTreeCollapseEvent e = new IphGantXEvents_OnTreeCollapseEvent(theGant, theNode, allow);
			parent.RaiseOnOnTreeCollapse(parent, e);
			
			allow = e.allow;
		}

		/// <summary>
		/// Route events to the AxphGantXEvents wrapper
		/// </summary>
		public virtual void OnTopChangeGrid(cyvoTia.phGantX theGant, cyvoTia.IphDataEntity_Tree2 theNode)
		{
			// The grid events take the phGantX class and IphDataEntity_Tree2, unlike the tree
			// events, which use IphGantX and IphDataEntity_Tree.
			IphGantXEvents_OnTopChangeGridEvent e = new IphGantXEvents_OnTopChangeGridEvent(theGant, theNode);
			parent.RaiseOnOnTopChangeGrid(parent, e);
			
		}

		/// <summary>
		/// Route events to the AxphGantXEvents wrapper
		/// </summary>
		public virtual void OnSelectionChangedGrid(cyvoTia.phGantX theGant, cyvoTia.phDataListX thephDataList, cyvoTia.IphDataEntity_Tree2 theDataEntity)
		{
			// thephDataList and theDataEntity are passed through as received. Neither is copied
			// back.
			IphGantXEvents_OnSelectionChangedGridEvent e = new IphGantXEvents_OnSelectionChangedGridEvent(theGant, thephDataList, theDataEntity);
			parent.RaiseOnOnSelectionChangedGrid(parent, e);
			
		}

		/// <summary>
		/// Route events to the AxphGantXEvents wrapper
		/// </summary>
		public virtual void OnDeleteItemGrid(cyvoTia.phGantX theGant, cyvoTia.IphDataEntity_Tree2 theDataEntity)
		{
			IphGantXEvents_OnDeleteItemGridEvent e = new IphGantXEvents_OnDeleteItemGridEvent(theGant, theDataEntity);
			parent.RaiseOnOnDeleteItemGrid(parent, e);
			
		}

		/// <summary>
		/// Route events to the AxphGantXEvents wrapper
		/// </summary>
		public virtual void OnInsertItemGrid(cyvoTia.phGantX theGant, cyvoTia.IphDataEntity_Tree2 theDataEntity)
		{
			IphGantXEvents_OnInsertItemGridEvent e = new IphGantXEvents_OnInsertItemGridEvent(theGant, theDataEntity);
			parent.RaiseOnOnInsertItemGrid(parent, e);
			
		}

		/// <summary>
		/// Route events to the AxphGantXEvents wrapper
		/// </summary>
		public virtual void OnValueChangedGrid(cyvoTia.phGantX theGant, cyvoTia.IphDataEntity_Tree2 theDataEntity, int x, int y, ref string newValue)
		{
			// x and y are input only, and newValue is in/out. If a handler assigns null, null is
			// what the control gets back.
			IphGantXEvents_OnValueChangedGridEvent e = new IphGantXEvents_OnValueChangedGridEvent(theGant, theDataEntity, x, y, newValue);
			parent.RaiseOnOnValueChangedGrid(parent, e);
			
			newValue = e.newValue;
		}

		/// <summary>
		/// Route events to the AxphGantXEvents wrapper
		/// </summary>
		public virtual void OnBeforeCanEditGrid(cyvoTia.phGantX theGant, cyvoTia.IphDataEntity_Tree2 theDataEntity)
		{
			// Nothing is read back after the raise. This wrapper returns no answer to the control
			// for the grid pre-edit event.
			IphGantXEvents_OnBeforeCanEditGridEvent e = new IphGantXEvents_OnBeforeCanEditGridEvent(theGant, theDataEntity);
			parent.RaiseOnOnBeforeCanEditGrid(parent, e);
			
		}

		/// <summary>
		/// Route events to the AxphGantXEvents wrapper
		/// </summary>
		public virtual void OnClickGrid(cyvoTia.phGantX theGant, cyvoTia.IphDataEntity_Tree2 theDataEntity)
		{
			IphGantXEvents_OnClickGridEvent e = new IphGantXEvents_OnClickGridEvent(theGant, theDataEntity);
			parent.RaiseOnOnClickGrid(parent, e);
			
		}

		/// <summary>
		/// Route events to the AxphGantXEvents wrapper
		/// </summary>
		public virtual void OnRightClickGrid(cyvoTia.phGantX theGant, cyvoTia.IphDataEntity_Tree2 theDataEntity)
		{
			IphGantXEvents_OnRightClickGridEvent e = new IphGantXEvents_OnRightClickGridEvent(theGant, theDataEntity);
			parent.RaiseOnOnRightClickGrid(parent, e);
			
		}

		/// <summary>
		/// Route events to the AxphGantXEvents wrapper
		/// </summary>
		public virtual void OnMouseDown(cyvoTia.phGantX theGant, cyvoTia.TxGantSubComp theSubComponent, int button, int shift, int x, int y)
		{
			// button, shift, x and y pass through unchanged, and nothing comes back. The same
			// holds for OnMouseUp and OnMouseMove.
			IphGantXEvents_OnMouseDownEvent e = new IphGantXEvents_OnMouseDownEvent(theGant, theSubComponent, button, shift, x, y);
			parent.RaiseOnOnMouseDown(parent, e);
			
		}

		/// <summary>
		/// Route events to the AxphGantXEvents wrapper
		/// </summary>
		public virtual void OnMouseUp(cyvoTia.phGantX theGant, cyvoTia.TxGantSubComp theSubComponent, int button, int shift, int x, int y)
		{
			IphGantXEvents_OnMouseUpEvent e = new IphGantXEvents_OnMouseUpEvent(theGant, theSubComponent, button, shift, x, y);
			parent.RaiseOnOnMouseUp(parent, e);
			
		}

		/// <summary>
		/// Route events to the AxphGantXEvents wrapper
		/// </summary>
		public virtual void OnMouseMove(cyvoTia.phGantX theGant, cyvoTia.TxGantSubComp theSubComponent, int shift, int x, int y)
		{
			// Unlike mouse down and up, this event carries no button value.
			IphGantXEvents_OnMouseMoveEvent e = new IphGantXEvents_OnMouseMoveEvent(theGant, theSubComponent, shift, x, y);
			parent.RaiseOnOnMouseMove(parent, e);
			
		}

		/// <summary>
		/// Route events to the AxphGantXEvents wrapper
		/// </summary>
		public virtual void OnGantAreaDrawBackground(cyvoTia.phGantX theGant, int left, int top, int right, int bottom, int theHDC)
		{
			// left, top, right and bottom bound the area being drawn, and theHDC arrives as an
			// int. Nothing is returned.
			IphGantXEvents_OnGantAreaDrawBackgroundEvent e = new IphGantXEvents_OnGantAreaDrawBackgroundEvent(theGant, left, top, right, bottom, theHDC);
			parent.RaiseOnOnGantAreaDrawBackground(parent, e);
			
		}

		/// <summary>
		/// Route events to the AxphGantXEvents wrapper
		/// </summary>
		public virtual void OnGantAreaDrawForeground(cyvoTia.phGantX theGant, int left, int top, int right, int bottom, int theHDC)
		{
			// Same rectangle and theHDC arguments as the background event. Nothing is returned.
			IphGantXEvents_OnGantAreaDrawForegroundEvent e = new IphGantXEvents_OnGantAreaDrawForegroundEvent(theGant, left, top, right, bottom, theHDC);
			parent.RaiseOnOnGantAreaDrawForeground(parent, e);
			
		}

		/// <summary>
		/// Route events to the AxphGantXEvents wrapper
		/// </summary>
		public virtual void OnInitSubListGrid(cyvoTia.phGantX theGant, cyvoTia.IphDataEntity_Tree2 theDataEntity)
		{
			IphGantXEvents_OnInitSubListGridEvent e = new IphGantXEvents_OnInitSubListGridEvent(theGant, theDataEntity);
			parent.RaiseOnOnInitSubListGrid(parent, e);
			
		}

		/// <summary>
		/// Route events to the AxphGantXEvents wrapper
		/// </summary>
		public virtual void OnDblClickGrid(cyvoTia.phGantX theGant)
		{
			// Only the chart is passed, so a handler must query it for the clicked item.
			IphGantXEvents_OnDblClickGridEvent e = new IphGantXEvents_OnDblClickGridEvent(theGant);
			parent.RaiseOnOnDblClickGrid(parent, e);
			
		}

		/// <summary>
		/// Route events to the AxphGantXEvents wrapper
		/// </summary>
		public virtual void OnOLEDragEnter(int senderid, object dataObj, int grfKeyState, int x, int y, ref int dwEffect)
		{
			// The OLE drag events identify the source by senderid, not by a chart reference.
			// dataObj is passed as object without inspection.
			IphGantXEvents_OnOLEDragEnterEvent e = new IphGantXEvents_OnOLEDragEnterEvent(senderid, dataObj, grfKeyState, x, y, dwEffect);
			parent.RaiseOnOnOLEDragEnter(parent, e);
			
			// dwEffect is in/out, so the handler's value replaces the one the control proposed.
			dwEffect = e.dwEffect;
		}

		/// <summary>
		/// Route events to the AxphGantXEvents wrapper
		/// </summary>
		public virtual void OnOLEDragOver(int senderid, int grfKeyState, int x, int y, ref int dwEffect)
		{
			// Drag-over carries no dataObj, only key state, position and dwEffect.
			IphGantXEvents_OnOLEDragOverEvent e = new IphGantXEvents_OnOLEDragOverEvent(senderid, grfKeyState, x, y, dwEffect);
			parent.RaiseOnOnOLEDragOver(parent, e);
			
			dwEffect = e.dwEffect;
		}

		/// <summary>
		/// Route events to the AxphGantXEvents wrapper
		/// </summary>
		public virtual void OnOLEDragLeave(int senderid)
		{
			// Leave carries only senderid and has nothing to return.
			IphGantXEvents_OnOLEDragLeaveEvent e = new IphGantXEvents_OnOLEDragLeaveEvent(senderid);
			parent.RaiseOnOnOLEDragLeave(parent, e);
			
		}

		/// <summary>
		/// Route events to the AxphGantXEvents wrapper
		/// </summary>
		public virtual void OnOLEDrop(int senderid, object dataObj, int grfKeyState, int x, int y, ref int dwEffect)
		{
			IphGantXEvents_OnOLEDropEvent e = new IphGantXEvents_OnOLEDropEvent(senderid, dataObj, grfKeyState, x, y, dwEffect);
			parent.RaiseOnOnOLEDrop(parent, e);
			
			// Same dwEffect copy-back as OnOLEDragEnter.
			dwEffect = e.dwEffect;
		}

		/// <summary>
		/// Route events to the AxphGantXEvents wrapper
		/// </summary>
		public virtual void OnPrintResizeFont(cyvoTia.phGantX theGant, cyvoTia.TxGantSubComp theSubComponent, ref object theFontSize, ref object theDefaultResize)
		{
			// theFontSize and theDefaultResize are object-typed in/out values. Each is copied back
			// with whatever type the handler stored.
			IphGantXEvents_OnPrintResizeFontEvent e = new IphGantXEvents_OnPrintResizeFontEvent(theGant, theSubComponent, theFontSize, theDefaultResize);
			parent.RaiseOnOnPrintResizeFont(parent, e);
			
			theFontSize = e.theFontSize;
			theDefaultResize = e.theDefaultResize;
		}

		/// <summary>
		/// Route events to the AxphGantXEvents wrapper
		/// </summary>
		public virtual void OnVirtualLoadGrid(cyvoTia.phGantX theGant, int theRowIndex)
		{
			// theRowIndex is input only, and nothing flows back.
			IphGantXEvents_OnVirtualLoadGridEvent e = new IphGantXEvents_OnVirtualLoadGridEvent(theGant, theRowIndex);
			parent.RaiseOnOnVirtualLoadGrid(parent, e);
			
		}

		/// <summary>
		/// Route events to the AxphGantXEvents wrapper
		/// </summary>
		public virtual void OnVirtualUnLoadGrid(cyvoTia.phGantX theGant, int theRowIndex, bool unloadPerform, ref bool canUnload)
		{
			// unloadPerform is input only. canUnload is the sole value returned.
			IphGantXEvents_OnVirtualUnLoadGridEvent e = new IphGantXEvents_OnVirtualUnLoadGridEvent(theGant, theRowIndex, unloadPerform, canUnload);
			parent.RaiseOnOnVirtualUnLoadGrid(parent, e);
			
			canUnload = e.canUnload;
		}

		/// <summary>
		/// Route events to the AxphGantXEvents wrapper
		/// </summary>
		public virtual void OnCollisionDetected(cyvoTia.phGantX theGant, cyvoTia.phDataEntity_GantTimeX theDataEntity, int theNewSubColPosition)
		{
			// theNewSubColPosition is input only. A handler cannot change it through this wrapper.
			IphGantXEvents_OnCollisionDetectedEvent e = new IphGantXEvents_OnCollisionDetectedEvent(theGant, theDataEntity, theNewSubColPosition);
			parent.RaiseOnOnCollisionDetected(parent, e);
			
		}

		/// <summary>
		/// Route events to the AxphGantXEvents wrapper
		/// </summary>
		public virtual void OnGroupCompare(cyvoTia.phGantX theGant, int x1, int y1, int x2, int y2, ref bool equal)
		{
			// The two coordinate pairs are input only. Only equal flows back, starting from the
			// control's value.
			IphGantXEvents_OnGroupCompareEvent e = new IphGantXEvents_OnGroupCompareEvent(theGant, x1, y1, x2, y2, equal);
			parent.RaiseOnOnGroupCompare(parent, e);
			
			equal = e.equal;
		}

		/// <summary>
		/// Route events to the AxphGantXEvents wrapper
		/// </summary>
		public virtual void OnHintInfo(cyvoTia.IphGantX theGant, cyvoTia.IphDataEntity_GantTime theDataEntity, DateTime theStart, DateTime theStop, DateTime theLength)
		{
			// theLength is typed DateTime, not TimeSpan, matching the interface signature. It is
			// passed through unchanged.
			IphGantXEvents_OnHintInfoEvent e = new IphGantXEvents_OnHintInfoEvent(theGant, theDataEntity, theStart, theStop, theLength);
			parent.RaiseOnOnHintInfo(parent, e);
			
		}

		/// <summary>
		/// Route events to the AxphGantXEvents wrapper
		/// </summary>
		public virtual void OnAfterAddGantRow(cyvoTia.IphGantX theGant, cyvoTia.IGantRow theGantRow)
		{
			// theGantRow is passed as received. Nothing is returned for row add or free.
			IphGantXEvents_OnAfterAddGantRowEvent e = new IphGantXEvents_OnAfterAddGantRowEvent(theGant, theGantRow);
			parent.RaiseOnOnAfterAddGantRow(parent, e);
			
		}

		/// <summary>
		/// Route events to the AxphGantXEvents wrapper
		/// </summary>
		public virtual void OnBeforeFreeGantRow(cyvoTia.IphGantX theGant, cyvoTia.IGantRow theGantRow)
		{
			IphGantXEvents_OnBeforeFreeGantRowEvent e = new IphGantXEvents_OnBeforeFreeGantRowEvent(theGant, theGantRow);
			parent.RaiseOnOnBeforeFreeGantRow(parent, e);
			
		}

		/// <summary>
		/// Route events to the AxphGantXEvents wrapper
		/// </summary>
		public virtual void OnGantTimeInfoPush(cyvoTia.IphGantX theGant, cyvoTia.IphDataEntity_GantTime theDataEntity)
		{
			IphGantXEvents_OnGantTimeInfoPushEvent e = new IphGantXEvents_OnGantTimeInfoPushEvent(theGant, theDataEntity);
			parent.RaiseOnOnGantTimeInfoPush(parent, e);
			
		}

		/// <summary>
		/// Route events to the AxphGantXEvents wrapper
		/// </summary>
		public virtual void OnGantTimeChangeRow(cyvoTia.IphGantX theGant, cyvoTia.IphDataEntity_GantTime theDataEntity, cyvoTia.IGantRow theOldRow, cyvoTia.IGantRow theNewRow)
		{
			// theOldRow and theNewRow are input only, and nothing is copied back.
			IphGantXEvents_OnGantTimeChangeRowEvent e = new IphGantXEvents_OnGantTimeChangeRowEvent(theGant, theDataEntity, theOldRow, theNewRow);
			parent.RaiseOnOnGantTimeChangeRow(parent, e);
			
		}

		/// <summary>
		/// Route events to the AxphGantXEvents wrapper
		/// </summary>
		public virtual void OnDblClickTree(cyvoTia.IphGantX theGant)
		{
			IphGantXEvents_OnDblClickTreeEvent e = new IphGantXEvents_OnDblClickTreeEvent(theGant);
			parent.RaiseOnOnDblClickTree(parent, e);
			
		}

		/// <summary>
		/// Route events to the AxphGantXEvents wrapper
		/// </summary>
		public virtual void OnKeyPressTree(cyvoTia.IphGantX theGant, ref short key)
		{
			// key is a short here, unlike the int key of OnKeyDown. It is copied back after the
			// raise.
			IphGantXEvents_OnKeyPressTreeEvent e = new IphGantXEvents_OnKeyPressTreeEvent(theGant, key);
			parent.RaiseOnOnKeyPressTree(parent, e);
			
			key = e.key;
		}

		/// <summary>
		/// Route events to the AxphGantXEvents wrapper
		/// </summary>
		public virtual void OnClickTree(cyvoTia.IphGantX theGant)
		{
			IphGantXEvents_OnClickTreeEvent e = new IphGantXEvents_OnClickTreeEvent(theGant);
			parent.RaiseOnOnClickTree(parent, e);
			
		}

		/// <summary>
		/// Route events to the AxphGantXEvents wrapper
		/// </summary>
		public virtual void OnDblClickScaler(cyvoTia.IphGantX theGant)
		{
			IphGantXEvents_OnDblClickScalerEvent e = new IphGantXEvents_OnDblClickScalerEvent(theGant);
			parent.RaiseOnOnDblClickScaler(parent, e);
			
		}

		/// <summary>
		/// Route events to the AxphGantXEvents wrapper
		/// </summary>
		public virtual void OnClickScaler(cyvoTia.IphGantX theGant)
		{
			IphGantXEvents_OnClickScalerEvent e = new IphGantXEvents_OnClickScalerEvent(theGant);
			parent.RaiseOnOnClickScaler(parent, e);
			
		}

		/// <summary>
		/// Route events to the AxphGantXEvents wrapper
		/// </summary>
		public virtual void OnTreeNodeInfoPush(cyvoTia.IphGantX theGant, cyvoTia.IphDataEntity_Tree theDataEntity)
		{
			IphGantXEvents_OnTreeNodeInfoPushEvent e = new IphGantXEvents_OnTreeNodeInfoPushEvent(theGant, theDataEntity);
			parent.RaiseOnOnTreeNodeInfoPush(parent, e);
			
		}

		/// <summary>
		/// Route events to the AxphGantXEvents wrapper
		/// </summary>
		public virtual void OnTreeStartDrag(cyvoTia.IphGantX theGant, cyvoTia.IphDataEntity_Tree theDataEntity)
		{
			IphGantXEvents_OnTreeStartDragEvent e = new IphGantXEvents_OnTreeStartDragEvent(theGant, theDataEntity);
			parent.RaiseOnOnTreeStartDrag(parent, e);
			
		}

		/// <summary>
		/// Route events to the AxphGantXEvents wrapper
		/// </summary>
		public virtual void OnTreeStopDrag(cyvoTia.IphGantX theGant)
		{
			IphGantXEvents_OnTreeStopDragEvent e = new IphGantXEvents_OnTreeStopDragEvent(theGant);
			parent.RaiseOnOnTreeStopDrag(parent, e);
			
		}

		/// <summary>
		/// Route events to the AxphGantXEvents wrapper
		/// </summary>
		public virtual void OnTreeDragOver(cyvoTia.IphGantX theGant, int x, int y, ref bool accept)
		{
			// accept starts as the control's value, and only it is returned. x and y are input
			// only.
			IphGantXEvents_OnTreeDragOverEvent e = new IphGantXEvents_OnTreeDragOverEvent(theGant, x, y, accept);
			parent.RaiseOnOnTreeDragOver(parent, e);
			
			// If the raise throws, this line is skipped and the control keeps its original accept
			// value.
			accept = e.accept;
		}

		/// <summary>
		/// Route events to the AxphGantXEvents wrapper
		/// </summary>
		public virtual void OnTreeDragDrop(cyvoTia.IphGantX theGant, int x, int y)
		{
			IphGantXEvents_OnTreeDragDropEvent e = new IphGantXEvents_OnTreeDragDropEvent(theGant, x, y);
			parent.RaiseOnOnTreeDragDrop(parent, e);
			
		}

		/// <summary>
		/// Route events to the AxphGantXEvents wrapper
		/// </summary>
		public virtual void OnResize(cyvoTia.IphGantX theGant)
		{
			IphGantXEvents_OnResizeEvent e = new IphGantXEvents_OnResizeEvent(theGant);
			parent.RaiseOnOnResize(parent, e);
			
		}

		/// <summary>
		/// Route events to the AxphGantXEvents wrapper
		/// </summary>
		public virtual void OnUserDrawTime(cyvoTia.IphGantX theGant, cyvoTia.IphDataEntity_GantTime theDataEntity, int theHDC, int left, int top, int right, int bottom)
		{
			// theHDC and the rectangle are passed through, and nothing is returned. The wrapper
			// keeps no reference after the call.
			IphGantXEvents_OnUserDrawTimeEvent e = new IphGantXEvents_OnUserDrawTimeEvent(theGant, theDataEntity, theHDC, left, top, right, bottom);
			parent.RaiseOnOnUserDrawTime(parent, e);
			
		}

		/// <summary>
		/// Route events to the AxphGantXEvents wrapper
		/// </summary>
		public virtual void OnClickGantArea(cyvoTia.IphGantX theGant, cyvoTia.IphDataEntity_GantTime theDataEntity)
		{
			IphGantXEvents_OnClickGantAreaEvent e = new IphGantXEvents_OnClickGantAreaEvent(theGant, theDataEntity);
			parent.RaiseOnOnClickGantArea(parent, e);
			
		}

		/// <summary>
		/// Route events to the AxphGantXEvents wrapper
		/// </summary>
		public virtual void OnDblClickGantArea(cyvoTia.IphGantX theGant, cyvoTia.IphDataEntity_GantTime theDataEntity)
		{
			IphGantXEvents_OnDblClickGantAreaEvent e = new IphGantXEvents_OnDblClickGantAreaEvent(theGant, theDataEntity);
			parent.RaiseOnOnDblClickGantArea(parent, e);
			
		}

		/// <summary>
		/// Route events to the AxphGantXEvents wrapper
		/// </summary>
		public virtual void OnScalerChange(cyvoTia.IphGantX theGant, DateTime theStart, DateTime theStop)
		{
			// theStart and theStop are input only. This wrapper returns no scaling decision to the
			// control.
			IphGantXEvents_OnScalerChangeEvent e = new IphGantXEvents_OnScalerChangeEvent(theGant, theStart, theStop);
			parent.RaiseOnOnScalerChange(parent, e);
			
		}

		/// <summary>
		/// Route events to the AxphGantXEvents wrapper
		/// </summary>
		public virtual void OnContentChangedGantTime(cyvoTia.IphGantX theGant, cyvoTia.phDataList_SchemaX thephDataList)
		{
			IphGantXEvents_OnContentChangedGantTimeEvent e = new IphGantXEvents_OnContentChangedGantTimeEvent(theGant, thephDataList);
			parent.RaiseOnOnContentChangedGantTime(parent, e);
			
		}

		/// <summary>
		/// Route events to the AxphGantXEvents wrapper
		/// </summary>
		public virtual void OnSelectionChangedGantTime(cyvoTia.IphGantX theGant, cyvoTia.phDataList_SchemaX thephDataList, cyvoTia.IphDataEntity_GantTime theDataEntity)
		{
			// The GantTime and Tree selection events both carry the list and the selected entity,
			// and both are passed through as received.
			IphGantXEvents_OnSelectionChangedGantTimeEvent e = new IphGantXEvents_OnSelectionChangedGantTimeEvent(theGant, thephDataList, theDataEntity);
			parent.RaiseOnOnSelectionChangedGantTime(parent, e);
			
		}

		/// <summary>
		/// Route events to the AxphGantXEvents wrapper
		/// </summary>
		public virtual void OnDeleteItemGantTime(cyvoTia.IphGantX theGant, cyvoTia.IphDataEntity_GantTime theDataEntity)
		{
			IphGantXEvents_OnDeleteItemGantTimeEvent e = new IphGantXEvents_OnDeleteItemGantTimeEvent(theGant, theDataEntity);
			parent.RaiseOnOnDeleteItemGantTime(parent, e);
			
		}

		/// <summary>
		/// Route events to the AxphGantXEvents wrapper
		/// </summary>
		public virtual void OnInsertItemGantTime(cyvoTia.IphGantX theGant, cyvoTia.IphDataEntity_GantTime theDataEntity)
		{
			IphGantXEvents_OnInsertItemGantTimeEvent e = new IphGantXEvents_OnInsertItemGantTimeEvent(theGant, theDataEntity);
			parent.RaiseOnOnInsertItemGantTime(parent, e);
			
		}

		/// <summary>
		/// Route events to the AxphGantXEvents wrapper
		/// </summary>
		public virtual void OnValueChangedGantTime(cyvoTia.IphGantX theGant, cyvoTia.IphDataEntity_GantTime theDataEntity)
		{
			IphGantXEvents_OnValueChangedGantTimeEvent e = new IphGantXEvents_OnValueChangedGantTimeEvent(theGant, theDataEntity);
			parent.RaiseOnOnValueChangedGantTime(parent, e);
			
		}

		/// <summary>
		/// Route events to the AxphGantXEvents wrapper
		/// </summary>
		public virtual void OnBeforeCanEditGantTime(cyvoTia.IphGantX theGant, cyvoTia.IphDataEntity_GantTime theDataEntity)
		{
			IphGantXEvents_OnBeforeCanEditGantTimeEvent e = new IphGantXEvents_OnBeforeCanEditGantTimeEvent(theGant, theDataEntity);
			// Nothing is read back after the raise. This wrapper returns no answer for the
			// GantTime pre-edit event.
			parent.RaiseOnOnBeforeCanEditGantTime(parent, e);
			
		}

		/// <summary>
		/// Route events to the AxphGantXEvents wrapper
		/// </summary>
		public virtual void OnContentChangedTree(cyvoTia.IphGantX theGant, cyvoTia.phDataList_SchemaX thephDataList)
		{
			IphGantXEvents_OnContentChangedTreeEvent e = new IphGantXEvents_OnContentChangedTreeEvent(theGant, thephDataList);
			parent.RaiseOnOnContentChangedTree(parent, e);
			
		}

		/// <summary>
		/// Route events to the AxphGantXEvents wrapper
		/// </summary>
		public virtual void OnSelectionChangedTree(cyvoTia.IphGantX theGant, cyvoTia.phDataList_SchemaX thephDataList, cyvoTia.IphDataEntity_Tree theDataEntity)
		{
			IphGantXEvents_OnSelectionChangedTreeEvent e = new IphGantXEvents_OnSelectionChangedTreeEvent(theGant, thephDataList, theDataEntity);
			parent.RaiseOnOnSelectionChangedTree(parent, e);
			
		}

		/// <summary>
		/// Route events to the AxphGantXEvents wrapper
		/// </summary>
		public virtual void OnDeleteItemTree(cyvoTia.IphGantX theGant, cyvoTia.IphDataEntity_Tree theDataEntity)
		{
			IphGantXEvents_OnDeleteItemTreeEvent e = new IphGantXEvents_OnDeleteItemTreeEvent(theGant, theDataEntity);
			parent.RaiseOnOnDeleteItemTree(parent, e);
			
		}

		/// <summary>
		/// Route events to the AxphGantXEvents wrapper
		/// </summary>
		public virtual void OnInsertItemTree(cyvoTia.IphGantX theGant, cyvoTia.IphDataEntity_Tree theDataEntity)
		{
			IphGantXEvents_OnInsertItemTreeEvent e = new IphGantXEvents_OnInsertItemTreeEvent(theGant, theDataEntity);
			parent.RaiseOnOnInsertItemTree(parent, e);
			
		}

		/// <summary>
		/// Route events to the AxphGantXEvents wrapper
		/// </summary>
		public virtual void OnValueChangedTree(cyvoTia.IphGantX theGant, cyvoTia.IphDataEntity_Tree theDataEntity)
		{
			IphGantXEvents_OnValueChangedTreeEvent e = new IphGantXEvents_OnValueChangedTreeEvent(theGant, theDataEntity);
			// No value is copied back. The event object exposes only the chart and entity
			// references it was given.
			parent.RaiseOnOnValueChangedTree(parent, e);
			
		}

		/// <summary>
		/// Route events to the AxphGantXEvents wrapper
		/// </summary>
		public virtual void OnBeforeCanEditTree(cyvoTia.IphGantX theGant, cyvoTia.IphDataEntity_Tree theDataEntity)
		{
			IphGantXEvents_OnBeforeCanEditTreeEvent e = new IphGantXEvents_OnBeforeCanEditTreeEvent(theGant, theDataEntity);
			// No value is copied back after the raise, matching the event class, which holds only
			// the two references.
			parent.RaiseOnOnBeforeCanEditTree(parent, e);
			
		}
	}
}
