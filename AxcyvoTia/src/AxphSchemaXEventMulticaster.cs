/*
 * Turns each callback of the cyvoTia.IphSchemaXEvents interface into an event raised on the
 * AxphSchemaX instance held in parent. Every method takes the same three steps. It packs its
 * arguments into a matching IphSchemaXEvents_...Event object and calls the parent's RaiseOnOn...
 * method with the parent as sender. Where the callback has ref parameters, it then copies the
 * event object's fields back into them, so changes made by handlers reach the caller. The only
 * state is the parent reference set at construction, and no method keeps anything between calls.
 */
namespace AxcyvoTia
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// ClassInterfaceType.None stops COM interop from generating a class interface, so COM callers
    /// reach this object only through the interfaces it implements, here IphSchemaXEvents.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    public class AxphSchemaXEventMulticaster : cyvoTia.IphSchemaXEvents
    {

        /// <summary>
        /// Every callback forwards to this object and also passes it as the sender. It is assigned
        /// only in the constructor, so if it is null, the first callback throws
        /// NullReferenceException at the Raise call.
        /// </summary>
        private AxphSchemaX parent;

        /// <summary>
        /// Stores the target without any check; nothing is raised until one of the interface
        /// methods is called.
        /// </summary>
        public AxphSchemaXEventMulticaster(AxphSchemaX parent)
        {
            this.parent = parent;
        }


        /// <summary>
        /// Mouse callbacks have no ref parameters, so nothing flows back: the event object is built
        /// from the six values and raised, and the method returns when the parent's Raise call
        /// returns. Passing parent without this. names the same field.
        /// </summary>
        public virtual void OnMouseUp(cyvoTia.IphSchemaX theSchema, cyvoTia.TxSchemaSubComp theSubComponent, int button, int shift, int x, int y)
        {
            IphSchemaXEvents_OnMouseUpEvent e = new IphSchemaXEvents_OnMouseUpEvent(theSchema, theSubComponent, button, shift, x, y);
            this.parent.RaiseOnOnMouseUp(parent, e);
        }

        public virtual void OnMouseMove(cyvoTia.IphSchemaX theSchema, cyvoTia.TxSchemaSubComp theSubComponent, int shift, int x, int y)
        {
            IphSchemaXEvents_OnMouseMoveEvent e = new IphSchemaXEvents_OnMouseMoveEvent(theSchema, theSubComponent, shift, x, y);
            this.parent.RaiseOnOnMouseMove(parent, e);
        }

        /// <summary>
        /// The draw callbacks pass the rectangle as ints in left, top, right, bottom order,
        /// followed by theHDC; the method forwards them unchanged and writes nothing back.
        /// </summary>
        public virtual void OnSchemaAreaDrawBackground(cyvoTia.phSchemaX theSchema, int left, int top, int right, int bottom, int theHDC)
        {
            IphSchemaXEvents_OnSchemaAreaDrawBackgroundEvent e = new IphSchemaXEvents_OnSchemaAreaDrawBackgroundEvent(theSchema, left, top, right, bottom, theHDC);
            this.parent.RaiseOnOnSchemaAreaDrawBackground(this.parent, e);

        }

        public virtual void OnSchemaAreaDrawForeground(cyvoTia.phSchemaX theSchema, int left, int top, int right, int bottom, int theHDC)
        {
            IphSchemaXEvents_OnSchemaAreaDrawForegroundEvent e = new IphSchemaXEvents_OnSchemaAreaDrawForegroundEvent(theSchema, left, top, right, bottom, theHDC);
            this.parent.RaiseOnOnSchemaAreaDrawForeground(this.parent, e);

        }

        /// <summary>
        /// The caller's dwEffect is copied into the event object before raising, and e.dwEffect is
        /// written back after the handlers run. So if the caller passes 1 and a handler sets
        /// e.dwEffect to 0, the caller sees 0.
        /// </summary>
        public virtual void OnOLEDragEnter(int senderid, object dataObj, int grfKeyState, int x, int y, ref int dwEffect)
        {
            IphSchemaXEvents_OnOLEDragEnterEvent e = new IphSchemaXEvents_OnOLEDragEnterEvent(senderid, dataObj, grfKeyState, x, y, dwEffect);
            this.parent.RaiseOnOnOLEDragEnter(this.parent, e);
            // This write-back must come after the Raise call; if RaiseOnOnOLEDragEnter throws,
            // this line never runs and the caller keeps its original dwEffect.
            dwEffect = e.dwEffect;
        }

        /// <summary>
        /// Same in-and-out handling of dwEffect as OnOLEDragEnter, but with no data object; only
        /// the sender id, key state, position and effect are passed.
        /// </summary>
        public virtual void OnOLEDragOver(int senderid, int grfKeyState, int x, int y, ref int dwEffect)
        {
            IphSchemaXEvents_OnOLEDragOverEvent e = new IphSchemaXEvents_OnOLEDragOverEvent(senderid, grfKeyState, x, y, dwEffect);
            this.parent.RaiseOnOnOLEDragOver(this.parent, e);
            dwEffect = e.dwEffect;
        }

        /// <summary>
        /// Leave carries only the sender id and has no ref parameter, so nothing returns to the
        /// caller.
        /// </summary>
        public virtual void OnOLEDragLeave(int senderid)
        {
            IphSchemaXEvents_OnOLEDragLeaveEvent e = new IphSchemaXEvents_OnOLEDragLeaveEvent(senderid);
            this.parent.RaiseOnOnOLEDragLeave(this.parent, e);

        }

        /// <summary>
        /// Like the enter and over callbacks, the value a handler leaves in e.dwEffect replaces the
        /// caller's dwEffect once the raise returns.
        /// </summary>
        public virtual void OnOLEDrop(int senderid, object dataObj, int grfKeyState, int x, int y, ref int dwEffect)
        {
            IphSchemaXEvents_OnOLEDropEvent e = new IphSchemaXEvents_OnOLEDropEvent(senderid, dataObj, grfKeyState, x, y, dwEffect);
            this.parent.RaiseOnOnOLEDrop(this.parent, e);
            dwEffect = e.dwEffect;
        }

        /// <summary>
        /// Both ref parameters are object-typed, so the write-back replaces the caller's references
        /// with whatever e.theFontSize and e.theDefaultResize hold after the raise.
        /// </summary>
        public virtual void OnPrintResizeFont(cyvoTia.IphSchemaX2 theSchema, cyvoTia.TxSchemaSubComp theSubComponent, ref object theFontSize, ref object theDefaultResize)
        {
            IphSchemaXEvents_OnPrintResizeFontEvent e = new IphSchemaXEvents_OnPrintResizeFontEvent(theSchema, theSubComponent, theFontSize, theDefaultResize);
            this.parent.RaiseOnOnPrintResizeFont(this.parent, e);
            theFontSize = e.theFontSize;
            theDefaultResize = e.theDefaultResize;
        }

        /// <summary>
        /// theNewSubColPosition is passed by value, so handlers can observe it but cannot change it
        /// through this callback.
        /// </summary>
        public virtual void OnCollisionDetected(cyvoTia.phSchemaX theSchema, cyvoTia.phDataEntity_SchemaTimeX theDataEntity, int theNewSubColPosition)
        {
            IphSchemaXEvents_OnCollisionDetectedEvent e = new IphSchemaXEvents_OnCollisionDetectedEvent(theSchema, theDataEntity, theNewSubColPosition);
            this.parent.RaiseOnOnCollisionDetected(this.parent, e);
        }

        /// <summary>
        /// Four ref values travel through the event object: pageHeight, pageWidth, goahead and
        /// render. Each is copied in at construction and written back after the raise, so a handler
        /// that sets e.goahead to false makes the caller receive false.
        /// </summary>
        public virtual void OnPrintToHdcNewPage(cyvoTia.phSchemaX theSchema, int aPageNo, ref int pageHeight, ref int pageWidth, ref bool goahead, ref bool render)
        {
            IphSchemaXEvents_OnPrintToHdcNewPageEvent e = new IphSchemaXEvents_OnPrintToHdcNewPageEvent(theSchema, aPageNo, pageHeight, pageWidth, goahead, render);
            this.parent.RaiseOnOnPrintToHdcNewPage(this.parent, e);
            // All four write-backs run unconditionally, so even fields no handler touched are
            // reassigned from the event object.
            pageHeight = e.pageHeight;
            pageWidth = e.pageWidth;
            goahead = e.goahead;
            render = e.render;
        }

        /// <summary>
        /// The dates and scale go in by value and only aLimit comes back. If the caller passes
        /// false and a handler sets e.aLimit to true, the caller's flag becomes true.
        /// </summary>
        public virtual void OnLimitScaling(cyvoTia.phSchemaX caller, System.DateTime aStart, System.DateTime aStop, double aScale, ref bool aLimit)
        {
            IphSchemaXEvents_OnLimitScalingEvent e = new IphSchemaXEvents_OnLimitScalingEvent(caller, aStart, aStop, aScale, aLimit);
            this.parent.RaiseOnOnLimitScaling(this.parent, e);
            aLimit = e.aLimit;
        }

        /// <summary>
        /// key is ref while shiftState is not, so a handler may replace the key value the caller
        /// sees, for example by setting e.key to 0, but cannot change shiftState.
        /// </summary>
        public virtual void OnKeyDown(cyvoTia.phSchemaX theSchema, cyvoTia.TxSchemaSubComp theSubComponent, ref int key, int shiftState)
        {
            IphSchemaXEvents_OnKeyDownEvent e = new IphSchemaXEvents_OnKeyDownEvent(theSchema, theSubComponent, key, shiftState);
            this.parent.RaiseOnOnKeyDown(this.parent, e);
            key = e.key;

        }

        /// <summary>
        /// Unlike the two schema-area draw callbacks, this one takes theHDC before the rectangle.
        /// The constructor call keeps that order, so reordering the arguments here would shift
        /// every coordinate.
        /// </summary>
        public virtual void OnUserDrawTime(cyvoTia.phSchemaX theSchema, cyvoTia.phDataEntity_SchemaTimeX theDataEntity, int theHDC, int left, int top, int right, int bottom)
        {
            IphSchemaXEvents_OnUserDrawTimeEvent e = new IphSchemaXEvents_OnUserDrawTimeEvent(theSchema, theDataEntity, theHDC, left, top, right, bottom);
            this.parent.RaiseOnOnUserDrawTime(this.parent, e);

        }

        /// <summary>
        /// The three ...Var scaler-string callbacks share this shape. The dates go in by value,
        /// while theResult and theScalerFont are object references copied into the event and copied
        /// back after the raise.
        /// </summary>
        public virtual void OnScalerStringShortSubVar(cyvoTia.phSchemaX theSchema, System.DateTime theDate, System.DateTime theStep, ref object theResult, ref object theScalerFont)
        {
            IphSchemaXEvents_OnScalerStringShortSubVarEvent e = new IphSchemaXEvents_OnScalerStringShortSubVarEvent(theSchema, theDate, theStep, theResult, theScalerFont);
            this.parent.RaiseOnOnScalerStringShortSubVar(this.parent, e);
            theResult = e.theResult;
            theScalerFont = e.theScalerFont;
        }

        /// <summary>
        /// Same round trip as OnScalerStringShortSubVar; only the event type and Raise method
        /// differ.
        /// </summary>
        public virtual void OnScalerStringShortVar(cyvoTia.phSchemaX theSchema, System.DateTime theDate, System.DateTime theStep, ref object theResult, ref object theScalerFont)
        {
            IphSchemaXEvents_OnScalerStringShortVarEvent e = new IphSchemaXEvents_OnScalerStringShortVarEvent(theSchema, theDate, theStep, theResult, theScalerFont);
            this.parent.RaiseOnOnScalerStringShortVar(this.parent, e);
            theResult = e.theResult;
            theScalerFont = e.theScalerFont;

        }

        /// <summary>
        /// Same round trip as the other ...Var callbacks, routed to RaiseOnOnScalerStringLongVar.
        /// </summary>
        public virtual void OnScalerStringLongVar(cyvoTia.phSchemaX theSchema, System.DateTime theDate, System.DateTime theStep, ref object theResult, ref object theScalerFont)
        {
            IphSchemaXEvents_OnScalerStringLongVarEvent e = new IphSchemaXEvents_OnScalerStringLongVarEvent(theSchema, theDate, theStep, theResult, theScalerFont);
            this.parent.RaiseOnOnScalerStringLongVar(this.parent, e);
            theResult = e.theResult;
            theScalerFont = e.theScalerFont;
        }

        /// <summary>
        /// The index goes in by value, and the string in e.resultParam after the raise becomes the
        /// caller's resultParam. If a handler sets it to "Start", the caller gets "Start".
        /// </summary>
        public virtual void OnHeaderFromColumn(int index, ref string resultParam)
        {
            IphSchemaXEvents_OnHeaderFromColumnEvent e = new IphSchemaXEvents_OnHeaderFromColumnEvent(index, resultParam);
            this.parent.RaiseOnOnHeaderFromColumn(this.parent, e);
            resultParam = e.resultParam;
        }

        /// <summary>
        /// This callback and the ones after it up to OnResize carry only the schema and have no ref
        /// parameter, so they are pure notifications.
        /// </summary>
        public virtual void OnScalerChange(cyvoTia.IphSchemaX theSchema)
        {
            IphSchemaXEvents_OnScalerChangeEvent e = new IphSchemaXEvents_OnScalerChangeEvent(theSchema);
            this.parent.RaiseOnOnScalerChange(this.parent, e);
        }

        public virtual void OnSelectionChanged(cyvoTia.IphSchemaX theSchema)
        {
            IphSchemaXEvents_OnSelectionChangedEvent e = new IphSchemaXEvents_OnSelectionChangedEvent(theSchema);
            this.parent.RaiseOnOnSelectionChanged(this.parent, e);
        }

        public virtual void OnClick(cyvoTia.IphSchemaX theSchema)
        {
            IphSchemaXEvents_OnClickEvent e = new IphSchemaXEvents_OnClickEvent(theSchema);
            this.parent.RaiseOnOnClick(this.parent, e);
        }

        public virtual void OnDblClick(cyvoTia.IphSchemaX theSchema)
        {
            IphSchemaXEvents_OnDblClickEvent e = new IphSchemaXEvents_OnDblClickEvent(theSchema);
            this.parent.RaiseOnOnDblClick(this.parent, e);
        }

        public virtual void OnResize(cyvoTia.IphSchemaX theSchema)
        {
            IphSchemaXEvents_OnResizeEvent e = new IphSchemaXEvents_OnResizeEvent(theSchema);
            this.parent.RaiseOnOnResize(this.parent, e);
        }

        /// <summary>
        /// There is no ref parameter, so nothing flows back to the caller through this method's
        /// signature.
        /// </summary>
        public virtual void OnInitColumnDataObject(cyvoTia.IphSchemaX theSchema, cyvoTia.phDataEntity_SchemaColumnX theDataEntity_SchemaColumn)
        {
            IphSchemaXEvents_OnInitColumnDataObjectEvent e = new IphSchemaXEvents_OnInitColumnDataObjectEvent(theSchema, theDataEntity_SchemaColumn);
            this.parent.RaiseOnOnInitColumnDataObject(this.parent, e);
        }

        /// <summary>
        /// Five values make the round trip: the four rectangle edges and resultParam. If a handler
        /// sets e.left to 10 and e.resultParam to true, the caller gets left 10 and resultParam
        /// true. Edges the handler leaves alone are still reassigned from the event object.
        /// </summary>
        public virtual void OnGetDrawingRect(cyvoTia.IphSchemaX theSchema, cyvoTia.IphDataEntity theDataEntity, ref int left, ref int top, ref int right, ref int bottom, ref bool resultParam)
        {
            IphSchemaXEvents_OnGetDrawingRectEvent e = new IphSchemaXEvents_OnGetDrawingRectEvent(theSchema, theDataEntity, left, top, right, bottom, resultParam);
            this.parent.RaiseOnOnGetDrawingRect(this.parent, e);
            left = e.left;
            top = e.top;
            right = e.right;
            bottom = e.bottom;
            resultParam = e.resultParam;

        }

        public virtual void OnSchemaHintInfo(cyvoTia.IphSchemaX theSchema, cyvoTia.phDataEntity_SchemaTimeX theObject, System.DateTime theStart, System.DateTime theLength, int x, int y)
        {
            IphSchemaXEvents_OnSchemaHintInfoEvent e = new IphSchemaXEvents_OnSchemaHintInfoEvent(theSchema, theObject, theStart, theLength, x, y);
            this.parent.RaiseOnOnSchemaHintInfo(this.parent, e);

        }

        /// <summary>
        /// The header drag callbacks for start, end and drop pass no ref values; only
        /// OnHeaderDragOver among them returns one.
        /// </summary>
        public virtual void OnHeaderStartDrag(cyvoTia.IphSchemaX theSchema, cyvoTia.phDataEntity_SchemaColumnX theDataEntity_SchemaColumn)
        {
            IphSchemaXEvents_OnHeaderStartDragEvent e = new IphSchemaXEvents_OnHeaderStartDragEvent(theSchema, theDataEntity_SchemaColumn);
            this.parent.RaiseOnOnHeaderStartDrag(this.parent, e);
        }

        public virtual void OnHeaderEndDrag(cyvoTia.IphSchemaX theSchema)
        {
            IphSchemaXEvents_OnHeaderEndDragEvent e = new IphSchemaXEvents_OnHeaderEndDragEvent(theSchema);
            this.parent.RaiseOnOnHeaderEndDrag(this.parent, e);
        }

        /// <summary>
        /// The caller's theAccept goes into the event, and whatever e.theAccept holds after the
        /// raise replaces it.
        /// </summary>
        public virtual void OnHeaderDragOver(cyvoTia.IphSchemaX theSchema, cyvoTia.phDataEntity_SchemaColumnX theDataEntity_SchemaColumn, ref bool theAccept)
        {
            IphSchemaXEvents_OnHeaderDragOverEvent e = new IphSchemaXEvents_OnHeaderDragOverEvent(theSchema, theDataEntity_SchemaColumn, theAccept);
            this.parent.RaiseOnOnHeaderDragOver(this.parent, e);
            theAccept = e.theAccept;
        }

        public virtual void OnHeaderDragDrop(cyvoTia.IphSchemaX theSchema, cyvoTia.phDataEntity_SchemaColumnX theDataEntity_SchemaColumn)
        {
            IphSchemaXEvents_OnHeaderDragDropEvent e = new IphSchemaXEvents_OnHeaderDragDropEvent(theSchema, theDataEntity_SchemaColumn);
            this.parent.RaiseOnOnHeaderDragDrop(this.parent, e);
        }

        /// <summary>
        /// theCurrentSize is by value and only theSizeToSet comes back. If the caller passes 80 and
        /// a handler sets e.theSizeToSet to 120, the caller receives 120.
        /// </summary>
        public virtual void OnUserDecideColSize(cyvoTia.IphSchemaX theSchema, cyvoTia.phDataEntity_SchemaColumnX theInitiatingColumn, cyvoTia.phDataEntity_SchemaColumnX theColumnToSet, int theCurrentSize, ref int theSizeToSet)
        {
            IphSchemaXEvents_OnUserDecideColSizeEvent e = new IphSchemaXEvents_OnUserDecideColSizeEvent(theSchema, theInitiatingColumn, theColumnToSet, theCurrentSize, theSizeToSet);
            this.parent.RaiseOnOnUserDecideColSize(this.parent, e);
            theSizeToSet = e.theSizeToSet;
        }

        /// <summary>
        /// theOldCol is by value and theNewCol is ref, so handlers can change only the new column.
        /// For example, with old 2 and new 3, a handler that sets e.theNewCol to 4 makes the caller
        /// get 4.
        /// </summary>
        public virtual void OnSwitchCol(cyvoTia.IphSchemaX theSchema, cyvoTia.phDataEntity_SchemaTimeX theDataEntity, int theOldCol, ref int theNewCol)
        {
            IphSchemaXEvents_OnSwitchColEvent e = new IphSchemaXEvents_OnSwitchColEvent(theSchema, theDataEntity, theOldCol, theNewCol);
            this.parent.RaiseOnOnSwitchCol(this.parent, e);
            theNewCol = e.theNewCol;
        }

        public virtual void OnChangeDataEntity_SchemaTime(cyvoTia.IphSchemaX theSchema, cyvoTia.phDataEntity_SchemaTimeX theDataEntity)
        {
            IphSchemaXEvents_OnChangeDataEntity_SchemaTimeEvent e = new IphSchemaXEvents_OnChangeDataEntity_SchemaTimeEvent(theSchema, theDataEntity);
            this.parent.RaiseOnOnChangeDataEntity_SchemaTime(this.parent, e);
        }

        /// <summary>
        /// Two flags come back, runDefault first and then resultParam. Both are written back even
        /// when no handler changes them.
        /// </summary>
        public virtual void OnIsVisible(cyvoTia.IphSchemaX theSchema, cyvoTia.phDataEntity_SchemaTimeX theDataEntity, ref bool runDefault, ref bool resultParam)
        {
            IphSchemaXEvents_OnIsVisibleEvent e = new IphSchemaXEvents_OnIsVisibleEvent(theSchema, theDataEntity, runDefault, resultParam);
            this.parent.RaiseOnOnIsVisible(this.parent, e);
            runDefault = e.runDefault;
            resultParam = e.resultParam;
        }

        /// <summary>
        /// This callback and the later ...SchemaTime and ...Column ones take no ref parameters;
        /// they hand the data list or entity to the handlers and return nothing.
        /// </summary>
        public virtual void OnContentChangedSchemaTime(cyvoTia.IphSchemaX theSchema, cyvoTia.phDataList_SchemaX thephDataList)
        {
            IphSchemaXEvents_OnContentChangedSchemaTimeEvent e = new IphSchemaXEvents_OnContentChangedSchemaTimeEvent(theSchema, thephDataList);
            this.parent.RaiseOnOnContentChangedSchemaTime(this.parent, e);
        }

        public virtual void OnSelectionChangedSchemaTime(cyvoTia.IphSchemaX theSchema, cyvoTia.phDataList_SchemaX thephDataList, cyvoTia.phDataEntity_SchemaTimeX theDataEntity)
        {
            IphSchemaXEvents_OnSelectionChangedSchemaTimeEvent e = new IphSchemaXEvents_OnSelectionChangedSchemaTimeEvent(theSchema, thephDataList, theDataEntity);
            this.parent.RaiseOnOnSelectionChangedSchemaTime(this.parent, e);

        }

        public virtual void OnDeleteItemSchemaTime(cyvoTia.IphSchemaX theSchema, cyvoTia.phDataEntity_SchemaTimeX theDataEntity)
        {
            IphSchemaXEvents_OnDeleteItemSchemaTimeEvent e = new IphSchemaXEvents_OnDeleteItemSchemaTimeEvent(theSchema, theDataEntity);
            this.parent.RaiseOnOnDeleteItemSchemaTime(this.parent, e);
        }

        public virtual void OnInsertItemSchemaTime(cyvoTia.IphSchemaX theSchema, cyvoTia.phDataEntity_SchemaTimeX theDataEntity)
        {
            IphSchemaXEvents_OnInsertItemSchemaTimeEvent e = new IphSchemaXEvents_OnInsertItemSchemaTimeEvent(theSchema, theDataEntity);
            this.parent.RaiseOnOnInsertItemSchemaTime(this.parent, e);
        }

        public virtual void OnValueChangedSchemaTime(cyvoTia.IphSchemaX theSchema, cyvoTia.phDataEntity_SchemaTimeX theDataEntity)
        {
            IphSchemaXEvents_OnValueChangedSchemaTimeEvent e = new IphSchemaXEvents_OnValueChangedSchemaTimeEvent(theSchema, theDataEntity);
            this.parent.RaiseOnOnValueChangedSchemaTime(this.parent, e);
        }

        /// <summary>
        /// With no ref parameter, nothing a handler does to the event object reaches the caller
        /// through this method.
        /// </summary>
        public virtual void OnBeforeCanEditSchemaTime(cyvoTia.IphSchemaX theSchema, cyvoTia.phDataEntity_SchemaTimeX theDataEntity)
        {
            IphSchemaXEvents_OnBeforeCanEditSchemaTimeEvent e = new IphSchemaXEvents_OnBeforeCanEditSchemaTimeEvent(theSchema, theDataEntity);
            this.parent.RaiseOnOnBeforeCanEditSchemaTime(this.parent, e);
        }

        public virtual void OnContentChangedColumn(cyvoTia.IphSchemaX theSchema, cyvoTia.phDataList_SchemaX thephDataList)
        {
            IphSchemaXEvents_OnContentChangedColumnEvent e = new IphSchemaXEvents_OnContentChangedColumnEvent(theSchema, thephDataList);
            this.parent.RaiseOnOnContentChangedColumn(this.parent, e);
        }

        public virtual void OnSelectionChangedColumn(cyvoTia.IphSchemaX theSchema, cyvoTia.phDataList_SchemaX thephDataList, cyvoTia.phDataEntity_SchemaColumnX theDataEntity)
        {
            IphSchemaXEvents_OnSelectionChangedColumnEvent e = new IphSchemaXEvents_OnSelectionChangedColumnEvent(theSchema, thephDataList, theDataEntity);
            this.parent.RaiseOnOnSelectionChangedColumn(this.parent, e);
        }

        public virtual void OnDeleteItemColumn(cyvoTia.IphSchemaX theSchema, cyvoTia.phDataEntity_SchemaColumnX theDataEntity)
        {
            IphSchemaXEvents_OnDeleteItemColumnEvent e = new IphSchemaXEvents_OnDeleteItemColumnEvent(theSchema, theDataEntity);
            this.parent.RaiseOnOnDeleteItemColumn(this.parent, e);
        }

        public virtual void OnInsertItemColumn(cyvoTia.IphSchemaX theSchema, cyvoTia.phDataEntity_SchemaColumnX theDataEntity)
        {
            IphSchemaXEvents_OnInsertItemColumnEvent e = new IphSchemaXEvents_OnInsertItemColumnEvent(theSchema, theDataEntity);
            this.parent.RaiseOnOnInsertItemColumn(this.parent, e);
        }

        public virtual void OnValueChangedColumn(cyvoTia.IphSchemaX theSchema, cyvoTia.phDataEntity_SchemaColumnX theDataEntity)
        {
            IphSchemaXEvents_OnValueChangedColumnEvent e = new IphSchemaXEvents_OnValueChangedColumnEvent(theSchema, theDataEntity);
            this.parent.RaiseOnOnValueChangedColumn(this.parent, e);
        }

        /// <summary>
        /// Same as OnBeforeCanEditSchemaTime: no ref parameter, so nothing returns through the
        /// signature.
        /// </summary>
        public virtual void OnBeforeCanEditColumn(cyvoTia.IphSchemaX theSchema, cyvoTia.phDataEntity_SchemaColumnX theDataEntity)
        {
            IphSchemaXEvents_OnBeforeCanEditColumnEvent e = new IphSchemaXEvents_OnBeforeCanEditColumnEvent(theSchema, theDataEntity);
            this.parent.RaiseOnOnBeforeCanEditColumn(this.parent, e);
        }

        /// <summary>
        /// Typed counterpart of OnScalerStringLongVar. It takes IphSchemaX2, theResult is a string
        /// and theScalerFont an int, and both are copied into the event and back after the raise.
        /// </summary>
        public virtual void OnScalerStringLong(cyvoTia.IphSchemaX2 theSchema, System.DateTime theDate, System.DateTime theStep, ref string theResult, ref int theScalerFont)
        {
            IphSchemaXEvents_OnScalerStringLongEvent e = new IphSchemaXEvents_OnScalerStringLongEvent(theSchema, theDate, theStep, theResult, theScalerFont);
            this.parent.RaiseOnOnScalerStringLong(this.parent, e);
            theResult = e.theResult;
            theScalerFont = e.theScalerFont;
        }

        /// <summary>
        /// Typed counterpart of OnScalerStringShortVar, with the same string and int round trip.
        /// </summary>
        public virtual void OnScalerStringShort(cyvoTia.IphSchemaX2 theSchema, System.DateTime theDate, System.DateTime theStep, ref string theResult, ref int theScalerFont)
        {
            IphSchemaXEvents_OnScalerStringShortEvent e = new IphSchemaXEvents_OnScalerStringShortEvent(theSchema, theDate, theStep, theResult, theScalerFont);
            this.parent.RaiseOnOnScalerStringShort(this.parent, e);
            theResult = e.theResult;
            theScalerFont = e.theScalerFont;
        }

        /// <summary>
        /// Handled like OnMouseUp: six by-value arguments, one event object and no write-back.
        /// </summary>
        public virtual void OnMouseDown(cyvoTia.IphSchemaX theSchema, cyvoTia.TxSchemaSubComp theSubComponent, int button, int shift, int x, int y)
        {
            IphSchemaXEvents_OnMouseDownEvent e = new IphSchemaXEvents_OnMouseDownEvent(theSchema, theSubComponent, button, shift, x, y);
            this.parent.RaiseOnOnMouseDown(this.parent, e);
        }
    }
}
