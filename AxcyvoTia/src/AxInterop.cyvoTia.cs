/*
 * Declares a flat set of argument-holder classes, one per event, each made only of public fields
 * and a single constructor that copies its parameters into the same-named fields in the order
 * given. No class has methods, validation or shared state: one piece of code fills an instance and
 * hands it to another. Every class declares a constructor with parameters, so none gets an
 * implicit parameterless constructor, and every field must be supplied when an instance is
 * created. The fields stay writable afterward, so any code holding an instance can read or replace
 * any value.
 */
namespace AxcyvoTia
{
    #pragma warning disable 1591
    #region Classes
    public class IphGantXEvents_OnGetIconIndexEvent
    {
        /// <summary>
        /// Stored exactly as passed, with no null check, so the instance and its creator refer to
        /// the same object.
        /// </summary>
        public cyvoTia.phGantX theGant;
        public int x1;
        public int y1;
        /// <summary>
        /// An ordinary writable field, so code holding the instance can store a new value after
        /// construction; nothing in the class reads it back.
        /// </summary>
        public int iconIndex;
    
        /// <summary>
        /// x1, y1 and iconIndex are all int, so a call that passes them in the wrong order still
        /// compiles. For example, (g, 3, 7, 2) yields x1 3, y1 7 and iconIndex 2.
        /// </summary>
        public IphGantXEvents_OnGetIconIndexEvent(cyvoTia.phGantX theGant, int x1, int y1, int iconIndex) {
            this.theGant = theGant;
            this.x1 = x1;
            this.y1 = y1;
            this.iconIndex = iconIndex;
        }
    }
    #endregion
}
namespace AxcyvoTia
{
    #pragma warning disable 1591
    #region Classes
    /// <summary>
    /// All the namespace AxcyvoTia blocks in this file merge into one namespace, and each #region
    /// only affects editor folding. This class bundles a page number, a height, a width and two
    /// bools.
    /// </summary>
    public class IphGantXEvents_OnPrintToHdcNewPageEvent
    {
        public cyvoTia.phGantX theGant;
        public int aPageNo;
        /// <summary>
        /// Height comes before width in both the field list and the constructor. A call (g, 1,
        /// 1100, 850, true, true) therefore gives aPageHeight 1100 and aPageWidth 850.
        /// </summary>
        public int aPageHeight;
        public int aPageWidth;
        /// <summary>
        /// goahead and render start with whatever the constructor received and stay writable, so
        /// either can be changed after creation.
        /// </summary>
        public bool goahead;
        public bool render;
    
        public IphGantXEvents_OnPrintToHdcNewPageEvent(cyvoTia.phGantX theGant, int aPageNo, int aPageHeight, int aPageWidth, bool goahead, bool render) {
            this.theGant = theGant;
            this.aPageNo = aPageNo;
            this.aPageHeight = aPageHeight;
            this.aPageWidth = aPageWidth;
            this.goahead = goahead;
            this.render = render;
        }
    }
    #endregion
}
namespace AxcyvoTia
{
    #pragma warning disable 1591
    #region Classes
    /// <summary>
    /// The phGantX field is named caller rather than theGant, so code that treats several of these
    /// classes alike cannot rely on a single field name.
    /// </summary>
    public class IphGantXEvents_OnLimitScalingEvent
    {
        public cyvoTia.phGantX caller;
        /// <summary>
        /// DateTime is a value type, so aStart and aStop are copies. Assigning to them here leaves
        /// the creator's own variables unchanged.
        /// </summary>
        public System.DateTime aStart;
        public System.DateTime aStop;
        /// <summary>
        /// Stored without a range check, so zero or a negative scale is kept as given.
        /// </summary>
        public double aScale;
        public bool aLimit;
    
        public IphGantXEvents_OnLimitScalingEvent(cyvoTia.phGantX caller, System.DateTime aStart, System.DateTime aStop, double aScale, bool aLimit) {
            this.caller = caller;
            this.aStart = aStart;
            this.aStop = aStop;
            this.aScale = aScale;
            this.aLimit = aLimit;
        }
    }
    #endregion
}
namespace AxcyvoTia
{
    #pragma warning disable 1591
    #region Classes
    /// <summary>
    /// Carries the gant, the sub-component value, and two ints for the key and its shift state.
    /// </summary>
    public class IphGantXEvents_OnKeyDownEvent
    {
        public cyvoTia.phGantX theGant;
        public cyvoTia.TxGantSubComp theSubComponent;
        /// <summary>
        /// key is int here, while IphGantXEvents_OnKeyPressTreeEvent stores its key as short.
        /// Moving a value from this field to that one needs an explicit cast.
        /// </summary>
        public int key;
        public int shiftState;
    
        public IphGantXEvents_OnKeyDownEvent(cyvoTia.phGantX theGant, cyvoTia.TxGantSubComp theSubComponent, int key, int shiftState) {
            this.theGant = theGant;
            this.theSubComponent = theSubComponent;
            this.key = key;
            this.shiftState = shiftState;
        }
    }
    #endregion
}
namespace AxcyvoTia
{
    #pragma warning disable 1591
    #region Classes
    /// <summary>
    /// Has the same field names as IphGantXEvents_OnScalerStringLongEvent but different types:
    /// theGant is phGantX rather than IphGantX2, and theResult and theScalerFont are object rather
    /// than string and int.
    /// </summary>
    public class IphGantXEvents_OnScalerStringLongVarEvent
    {
        public cyvoTia.phGantX theGant;
        public System.DateTime theDate;
        public System.DateTime theStep;
        /// <summary>
        /// Typed object, so it can hold any reference or a boxed value. Readers must cast it, and a
        /// wrong cast throws InvalidCastException at run time rather than failing to compile.
        /// </summary>
        public object theResult;
        public object theScalerFont;
    
        /// <summary>
        /// theResult and theScalerFont are both object, so a call that swaps them compiles without
        /// complaint and each ends up in the other's field.
        /// </summary>
        public IphGantXEvents_OnScalerStringLongVarEvent(cyvoTia.phGantX theGant, System.DateTime theDate, System.DateTime theStep, object theResult, object theScalerFont) {
            this.theGant = theGant;
            this.theDate = theDate;
            this.theStep = theStep;
            this.theResult = theResult;
            this.theScalerFont = theScalerFont;
        }
    }
    #endregion
}
namespace AxcyvoTia
{
    #pragma warning disable 1591
    #region Classes
    /// <summary>
    /// Has the same fields and constructor order as the Long variant above, but is a separate type,
    /// so an instance of one cannot be passed where the other is declared.
    /// </summary>
    public class IphGantXEvents_OnScalerStringShortVarEvent
    {
        public cyvoTia.phGantX theGant;
        public System.DateTime theDate;
        public System.DateTime theStep;
        /// <summary>
        /// If a boxed value type is stored here, changing it means assigning a new object, because
        /// the field holds the box and not the value inside it.
        /// </summary>
        public object theResult;
        public object theScalerFont;
    
