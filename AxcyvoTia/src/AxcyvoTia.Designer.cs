namespace AxcyvoTia {
    public class IphSchemaXEvents_OnMouseUpEvent {
        public cyvoTia.IphSchemaX @theSchema;
        public cyvoTia.TxSchemaSubComp @theSubComponent;
        public int @button;
        public int @shift;
        public int @x;
        public int @y;

        public IphSchemaXEvents_OnMouseUpEvent(cyvoTia.IphSchemaX theSchema, cyvoTia.TxSchemaSubComp theSubComponent, int button, int shift, int x, int y) {
            this.theSchema = theSchema;
            this.theSubComponent = theSubComponent;
            this.button = button;
            this.shift = shift;
            this.x = x;
            this.y = y;
        }
    }
    public class IphSchemaXEvents_OnMouseMoveEvent {
        public cyvoTia.IphSchemaX @theSchema;
        public cyvoTia.TxSchemaSubComp @theSubComponent;
        public int @shift;
        public int @x;
        public int @y;

        public IphSchemaXEvents_OnMouseMoveEvent(cyvoTia.IphSchemaX theSchema, cyvoTia.TxSchemaSubComp theSubComponent, int shift, int x, int y) {
            this.theSchema = theSchema;
            this.theSubComponent = theSubComponent;
            this.shift = shift;
            this.x = x;
            this.y = y;
        }
    }
    public class IphSchemaXEvents_OnSchemaAreaDrawBackgroundEvent {
        public cyvoTia.phSchemaX @theSchema;
        public int @left;
        public int @top;
        public int @right;
        public int @bottom;
        public int @theHDC;

        public IphSchemaXEvents_OnSchemaAreaDrawBackgroundEvent(cyvoTia.phSchemaX theSchema, int left, int top, int right, int bottom, int theHDC) {
            this.theSchema = theSchema;
            this.left = left;
            this.top = top;
            this.right = right;
            this.bottom = bottom;
            this.theHDC = theHDC;
        }
    }
    public class IphSchemaXEvents_OnSchemaAreaDrawForegroundEvent {
        public cyvoTia.phSchemaX @theSchema;
        public int @left;
        public int @top;
        public int @right;
        public int @bottom;
        public int @theHDC;

        public IphSchemaXEvents_OnSchemaAreaDrawForegroundEvent(cyvoTia.phSchemaX theSchema, int left, int top, int right, int bottom, int theHDC) {
            this.theSchema = theSchema;
            this.left = left;
            this.top = top;
            this.right = right;
            this.bottom = bottom;
            this.theHDC = theHDC;
        }
    }
    public class IphSchemaXEvents_OnOLEDragEnterEvent {
        public int @senderid;
        public object @dataObj;
        public int @grfKeyState;
        public int @x;
        public int @y;
        public int @dwEffect;

        public IphSchemaXEvents_OnOLEDragEnterEvent(int senderid, object dataObj, int grfKeyState, int x, int y, int dwEffect) {
            this.senderid = senderid;
            this.dataObj = dataObj;
            this.grfKeyState = grfKeyState;
            this.x = x;
            this.y = y;
            this.dwEffect = dwEffect;
        }
    }
    public class IphSchemaXEvents_OnOLEDragOverEvent {
        public int @senderid;
        public int @grfKeyState;
        public int @x;
        public int @y;
        public int @dwEffect;

        public IphSchemaXEvents_OnOLEDragOverEvent(int senderid, int grfKeyState, int x, int y, int dwEffect) {
            this.senderid = senderid;
            this.grfKeyState = grfKeyState;
            this.x = x;
            this.y = y;
            this.dwEffect = dwEffect;
        }
    }
    public class IphSchemaXEvents_OnOLEDragLeaveEvent {
        public int @senderid;

        public IphSchemaXEvents_OnOLEDragLeaveEvent(int senderid) {
            this.senderid = senderid;
        }
    }
    public class IphSchemaXEvents_OnOLEDropEvent {
        public int @senderid;
        public object @dataObj;
        public int @grfKeyState;
        public int @x;
        public int @y;
        public int @dwEffect;

        public IphSchemaXEvents_OnOLEDropEvent(int senderid, object dataObj, int grfKeyState, int x, int y, int dwEffect) {
            this.senderid = senderid;
            this.dataObj = dataObj;
            this.grfKeyState = grfKeyState;
            this.x = x;
            this.y = y;
            this.dwEffect = dwEffect;
        }
    }
    public class IphSchemaXEvents_OnPrintResizeFontEvent {
        public cyvoTia.IphSchemaX2 @theSchema;
        public cyvoTia.TxSchemaSubComp @theSubComponent;
        public object @theFontSize;
        public object @theDefaultResize;

        public IphSchemaXEvents_OnPrintResizeFontEvent(cyvoTia.IphSchemaX2 theSchema, cyvoTia.TxSchemaSubComp theSubComponent, object theFontSize, object theDefaultResize) {
            this.theSchema = theSchema;
            this.theSubComponent = theSubComponent;
            this.theFontSize = theFontSize;
            this.theDefaultResize = theDefaultResize;
        }
    }
    public class IphSchemaXEvents_OnCollisionDetectedEvent {
        public cyvoTia.phSchemaX @theSchema;
        public cyvoTia.phDataEntity_SchemaTimeX @theDataEntity;
        public int @theNewSubColPosition;

        public IphSchemaXEvents_OnCollisionDetectedEvent(cyvoTia.phSchemaX theSchema, cyvoTia.phDataEntity_SchemaTimeX theDataEntity, int theNewSubColPosition) {
            this.theSchema = theSchema;
            this.theDataEntity = theDataEntity;
            this.theNewSubColPosition = theNewSubColPosition;
        }
    }
    public class IphSchemaXEvents_OnPrintToHdcNewPageEvent {
        public cyvoTia.phSchemaX @theSchema;
        public int @aPageNo;
        public int @pageHeight;
        public int @pageWidth;
        public bool @goahead;
        public bool @render;

        public IphSchemaXEvents_OnPrintToHdcNewPageEvent(cyvoTia.phSchemaX theSchema, int aPageNo, int pageHeight, int pageWidth, bool goahead, bool render) {
            this.theSchema = theSchema;
            this.aPageNo = aPageNo;
            this.pageHeight = pageHeight;
            this.pageWidth = pageWidth;
            this.goahead = goahead;
            this.render = render;
        }
    }
    public class IphSchemaXEvents_OnLimitScalingEvent {
        public cyvoTia.phSchemaX @caller;
        public System.DateTime @aStart;
        public System.DateTime @aStop;
        public double @aScale;
        public bool @aLimit;

        public IphSchemaXEvents_OnLimitScalingEvent(cyvoTia.phSchemaX caller, System.DateTime aStart, System.DateTime aStop, double aScale, bool aLimit) {
            this.caller = caller;
            this.aStart = aStart;
            this.aStop = aStop;
            this.aScale = aScale;
            this.aLimit = aLimit;
        }
    }
    public class IphSchemaXEvents_OnKeyDownEvent {
        public cyvoTia.phSchemaX @theSchema;
        public cyvoTia.TxSchemaSubComp @theSubComponent;
        public int @key;
        public int @shiftState;

        public IphSchemaXEvents_OnKeyDownEvent(cyvoTia.phSchemaX theSchema, cyvoTia.TxSchemaSubComp theSubComponent, int key, int shiftState) {
            this.theSchema = theSchema;
            this.theSubComponent = theSubComponent;
            this.key = key;
            this.shiftState = shiftState;
        }
    }
    public class IphSchemaXEvents_OnUserDrawTimeEvent {
        public cyvoTia.phSchemaX @theSchema;
        public cyvoTia.phDataEntity_SchemaTimeX @theDataEntity;
        public int @theHDC;
        public int @left;
        public int @top;
        public int @right;
        public int @bottom;

        public IphSchemaXEvents_OnUserDrawTimeEvent(cyvoTia.phSchemaX theSchema, cyvoTia.phDataEntity_SchemaTimeX theDataEntity, int theHDC, int left, int top, int right, int bottom) {
            this.theSchema = theSchema;
            this.theDataEntity = theDataEntity;
            this.theHDC = theHDC;
            this.left = left;
            this.top = top;
            this.right = right;
            this.bottom = bottom;
        }
    }
    public class IphSchemaXEvents_OnScalerStringShortSubVarEvent {
        public cyvoTia.phSchemaX @theSchema;
        public System.DateTime @theDate;
        public System.DateTime @theStep;
        public object @theResult;
        public object @theScalerFont;

        public IphSchemaXEvents_OnScalerStringShortSubVarEvent(cyvoTia.phSchemaX theSchema, System.DateTime theDate, System.DateTime theStep, object theResult, object theScalerFont) {
            this.theSchema = theSchema;
            this.theDate = theDate;
            this.theStep = theStep;
            this.theResult = theResult;
            this.theScalerFont = theScalerFont;
        }
    }
    public class IphSchemaXEvents_OnScalerStringShortVarEvent {
        public cyvoTia.phSchemaX @theSchema;
        public System.DateTime @theDate;
        public System.DateTime @theStep;
        public object @theResult;
        public object @theScalerFont;

        public IphSchemaXEvents_OnScalerStringShortVarEvent(cyvoTia.phSchemaX theSchema, System.DateTime theDate, System.DateTime theStep, object theResult, object theScalerFont) {
            this.theSchema = theSchema;
            this.theDate = theDate;
            this.theStep = theStep;
            this.theResult = theResult;
            this.theScalerFont = theScalerFont;
        }
    }
    public class IphSchemaXEvents_OnScalerStringLongVarEvent {
        public cyvoTia.phSchemaX @theSchema;
        public System.DateTime @theDate;
        public System.DateTime @theStep;
        public object @theResult;
        public object @theScalerFont;

        public IphSchemaXEvents_OnScalerStringLongVarEvent(cyvoTia.phSchemaX theSchema, System.DateTime theDate, System.DateTime theStep, object theResult, object theScalerFont) {
            this.theSchema = theSchema;
            this.theDate = theDate;
            this.theStep = theStep;
            this.theResult = theResult;
            this.theScalerFont = theScalerFont;
        }
    }
    public class IphSchemaXEvents_OnHeaderFromColumnEvent {
        public int @index;
        public string @resultParam;

        public IphSchemaXEvents_OnHeaderFromColumnEvent(int index, string resultParam) {
            this.index = index;
            this.resultParam = resultParam;
        }
    }
    public class IphSchemaXEvents_OnScalerChangeEvent {
        public cyvoTia.IphSchemaX @theSchema;

        public IphSchemaXEvents_OnScalerChangeEvent(cyvoTia.IphSchemaX theSchema) {
            this.theSchema = theSchema;
        }
    }
    public class IphSchemaXEvents_OnSelectionChangedEvent {
        public cyvoTia.IphSchemaX @theSchema;

        public IphSchemaXEvents_OnSelectionChangedEvent(cyvoTia.IphSchemaX theSchema) {
            this.theSchema = theSchema;
        }
    }
    public class IphSchemaXEvents_OnClickEvent {
        public cyvoTia.IphSchemaX @theSchema;

        public IphSchemaXEvents_OnClickEvent(cyvoTia.IphSchemaX theSchema) {
            this.theSchema = theSchema;
        }
    }
    public class IphSchemaXEvents_OnDblClickEvent {
        public cyvoTia.IphSchemaX @theSchema;

        public IphSchemaXEvents_OnDblClickEvent(cyvoTia.IphSchemaX theSchema) {
            this.theSchema = theSchema;
        }
    }
    public class IphSchemaXEvents_OnResizeEvent {
        public cyvoTia.IphSchemaX @theSchema;

        public IphSchemaXEvents_OnResizeEvent(cyvoTia.IphSchemaX theSchema) {
            this.theSchema = theSchema;
        }
    }
    public class IphSchemaXEvents_OnInitColumnDataObjectEvent {
        public cyvoTia.IphSchemaX @theSchema;
        public cyvoTia.phDataEntity_SchemaColumnX @theDataEntity_SchemaColumn;

        public IphSchemaXEvents_OnInitColumnDataObjectEvent(cyvoTia.IphSchemaX theSchema, cyvoTia.phDataEntity_SchemaColumnX theDataEntity_SchemaColumn) {
            this.theSchema = theSchema;
            this.theDataEntity_SchemaColumn = theDataEntity_SchemaColumn;
        }
    }
    public class IphSchemaXEvents_OnGetDrawingRectEvent {
        public cyvoTia.IphSchemaX @theSchema;
        public cyvoTia.IphDataEntity @theDataEntity;
        public int @left;
        public int @top;
        public int @right;
        public int @bottom;
        public bool @resultParam;

        public IphSchemaXEvents_OnGetDrawingRectEvent(cyvoTia.IphSchemaX theSchema, cyvoTia.IphDataEntity theDataEntity, int left, int top, int right, int bottom, bool resultParam) {
            this.theSchema = theSchema;
            this.theDataEntity = theDataEntity;
            this.left = left;
            this.top = top;
            this.right = right;
            this.bottom = bottom;
            this.resultParam = resultParam;
        }
    }
    public class IphSchemaXEvents_OnSchemaHintInfoEvent {
        public cyvoTia.IphSchemaX @theSchema;
        public cyvoTia.phDataEntity_SchemaTimeX @theObject;
        public System.DateTime @theStart;
        public System.DateTime @theLength;
        public int @x;
        public int @y;

        public IphSchemaXEvents_OnSchemaHintInfoEvent(cyvoTia.IphSchemaX theSchema, cyvoTia.phDataEntity_SchemaTimeX theObject, System.DateTime theStart, System.DateTime theLength, int x, int y) {
            this.theSchema = theSchema;
            this.theObject = theObject;
            this.theStart = theStart;
            this.theLength = theLength;
            this.x = x;
            this.y = y;
        }
    }
    public class IphSchemaXEvents_OnHeaderStartDragEvent {
        public cyvoTia.IphSchemaX @theSchema;
        public cyvoTia.phDataEntity_SchemaColumnX @theDataEntity_SchemaColumn;

        public IphSchemaXEvents_OnHeaderStartDragEvent(cyvoTia.IphSchemaX theSchema, cyvoTia.phDataEntity_SchemaColumnX theDataEntity_SchemaColumn) {
            this.theSchema = theSchema;
            this.theDataEntity_SchemaColumn = theDataEntity_SchemaColumn;
        }
    }
    public class IphSchemaXEvents_OnHeaderEndDragEvent {
        public cyvoTia.IphSchemaX @theSchema;

        public IphSchemaXEvents_OnHeaderEndDragEvent(cyvoTia.IphSchemaX theSchema) {
            this.theSchema = theSchema;
        }
    }
    public class IphSchemaXEvents_OnHeaderDragOverEvent {
        public cyvoTia.IphSchemaX @theSchema;
        public cyvoTia.phDataEntity_SchemaColumnX @theDataEntity_SchemaColumn;
        public bool @theAccept;

        public IphSchemaXEvents_OnHeaderDragOverEvent(cyvoTia.IphSchemaX theSchema, cyvoTia.phDataEntity_SchemaColumnX theDataEntity_SchemaColumn, bool theAccept) {
            this.theSchema = theSchema;
            this.theDataEntity_SchemaColumn = theDataEntity_SchemaColumn;
            this.theAccept = theAccept;
        }
    }
    public class IphSchemaXEvents_OnHeaderDragDropEvent {
        public cyvoTia.IphSchemaX @theSchema;
        public cyvoTia.phDataEntity_SchemaColumnX @theDataEntity_SchemaColumn;

        public IphSchemaXEvents_OnHeaderDragDropEvent(cyvoTia.IphSchemaX theSchema, cyvoTia.phDataEntity_SchemaColumnX theDataEntity_SchemaColumn) {
            this.theSchema = theSchema;
            this.theDataEntity_SchemaColumn = theDataEntity_SchemaColumn;
        }
    }
    public class IphSchemaXEvents_OnUserDecideColSizeEvent {
        public cyvoTia.IphSchemaX @theSchema;
        public cyvoTia.phDataEntity_SchemaColumnX @theInitiatingColumn;
        public cyvoTia.phDataEntity_SchemaColumnX @theColumnToSet;
        public int @theCurrentSize;
        public int @theSizeToSet;

        public IphSchemaXEvents_OnUserDecideColSizeEvent(cyvoTia.IphSchemaX theSchema, cyvoTia.phDataEntity_SchemaColumnX theInitiatingColumn, cyvoTia.phDataEntity_SchemaColumnX theColumnToSet, int theCurrentSize, int theSizeToSet) {
            this.theSchema = theSchema;
            this.theInitiatingColumn = theInitiatingColumn;
            this.theColumnToSet = theColumnToSet;
            this.theCurrentSize = theCurrentSize;
            this.theSizeToSet = theSizeToSet;
        }
    }
    public class IphSchemaXEvents_OnSwitchColEvent {
        public cyvoTia.IphSchemaX @theSchema;
        public cyvoTia.phDataEntity_SchemaTimeX @theDataEntity;
        public int @theOldCol;
        public int @theNewCol;

        public IphSchemaXEvents_OnSwitchColEvent(cyvoTia.IphSchemaX theSchema, cyvoTia.phDataEntity_SchemaTimeX theDataEntity, int theOldCol, int theNewCol) {
            this.theSchema = theSchema;
            this.theDataEntity = theDataEntity;
            this.theOldCol = theOldCol;
            this.theNewCol = theNewCol;
        }
    }
    public class IphSchemaXEvents_OnChangeDataEntity_SchemaTimeEvent {
        public cyvoTia.IphSchemaX @theSchema;
        public cyvoTia.phDataEntity_SchemaTimeX @theDataEntity;

        public IphSchemaXEvents_OnChangeDataEntity_SchemaTimeEvent(cyvoTia.IphSchemaX theSchema, cyvoTia.phDataEntity_SchemaTimeX theDataEntity) {
            this.theSchema = theSchema;
            this.theDataEntity = theDataEntity;
        }
    }
    public class IphSchemaXEvents_OnIsVisibleEvent {
        public cyvoTia.IphSchemaX @theSchema;
        public cyvoTia.phDataEntity_SchemaTimeX @theDataEntity;
        public bool @runDefault;
        public bool @resultParam;

        public IphSchemaXEvents_OnIsVisibleEvent(cyvoTia.IphSchemaX theSchema, cyvoTia.phDataEntity_SchemaTimeX theDataEntity, bool runDefault, bool resultParam) {
            this.theSchema = theSchema;
            this.theDataEntity = theDataEntity;
            this.runDefault = runDefault;
            this.resultParam = resultParam;
        }
    }
    public class IphSchemaXEvents_OnContentChangedSchemaTimeEvent {
        public cyvoTia.IphSchemaX @theSchema;
        public cyvoTia.phDataList_SchemaX @thephDataList;

        public IphSchemaXEvents_OnContentChangedSchemaTimeEvent(cyvoTia.IphSchemaX theSchema, cyvoTia.phDataList_SchemaX thephDataList) {
            this.theSchema = theSchema;
            this.thephDataList = thephDataList;
        }
    }
    public class IphSchemaXEvents_OnSelectionChangedSchemaTimeEvent {
        public cyvoTia.IphSchemaX @theSchema;
        public cyvoTia.phDataList_SchemaX @thephDataList;
        public cyvoTia.phDataEntity_SchemaTimeX @theDataEntity;

        public IphSchemaXEvents_OnSelectionChangedSchemaTimeEvent(cyvoTia.IphSchemaX theSchema, cyvoTia.phDataList_SchemaX thephDataList, cyvoTia.phDataEntity_SchemaTimeX theDataEntity) {
            this.theSchema = theSchema;
            this.thephDataList = thephDataList;
            this.theDataEntity = theDataEntity;
        }
    }
    public class IphSchemaXEvents_OnDeleteItemSchemaTimeEvent {
        public cyvoTia.IphSchemaX @theSchema;
        public cyvoTia.phDataEntity_SchemaTimeX @theDataEntity;

        public IphSchemaXEvents_OnDeleteItemSchemaTimeEvent(cyvoTia.IphSchemaX theSchema, cyvoTia.phDataEntity_SchemaTimeX theDataEntity) {
            this.theSchema = theSchema;
            this.theDataEntity = theDataEntity;
        }
    }
    public class IphSchemaXEvents_OnInsertItemSchemaTimeEvent {
        public cyvoTia.IphSchemaX @theSchema;
        public cyvoTia.phDataEntity_SchemaTimeX @theDataEntity;

        public IphSchemaXEvents_OnInsertItemSchemaTimeEvent(cyvoTia.IphSchemaX theSchema, cyvoTia.phDataEntity_SchemaTimeX theDataEntity) {
            this.theSchema = theSchema;
            this.theDataEntity = theDataEntity;
        }
    }
    public class IphSchemaXEvents_OnValueChangedSchemaTimeEvent {
        public cyvoTia.IphSchemaX @theSchema;
        public cyvoTia.phDataEntity_SchemaTimeX @theDataEntity;

        public IphSchemaXEvents_OnValueChangedSchemaTimeEvent(cyvoTia.IphSchemaX theSchema, cyvoTia.phDataEntity_SchemaTimeX theDataEntity) {
            this.theSchema = theSchema;
            this.theDataEntity = theDataEntity;
        }
    }
    public class IphSchemaXEvents_OnBeforeCanEditSchemaTimeEvent {
        public cyvoTia.IphSchemaX @theSchema;
        public cyvoTia.phDataEntity_SchemaTimeX @theDataEntity;

        public IphSchemaXEvents_OnBeforeCanEditSchemaTimeEvent(cyvoTia.IphSchemaX theSchema, cyvoTia.phDataEntity_SchemaTimeX theDataEntity) {
            this.theSchema = theSchema;
            this.theDataEntity = theDataEntity;
        }
    }
    public class IphSchemaXEvents_OnContentChangedColumnEvent {
        public cyvoTia.IphSchemaX @theSchema;
        public cyvoTia.phDataList_SchemaX @thephDataList;

        public IphSchemaXEvents_OnContentChangedColumnEvent(cyvoTia.IphSchemaX theSchema, cyvoTia.phDataList_SchemaX thephDataList) {
            this.theSchema = theSchema;
            this.thephDataList = thephDataList;
        }
    }
    public class IphSchemaXEvents_OnSelectionChangedColumnEvent {
        public cyvoTia.IphSchemaX @theSchema;
        public cyvoTia.phDataList_SchemaX @thephDataList;
        public cyvoTia.phDataEntity_SchemaColumnX @theDataEntity;

        public IphSchemaXEvents_OnSelectionChangedColumnEvent(cyvoTia.IphSchemaX theSchema, cyvoTia.phDataList_SchemaX thephDataList, cyvoTia.phDataEntity_SchemaColumnX theDataEntity) {
            this.theSchema = theSchema;
            this.thephDataList = thephDataList;
            this.theDataEntity = theDataEntity;
        }
    }
    public class IphSchemaXEvents_OnDeleteItemColumnEvent {
        public cyvoTia.IphSchemaX @theSchema;
        public cyvoTia.phDataEntity_SchemaColumnX @theDataEntity;

        public IphSchemaXEvents_OnDeleteItemColumnEvent(cyvoTia.IphSchemaX theSchema, cyvoTia.phDataEntity_SchemaColumnX theDataEntity) {
            this.theSchema = theSchema;
            this.theDataEntity = theDataEntity;
        }
    }
    public class IphSchemaXEvents_OnInsertItemColumnEvent {
        public cyvoTia.IphSchemaX @theSchema;
        public cyvoTia.phDataEntity_SchemaColumnX @theDataEntity;

        public IphSchemaXEvents_OnInsertItemColumnEvent(cyvoTia.IphSchemaX theSchema, cyvoTia.phDataEntity_SchemaColumnX theDataEntity) {
            this.theSchema = theSchema;
            this.theDataEntity = theDataEntity;
        }
    }
    public class IphSchemaXEvents_OnValueChangedColumnEvent {
        public cyvoTia.IphSchemaX @theSchema;
        public cyvoTia.phDataEntity_SchemaColumnX @theDataEntity;

        public IphSchemaXEvents_OnValueChangedColumnEvent(cyvoTia.IphSchemaX theSchema, cyvoTia.phDataEntity_SchemaColumnX theDataEntity) {
            this.theSchema = theSchema;
            this.theDataEntity = theDataEntity;
        }
    }
    public class IphSchemaXEvents_OnBeforeCanEditColumnEvent {
        public cyvoTia.IphSchemaX @theSchema;
        public cyvoTia.phDataEntity_SchemaColumnX @theDataEntity;

        public IphSchemaXEvents_OnBeforeCanEditColumnEvent(cyvoTia.IphSchemaX theSchema, cyvoTia.phDataEntity_SchemaColumnX theDataEntity) {
            this.theSchema = theSchema;
            this.theDataEntity = theDataEntity;
        }
    }
    public class IphSchemaXEvents_OnScalerStringLongEvent {
        public cyvoTia.IphSchemaX2 @theSchema;
        public System.DateTime @theDate;
        public System.DateTime @theStep;
        public string @theResult;
        public int @theScalerFont;

        public IphSchemaXEvents_OnScalerStringLongEvent(cyvoTia.IphSchemaX2 theSchema, System.DateTime theDate, System.DateTime theStep, string theResult, int theScalerFont) {
            this.theSchema = theSchema;
            this.theDate = theDate;
            this.theStep = theStep;
            this.theResult = theResult;
            this.theScalerFont = theScalerFont;
        }
    }
    public class IphSchemaXEvents_OnScalerStringShortEvent {
        public cyvoTia.IphSchemaX2 @theSchema;
        public System.DateTime @theDate;
        public System.DateTime @theStep;
        public string @theResult;
        public int @theScalerFont;

        public IphSchemaXEvents_OnScalerStringShortEvent(cyvoTia.IphSchemaX2 theSchema, System.DateTime theDate, System.DateTime theStep, string theResult, int theScalerFont) {
            this.theSchema = theSchema;
            this.theDate = theDate;
            this.theStep = theStep;
            this.theResult = theResult;
            this.theScalerFont = theScalerFont;
        }
    }
    public class IphSchemaXEvents_OnMouseDownEvent {
        public cyvoTia.IphSchemaX @theSchema;
        public cyvoTia.TxSchemaSubComp @theSubComponent;
        public int @button;
        public int @shift;
        public int @x;
        public int @y;

        public IphSchemaXEvents_OnMouseDownEvent(cyvoTia.IphSchemaX theSchema, cyvoTia.TxSchemaSubComp theSubComponent, int button, int shift, int x, int y) {
            this.theSchema = theSchema;
            this.theSubComponent = theSubComponent;
            this.button = button;
            this.shift = shift;
            this.x = x;
            this.y = y;
        }
    }
}
