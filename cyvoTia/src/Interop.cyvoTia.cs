/*
 * Declares COM interop interfaces through which managed code calls an unmanaged component's rows,
 * row lists, data entities, time entries, links, schema columns and schema times. Every method and
 * accessor is marked InternalCall, so no managed body exists and each call is forwarded to the COM
 * object behind the interface. The derived entity interfaces restate DoInfoPush and ChangeOwner
 * from IphDataEntity because a ComImport interface's slots come only from its own declarations.
 * Rows are looked up through IGantRowList, and a time entry reaches its row through
 * IphDataEntity_GantTime.Row.
 */
namespace cyvoTia
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// The Guid is the interface ID that QueryInterface matches, so it must stay as is. TypeLibType
    /// 4160 combines the FDispatchable and FDual flags of TypeLibTypeFlags.
    /// </summary>
    [ComImport, TypeLibType(4160), Guid("0F119DCE-6600-11D3-9ECA-CE04FC000000")]
    public interface IGantRow
    {
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1)]
        void SetUseSubCols([In] int theNumOfSubCols);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(2)]
        void DataListOnSubCol([In] int theDataListIndex, [In] int theSubColIndex);

        /// <summary>
        /// The getter's result is marshalled as a plain interface pointer, and the runtime wraps it
        /// in a callable wrapper.
        /// </summary>
        [DispId(3)]
        phDataList2Lev DataLists { [MethodImpl(MethodImplOptions.InternalCall), DispId(3)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        [DispId(4)]
        IphDataEntity_Tree TreeNode { [MethodImpl(MethodImplOptions.InternalCall), DispId(4)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        [DispId(5)]
        bool Visible { [MethodImpl(MethodImplOptions.InternalCall), DispId(5)] get; }
        /// <summary>
        /// The getter and setter share DispId 6; late-bound callers tell them apart by invoke kind
        /// (property get versus put), not by number.
        /// </summary>
        [DispId(6)]
        int DrawLayerStart { [MethodImpl(MethodImplOptions.InternalCall), DispId(6)]
        get;
        [MethodImpl(MethodImplOptions.InternalCall), DispId(6)] [param: In]
        set;
        }
    }
    /// <summary>
    /// Each Find method returns a phGantRowX wrapper for the row it locates.
    /// </summary>
    [ComImport, TypeLibType(4160), Guid("0F119DB7-6600-11D3-9ECA-CE04FC000000")]
    public interface IGantRowList
    {
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1)]
        [return: MarshalAs(UnmanagedType.Interface)]
        phGantRowX FindRowFromY([In] int theYCoord);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(2)]
        [return: MarshalAs(UnmanagedType.Interface)]
        phGantRowX FindRowFromTreeNode([MarshalAs(UnmanagedType.Interface), In] IphDataEntity_Tree theNode);
        /// <summary>
        /// The argument is marshalled as IDispatch, so the object passed must be exposable to COM
        /// through that interface.
        /// </summary>
        [DispId(3), MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        phGantRowX FindRowFromTreeNodeDataEntityUserReference([In, MarshalAs(UnmanagedType.IDispatch)] object theUserReference);
        /// <summary>
        /// Count is declared as a method, not a property, so callers write Count() with
        /// parentheses.
        /// </summary>
        [DispId(4), MethodImpl(MethodImplOptions.InternalCall)]
        int Count();
    }
    /// <summary>
    /// Base entity interface. DispId 0x108 is 264, and every derived interface keeps that same
    /// number for ChangeOwner.
    /// </summary>
    [ComImport, TypeLibType(4160), Guid("0F119C76-6600-11D3-9ECA-CE04FC000000")]
    public interface IphDataEntity
    {
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1)]
        void DoInfoPush();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x108)]
        void ChangeOwner([MarshalAs(UnmanagedType.Interface), In] phDataList_SchemaX theNewOwner, [In] int theIndex);
    }
    /// <summary>
    /// DoInfoPush and ChangeOwner appear again here on purpose. The runtime builds the vtable from
    /// this interface's own declaration order, so removing, adding or reordering members shifts
    /// every later slot and sends calls to the wrong native method.
    /// </summary>
    [ComImport, TypeLibType(4160), Guid("0F119DE2-6600-11D3-9ECA-CE04FC000000")]
    public interface IphDataEntity_GantTime : IphDataEntity
    {
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1)]
        void DoInfoPush();
        [DispId(270)]
        bool Selected { [MethodImpl(MethodImplOptions.InternalCall), DispId(270)]
        get;
        [MethodImpl(MethodImplOptions.InternalCall), DispId(270)] [param: In]
        set;
        }
        [DispId(3)]
        bool CanEdit { [MethodImpl(MethodImplOptions.InternalCall), DispId(3)]
        get;
        [MethodImpl(MethodImplOptions.InternalCall), DispId(3)] [param: In]
        set;
        }
        [DispId(4)]
        phDataList_SchemaX OwningDataList { [MethodImpl(MethodImplOptions.InternalCall), DispId(4)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        /// <summary>
        /// Marshalled as IDispatch, so only objects exposable through IDispatch fit here.
        /// UserVariantReference below takes any VARIANT-compatible value instead.
        /// </summary>
        [DispId(5)]
        object UserReference { [MethodImpl(MethodImplOptions.InternalCall), DispId(5)] [return: MarshalAs(UnmanagedType.IDispatch)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(5)] [param: In, MarshalAs(UnmanagedType.IDispatch)]
        set;
        }
        [DispId(6)]
        bool Visible { [MethodImpl(MethodImplOptions.InternalCall), DispId(6)]
        get;
        [MethodImpl(MethodImplOptions.InternalCall), DispId(6)] [param: In]
        set;
        }
        [DispId(7)]
        int UserIntegerReference { [MethodImpl(MethodImplOptions.InternalCall), DispId(7)]
        get;
        [MethodImpl(MethodImplOptions.InternalCall), DispId(7)] [param: In]
        set;
        }
        /// <summary>
        /// ChangeOwner is restated in this position because the declaration order here fixes this
        /// interface's vtable layout.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x108)]
        void ChangeOwner([MarshalAs(UnmanagedType.Interface), In] phDataList_SchemaX theNewOwner, [In] int theIndex);
        /// <summary>
        /// UnmanagedType.Struct on an object marshals it as a VARIANT. An int or a string set here
        /// is converted to the matching variant type, and the getter returns the boxed equivalent.
        /// </summary>
        [DispId(0x20e)]
        object UserVariantReference { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x20e)] [return: MarshalAs(UnmanagedType.Struct)]
        get;
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x20e)] [param: In, MarshalAs(UnmanagedType.Struct)]
        set;
        }
        /// <summary>
        /// A DateTime is marshalled by default as an OLE Automation DATE, so values outside that
        /// type's range cannot pass.
        /// </summary>
        [DispId(0x65)]
        DateTime Start { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x65)]
        get;
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x65)] [param: In]
        set;
        }
        [DispId(0x66)]
        DateTime Stop { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x66)]
        get;
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x66)] [param: In]
        set;
        }
        [DispId(0x67)]
        IGantRow Row { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x67)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        [DispId(0x68)]
        TxTimeStyle Style { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x68)]
        get;
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x68)] [param: In]
        set;
        }
        /// <summary>
        /// OLE_COLOR is carried as a uint. ComAliasName only records the type-library alias and
        /// does not change how the value is marshalled.
        /// </summary>
        [ComAliasName("stdole.OLE_COLOR"), DispId(0x69)]
        uint Color { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x69)] [return: ComAliasName("stdole.OLE_COLOR")]
        get;
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x69)] [param: In, ComAliasName("stdole.OLE_COLOR")]
        set;
        }
        [DispId(8)]
        int FixedSize { [MethodImpl(MethodImplOptions.InternalCall), DispId(8)]
        get;
        [MethodImpl(MethodImplOptions.InternalCall), DispId(8)] [param: In]
        set;
        }
        [DispId(9)]
        int ImageIndex { [MethodImpl(MethodImplOptions.InternalCall), DispId(9)]
        get;
        [MethodImpl(MethodImplOptions.InternalCall), DispId(9)] [param: In]
        set;
        }
        [DispId(10)]
        int TopInset { [MethodImpl(MethodImplOptions.InternalCall), DispId(10)]
        get;
        [MethodImpl(MethodImplOptions.InternalCall), DispId(10)] [param: In]
        set;
        }
        [DispId(11)]
        int BottomInset { [MethodImpl(MethodImplOptions.InternalCall), DispId(11)]
        get;
        [MethodImpl(MethodImplOptions.InternalCall), DispId(11)] [param: In]
        set;
        }
    }
    /// <summary>
    /// This separate interface, with its own GUID, extends IphDataEntity_GantTime with the
    /// text-label members; obtain it with a cast (QueryInterface) on the same time entry.
    /// </summary>
    [ComImport, Guid("0F1D2F29-AEBD-4413-8340-86330CD41370"), TypeLibType(4160)]
    public interface IphDataEntity_GantTime2 : IphDataEntity_GantTime
    {
        /// <summary>
        /// Base members are restated first, then the text members, and this order fixes the vtable
        /// slots behind the cast described above.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1)]
        void DoInfoPush();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x108)]
        void ChangeOwner([MarshalAs(UnmanagedType.Interface), In] phDataList_SchemaX theNewOwner, [In] int theIndex);
        [DispId(0x3e9), MethodImpl(MethodImplOptions.InternalCall)]
        int TimeItemsTextCount();
        [DispId(0x3eb), MethodImpl(MethodImplOptions.InternalCall)]
        void TimeItemsTextAdd();
        [DispId(0x3ec), MethodImpl(MethodImplOptions.InternalCall)]
        void TimeItemsTextRemove([In] int index);
        /// <summary>
        /// All four outputs are ref, so the caller must give them values before the call. The
        /// component writes the results back, and Value comes back as a new BSTR converted to a
        /// string.
        /// </summary>
        [DispId(0x3ed), MethodImpl(MethodImplOptions.InternalCall)]
        void TimeItemsTextGet([In] int index, [MarshalAs(UnmanagedType.BStr), In, Out] ref string Value, [In, Out] ref int X, [In, Out] ref int Y, [In, Out] ref int FontIndex);
        /// <summary>
        /// Unlike the getter, every argument here is input only, so the caller's variables are left
        /// unchanged.
        /// </summary>
        [DispId(0x3ee), MethodImpl(MethodImplOptions.InternalCall)]
        void TimeItemsTextSet([In] int index, [MarshalAs(UnmanagedType.BStr), In] string Value, [In] int X, [In] int Y, [In] int FontIndex);
    }
    [ComImport, TypeLibType(4160), Guid("2CA41BF1-027F-11D4-9F76-E8FDF4000000")]
    public interface IphDataEntity_Link : IphDataEntity
    {
        [DispId(1), MethodImpl(MethodImplOptions.InternalCall)]
        void DoInfoPush();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x108)]
        void ChangeOwner([MarshalAs(UnmanagedType.Interface), In] phDataList_SchemaX theNewOwner, [In] int theIndex);
    }
    [ComImport, TypeLibType(4160), Guid("9F8EB9A0-BAC9-11D3-AD7B-0008C743FEE5")]
    public interface IphDataEntity_SchemaColumn : IphDataEntity
    {
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1)]
        void DoInfoPush();
        [DispId(0x108), MethodImpl(MethodImplOptions.InternalCall)]
        void ChangeOwner([In, MarshalAs(UnmanagedType.Interface)] phDataList_SchemaX theNewOwner, [In] int theIndex);
    }
    [ComImport, TypeLibType(4160), Guid("9F8EB91D-BAC9-11D3-AD7B-0008C743FEE5")]
    public interface IphDataEntity_SchemaTime : IphDataEntity
    {
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1)]
        void DoInfoPush();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x108)]
        void ChangeOwner([MarshalAs(UnmanagedType.Interface), In] phDataList_SchemaX theNewOwner, [In] int theIndex);
        /// <summary>
        /// DefaultParameterValue records -1 as Style's default in metadata. Style is the last
        /// parameter, as a default requires.
        /// </summary>
        [DispId(0x1a), MethodImpl(MethodImplOptions.InternalCall)]
        void AddText([MarshalAs(UnmanagedType.BStr), In] string theText, [In] int X, [In] int Y, [DefaultParameterValue(-1), In] int Style);
        /// <summary>
        /// SetText uses DispId 2 while AddText uses 0x1a. Late binding goes by these numbers, so
        /// they must match the component's type library.
        /// </summary>
        [DispId(2), MethodImpl(MethodImplOptions.InternalCall)]
        void SetText([In] int index, [MarshalAs(UnmanagedType.BStr), In] string theText, [In] int X, [In] int Y, [DefaultParameterValue(-1), In] int Style);
        /// <summary>
        /// GetText returns through refs, so theText, X, Y and Style must all be assigned before the
        /// call and hold the results afterwards. Style still carries the -1 default, although it is
        /// in/out.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(8)]
        void GetText([In] int index, [MarshalAs(UnmanagedType.BStr), In, Out] ref string theText, [In, Out] ref int X, [In, Out] ref int Y, [DefaultParameterValue(-1), In, Out] ref int Style);
    }
}