        public IphGantXEvents_OnScalerStringShortVarEvent(cyvoTia.phGantX theGant, System.DateTime theDate, System.DateTime theStep, object theResult, object theScalerFont) {
            this.theGant = theGant;
            this.theDate = theDate;
            this.theStep = theStep;
            this.theResult = theResult;
            this.theScalerFont = theScalerFont;
        }
    }
    #endregion
}
namespace AxcyvoTia
{
    #pragma warning disable 1591
    #region Classes
    /// <summary>
    /// A third class with the same five fields in the same order: gant, date, step, result, font.
    /// </summary>
    public class IphGantXEvents_OnScalerStringShortSubVarEvent
    {
        public cyvoTia.phGantX theGant;
        public System.DateTime theDate;
        public System.DateTime theStep;
        public object theResult;
        public object theScalerFont;
    
        /// <summary>
        /// With (g, d, s, "Mon", f), theResult holds the string "Mon" as an object, and reading it
        /// back as text needs a cast to string.
        /// </summary>
        public IphGantXEvents_OnScalerStringShortSubVarEvent(cyvoTia.phGantX theGant, System.DateTime theDate, System.DateTime theStep, object theResult, object theScalerFont) {
            this.theGant = theGant;
            this.theDate = theDate;
            this.theStep = theStep;
            this.theResult = theResult;
            this.theScalerFont = theScalerFont;
        }
    }
    #endregion
}
namespace AxcyvoTia
{
    #pragma warning disable 1591
    #region Classes
    /// <summary>
    /// Pairs an IphGantX with an IphDataEntity_Tree. The grid events further down use phGantX and
    /// IphDataEntity_Tree2 instead, so handlers for the two groups are written against different
    /// field types.
    /// </summary>
    public class IphGantXEvents_OnRightClickTreeEvent
    {
        public cyvoTia.IphGantX theGant;
        public cyvoTia.IphDataEntity_Tree theDataEntity;
    
        /// <summary>
        /// Neither argument is checked, so a null entity is stored as null, and code reading
        /// theDataEntity must allow for that.
        /// </summary>
        public IphGantXEvents_OnRightClickTreeEvent(cyvoTia.IphGantX theGant, cyvoTia.IphDataEntity_Tree theDataEntity) {
            this.theGant = theGant;
            this.theDataEntity = theDataEntity;
        }
    }
    #endregion
}
namespace AxcyvoTia
{
    #pragma warning disable 1591
    #region Classes
    /// <summary>
    /// Same two-field shape as the tree right-click class, but the entity field is declared
    /// IphDataEntity_GantTime.
    /// </summary>
    public class IphGantXEvents_OnRightClickGantAreaEvent
    {
        public cyvoTia.IphGantX theGant;
        public cyvoTia.IphDataEntity_GantTime theDataEntity;
    
        public IphGantXEvents_OnRightClickGantAreaEvent(cyvoTia.IphGantX theGant, cyvoTia.IphDataEntity_GantTime theDataEntity) {
            this.theGant = theGant;
            this.theDataEntity = theDataEntity;
        }
    }
    #endregion
}
namespace AxcyvoTia
{
    #pragma warning disable 1591
    #region Classes
    /// <summary>
    /// Bundles an IphGantX2, one phDataEntity_LinkX, an int named theHDC and four more ints for the
    /// start and stop values.
    /// </summary>
    public class IphGantXEvents_OnUserDrawLinkEvent
    {
        public cyvoTia.IphGantX2 theGant;
        public cyvoTia.phDataEntity_LinkX theDataEntity_Link;
        public int theHDC;
        public int startx;
        public int starty;
        public int stopx;
        public int stopy;
    
        /// <summary>
        /// The five int parameters follow the link in the order theHDC, startx, starty, stopx,
        /// stopy. For example, (g, l, h, 10, 20, 110, 20) records startx 10, starty 20, stopx 110
        /// and stopy 20.
        /// </summary>
        public IphGantXEvents_OnUserDrawLinkEvent(cyvoTia.IphGantX2 theGant, cyvoTia.phDataEntity_LinkX theDataEntity_Link, int theHDC, int startx, int starty, int stopx, int stopy) {
            this.theGant = theGant;
            this.theDataEntity_Link = theDataEntity_Link;
            this.theHDC = theHDC;
            this.startx = startx;
            this.starty = starty;
            this.stopx = stopx;
            this.stopy = stopy;
        }
    }
    #endregion
}
namespace AxcyvoTia
{
    #pragma warning disable 1591
    #region Classes
    /// <summary>
    /// The string-and-int counterpart of IphGantXEvents_OnScalerStringLongVarEvent: theResult is
    /// declared string and theScalerFont int, so no casting is needed to read them.
    /// </summary>
    public class IphGantXEvents_OnScalerStringLongEvent
    {
        public cyvoTia.IphGantX2 theGant;
        public System.DateTime theDate;
        public System.DateTime theStep;
        /// <summary>
        /// Strings are immutable, so changing the text means assigning a new string to this field,
        /// which only this instance then holds.
        /// </summary>
        public string theResult;
        public int theScalerFont;
    
        public IphGantXEvents_OnScalerStringLongEvent(cyvoTia.IphGantX2 theGant, System.DateTime theDate, System.DateTime theStep, string theResult, int theScalerFont) {
            this.theGant = theGant;
            this.theDate = theDate;
            this.theStep = theStep;
            this.theResult = theResult;
            this.theScalerFont = theScalerFont;
        }
    }
    #endregion
}
namespace AxcyvoTia
{
    #pragma warning disable 1591
    #region Classes
    /// <summary>
    /// Same fields and types as the Long class just above, but a distinct type.
    /// </summary>
    public class IphGantXEvents_OnScalerStringShortEvent
    {
        public cyvoTia.IphGantX2 theGant;
        public System.DateTime theDate;
        public System.DateTime theStep;
        public string theResult;
        public int theScalerFont;
    
        /// <summary>
        /// theResult accepts null, because the constructor stores whatever string reference it
        /// receives.
        /// </summary>
        public IphGantXEvents_OnScalerStringShortEvent(cyvoTia.IphGantX2 theGant, System.DateTime theDate, System.DateTime theStep, string theResult, int theScalerFont) {
            this.theGant = theGant;
            this.theDate = theDate;
            this.theStep = theStep;
            this.theResult = theResult;
            this.theScalerFont = theScalerFont;
        }
    }
    #endregion
}
namespace AxcyvoTia
{
    #pragma warning disable 1591
    #region Classes
    /// <summary>
    /// Holds only the gant and one tree node, both as interface types.
    /// </summary>
    public class IphGantXEvents_OnTreeTopChangeEvent
    {
        public cyvoTia.IphGantX2 theGant;
        public cyvoTia.IphDataEntity_Tree theNode;
    
