// Interop types that the files of Interop.cyvoTia name but that were missing from the checkout:
// the coclass interfaces, a few enums and interfaces, and the members the program calls. The GUIDs
// and DispIds here are made up for this build (the control's type library is not available); no
// code that runs on Mono creates a COM object, so they are never used to reach a real component.
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace cyvoTia
{
	#region Coclass interfaces
	/// <summary>
	/// No wrapper class exists for this coclass in the checkout, so no CoClass attribute: it is
	/// only passed around as an interface.
	/// </summary>
	[ComImport, Guid("6E1C2EC0-2B26-4240-94E4-1504650C1BDB")]
	public interface phGantX : IphGantX3
	{
	}

	/// <summary>
	/// No wrapper class exists for this coclass in the checkout, so no CoClass attribute: it is
	/// only passed around as an interface.
	/// </summary>
	[ComImport, Guid("2D2396AB-8EA8-40F7-A4C6-39E60E6B9249")]
	public interface phSchemaX : IphSchemaX3
	{
	}

	[ComImport, Guid("7C15A8DA-B490-4119-AC13-C1AD9EBC98F5"), CoClass(typeof(phDataList_SchemaXClass))]
	public interface phDataList_SchemaX : IphDataList
	{
	}

	[ComImport, Guid("1F5DD0A1-69AD-4BAE-9238-744F68C14C1A"), CoClass(typeof(phDataList2LevClass))]
	public interface phDataList2Lev : IphDataList2lev
	{
	}

	[ComImport, Guid("D187380B-918E-4CF1-91F6-A29204FD6BA6"), CoClass(typeof(phDataList3LevClass))]
	public interface phDataList3Lev : IphDataList3lev
	{
	}

	[ComImport, Guid("00CADD03-3A14-4169-B83D-B210F8EE8218"), CoClass(typeof(phGantRowListXClass))]
	public interface phGantRowListX : IGantRowList
	{
	}

	[ComImport, Guid("9A66190F-AAF7-412C-9E52-7745C75F359F"), CoClass(typeof(phGantRowXClass))]
	public interface phGantRowX : IphGantRow3
	{
	}

	[ComImport, Guid("9E8F9901-322C-4C8C-BFF4-42EFAED1E7C6"), CoClass(typeof(phDataEntity_LinkXClass))]
	public interface phDataEntity_LinkX : IphDataEntity_Link
	{
	}

	[ComImport, Guid("FAAD73BE-7FA3-43CE-8295-96BA57ACBE7E"), CoClass(typeof(phDataEntity_SchemaTimeXClass))]
	public interface phDataEntity_SchemaTimeX : IphDataEntity_SchemaTime
	{
	}

	[ComImport, Guid("30FB1A72-51AD-4DF6-BEA3-C3A153F7CDE3"), CoClass(typeof(phDataEntity_SchemaColumnXClass))]
	public interface phDataEntity_SchemaColumnX : IphDataEntity_SchemaColumn
	{
	}

	[ComImport, Guid("83B94E83-93A5-4D55-B717-4FCCB413B90C"), CoClass(typeof(phDataListColumnsXClass))]
	public interface phDataListColumnsX : IphSchemaColumns
	{
	}

	[ComImport, Guid("74B16EA2-CF8E-47B5-9D20-603FB0E40233"), CoClass(typeof(phDataEntity_GantTimeXClass))]
	public interface phDataEntity_GantTimeX : IphDataEntity_GantTime2
	{
	}

	[ComImport, Guid("FAF086AF-387B-4904-AF8F-49B54DFF6194"), CoClass(typeof(phDataEntity_GridTreeNodeXClass))]
	public interface phDataEntity_GridTreeNodeX : IphDataEntity_Tree2
	{
	}

	[ComImport, Guid("4C472C94-B072-4D5C-A520-E6B95303507A"), CoClass(typeof(phDataEntity_TreeXClass))]
	public interface phDataEntity_TreeX : IphDataEntity_Tree2
	{
	}

	[ComImport, Guid("845D021C-0AE5-4D52-9359-7A7004777B70"), CoClass(typeof(phDataListXClass))]
	public interface phDataListX : IphDataList2
	{
	}

	[ComImport, Guid("4D8FEBC1-903D-4324-9BDA-D8F4725DCD95"), CoClass(typeof(phDataList_GantRowXClass))]
	public interface phDataList_GantRowX : IphDataList_GantRow
	{
	}

	[ComImport, Guid("8D05625D-181B-4C48-BFBD-E7C0A9649FD1"), CoClass(typeof(phDataList_GridTreeXClass))]
	public interface phDataList_GridTreeX : IphDataList_Tree
	{
	}

	#endregion

	#region Interfaces named by the files
	/// <summary>
	/// The schema control's first dispatch interfaces. The program never calls the schema control;
	/// these only type the parameters of IphSchemaXEvents, so they carry no members.
	/// </summary>
	[ComImport, Guid("019D1FE3-DA43-408F-8407-235477C45E41"), TypeLibType((short)0x1040)]
	public interface IphSchemaX
	{
	}

	[ComImport, Guid("B88BAE4E-DE86-42C0-A26A-BB9979B4832B"), TypeLibType((short)0x1040)]
	public interface IphSchemaX2
	{
	}

	/// <summary>
	/// The column list of the schema control: the members phDataListColumnsXClass implements, with
	/// its DispIds.
	/// </summary>
	[ComImport, Guid("6FE11604-94CE-40B9-A67C-E6ECDDA91BE3"), TypeLibType((short)0x1040)]
	public interface IphSchemaColumns
	{
		[MethodImpl(MethodImplOptions.InternalCall), DispId(1)]
		void Sort([In] bool theDescending);
		[MethodImpl(MethodImplOptions.InternalCall), DispId(2)]
		void ClearSelections();
		[MethodImpl(MethodImplOptions.InternalCall), DispId(3)]
		[return: MarshalAs(UnmanagedType.Interface)]
		IphDataEntity Add();
		[MethodImpl(MethodImplOptions.InternalCall), DispId(4)]
		void Clear();
		[MethodImpl(MethodImplOptions.InternalCall), DispId(5)]
		int Count();
		[MethodImpl(MethodImplOptions.InternalCall), DispId(6)]
		void Delete([In] int theIndex);
		[MethodImpl(MethodImplOptions.InternalCall), DispId(7)]
		void Remove([In, MarshalAs(UnmanagedType.Interface)] IphDataEntity theDataEntity);
		[MethodImpl(MethodImplOptions.InternalCall), DispId(8)]
		int IndexOf([In, MarshalAs(UnmanagedType.Interface)] IphDataEntity theDataEntity);
		[MethodImpl(MethodImplOptions.InternalCall), DispId(26)]
		[return: MarshalAs(UnmanagedType.Interface)]
		IphDataEntity FindFromUserVariantReference([In, MarshalAs(UnmanagedType.Struct)] object theVariant);
		[MethodImpl(MethodImplOptions.InternalCall), DispId(27)]
		[return: MarshalAs(UnmanagedType.Interface)]
		IphDataEntity FindFromUserIntegerReference([In] int theInt);
		[MethodImpl(MethodImplOptions.InternalCall), DispId(28)]
		[return: MarshalAs(UnmanagedType.Interface)]
		IphDataEntity FindFromUserReference([In, MarshalAs(UnmanagedType.IDispatch)] object theDisp);
		[MethodImpl(MethodImplOptions.InternalCall), DispId(1610809344)]
		void ClearColumns();
		[MethodImpl(MethodImplOptions.InternalCall), DispId(1610809345)]
		void BeginUpdate();
		[MethodImpl(MethodImplOptions.InternalCall), DispId(1610809346)]
		void EndUpdate();
		[MethodImpl(MethodImplOptions.InternalCall), DispId(1610809347)]
		bool WillFit([In, MarshalAs(UnmanagedType.BStr)] string theText, [In] int theCol);
		[MethodImpl(MethodImplOptions.InternalCall), DispId(10)]
		void SetTopLeftCol([In] int theCol);
	}
	#endregion

	#region Enums named by the files (members: those the files use)
	/// <summary>
	/// The part of the Gantt control a mouse or key event happened in.
	/// </summary>
	[Guid("E24221AC-F863-4EB3-B041-722C9C56CC6A")]
	public enum TxGantSubComp
	{
		xtscTreeView = 0,
		xtscGantTimes = 1,
	}

	/// <summary>
	/// The part of the schema control an event happened in; the files name no member.
	/// </summary>
	[Guid("87FF624F-384F-4045-A038-8BE05526703E")]
	public enum TxSchemaSubComp
	{
	}

	/// <summary>
	/// Which scroll buttons the time scale shows; the program also sets the value 2 by number.
	/// </summary>
	[Guid("DB5EF488-D02F-4E1F-8CC6-157092762ACE")]
	public enum TxScaleScrollButtons
	{
		txSSB1 = 1,
	}

	/// <summary>
	/// Where a bar's text sits on the bar (the X argument of TimeItemsTextSet); the program also
	/// passes 2 by number for the lesson name, the same place as phGantXPPMiddleLeft.
	/// </summary>
	[Guid("28D636EB-B3D2-4778-9ED8-C43DF25B934B")]
	public enum phGantXPicturePositionConstants
	{
		phGantXPPRightUp = 1,
		phGantXPPMiddleLeft = 2,
	}
	#endregion

	#region Members the program calls that the interfaces lacked
	/// <summary>
	/// The entry at a position, 0 to Count() - 1 (the indexed Items property).
	/// </summary>
	public partial interface IphDataList
	{
		[MethodImpl(MethodImplOptions.InternalCall), DispId(9)]
		[return: MarshalAs(UnmanagedType.Interface)]
		IphDataEntity get_Items([In] int index);
	}

	/// <summary>
	/// The contained list at a position, 0 to Count() - 1 (the indexed DataList property).
	/// </summary>
	public partial interface IphDataList2lev
	{
		[MethodImpl(MethodImplOptions.InternalCall), DispId(12)]
		[return: MarshalAs(UnmanagedType.Interface)]
		phDataList_SchemaX get_DataList([In] int index);
	}

	/// <summary>
	/// The row properties the program sets and reads through this interface. GantRow is the
	/// chart row that shows the node.
	/// </summary>
	public partial interface IphDataEntity_Tree2
	{
		[DispId(202)]
		string Text
		{
			[MethodImpl(MethodImplOptions.InternalCall), DispId(202)]
			[return: MarshalAs(UnmanagedType.BStr)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall), DispId(202)]
			[param: In, MarshalAs(UnmanagedType.BStr)]
			set;
		}
		[DispId(7)]
		int UserIntegerReference
		{
			[MethodImpl(MethodImplOptions.InternalCall), DispId(7)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall), DispId(7)]
			[param: In]
			set;
		}
		[DispId(5)]
		object UserReference
		{
			[MethodImpl(MethodImplOptions.InternalCall), DispId(5)]
			[return: MarshalAs(UnmanagedType.IDispatch)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall), DispId(5)]
			[param: In, MarshalAs(UnmanagedType.IDispatch)]
			set;
		}
		[DispId(205)]
		bool Expanded
		{
			[MethodImpl(MethodImplOptions.InternalCall), DispId(205)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall), DispId(205)]
			[param: In]
			set;
		}
		[DispId(270)]
		bool Selected
		{
			[MethodImpl(MethodImplOptions.InternalCall), DispId(270)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall), DispId(270)]
			[param: In]
			set;
		}
		[DispId(8)]
		IphGantRow3 GantRow
		{
			[MethodImpl(MethodImplOptions.InternalCall), DispId(8)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}
	}

	/// <summary>
	/// Row options the program sets on each chart row.
	/// </summary>
	public partial interface IphGantRow3
	{
		[DispId(8)]
		bool CollisionDetect
		{
			[MethodImpl(MethodImplOptions.InternalCall), DispId(8)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall), DispId(8)]
			[param: In]
			set;
		}
		[DispId(12)]
		bool TimeItems_HasFocusRect
		{
			[MethodImpl(MethodImplOptions.InternalCall), DispId(12)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall), DispId(12)]
			[param: In]
			set;
		}
		[DispId(9)]
		bool DragEnable
		{
			[MethodImpl(MethodImplOptions.InternalCall), DispId(9)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall), DispId(9)]
			[param: In]
			set;
		}
	}

	#endregion

	#region Wrapper classes kept in step with their interfaces (never created on Mono)
	/// <summary>
	/// get_Items for IphDataList.
	/// </summary>
	public partial class phDataList_SchemaXClass
	{
		[MethodImpl(MethodImplOptions.InternalCall), DispId(9)]
		[return: MarshalAs(UnmanagedType.Interface)]
		public virtual extern IphDataEntity get_Items([In] int index);
	}

	/// <summary>
	/// get_Items for IphDataList (through IphDataList_Tree).
	/// </summary>
	public partial class phDataList_GridTreeXClass
	{
		[MethodImpl(MethodImplOptions.InternalCall), DispId(9)]
		[return: MarshalAs(UnmanagedType.Interface)]
		public virtual extern IphDataEntity get_Items([In] int index);
	}

	/// <summary>
	/// get_Items for IphDataList (through IphDataList_GantRow).
	/// </summary>
	public partial class phDataList_GantRowXClass
	{
		[MethodImpl(MethodImplOptions.InternalCall), DispId(9)]
		[return: MarshalAs(UnmanagedType.Interface)]
		public virtual extern IphDataEntity get_Items([In] int index);
	}

	/// <summary>
	/// get_DataList for IphDataList2lev.
	/// </summary>
	public partial class phDataList2LevClass
	{
		[MethodImpl(MethodImplOptions.InternalCall), DispId(12)]
		[return: MarshalAs(UnmanagedType.Interface)]
		public virtual extern phDataList_SchemaX get_DataList([In] int index);
	}

	/// <summary>
	/// The IphDataEntity_Tree2 members added above.
	/// </summary>
	public partial class phDataEntity_TreeXClass
	{
		[DispId(202)]
		public virtual extern string Text
		{
			[MethodImpl(MethodImplOptions.InternalCall), DispId(202)]
			[return: MarshalAs(UnmanagedType.BStr)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall), DispId(202)]
			[param: In, MarshalAs(UnmanagedType.BStr)]
			set;
		}
		[DispId(7)]
		public virtual extern int UserIntegerReference
		{
			[MethodImpl(MethodImplOptions.InternalCall), DispId(7)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall), DispId(7)]
			[param: In]
			set;
		}
		[DispId(5)]
		public virtual extern object UserReference
		{
			[MethodImpl(MethodImplOptions.InternalCall), DispId(5)]
			[return: MarshalAs(UnmanagedType.IDispatch)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall), DispId(5)]
			[param: In, MarshalAs(UnmanagedType.IDispatch)]
			set;
		}
		[DispId(205)]
		public virtual extern bool Expanded
		{
			[MethodImpl(MethodImplOptions.InternalCall), DispId(205)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall), DispId(205)]
			[param: In]
			set;
		}
		[DispId(270)]
		public virtual extern bool Selected
		{
			[MethodImpl(MethodImplOptions.InternalCall), DispId(270)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall), DispId(270)]
			[param: In]
			set;
		}
		[DispId(8)]
		public virtual extern IphGantRow3 GantRow
		{
			[MethodImpl(MethodImplOptions.InternalCall), DispId(8)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}
	}

	/// <summary>
	/// The IphDataEntity_Tree2 members added above.
	/// </summary>
	public partial class phDataEntity_GridTreeNodeXClass
	{
		[DispId(202)]
		public virtual extern string Text
		{
			[MethodImpl(MethodImplOptions.InternalCall), DispId(202)]
			[return: MarshalAs(UnmanagedType.BStr)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall), DispId(202)]
			[param: In, MarshalAs(UnmanagedType.BStr)]
			set;
		}
		[DispId(7)]
		public virtual extern int UserIntegerReference
		{
			[MethodImpl(MethodImplOptions.InternalCall), DispId(7)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall), DispId(7)]
			[param: In]
			set;
		}
		[DispId(5)]
		public virtual extern object UserReference
		{
			[MethodImpl(MethodImplOptions.InternalCall), DispId(5)]
			[return: MarshalAs(UnmanagedType.IDispatch)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall), DispId(5)]
			[param: In, MarshalAs(UnmanagedType.IDispatch)]
			set;
		}
		[DispId(205)]
		public virtual extern bool Expanded
		{
			[MethodImpl(MethodImplOptions.InternalCall), DispId(205)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall), DispId(205)]
			[param: In]
			set;
		}
		[DispId(270)]
		public virtual extern bool Selected
		{
			[MethodImpl(MethodImplOptions.InternalCall), DispId(270)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall), DispId(270)]
			[param: In]
			set;
		}
		[DispId(8)]
		public virtual extern IphGantRow3 GantRow
		{
			[MethodImpl(MethodImplOptions.InternalCall), DispId(8)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}
	}

	/// <summary>
	/// The IphGantRow3 members added above.
	/// </summary>
	public partial class phGantRowXClass
	{
		[DispId(8)]
		public virtual extern bool CollisionDetect
		{
			[MethodImpl(MethodImplOptions.InternalCall), DispId(8)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall), DispId(8)]
			[param: In]
			set;
		}
		[DispId(12)]
		public virtual extern bool TimeItems_HasFocusRect
		{
			[MethodImpl(MethodImplOptions.InternalCall), DispId(12)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall), DispId(12)]
			[param: In]
			set;
		}
		[DispId(9)]
		public virtual extern bool DragEnable
		{
			[MethodImpl(MethodImplOptions.InternalCall), DispId(9)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall), DispId(9)]
			[param: In]
			set;
		}
	}

	/// <summary>
	/// IphDataEntity_GantTime2 derives from IphDataEntity_GantTime, so the wrapper carries its
	/// members too.
	/// </summary>
	public partial class phDataEntity_GantTimeXClass
	{
		[DispId(270)]
		public virtual extern bool Selected
		{
			[MethodImpl(MethodImplOptions.InternalCall), DispId(270)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall), DispId(270)]
			[param: In]
			set;
		}
		[DispId(3)]
		public virtual extern bool CanEdit
		{
			[MethodImpl(MethodImplOptions.InternalCall), DispId(3)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall), DispId(3)]
			[param: In]
			set;
		}
		[DispId(4)]
		public virtual extern phDataList_SchemaX OwningDataList
		{
			[MethodImpl(MethodImplOptions.InternalCall), DispId(4)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}
		[DispId(5)]
		public virtual extern object UserReference
		{
			[MethodImpl(MethodImplOptions.InternalCall), DispId(5)]
			[return: MarshalAs(UnmanagedType.IDispatch)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall), DispId(5)]
			[param: In, MarshalAs(UnmanagedType.IDispatch)]
			set;
		}
		[DispId(6)]
		public virtual extern bool Visible
		{
			[MethodImpl(MethodImplOptions.InternalCall), DispId(6)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall), DispId(6)]
			[param: In]
			set;
		}
		[DispId(7)]
		public virtual extern int UserIntegerReference
		{
			[MethodImpl(MethodImplOptions.InternalCall), DispId(7)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall), DispId(7)]
			[param: In]
			set;
		}
		[DispId(526)]
		public virtual extern object UserVariantReference
		{
			[MethodImpl(MethodImplOptions.InternalCall), DispId(526)]
			[return: MarshalAs(UnmanagedType.Struct)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall), DispId(526)]
			[param: In, MarshalAs(UnmanagedType.Struct)]
			set;
		}
		[DispId(101)]
		public virtual extern DateTime Start
		{
			[MethodImpl(MethodImplOptions.InternalCall), DispId(101)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall), DispId(101)]
			[param: In]
			set;
		}
		[DispId(102)]
		public virtual extern DateTime Stop
		{
			[MethodImpl(MethodImplOptions.InternalCall), DispId(102)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall), DispId(102)]
			[param: In]
			set;
		}
		[DispId(103)]
		public virtual extern IGantRow Row
		{
			[MethodImpl(MethodImplOptions.InternalCall), DispId(103)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}
		[DispId(104)]
		public virtual extern TxTimeStyle Style
		{
			[MethodImpl(MethodImplOptions.InternalCall), DispId(104)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall), DispId(104)]
			[param: In]
			set;
		}
		[DispId(105)]
		public virtual extern uint Color
		{
			[MethodImpl(MethodImplOptions.InternalCall), DispId(105)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall), DispId(105)]
			[param: In]
			set;
		}
		[DispId(8)]
		public virtual extern int FixedSize
		{
			[MethodImpl(MethodImplOptions.InternalCall), DispId(8)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall), DispId(8)]
			[param: In]
			set;
		}
		[DispId(9)]
		public virtual extern int ImageIndex
		{
			[MethodImpl(MethodImplOptions.InternalCall), DispId(9)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall), DispId(9)]
			[param: In]
			set;
		}
		[DispId(10)]
		public virtual extern int TopInset
		{
			[MethodImpl(MethodImplOptions.InternalCall), DispId(10)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall), DispId(10)]
			[param: In]
			set;
		}
		[DispId(11)]
		public virtual extern int BottomInset
		{
			[MethodImpl(MethodImplOptions.InternalCall), DispId(11)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall), DispId(11)]
			[param: In]
			set;
		}
	}

	#endregion
}
