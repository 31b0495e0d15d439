/*
 * Declares the managed view of a COM dual interface for a schema component. Through it a caller
 * manages columns and schema-time entities, renders into device contexts, converts between pixel
 * positions and dates, columns or schema times, and sets hidden-hour and day-type filters. None of
 * the members has a managed body: each call goes to the COM object, either through its vtable in
 * declaration order or through IDispatch using the member's DispId. Entities returned by
 * AddColumn, AddSchemaTime and the pixel lookups are interface pointers that can be passed back to
 * the Remove, ToRect and SetActiveDataEntity methods.
 */
namespace cyvoTia {
    using System;
    
    
    /// <summary>
    /// ComImport with this Guid binds the interface to an existing COM interface identity, so a
    /// cast of the COM object succeeds only if the Guid matches that identity exactly. Because the
    /// type is dual, member order defines the vtable slots. Reordering, adding or removing members
    /// shifts every later slot, so early-bound calls would reach the wrong method, while DispIds
    /// still resolve for late-bound calls.
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.GuidAttribute("22A96256-4B6D-496F-8401-35C6FEBCA03C")]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FDual | System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)]
    public interface IphSchemaX3 {
        
        /// <summary>
        /// DispId -552 is the standard OLE dispatch id for an ActiveX control's about box.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(-552)]
        void AboutBox();
        
        /// <summary>
        /// The return is marshaled as an interface pointer and arrives as a runtime callable
        /// wrapper for the new column entity; that object can later be passed to RemoveColumn or
        /// ColumnToRect.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(23)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        phDataEntity_SchemaColumnX AddColumn();
        
        /// <summary>
        /// theDrawingLayer is a 32-bit integer in-parameter; the returned time entity is the type
        /// accepted by RemoveSchemaTime, SchemaTimeToRect and SetActiveDataEntity.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(24)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        phDataEntity_SchemaTimeX AddSchemaTime([System.Runtime.InteropServices.InAttribute()] int theDrawingLayer);
        
        /// <summary>
        /// Returns the column list as a COM interface pointer rather than as a managed collection.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(25)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        phDataListColumnsX Columns();
        
        /// <summary>
        /// Read side of the pair with SetActiveDataEntity, which takes the same entity type.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(26)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        phDataEntity_SchemaTimeX ActiveDataEntity();
        
        /// <summary>
        /// Schema times are removed only by passing the entity object, whereas columns can be
        /// removed either by object here or by index through RemoveColumnInt.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(27)]
        void RemoveSchemaTime([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] phDataEntity_SchemaTimeX theTime);
        
        [System.Runtime.InteropServices.DispIdAttribute(28)]
        void RemoveColumn([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] phDataEntity_SchemaColumnX theColumn);
        
        /// <summary>
        /// Index-based counterpart of RemoveColumn. The managed side does no range check, so how an
        /// out-of-range index is handled depends entirely on the COM object.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(29)]
        void RemoveColumnInt([System.Runtime.InteropServices.InAttribute()] int theColIndex);
        
        /// <summary>
        /// The device context handle is passed as a 32-bit int, so an IntPtr hdc must be narrowed
        /// before the call. theUsedWidth and theUsedHeight are In/Out refs: the caller's values are
        /// sent in, and the values the component writes are copied back after the call. The
        /// marshaler converts the DateTime arguments to the COM DATE type.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(37)]
        void PrintToHdc(
                    [System.Runtime.InteropServices.InAttribute()] 
                    int aHDC, 
                    [System.Runtime.InteropServices.InAttribute()] 
                    int X, 
                    [System.Runtime.InteropServices.InAttribute()] 
                    int Y, 
                    [System.Runtime.InteropServices.InAttribute()] 
                    int thePixLengthOfScale, 
                    [System.Runtime.InteropServices.InAttribute()] 
                    int thePixWidthOfScale, 
                    [System.Runtime.InteropServices.InAttribute()] 
                    double xScale, 
                    [System.Runtime.InteropServices.InAttribute()] 
                    double yScale, 
                    [System.Runtime.InteropServices.InAttribute()] 
                    int theStartCol, 
                    [System.Runtime.InteropServices.InAttribute()] 
                    int theStopCol, 
                    [System.Runtime.InteropServices.InAttribute()] 
                    System.DateTime theStartDate, 
                    [System.Runtime.InteropServices.InAttribute()] 
                    System.DateTime theStopDate, 
                    [System.Runtime.InteropServices.InAttribute()] 
                    bool theFlippedView, 
                    [System.Runtime.InteropServices.InAttribute()] 
                    [System.Runtime.InteropServices.OutAttribute()] 
                    ref int theUsedWidth, 
                    [System.Runtime.InteropServices.InAttribute()] 
                    [System.Runtime.InteropServices.OutAttribute()] 
                    ref int theUsedHeight);
        
        /// <summary>
        /// HDCScaler through HDCHeaderFlipped return device context handles, and HWndScaler through
        /// HWndHeaderFlipped return window handles. Each comes back as a 32-bit int, which has to
        /// be widened to IntPtr before use with Win32 APIs that take handles.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(55)]
        int HDCScaler();
        
        [System.Runtime.InteropServices.DispIdAttribute(56)]
        int HDCSchemaArea();
        
        [System.Runtime.InteropServices.DispIdAttribute(57)]
        int HDCHeader();
        
        [System.Runtime.InteropServices.DispIdAttribute(58)]
        int HDCHeaderFlipped();
        
        [System.Runtime.InteropServices.DispIdAttribute(59)]
        int HWndScaler();
        
        [System.Runtime.InteropServices.DispIdAttribute(60)]
        int HWndSchemaArea();
        
        [System.Runtime.InteropServices.DispIdAttribute(61)]
        int HWndHeader();
        
        [System.Runtime.InteropServices.DispIdAttribute(62)]
        int HWndHeaderFlipped();
        
        /// <summary>
        /// Takes the same parameters as PrintToHdc minus the device context, but the used width and
        /// height are ref object marshaled as VARIANT. Callers pass a boxed value and unbox the
        /// returned object, whose variant type is set by the component.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(44)]
        void PrintToDefault(
                    [System.Runtime.InteropServices.InAttribute()] 
                    int X, 
                    [System.Runtime.InteropServices.InAttribute()] 
                    int Y, 
                    [System.Runtime.InteropServices.InAttribute()] 
                    int thePixLengthOfScale, 
                    [System.Runtime.InteropServices.InAttribute()] 
                    int thePixWidthOfScale, 
                    [System.Runtime.InteropServices.InAttribute()] 
                    double xScale, 
                    [System.Runtime.InteropServices.InAttribute()] 
                    double yScale, 
                    [System.Runtime.InteropServices.InAttribute()] 
                    int theStartCol, 
                    [System.Runtime.InteropServices.InAttribute()] 
                    int theStopCol, 
                    [System.Runtime.InteropServices.InAttribute()] 
                    System.DateTime theStartDate, 
                    [System.Runtime.InteropServices.InAttribute()] 
                    System.DateTime theStopDate, 
                    [System.Runtime.InteropServices.InAttribute()] 
                    bool theFlippedView, 
                    [System.Runtime.InteropServices.InAttribute()] 
                    [System.Runtime.InteropServices.OutAttribute()] 
                    [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] 
                    ref object theUsedWidth, 
                    [System.Runtime.InteropServices.InAttribute()] 
                    [System.Runtime.InteropServices.OutAttribute()] 
                    [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] 
                    ref object theUsedHeight);
        
        /// <summary>
        /// The date is a plain double, not a DateTime, so the marshaler does no DATE conversion
        /// here; PixelToDate returns dates in the same double form.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(52)]
        int DateToPixel([System.Runtime.InteropServices.InAttribute()] double theDate);
        
        [System.Runtime.InteropServices.DispIdAttribute(63)]
        double PixelToDate([System.Runtime.InteropServices.InAttribute()] int thePixel);
        
        /// <summary>
        /// Hit test from a point to a schema-time entity; the returned entity can be passed to
        /// SchemaTimeToRect to get its bounds.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(64)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        phDataEntity_SchemaTimeX PixelToSchemaTime(
                    [System.Runtime.InteropServices.InAttribute()] 
                    int X, 
                    [System.Runtime.InteropServices.InAttribute()] 
                    int Y);
        
        /// <summary>
        /// Top, Left, Bottom and Right are pure out parameters. Note the order is top, left,
        /// bottom, right, not the left, top, right, bottom order of a Win32 RECT.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(65)]
        void SchemaTimeToRect(
                    [System.Runtime.InteropServices.InAttribute()] 
                    [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] 
                    phDataEntity_SchemaTimeX aSchemaTime, 
                    out int Top, 
                    out int Left, 
                    out int Bottom, 
                    out int Right);
        
        /// <summary>
        /// Column counterpart of PixelToSchemaTime; the result can be passed to ColumnToRect or
        /// RemoveColumn.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(66)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        phDataEntity_SchemaColumnX PixelToColumn(
                    [System.Runtime.InteropServices.InAttribute()] 
                    int X, 
                    [System.Runtime.InteropServices.InAttribute()] 
                    int Y);
        
        /// <summary>
        /// Uses the same out-parameter order as SchemaTimeToRect: top, left, bottom, right.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(67)]
        void ColumnToRect(
                    [System.Runtime.InteropServices.InAttribute()] 
                    [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] 
                    phDataEntity_SchemaColumnX aColumn, 
                    out int Top, 
                    out int Left, 
                    out int Bottom, 
                    out int Right);
        
        /// <summary>
        /// SetHiddenHour and GetHiddenHour form a set/get pair keyed by aHour. Bool parameters and
        /// returns on this COM interface marshal as VARIANT_BOOL by default.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(201)]
        void SetHiddenHour(
                    [System.Runtime.InteropServices.InAttribute()] 
                    int aHour, 
                    [System.Runtime.InteropServices.InAttribute()] 
                    bool aHidden);
        
        [System.Runtime.InteropServices.DispIdAttribute(202)]
        bool GetHiddenHour([System.Runtime.InteropServices.InAttribute()] int aHour);
        
        /// <summary>
        /// Day-type counterpart of the hidden-hour pair, keyed by an integer day type and paired
        /// with GetHiddenDayType.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(203)]
        void SetHiddenDayType(
                    [System.Runtime.InteropServices.InAttribute()] 
                    int aDayType, 
                    [System.Runtime.InteropServices.InAttribute()] 
                    bool aHidden);
        
        [System.Runtime.InteropServices.DispIdAttribute(204)]
        bool GetHiddenDayType([System.Runtime.InteropServices.InAttribute()] int aDayType);
        
        /// <summary>
        /// aEndScale is a double target scale and aSteps an int step count; both are in-parameters
        /// only, and nothing is returned.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(210)]
        void AnimateScaleTransition(
                    [System.Runtime.InteropServices.InAttribute()] 
                    double aEndScale, 
                    [System.Runtime.InteropServices.InAttribute()] 
                    int aSteps);
        
        /// <summary>
        /// Setter for the entity read by ActiveDataEntity, taking it as an interface pointer.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(211)]
        void SetActiveDataEntity([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] phDataEntity_SchemaTimeX aTimeItem);
    }
}