        public IphGantXEvents_OnTreeTopChangeEvent(cyvoTia.IphGantX2 theGant, cyvoTia.IphDataEntity_Tree theNode) {
            this.theGant = theGant;
            this.theNode = theNode;
        }
    }
    #endregion
}
namespace AxcyvoTia
{
    #pragma warning disable 1591
    #region Classes
    /// <summary>
    /// Carries a node and a writable allow flag that starts at the value passed in.
    /// </summary>
    public class IphGantXEvents_OnTreeExpandEvent
    {
        public cyvoTia.IphGantX2 theGant;
        public cyvoTia.IphDataEntity_Tree theNode;
        /// <summary>
        /// Can be reassigned after construction; the class does nothing when it changes.
        /// </summary>
        public bool allow;
    
        public IphGantXEvents_OnTreeExpandEvent(cyvoTia.IphGantX2 theGant, cyvoTia.IphDataEntity_Tree theNode, bool allow) {
            this.theGant = theGant;
            this.theNode = theNode;
            this.allow = allow;
        }
    }
    #endregion
}
namespace AxcyvoTia
{
    #pragma warning disable 1591
    #region Classes
    /// <summary>
    /// Same shape as the expand class, but a separate type, so neither can be used in place of the
    /// other.
    /// </summary>
    public class IphGantXEvents_OnTreeCollapseEvent
    {
        public cyvoTia.IphGantX2 theGant;
        public cyvoTia.IphDataEntity_Tree theNode;
        public bool allow;
    
        public IphGantXEvents_OnTreeCollapseEvent(cyvoTia.IphGantX2 theGant, cyvoTia.IphDataEntity_Tree theNode, bool allow) {
            this.theGant = theGant;
            this.theNode = theNode;
            this.allow = allow;
        }
    }
    #endregion
}
namespace AxcyvoTia
{
    #pragma warning disable 1591
    #region Classes
    /// <summary>
    /// Uses phGantX and IphDataEntity_Tree2, the pair shared by the grid classes that follow.
    /// </summary>
    public class IphGantXEvents_OnTopChangeGridEvent
    {
        public cyvoTia.phGantX theGant;
        public cyvoTia.IphDataEntity_Tree2 theNode;
    
        public IphGantXEvents_OnTopChangeGridEvent(cyvoTia.phGantX theGant, cyvoTia.IphDataEntity_Tree2 theNode) {
            this.theGant = theGant;
            this.theNode = theNode;
        }
    }
    #endregion
}
namespace AxcyvoTia
{
    #pragma warning disable 1591
    #region Classes
    /// <summary>
    /// Adds a phDataListX between the gant and the entity, so the constructor takes three arguments
    /// in that order.
    /// </summary>
    public class IphGantXEvents_OnSelectionChangedGridEvent
    {
        public cyvoTia.phGantX theGant;
        public cyvoTia.phDataListX thephDataList;
        public cyvoTia.IphDataEntity_Tree2 theDataEntity;
    
        public IphGantXEvents_OnSelectionChangedGridEvent(cyvoTia.phGantX theGant, cyvoTia.phDataListX thephDataList, cyvoTia.IphDataEntity_Tree2 theDataEntity) {
            this.theGant = theGant;
            this.thephDataList = thephDataList;
            this.theDataEntity = theDataEntity;
        }
    }
    #endregion
}
namespace AxcyvoTia
{
    #pragma warning disable 1591
    #region Classes
    /// <summary>
    /// Delete and insert for the grid have identical fields, so the class chosen at creation is the
    /// only thing that tells them apart.
    /// </summary>
    public class IphGantXEvents_OnDeleteItemGridEvent
    {
        public cyvoTia.phGantX theGant;
        public cyvoTia.IphDataEntity_Tree2 theDataEntity;
    
        public IphGantXEvents_OnDeleteItemGridEvent(cyvoTia.phGantX theGant, cyvoTia.IphDataEntity_Tree2 theDataEntity) {
            this.theGant = theGant;
            this.theDataEntity = theDataEntity;
        }
    }
    #endregion
}
namespace AxcyvoTia
{
    #pragma warning disable 1591
    #region Classes
    public class IphGantXEvents_OnInsertItemGridEvent
    {
        public cyvoTia.phGantX theGant;
        public cyvoTia.IphDataEntity_Tree2 theDataEntity;
    
        public IphGantXEvents_OnInsertItemGridEvent(cyvoTia.phGantX theGant, cyvoTia.IphDataEntity_Tree2 theDataEntity) {
            this.theGant = theGant;
            this.theDataEntity = theDataEntity;
        }
    }
    #endregion
}
namespace AxcyvoTia
{
    #pragma warning disable 1591
    #region Classes
    /// <summary>
    /// Carries the entity, two int values named x and y, and the new value as text.
    /// </summary>
    public class IphGantXEvents_OnValueChangedGridEvent
    {
        public cyvoTia.phGantX theGant;
        public cyvoTia.IphDataEntity_Tree2 theDataEntity;
        public int x;
        public int y;
        public string newValue;
    
        /// <summary>
        /// For example, (g, e, 2, 5, "abc") gives x 2, y 5 and newValue "abc". Nothing checks x or
        /// y against a range, and a null newValue is kept.
        /// </summary>
        public IphGantXEvents_OnValueChangedGridEvent(cyvoTia.phGantX theGant, cyvoTia.IphDataEntity_Tree2 theDataEntity, int x, int y, string newValue) {
            this.theGant = theGant;
            this.theDataEntity = theDataEntity;
            this.x = x;
            this.y = y;
            this.newValue = newValue;
        }
    }
    #endregion
}
namespace AxcyvoTia
{
    #pragma warning disable 1591
    #region Classes
    /// <summary>
    /// Another grid class with only the gant and an IphDataEntity_Tree2, sharing its shape with the
    /// click and right-click grid classes below.
    /// </summary>
    public class IphGantXEvents_OnBeforeCanEditGridEvent
    {
        public cyvoTia.phGantX theGant;
        public cyvoTia.IphDataEntity_Tree2 theDataEntity;
    
