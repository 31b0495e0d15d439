/*
 * Routes events raised by a COM schema control into managed delegates. The control calls one
 * method per event through the IphSchemaXEvents interface. Each method tests its own delegate
 * field; when the field is set, it calls the delegate with the same arguments in the same order,
 * and when it is null the event is dropped. The constructor starts every delegate at null and
 * m_dwCookie at zero, so nothing is forwarded until a delegate is assigned. Because of
 * ClassInterfaceType.None, COM reaches the object only through the interfaces it implements, and
 * FHidden keeps the type hidden when the type library is browsed.
 */
namespace cyvoTia
{
    [System.Runtime.InteropServices.TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FHidden)]
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
    public sealed partial class IphSchemaXEvents_SinkHelper : IphSchemaXEvents
    {
        /// <summary>
        /// Forwards a mouse-button release together with the subComponent value. The button, shift,
        /// x and y values are handed on unchanged as plain ints.
        /// </summary>
        public void OnMouseUp(IphSchemaX schema, TxSchemaSubComp subComponent, int button, int shift, int x, int y)
        {
            // Every handler follows this pattern. The null test is the only guard, so an event
            // with no delegate attached is ignored instead of raising a NullReferenceException.
            if (null != m_OnMouseUpDelegate)
            {
                m_OnMouseUpDelegate(schema, subComponent, button, shift, x, y);
                // The method ends as soon as the delegate has run, and every handler in this class
                // ends the same way.
                return;
            }
        }
        /// <summary>
        /// This works like the mouse-up handler but has no button argument, so the delegate
        /// receives only the shift state and the coordinates.
        /// </summary>
        public void OnMouseMove(IphSchemaX schema, TxSchemaSubComp subComponent, int shift, int x, int y)
        {
            if (null != m_OnMouseMoveDelegate)
            {
                m_OnMouseMoveDelegate(schema, subComponent, shift, x, y);
                return;
            }
        }
        /// <summary>
        /// Unlike the mouse handlers, the schema is typed phSchemaX here. The hdc value and the
        /// left, top, right and bottom bounds are passed through as ints exactly as the control
        /// supplied them.
        /// </summary>
        public void OnSchemaAreaDrawBackground(phSchemaX schema, int hdc, int left, int top, int right, int bottom)
        {
            if (null != m_OnSchemaAreaDrawBackgroundDelegate)
            {
                m_OnSchemaAreaDrawBackgroundDelegate(schema, hdc, left, top, right, bottom);
                return;
            }
        }
        /// <summary>
        /// This takes the same arguments as the background handler above. Which of the two runs is
        /// decided by the control, not by this class.
        /// </summary>
        public void OnSchemaAreaDrawForeground(phSchemaX schema, int hdc, int left, int top, int right, int bottom)
        {
            if (null != m_OnSchemaAreaDrawForegroundDelegate)
            {
                m_OnSchemaAreaDrawForegroundDelegate(schema, hdc, left, top, right, bottom);
                return;
            }
        }
        /// <summary>
        /// The effect argument is passed by reference, so a delegate can write a new value and the
        /// control reads it back after this call returns. With no delegate attached, effect keeps
        /// the value the control passed in.
        /// </summary>
        public void OnOLEDragEnter(int source, object data, int keyState, int x, int y, ref int effect)
        {
            if (null != m_OnOLEDragEnterDelegate)
            {
                m_OnOLEDragEnterDelegate(source, data, keyState, x, y, ref effect);
                return;
            }
        }
        /// <summary>
        /// Drag-over has no data argument, only source, keyState and the coordinates, plus the same
        /// by-reference effect as drag-enter.
        /// </summary>
        public void OnOLEDragOver(int source, int keyState, int x, int y, ref int effect)
        {
            if (null != m_OnOLEDragOverDelegate)
            {
                m_OnOLEDragOverDelegate(source, keyState, x, y, ref effect);
                return;
            }
        }
        /// <summary>
        /// Only the source value is passed, and nothing can be written back.
        /// </summary>
        public void OnOLEDragLeave(int source)
        {
            if (null != m_OnOLEDragLeaveDelegate)
            {
                m_OnOLEDragLeaveDelegate(source);
                return;
            }
        }
        /// <summary>
        /// Drop carries the same arguments as drag-enter, including data, and reports back through
        /// the by-reference effect.
        /// </summary>
        public void OnOLEDrop(int source, object data, int keyState, int x, int y, ref int effect)
        {
            if (null != m_OnOLEDropDelegate)
            {
                m_OnOLEDropDelegate(source, data, keyState, x, y, ref effect);
                return;
            }
        }
        /// <summary>
        /// Both fonts are passed as ref object, so a delegate may replace either one, and whatever
        /// it stores is what the control sees afterwards. For this event the schema is typed
        /// IphSchemaX2.
        /// </summary>
        public void OnPrintResizeFont(IphSchemaX2 schema, TxSchemaSubComp subComponent, ref object originalFont, ref object resizedFont)
        {
            if (null != m_OnPrintResizeFontDelegate)
            {
                m_OnPrintResizeFontDelegate(schema, subComponent, ref originalFont, ref resizedFont);
                return;
            }
        }
        /// <summary>
        /// collisions is a count passed by value, so the delegate cannot change it.
        /// </summary>
        public void OnCollisionDetected(phSchemaX schema, phDataEntity_SchemaTimeX time, int collisions)
        {
            if (null != m_OnCollisionDetectedDelegate)
            {
                m_OnCollisionDetectedDelegate(schema, time, collisions);
                return;
            }
        }
        /// <summary>
        /// There are four by-reference outputs: offsetX, offsetY, printHeader and cancel. A
        /// delegate may overwrite any of them. With no delegate, all four return to the control
        /// exactly as received; for example, a cancel of false stays false.
        /// </summary>
        public void OnPrintToHdcNewPage(phSchemaX schema, int pageNumber, ref int offsetX, ref int offsetY, ref bool printHeader, ref bool cancel)
        {
            if (null != m_OnPrintToHdcNewPageDelegate)
            {
                m_OnPrintToHdcNewPageDelegate(schema, pageNumber, ref offsetX, ref offsetY, ref printHeader, ref cancel);
                return;
            }
        }
        /// <summary>
        /// cancel is the only value a delegate can send back, because start, stop and scale are
        /// passed by value. With no delegate attached, cancel keeps its incoming value.
        /// </summary>
        public void OnLimitScaling(phSchemaX schema, System.DateTime start, System.DateTime stop, double scale, ref bool cancel)
        {
            if (null != m_OnLimitScalingDelegate)
            {
                m_OnLimitScalingDelegate(schema, start, stop, scale, ref cancel);
                return;
            }
        }
        /// <summary>
        /// keyCode is by reference, so a delegate can write a different key code back to the
        /// control. shift is passed by value.
        /// </summary>
        public void OnKeyDown(phSchemaX schema, TxSchemaSubComp subComponent, ref int keyCode, int shift)
        {
            if (null != m_OnKeyDownDelegate)
            {
                m_OnKeyDownDelegate(schema, subComponent, ref keyCode, shift);
                return;
            }
        }
        /// <summary>
        /// The delegate receives the time entry plus an hdc value and bounds. Every argument is by
        /// value, so nothing is returned to the control.
        /// </summary>
        public void OnUserDrawTime(phSchemaX schema, phDataEntity_SchemaTimeX time, int hdc, int left, int top, int right, int bottom)
        {
            if (null != m_OnUserDrawTimeDelegate)
            {
                m_OnUserDrawTimeDelegate(schema, time, hdc, left, top, right, bottom);
                return;
            }
        }
        /// <summary>
        /// The three ScalerString...Var handlers pass text and width as ref object, so the delegate
        /// chooses what types to store. OnScalerStringLong and OnScalerStringShort further down use
        /// ref string and ref int instead.
        /// </summary>
        public void OnScalerStringShortSubVar(phSchemaX schema, System.DateTime start, System.DateTime stop, ref object text, ref object width)
        {
            if (null != m_OnScalerStringShortSubVarDelegate)
            {
                m_OnScalerStringShortSubVarDelegate(schema, start, stop, ref text, ref width);
                return;
            }
        }
        public void OnScalerStringShortVar(phSchemaX schema, System.DateTime start, System.DateTime stop, ref object text, ref object width)
        {
            if (null != m_OnScalerStringShortVarDelegate)
            {
                m_OnScalerStringShortVarDelegate(schema, start, stop, ref text, ref width);
                return;
            }
        }
        public void OnScalerStringLongVar(phSchemaX schema, System.DateTime start, System.DateTime stop, ref object text, ref object width)
        {
            if (null != m_OnScalerStringLongVarDelegate)
            {
                m_OnScalerStringLongVarDelegate(schema, start, stop, ref text, ref width);
                return;
            }
        }
        /// <summary>
        /// header is a ref string, so the delegate can write text for the given column index. With
        /// no delegate attached, the caller's string comes back untouched.
        /// </summary>
        public void OnHeaderFromColumn(int column, ref string header)
        {
            if (null != m_OnHeaderFromColumnDelegate)
            {
                m_OnHeaderFromColumnDelegate(column, ref header);
                return;
            }
        }
        /// <summary>
        /// The events from here through OnResize pass only the schema, so any further detail has to
        /// be read from that object.
        /// </summary>
        public void OnScalerChange(IphSchemaX schema)
        {
            if (null != m_OnScalerChangeDelegate)
            {
                m_OnScalerChangeDelegate(schema);
                return;
            }
        }
        public void OnSelectionChanged(IphSchemaX schema)
        {
            if (null != m_OnSelectionChangedDelegate)
            {
                m_OnSelectionChangedDelegate(schema);
                return;
            }
        }
        public void OnClick(IphSchemaX schema)
        {
            if (null != m_OnClickDelegate)
            {
                m_OnClickDelegate(schema);
                return;
            }
        }
        public void OnDblClick(IphSchemaX schema)
        {
            if (null != m_OnDblClickDelegate)
            {
                m_OnDblClickDelegate(schema);
                return;
            }
        }
        public void OnResize(IphSchemaX schema)
        {
            if (null != m_OnResizeDelegate)
            {
                m_OnResizeDelegate(schema);
                return;
            }
        }
        public void OnInitColumnDataObject(IphSchemaX schema, phDataEntity_SchemaColumnX column)
        {
            if (null != m_OnInitColumnDataObjectDelegate)
            {
                m_OnInitColumnDataObjectDelegate(schema, column);
                return;
            }
        }
        /// <summary>
        /// The four bounds and useRect are all by reference, so a delegate can write new bounds and
        /// set useRect. Without a delegate, the control gets back the values it sent; for example,
        /// left 10 and top 20 stay 10 and 20.
        /// </summary>
        public void OnGetDrawingRect(IphSchemaX schema, IphDataEntity dataEntity, ref int left, ref int top, ref int right, ref int bottom, ref bool useRect)
        {
            if (null != m_OnGetDrawingRectDelegate)
            {
                m_OnGetDrawingRectDelegate(schema, dataEntity, ref left, ref top, ref right, ref bottom, ref useRect);
                return;
            }
        }
        /// <summary>
        /// start and stop arrive as System.DateTime values alongside the time entry and the x and y
        /// coordinates, and all of them are by value.
        /// </summary>
        public void OnSchemaHintInfo(IphSchemaX schema, phDataEntity_SchemaTimeX time, System.DateTime start, System.DateTime stop, int x, int y)
        {
            if (null != m_OnSchemaHintInfoDelegate)
            {
                m_OnSchemaHintInfoDelegate(schema, time, start, stop, x, y);
                return;
            }
        }
        /// <summary>
        /// This is one of four header drag events. Start and drop pass a column, over adds a
        /// by-reference accept flag, and end passes the schema alone.
        /// </summary>
        public void OnHeaderStartDrag(IphSchemaX schema, phDataEntity_SchemaColumnX column)
        {
            if (null != m_OnHeaderStartDragDelegate)
            {
                m_OnHeaderStartDragDelegate(schema, column);
                return;
            }
        }
        public void OnHeaderEndDrag(IphSchemaX schema)
        {
            if (null != m_OnHeaderEndDragDelegate)
            {
                m_OnHeaderEndDragDelegate(schema);
                return;
            }
        }
        /// <summary>
        /// accept is the only output. If no delegate is attached, the flag stays as the control set
        /// it.
        /// </summary>
        public void OnHeaderDragOver(IphSchemaX schema, phDataEntity_SchemaColumnX column, ref bool accept)
        {
            if (null != m_OnHeaderDragOverDelegate)
            {
                m_OnHeaderDragOverDelegate(schema, column, ref accept);
                return;
            }
        }
        public void OnHeaderDragDrop(IphSchemaX schema, phDataEntity_SchemaColumnX column)
        {
            if (null != m_OnHeaderDragDropDelegate)
            {
                m_OnHeaderDragDropDelegate(schema, column);
                return;
            }
        }
        /// <summary>
        /// requestedWidth is by value and width is by reference. If the delegate sets width to
        /// requestedWidth, a request of 120 returns 120. If it writes nothing, width keeps whatever
        /// the control passed.
        /// </summary>
        public void OnUserDecideColSize(IphSchemaX schema, phDataEntity_SchemaColumnX column, phDataEntity_SchemaColumnX nextColumn, int requestedWidth, ref int width)
        {
            if (null != m_OnUserDecideColSizeDelegate)
            {
                m_OnUserDecideColSizeDelegate(schema, column, nextColumn, requestedWidth, ref width);
                return;
            }
        }
        /// <summary>
        /// oldColumn is by value while newColumn is by reference, so a delegate can write a
        /// different column index back to the control.
        /// </summary>
        public void OnSwitchCol(IphSchemaX schema, phDataEntity_SchemaTimeX time, int oldColumn, ref int newColumn)
        {
            if (null != m_OnSwitchColDelegate)
            {
                m_OnSwitchColDelegate(schema, time, oldColumn, ref newColumn);
                return;
            }
        }
        public void OnChangeDataEntity_SchemaTime(IphSchemaX schema, phDataEntity_SchemaTimeX time)
        {
            if (null != m_OnChangeDataEntity_SchemaTimeDelegate)
            {
                m_OnChangeDataEntity_SchemaTimeDelegate(schema, time);
                return;
            }
        }
        /// <summary>
        /// There are two outputs, visible and handled. Both return unchanged when no delegate is
        /// set, so the values the control passed in stand.
        /// </summary>
        public void OnIsVisible(IphSchemaX schema, phDataEntity_SchemaTimeX time, ref bool visible, ref bool handled)
        {
            if (null != m_OnIsVisibleDelegate)
            {
                m_OnIsVisibleDelegate(schema, time, ref visible, ref handled);
                return;
            }
        }
        /// <summary>
        /// The SchemaTime events and the Column events below form parallel sets. The first set
        /// passes phDataEntity_SchemaTimeX items and the second passes phDataEntity_SchemaColumnX
        /// items, while both pass the list as phDataList_SchemaX.
        /// </summary>
        public void OnContentChangedSchemaTime(IphSchemaX schema, phDataList_SchemaX list)
        {
            if (null != m_OnContentChangedSchemaTimeDelegate)
            {
                m_OnContentChangedSchemaTimeDelegate(schema, list);
                return;
            }
        }
        public void OnSelectionChangedSchemaTime(IphSchemaX schema, phDataList_SchemaX list, phDataEntity_SchemaTimeX time)
        {
            if (null != m_OnSelectionChangedSchemaTimeDelegate)
            {
                m_OnSelectionChangedSchemaTimeDelegate(schema, list, time);
                return;
            }
        }
        public void OnDeleteItemSchemaTime(IphSchemaX schema, phDataEntity_SchemaTimeX time)
        {
            if (null != m_OnDeleteItemSchemaTimeDelegate)
            {
                m_OnDeleteItemSchemaTimeDelegate(schema, time);
                return;
            }
        }
        public void OnInsertItemSchemaTime(IphSchemaX schema, phDataEntity_SchemaTimeX time)
        {
            if (null != m_OnInsertItemSchemaTimeDelegate)
            {
                m_OnInsertItemSchemaTimeDelegate(schema, time);
                return;
            }
        }
        public void OnValueChangedSchemaTime(IphSchemaX schema, phDataEntity_SchemaTimeX time)
        {
            if (null != m_OnValueChangedSchemaTimeDelegate)
            {
                m_OnValueChangedSchemaTimeDelegate(schema, time);
                return;
            }
        }
        public void OnBeforeCanEditSchemaTime(IphSchemaX schema, phDataEntity_SchemaTimeX time)
        {
            if (null != m_OnBeforeCanEditSchemaTimeDelegate)
            {
                m_OnBeforeCanEditSchemaTimeDelegate(schema, time);
                return;
            }
        }
        public void OnContentChangedColumn(IphSchemaX schema, phDataList_SchemaX list)
        {
            if (null != m_OnContentChangedColumnDelegate)
            {
                m_OnContentChangedColumnDelegate(schema, list);
                return;
            }
        }
        public void OnSelectionChangedColumn(IphSchemaX schema, phDataList_SchemaX list, phDataEntity_SchemaColumnX column)
        {
            if (null != m_OnSelectionChangedColumnDelegate)
            {
                m_OnSelectionChangedColumnDelegate(schema, list, column);
                return;
            }
        }
        public void OnDeleteItemColumn(IphSchemaX schema, phDataEntity_SchemaColumnX column)
        {
            if (null != m_OnDeleteItemColumnDelegate)
            {
                m_OnDeleteItemColumnDelegate(schema, column);
                return;
            }
        }
        public void OnInsertItemColumn(IphSchemaX schema, phDataEntity_SchemaColumnX column)
        {
            if (null != m_OnInsertItemColumnDelegate)
            {
                m_OnInsertItemColumnDelegate(schema, column);
                return;
            }
        }
        public void OnValueChangedColumn(IphSchemaX schema, phDataEntity_SchemaColumnX column)
        {
            if (null != m_OnValueChangedColumnDelegate)
            {
                m_OnValueChangedColumnDelegate(schema, column);
                return;
            }
        }
        public void OnBeforeCanEditColumn(IphSchemaX schema, phDataEntity_SchemaColumnX column)
        {
            if (null != m_OnBeforeCanEditColumnDelegate)
            {
                m_OnBeforeCanEditColumnDelegate(schema, column);
                return;
            }
        }
        /// <summary>
        /// This is the typed counterpart of OnScalerStringLongVar: text is a ref string, width is a
        /// ref int, and the schema is IphSchemaX2.
        /// </summary>
        public void OnScalerStringLong(IphSchemaX2 schema, System.DateTime start, System.DateTime stop, ref string text, ref int width)
        {
            if (null != m_OnScalerStringLongDelegate)
            {
                m_OnScalerStringLongDelegate(schema, start, stop, ref text, ref width);
                return;
            }
        }
        public void OnScalerStringShort(IphSchemaX2 schema, System.DateTime start, System.DateTime stop, ref string text, ref int width)
        {
            if (null != m_OnScalerStringShortDelegate)
            {
                m_OnScalerStringShortDelegate(schema, start, stop, ref text, ref width);
                return;
            }
        }
        /// <summary>
        /// The arguments match OnMouseUp, and each one is forwarded unchanged.
        /// </summary>
        public void OnMouseDown(IphSchemaX schema, TxSchemaSubComp subComponent, int button, int shift, int x, int y)
        {
            if (null != m_OnMouseDownDelegate)
            {
                m_OnMouseDownDelegate(schema, subComponent, button, shift, x, y);
                return;
            }
        }

        /// <summary>
        /// The constructor is internal, so only code in this assembly can create a sink. The body
        /// resets the cookie and all forty-nine delegate fields, one for each handler above.
        /// </summary>
        internal IphSchemaXEvents_SinkHelper()
        {
            // Zero is the starting value of m_dwCookie until other code stores a different one.
            m_dwCookie = 0;
            // Setting each delegate to null makes every handler a no-op until a delegate is
            // assigned. Class fields already start as null, so these lines state that condition
            // explicitly rather than change it.
            m_OnMouseUpDelegate = null;
            m_OnMouseMoveDelegate = null;
            m_OnSchemaAreaDrawBackgroundDelegate = null;
            m_OnSchemaAreaDrawForegroundDelegate = null;
            m_OnOLEDragEnterDelegate = null;
            m_OnOLEDragOverDelegate = null;
            m_OnOLEDragLeaveDelegate = null;
            m_OnOLEDropDelegate = null;
            m_OnPrintResizeFontDelegate = null;
            m_OnCollisionDetectedDelegate = null;
            m_OnPrintToHdcNewPageDelegate = null;
            m_OnLimitScalingDelegate = null;
            m_OnKeyDownDelegate = null;
            m_OnUserDrawTimeDelegate = null;
            m_OnScalerStringShortSubVarDelegate = null;
            m_OnScalerStringShortVarDelegate = null;
            m_OnScalerStringLongVarDelegate = null;
            m_OnHeaderFromColumnDelegate = null;
            m_OnScalerChangeDelegate = null;
            m_OnSelectionChangedDelegate = null;
            m_OnClickDelegate = null;
            m_OnDblClickDelegate = null;
            m_OnResizeDelegate = null;
            m_OnInitColumnDataObjectDelegate = null;
            m_OnGetDrawingRectDelegate = null;
            m_OnSchemaHintInfoDelegate = null;
            m_OnHeaderStartDragDelegate = null;
            m_OnHeaderEndDragDelegate = null;
            m_OnHeaderDragOverDelegate = null;
            m_OnHeaderDragDropDelegate = null;
            m_OnUserDecideColSizeDelegate = null;
            m_OnSwitchColDelegate = null;
            m_OnChangeDataEntity_SchemaTimeDelegate = null;
            m_OnIsVisibleDelegate = null;
            m_OnContentChangedSchemaTimeDelegate = null;
            m_OnSelectionChangedSchemaTimeDelegate = null;
            m_OnDeleteItemSchemaTimeDelegate = null;
            m_OnInsertItemSchemaTimeDelegate = null;
            m_OnValueChangedSchemaTimeDelegate = null;
            m_OnBeforeCanEditSchemaTimeDelegate = null;
            m_OnContentChangedColumnDelegate = null;
            m_OnSelectionChangedColumnDelegate = null;
            m_OnDeleteItemColumnDelegate = null;
            m_OnInsertItemColumnDelegate = null;
            m_OnValueChangedColumnDelegate = null;
            m_OnBeforeCanEditColumnDelegate = null;
            m_OnScalerStringLongDelegate = null;
            m_OnScalerStringShortDelegate = null;
            // m_OnMouseDownDelegate is the last field in the set. Any handler added to the
            // interface also needs its field reset in this list.
            m_OnMouseDownDelegate = null;
        }
    }
}