        public IphGantXEvents_OnBeforeCanEditGridEvent(cyvoTia.phGantX theGant, cyvoTia.IphDataEntity_Tree2 theDataEntity) {
            this.theGant = theGant;
            this.theDataEntity = theDataEntity;
        }
    }
    #endregion
}
namespace AxcyvoTia
{
    #pragma warning disable 1591
    #region Classes
    public class IphGantXEvents_OnClickGridEvent
    {
        public cyvoTia.phGantX theGant;
        public cyvoTia.IphDataEntity_Tree2 theDataEntity;
    
        public IphGantXEvents_OnClickGridEvent(cyvoTia.phGantX theGant, cyvoTia.IphDataEntity_Tree2 theDataEntity) {
            this.theGant = theGant;
            this.theDataEntity = theDataEntity;
        }
    }
    #endregion
}
namespace AxcyvoTia
{
    #pragma warning disable 1591
    #region Classes
    /// <summary>
    /// Instances never compare equal by value: the class does not override Equals, so == between
    /// two instances with the same fields is false unless both refer to the same object.
    /// </summary>
    public class IphGantXEvents_OnRightClickGridEvent
    {
        public cyvoTia.phGantX theGant;
        public cyvoTia.IphDataEntity_Tree2 theDataEntity;
    
        public IphGantXEvents_OnRightClickGridEvent(cyvoTia.phGantX theGant, cyvoTia.IphDataEntity_Tree2 theDataEntity) {
            this.theGant = theGant;
            this.theDataEntity = theDataEntity;
        }
    }
    #endregion
}
namespace AxcyvoTia
{
    #pragma warning disable 1591
    #region Classes
    /// <summary>
    /// Holds the gant, the sub-component, and four ints in the order button, shift, x, y.
    /// </summary>
    public class IphGantXEvents_OnMouseDownEvent
    {
        public cyvoTia.phGantX theGant;
        public cyvoTia.TxGantSubComp theSubComponent;
        public int button;
        public int shift;
        public int x;
        public int y;
    
        /// <summary>
        /// All four trailing parameters are int, so a call that mixes up button and shift still
        /// compiles. For example, (g, c, 1, 0, 40, 25) gives button 1, shift 0, x 40 and y 25.
        /// </summary>
        public IphGantXEvents_OnMouseDownEvent(cyvoTia.phGantX theGant, cyvoTia.TxGantSubComp theSubComponent, int button, int shift, int x, int y) {
            this.theGant = theGant;
            this.theSubComponent = theSubComponent;
            this.button = button;
            this.shift = shift;
            this.x = x;
            this.y = y;
        }
    }
    #endregion
}
namespace AxcyvoTia
{
    #pragma warning disable 1591
    #region Classes
    /// <summary>
    /// Same fields and order as the mouse-down class above.
    /// </summary>
    public class IphGantXEvents_OnMouseUpEvent
    {
        public cyvoTia.phGantX theGant;
        public cyvoTia.TxGantSubComp theSubComponent;
        public int button;
        public int shift;
        public int x;
        public int y;
    
        public IphGantXEvents_OnMouseUpEvent(cyvoTia.phGantX theGant, cyvoTia.TxGantSubComp theSubComponent, int button, int shift, int x, int y) {
            this.theGant = theGant;
            this.theSubComponent = theSubComponent;
            this.button = button;
            this.shift = shift;
            this.x = x;
            this.y = y;
        }
    }
    #endregion
}
namespace AxcyvoTia
{
    #pragma warning disable 1591
    #region Classes
    /// <summary>
    /// Has no button field, so its constructor takes five arguments. Code shared with the down and
    /// up classes must not expect a button value here.
    /// </summary>
    public class IphGantXEvents_OnMouseMoveEvent
    {
        public cyvoTia.phGantX theGant;
        public cyvoTia.TxGantSubComp theSubComponent;
        public int shift;
        public int x;
        public int y;
    
        public IphGantXEvents_OnMouseMoveEvent(cyvoTia.phGantX theGant, cyvoTia.TxGantSubComp theSubComponent, int shift, int x, int y) {
            this.theGant = theGant;
            this.theSubComponent = theSubComponent;
            this.shift = shift;
            this.x = x;
            this.y = y;
        }
    }
    #endregion
}
namespace AxcyvoTia
{
    #pragma warning disable 1591
    #region Classes
    /// <summary>
    /// The four ints left, top, right and bottom come first and theHDC last, the reverse of
    /// IphGantXEvents_OnUserDrawTimeEvent, where theHDC comes before them.
    /// </summary>
    public class IphGantXEvents_OnGantAreaDrawBackgroundEvent
    {
        public cyvoTia.phGantX theGant;
        public int left;
        public int top;
        public int right;
        public int bottom;
        public int theHDC;
    
        /// <summary>
        /// No ordering is enforced. For example, (g, 0, 0, 200, 100, h) stores right 200 and bottom
        /// 100, and right less than left would be kept just the same.
        /// </summary>
        public IphGantXEvents_OnGantAreaDrawBackgroundEvent(cyvoTia.phGantX theGant, int left, int top, int right, int bottom, int theHDC) {
            this.theGant = theGant;
            this.left = left;
            this.top = top;
            this.right = right;
            this.bottom = bottom;
            this.theHDC = theHDC;
        }
    }
    #endregion
}
namespace AxcyvoTia
{
    #pragma warning disable 1591
    #region Classes
    /// <summary>
    /// Same six fields and parameter order as the background class above.
    /// </summary>
    public class IphGantXEvents_OnGantAreaDrawForegroundEvent
    {
        public cyvoTia.phGantX theGant;
        public int left;
        public int top;
        public int right;
        public int bottom;
        public int theHDC;
    
        public IphGantXEvents_OnGantAreaDrawForegroundEvent(cyvoTia.phGantX theGant, int left, int top, int right, int bottom, int theHDC) {
            this.theGant = theGant;
            this.left = left;
            this.top = top;
            this.right = right;
            this.bottom = bottom;
            this.theHDC = theHDC;
        }
    }
    #endregion
}
namespace AxcyvoTia
{
    #pragma warning disable 1591
    #region Classes
    /// <summary>
    /// Another gant-plus-Tree2-entity pair.
    /// </summary>
    public class IphGantXEvents_OnInitSubListGridEvent
    {
        public cyvoTia.phGantX theGant;
        public cyvoTia.IphDataEntity_Tree2 theDataEntity;
    
        public IphGantXEvents_OnInitSubListGridEvent(cyvoTia.phGantX theGant, cyvoTia.IphDataEntity_Tree2 theDataEntity) {
            this.theGant = theGant;
            this.theDataEntity = theDataEntity;
        }
    }
    #endregion
}
namespace AxcyvoTia
{
    #pragma warning disable 1591
    #region Classes
    /// <summary>
    /// Holds nothing but the gant.
    /// </summary>
    public class IphGantXEvents_OnDblClickGridEvent
    {
        public cyvoTia.phGantX theGant;
    
        public IphGantXEvents_OnDblClickGridEvent(cyvoTia.phGantX theGant) {
            this.theGant = theGant;
        }
    }
    #endregion
}
namespace AxcyvoTia
{
    #pragma warning disable 1591
    #region Classes
    /// <summary>
    /// Has no gant field; its sender is identified only by the int senderid.
    /// </summary>
    public class IphGantXEvents_OnOLEDragEnterEvent
    {
        public int senderid;
        public object dataObj;
        public int grfKeyState;
        public int x;
        public int y;
        /// <summary>
        /// Writable like every field here, so its starting value can be replaced after
        /// construction.
        /// </summary>
        public int dwEffect;
    
        /// <summary>
        /// The order is senderid, dataObj, then the four ints grfKeyState, x, y, dwEffect. Swapping
        /// any two of those ints still compiles.
        /// </summary>
        public IphGantXEvents_OnOLEDragEnterEvent(int senderid, object dataObj, int grfKeyState, int x, int y, int dwEffect) {
            this.senderid = senderid;
            this.dataObj = dataObj;
            this.grfKeyState = grfKeyState;
            this.x = x;
            this.y = y;
            this.dwEffect = dwEffect;
        }
    }
    #endregion
}
namespace AxcyvoTia
{
    #pragma warning disable 1591
    #region Classes
    /// <summary>
    /// Same as the drag-enter class but without dataObj, so it takes five ints and no object.
    /// </summary>
    public class IphGantXEvents_OnOLEDragOverEvent
    {
        public int senderid;
        public int grfKeyState;
        public int x;
        public int y;
        public int dwEffect;
    
        public IphGantXEvents_OnOLEDragOverEvent(int senderid, int grfKeyState, int x, int y, int dwEffect) {
            this.senderid = senderid;
            this.grfKeyState = grfKeyState;
            this.x = x;
            this.y = y;
            this.dwEffect = dwEffect;
        }
    }
    #endregion
}
namespace AxcyvoTia
{
    #pragma warning disable 1591
    #region Classes
    /// <summary>
    /// The smallest class in the file: a single int.
    /// </summary>
    public class IphGantXEvents_OnOLEDragLeaveEvent
    {
        public int senderid;
    
        public IphGantXEvents_OnOLEDragLeaveEvent(int senderid) {
            this.senderid = senderid;
        }
    }
    #endregion
}
namespace AxcyvoTia
{
    #pragma warning disable 1591
    #region Classes
    /// <summary>
    /// Same fields and order as the drag-enter class.
    /// </summary>
    public class IphGantXEvents_OnOLEDropEvent
    {
        public int senderid;
        public object dataObj;
        public int grfKeyState;
        public int x;
        public int y;
        public int dwEffect;
    
        public IphGantXEvents_OnOLEDropEvent(int senderid, object dataObj, int grfKeyState, int x, int y, int dwEffect) {
            this.senderid = senderid;
            this.dataObj = dataObj;
            this.grfKeyState = grfKeyState;
            this.x = x;
            this.y = y;
            this.dwEffect = dwEffect;
        }
    }
    #endregion
}
namespace AxcyvoTia
{
    #pragma warning disable 1591
    #region Classes
    /// <summary>
    /// theFontSize and theDefaultResize are object, so they can hold boxed numbers or any
    /// reference, and readers must cast them.
    /// </summary>
    public class IphGantXEvents_OnPrintResizeFontEvent
    {
        public cyvoTia.phGantX theGant;
        public cyvoTia.TxGantSubComp theSubComponent;
        public object theFontSize;
        public object theDefaultResize;
    
        public IphGantXEvents_OnPrintResizeFontEvent(cyvoTia.phGantX theGant, cyvoTia.TxGantSubComp theSubComponent, object theFontSize, object theDefaultResize) {
            this.theGant = theGant;
            this.theSubComponent = theSubComponent;
            this.theFontSize = theFontSize;
            this.theDefaultResize = theDefaultResize;
        }
    }
    #endregion
}
namespace AxcyvoTia
{
    #pragma warning disable 1591
    #region Classes
    /// <summary>
    /// theRowIndex is stored with no range check, so a negative or out-of-range index is kept as
    /// passed.
    /// </summary>
    public class IphGantXEvents_OnVirtualLoadGridEvent
    {
        public cyvoTia.phGantX theGant;
        public int theRowIndex;
    
        public IphGantXEvents_OnVirtualLoadGridEvent(cyvoTia.phGantX theGant, int theRowIndex) {
            this.theGant = theGant;
            this.theRowIndex = theRowIndex;
        }
    }
    #endregion
}
namespace AxcyvoTia
{
    #pragma warning disable 1591
    #region Classes
    /// <summary>
    /// unloadPerform comes before canUnload, and both are bool. For example, (g, 4, false, true)
    /// gives unloadPerform false and canUnload true.
    /// </summary>
    public class IphGantXEvents_OnVirtualUnLoadGridEvent
    {
        public cyvoTia.phGantX theGant;
        public int theRowIndex;
        public bool unloadPerform;
        public bool canUnload;
    
        public IphGantXEvents_OnVirtualUnLoadGridEvent(cyvoTia.phGantX theGant, int theRowIndex, bool unloadPerform, bool canUnload) {
            this.theGant = theGant;
            this.theRowIndex = theRowIndex;
            this.unloadPerform = unloadPerform;
            this.canUnload = canUnload;
        }
    }
    #endregion
}
namespace AxcyvoTia
{
    #pragma warning disable 1591
    #region Classes
    /// <summary>
    /// Its entity field uses phDataEntity_GantTimeX, not the IphDataEntity_GantTime used by most
    /// gant-area classes.
    /// </summary>
    public class IphGantXEvents_OnCollisionDetectedEvent
    {
        public cyvoTia.phGantX theGant;
        public cyvoTia.phDataEntity_GantTimeX theDataEntity;
        public int theNewSubColPosition;
    
        /// <summary>
        /// theNewSubColPosition is a plain int with no lower or upper bound checked.
        /// </summary>
        public IphGantXEvents_OnCollisionDetectedEvent(cyvoTia.phGantX theGant, cyvoTia.phDataEntity_GantTimeX theDataEntity, int theNewSubColPosition) {
            this.theGant = theGant;
            this.theDataEntity = theDataEntity;
            this.theNewSubColPosition = theNewSubColPosition;
        }
    }
    #endregion
}
namespace AxcyvoTia
{
    #pragma warning disable 1591
    #region Classes
    /// <summary>
    /// Four ints x1, y1, x2, y2 precede the writable equal flag. For example, (g, 1, 2, 1, 3,
    /// false) stores equal false until something assigns it.
    /// </summary>
    public class IphGantXEvents_OnGroupCompareEvent
    {
        public cyvoTia.phGantX theGant;
        public int x1;
        public int y1;
        public int x2;
        public int y2;
        public bool equal;
    
        public IphGantXEvents_OnGroupCompareEvent(cyvoTia.phGantX theGant, int x1, int y1, int x2, int y2, bool equal) {
            this.theGant = theGant;
            this.x1 = x1;
            this.y1 = y1;
            this.x2 = x2;
            this.y2 = y2;
            this.equal = equal;
        }
    }
    #endregion
}
namespace AxcyvoTia
{
    #pragma warning disable 1591
    #region Classes
    /// <summary>
    /// theStart, theStop and theLength are all DateTime values copied in, and none is compared with
    /// another.
    /// </summary>
    public class IphGantXEvents_OnHintInfoEvent
    {
        public cyvoTia.IphGantX theGant;
        public cyvoTia.IphDataEntity_GantTime theDataEntity;
        public System.DateTime theStart;
        public System.DateTime theStop;
        /// <summary>
        /// Declared DateTime like the two fields above, so code that reads it works with DateTime
        /// members.
        /// </summary>
        public System.DateTime theLength;
    
        public IphGantXEvents_OnHintInfoEvent(cyvoTia.IphGantX theGant, cyvoTia.IphDataEntity_GantTime theDataEntity, System.DateTime theStart, System.DateTime theStop, System.DateTime theLength) {
            this.theGant = theGant;
            this.theDataEntity = theDataEntity;
            this.theStart = theStart;
            this.theStop = theStop;
            this.theLength = theLength;
        }
    }
    #endregion
}
namespace AxcyvoTia
{
    #pragma warning disable 1591
    #region Classes
    /// <summary>
    /// Adding and freeing rows use the same two-field shape, an IphGantX and an IGantRow.
    /// </summary>
    public class IphGantXEvents_OnAfterAddGantRowEvent
    {
        public cyvoTia.IphGantX theGant;
        public cyvoTia.IGantRow theGantRow;
    
        public IphGantXEvents_OnAfterAddGantRowEvent(cyvoTia.IphGantX theGant, cyvoTia.IGantRow theGantRow) {
            this.theGant = theGant;
            this.theGantRow = theGantRow;
        }
    }
    #endregion
}
namespace AxcyvoTia
{
    #pragma warning disable 1591
    #region Classes
    /// <summary>
    /// theGantRow is stored as passed, so it refers to the same row object its creator holds.
    /// </summary>
    public class IphGantXEvents_OnBeforeFreeGantRowEvent
    {
        public cyvoTia.IphGantX theGant;
        public cyvoTia.IGantRow theGantRow;
    
        public IphGantXEvents_OnBeforeFreeGantRowEvent(cyvoTia.IphGantX theGant, cyvoTia.IGantRow theGantRow) {
            this.theGant = theGant;
            this.theGantRow = theGantRow;
        }
    }
    #endregion
}
namespace AxcyvoTia
{
    #pragma warning disable 1591
    #region Classes
    /// <summary>
    /// An IphGantX paired with one gant-time entity.
    /// </summary>
    public class IphGantXEvents_OnGantTimeInfoPushEvent
    {
        public cyvoTia.IphGantX theGant;
        public cyvoTia.IphDataEntity_GantTime theDataEntity;
    
        public IphGantXEvents_OnGantTimeInfoPushEvent(cyvoTia.IphGantX theGant, cyvoTia.IphDataEntity_GantTime theDataEntity) {
            this.theGant = theGant;
            this.theDataEntity = theDataEntity;
        }
    }
    #endregion
}
namespace AxcyvoTia
{
    #pragma warning disable 1591
    #region Classes
    /// <summary>
    /// theOldRow and theNewRow share the type IGantRow, so a call that passes them in reverse order
    /// compiles and swaps their meaning.
    /// </summary>
    public class IphGantXEvents_OnGantTimeChangeRowEvent
    {
        public cyvoTia.IphGantX theGant;
        public cyvoTia.IphDataEntity_GantTime theDataEntity;
        public cyvoTia.IGantRow theOldRow;
        public cyvoTia.IGantRow theNewRow;
    
        public IphGantXEvents_OnGantTimeChangeRowEvent(cyvoTia.IphGantX theGant, cyvoTia.IphDataEntity_GantTime theDataEntity, cyvoTia.IGantRow theOldRow, cyvoTia.IGantRow theNewRow) {
            this.theGant = theGant;
            this.theDataEntity = theDataEntity;
            this.theOldRow = theOldRow;
            this.theNewRow = theNewRow;
        }
    }
    #endregion
}
namespace AxcyvoTia
{
    #pragma warning disable 1591
    #region Classes
    /// <summary>
    /// Holds only the gant.
    /// </summary>
    public class IphGantXEvents_OnDblClickTreeEvent
    {
        public cyvoTia.IphGantX theGant;
    
        public IphGantXEvents_OnDblClickTreeEvent(cyvoTia.IphGantX theGant) {
            this.theGant = theGant;
        }
    }
    #endregion
}
namespace AxcyvoTia
{
    #pragma warning disable 1591
    #region Classes
    /// <summary>
    /// key is short, covering -32768 to 32767. An int argument needs an explicit cast, and in an
    /// unchecked context (short)40000 becomes -25536.
    /// </summary>
    public class IphGantXEvents_OnKeyPressTreeEvent
    {
        public cyvoTia.IphGantX theGant;
        public short key;
    
        public IphGantXEvents_OnKeyPressTreeEvent(cyvoTia.IphGantX theGant, short key) {
            this.theGant = theGant;
            this.key = key;
        }
    }
    #endregion
}
namespace AxcyvoTia
{
    #pragma warning disable 1591
    #region Classes
    /// <summary>
    /// Holds only the gant, like the other plain click classes that follow.
    /// </summary>
    public class IphGantXEvents_OnClickTreeEvent
    {
        public cyvoTia.IphGantX theGant;
    
        public IphGantXEvents_OnClickTreeEvent(cyvoTia.IphGantX theGant) {
            this.theGant = theGant;
        }
    }
    #endregion
}
namespace AxcyvoTia
{
    #pragma warning disable 1591
    #region Classes
    public class IphGantXEvents_OnDblClickScalerEvent
    {
        public cyvoTia.IphGantX theGant;
    
        public IphGantXEvents_OnDblClickScalerEvent(cyvoTia.IphGantX theGant) {
            this.theGant = theGant;
        }
    }
    #endregion
}
namespace AxcyvoTia
{
    #pragma warning disable 1591
    #region Classes
    public class IphGantXEvents_OnClickScalerEvent
    {
        public cyvoTia.IphGantX theGant;
    
        public IphGantXEvents_OnClickScalerEvent(cyvoTia.IphGantX theGant) {
            this.theGant = theGant;
        }
    }
    #endregion
}
namespace AxcyvoTia
{
    #pragma warning disable 1591
    #region Classes
    /// <summary>
    /// An IphGantX paired with one IphDataEntity_Tree.
    /// </summary>
    public class IphGantXEvents_OnTreeNodeInfoPushEvent
    {
        public cyvoTia.IphGantX theGant;
        public cyvoTia.IphDataEntity_Tree theDataEntity;
    
        public IphGantXEvents_OnTreeNodeInfoPushEvent(cyvoTia.IphGantX theGant, cyvoTia.IphDataEntity_Tree theDataEntity) {
            this.theGant = theGant;
            this.theDataEntity = theDataEntity;
        }
    }
    #endregion
}
namespace AxcyvoTia
{
    #pragma warning disable 1591
    #region Classes
    /// <summary>
    /// Carries the tree entity; the stop-drag class below carries only the gant.
    /// </summary>
    public class IphGantXEvents_OnTreeStartDragEvent
    {
        public cyvoTia.IphGantX theGant;
        public cyvoTia.IphDataEntity_Tree theDataEntity;
    
        public IphGantXEvents_OnTreeStartDragEvent(cyvoTia.IphGantX theGant, cyvoTia.IphDataEntity_Tree theDataEntity) {
            this.theGant = theGant;
            this.theDataEntity = theDataEntity;
        }
    }
    #endregion
}
namespace AxcyvoTia
{
    #pragma warning disable 1591
    #region Classes
    public class IphGantXEvents_OnTreeStopDragEvent
    {
        public cyvoTia.IphGantX theGant;
    
        public IphGantXEvents_OnTreeStopDragEvent(cyvoTia.IphGantX theGant) {
            this.theGant = theGant;
        }
    }
    #endregion
}
namespace AxcyvoTia
{
    #pragma warning disable 1591
    #region Classes
    /// <summary>
    /// accept starts at the value passed in and can be reassigned; x and y are stored unchecked.
    /// </summary>
    public class IphGantXEvents_OnTreeDragOverEvent
    {
        public cyvoTia.IphGantX theGant;
        public int x;
        public int y;
        public bool accept;
    
        public IphGantXEvents_OnTreeDragOverEvent(cyvoTia.IphGantX theGant, int x, int y, bool accept) {
            this.theGant = theGant;
            this.x = x;
            this.y = y;
            this.accept = accept;
        }
    }
    #endregion
}
namespace AxcyvoTia
{
    #pragma warning disable 1591
    #region Classes
    /// <summary>
    /// Same x and y as the drag-over class but without accept.
    /// </summary>
    public class IphGantXEvents_OnTreeDragDropEvent
    {
        public cyvoTia.IphGantX theGant;
        public int x;
        public int y;
    
        public IphGantXEvents_OnTreeDragDropEvent(cyvoTia.IphGantX theGant, int x, int y) {
            this.theGant = theGant;
            this.x = x;
            this.y = y;
        }
    }
    #endregion
}
namespace AxcyvoTia
{
    #pragma warning disable 1591
    #region Classes
    /// <summary>
    /// Holds only the gant.
    /// </summary>
    public class IphGantXEvents_OnResizeEvent
    {
        public cyvoTia.IphGantX theGant;
    
        public IphGantXEvents_OnResizeEvent(cyvoTia.IphGantX theGant) {
            this.theGant = theGant;
        }
    }
    #endregion
}
namespace AxcyvoTia
{
    #pragma warning disable 1591
    #region Classes
    /// <summary>
    /// theHDC comes right after the entity, followed by left, top, right, bottom. All five are int,
    /// so any mix-up among them compiles silently.
    /// </summary>
    public class IphGantXEvents_OnUserDrawTimeEvent
    {
        public cyvoTia.IphGantX theGant;
        public cyvoTia.IphDataEntity_GantTime theDataEntity;
        public int theHDC;
        public int left;
        public int top;
        public int right;
        public int bottom;
    
        public IphGantXEvents_OnUserDrawTimeEvent(cyvoTia.IphGantX theGant, cyvoTia.IphDataEntity_GantTime theDataEntity, int theHDC, int left, int top, int right, int bottom) {
            this.theGant = theGant;
            this.theDataEntity = theDataEntity;
            this.theHDC = theHDC;
            this.left = left;
            this.top = top;
            this.right = right;
            this.bottom = bottom;
        }
    }
    #endregion
}
namespace AxcyvoTia
{
    #pragma warning disable 1591
    #region Classes
    /// <summary>
    /// Click and double-click on the gant area share this two-field shape.
    /// </summary>
    public class IphGantXEvents_OnClickGantAreaEvent
    {
        public cyvoTia.IphGantX theGant;
        public cyvoTia.IphDataEntity_GantTime theDataEntity;
    
        public IphGantXEvents_OnClickGantAreaEvent(cyvoTia.IphGantX theGant, cyvoTia.IphDataEntity_GantTime theDataEntity) {
            this.theGant = theGant;
            this.theDataEntity = theDataEntity;
        }
    }
    #endregion
}
namespace AxcyvoTia
{
    #pragma warning disable 1591
    #region Classes
    public class IphGantXEvents_OnDblClickGantAreaEvent
    {
        public cyvoTia.IphGantX theGant;
        public cyvoTia.IphDataEntity_GantTime theDataEntity;
    
        public IphGantXEvents_OnDblClickGantAreaEvent(cyvoTia.IphGantX theGant, cyvoTia.IphDataEntity_GantTime theDataEntity) {
            this.theGant = theGant;
            this.theDataEntity = theDataEntity;
        }
    }
    #endregion
}
namespace AxcyvoTia
{
    #pragma warning disable 1591
    #region Classes
    /// <summary>
    /// theStart and theStop are stored without comparison, so a stop earlier than the start is kept
    /// as given.
    /// </summary>
    public class IphGantXEvents_OnScalerChangeEvent
    {
        public cyvoTia.IphGantX theGant;
        public System.DateTime theStart;
        public System.DateTime theStop;
    
        public IphGantXEvents_OnScalerChangeEvent(cyvoTia.IphGantX theGant, System.DateTime theStart, System.DateTime theStop) {
            this.theGant = theGant;
            this.theStart = theStart;
            this.theStop = theStop;
        }
    }
    #endregion
}
namespace AxcyvoTia
{
    #pragma warning disable 1591
    #region Classes
    /// <summary>
    /// Pairs the gant with a phDataList_SchemaX; the tree counterpart further down has the same
    /// fields.
    /// </summary>
    public class IphGantXEvents_OnContentChangedGantTimeEvent
    {
        public cyvoTia.IphGantX theGant;
        public cyvoTia.phDataList_SchemaX thephDataList;
    
        public IphGantXEvents_OnContentChangedGantTimeEvent(cyvoTia.IphGantX theGant, cyvoTia.phDataList_SchemaX thephDataList) {
            this.theGant = theGant;
            this.thephDataList = thephDataList;
        }
    }
    #endregion
}
namespace AxcyvoTia
{
    #pragma warning disable 1591
    #region Classes
    /// <summary>
    /// Adds the selected IphDataEntity_GantTime after the list, giving three constructor arguments.
    /// </summary>
    public class IphGantXEvents_OnSelectionChangedGantTimeEvent
    {
        public cyvoTia.IphGantX theGant;
        public cyvoTia.phDataList_SchemaX thephDataList;
        public cyvoTia.IphDataEntity_GantTime theDataEntity;
    
        public IphGantXEvents_OnSelectionChangedGantTimeEvent(cyvoTia.IphGantX theGant, cyvoTia.phDataList_SchemaX thephDataList, cyvoTia.IphDataEntity_GantTime theDataEntity) {
            this.theGant = theGant;
            this.thephDataList = thephDataList;
            this.theDataEntity = theDataEntity;
        }
    }
    #endregion
}
namespace AxcyvoTia
{
    #pragma warning disable 1591
    #region Classes
    /// <summary>
    /// Delete, insert, value-changed and before-can-edit for gant time all share this
    /// gant-plus-entity shape.
    /// </summary>
    public class IphGantXEvents_OnDeleteItemGantTimeEvent
    {
        public cyvoTia.IphGantX theGant;
        public cyvoTia.IphDataEntity_GantTime theDataEntity;
    
        public IphGantXEvents_OnDeleteItemGantTimeEvent(cyvoTia.IphGantX theGant, cyvoTia.IphDataEntity_GantTime theDataEntity) {
            this.theGant = theGant;
            this.theDataEntity = theDataEntity;
        }
    }
    #endregion
}
namespace AxcyvoTia
{
    #pragma warning disable 1591
    #region Classes
    public class IphGantXEvents_OnInsertItemGantTimeEvent
    {
        public cyvoTia.IphGantX theGant;
        public cyvoTia.IphDataEntity_GantTime theDataEntity;
    
        public IphGantXEvents_OnInsertItemGantTimeEvent(cyvoTia.IphGantX theGant, cyvoTia.IphDataEntity_GantTime theDataEntity) {
            this.theGant = theGant;
            this.theDataEntity = theDataEntity;
        }
    }
    #endregion
}
namespace AxcyvoTia
{
    #pragma warning disable 1591
    #region Classes
    public class IphGantXEvents_OnValueChangedGantTimeEvent
    {
        public cyvoTia.IphGantX theGant;
        public cyvoTia.IphDataEntity_GantTime theDataEntity;
    
        public IphGantXEvents_OnValueChangedGantTimeEvent(cyvoTia.IphGantX theGant, cyvoTia.IphDataEntity_GantTime theDataEntity) {
            this.theGant = theGant;
            this.theDataEntity = theDataEntity;
        }
    }
    #endregion
}
namespace AxcyvoTia
{
    #pragma warning disable 1591
    #region Classes
    public class IphGantXEvents_OnBeforeCanEditGantTimeEvent
    {
        public cyvoTia.IphGantX theGant;
        public cyvoTia.IphDataEntity_GantTime theDataEntity;
    
        public IphGantXEvents_OnBeforeCanEditGantTimeEvent(cyvoTia.IphGantX theGant, cyvoTia.IphDataEntity_GantTime theDataEntity) {
            this.theGant = theGant;
            this.theDataEntity = theDataEntity;
        }
    }
    #endregion
}
namespace AxcyvoTia
{
    #pragma warning disable 1591
    #region Classes
    /// <summary>
    /// Same fields as the gant-time content class above, but a separate type.
    /// </summary>
    public class IphGantXEvents_OnContentChangedTreeEvent
    {
        public cyvoTia.IphGantX theGant;
        public cyvoTia.phDataList_SchemaX thephDataList;
    
        public IphGantXEvents_OnContentChangedTreeEvent(cyvoTia.IphGantX theGant, cyvoTia.phDataList_SchemaX thephDataList) {
            this.theGant = theGant;
            this.thephDataList = thephDataList;
        }
    }
    #endregion
}
namespace AxcyvoTia
{
    #pragma warning disable 1591
    #region Classes
    /// <summary>
    /// Like the gant-time selection class, but the entity field is declared IphDataEntity_Tree.
    /// </summary>
    public class IphGantXEvents_OnSelectionChangedTreeEvent
    {
        public cyvoTia.IphGantX theGant;
        public cyvoTia.phDataList_SchemaX thephDataList;
        public cyvoTia.IphDataEntity_Tree theDataEntity;
    
        public IphGantXEvents_OnSelectionChangedTreeEvent(cyvoTia.IphGantX theGant, cyvoTia.phDataList_SchemaX thephDataList, cyvoTia.IphDataEntity_Tree theDataEntity) {
            this.theGant = theGant;
            this.thephDataList = thephDataList;
            this.theDataEntity = theDataEntity;
        }
    }
    #endregion
}
namespace AxcyvoTia
{
    #pragma warning disable 1591
    #region Classes
    /// <summary>
    /// Delete and insert for the tree have identical fields, so the class chosen at creation is
    /// what distinguishes them.
    /// </summary>
    public class IphGantXEvents_OnDeleteItemTreeEvent
    {
        public cyvoTia.IphGantX theGant;
        public cyvoTia.IphDataEntity_Tree theDataEntity;
    
        public IphGantXEvents_OnDeleteItemTreeEvent(cyvoTia.IphGantX theGant, cyvoTia.IphDataEntity_Tree theDataEntity) {
            this.theGant = theGant;
            this.theDataEntity = theDataEntity;
        }
    }
    #endregion
}
namespace AxcyvoTia
{
    #pragma warning disable 1591
    #region Classes
    /// <summary>
    /// Closes the set: the same gant-plus-tree-entity pair, copied in unchanged.
    /// </summary>
    public class IphGantXEvents_OnInsertItemTreeEvent
    {
        public cyvoTia.IphGantX theGant;
        public cyvoTia.IphDataEntity_Tree theDataEntity;
    
        public IphGantXEvents_OnInsertItemTreeEvent(cyvoTia.IphGantX theGant, cyvoTia.IphDataEntity_Tree theDataEntity) {
            this.theGant = theGant;
            this.theDataEntity = theDataEntity;
        }
    }
    #endregion
}
