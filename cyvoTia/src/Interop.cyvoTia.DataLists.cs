/*
 * Declares managed views of COM interfaces for tree nodes ("data entities") and for lists that
 * hold them at one, two and three levels of nesting. Every member has
 * MethodImplOptions.InternalCall and no body, so the runtime routes each call to the native object
 * behind the reference. A tree entity reaches its owner through OwningDataList, its children
 * through SubDataList, and a gantt row through GantRow. The single-level lists create, index, sort
 * and look up entities. The two-level and three-level lists hold whole lists instead of entities.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace cyvoTia {

	/// <summary>
	/// The type-library flags mark a dispatchable dual interface with no InterfaceType override.
	/// Early-bound calls therefore use vtable slots in declaration order, not in DispId order.
	/// Inserting, removing or reordering members here shifts every later slot and makes calls hit
	/// the wrong native method.
	/// </summary>
	[ComImport, TypeLibType((short) 0x1040), Guid("0F119E73-6600-11D3-9ECA-CE04FC000000")]
	public interface IphDataEntity_Tree : IphDataEntity
    {
        /// <summary>
        /// No DispId is repeated within this interface. A late-bound caller reaches each member
        /// only by its number, so each DispId must stay unique here.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1)]
        void DoInfoPush();

        /// <summary>
        /// The getter and setter share DispId 270, which maps them to the property-get and
        /// property-put of one dispatch member.
        /// </summary>
        [DispId(270)]
        bool Selected
		{
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(270)]
            get;
            // The In-only setter value is marshalled into the native object, and nothing is copied
            // back to the caller.
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(270)]
            [param: In]
            set;
		}
        [DispId(3)]
        bool CanEdit
		{
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(3)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(3)]
            [param: In]
            set;
		}
        /// <summary>
        /// This property is get-only, so the owner can only be read here. ChangeOwner is the member
        /// declared here for changing it.
        /// </summary>
        [DispId(4)]
        phDataList_SchemaX OwningDataList
		{
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(4)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
		}
        /// <summary>
        /// The value crosses as an IDispatch pointer. A managed object assigned here is exposed to
        /// native code through a COM callable wrapper. FindFromUserReference on the list interfaces
        /// takes the same IDispatch form.
        /// </summary>
        [DispId(5)]
        object UserReference
		{
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(5)]
            [return: MarshalAs(UnmanagedType.IDispatch)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(5)]
            [param: In]
            [param: MarshalAs(UnmanagedType.IDispatch)]
            set;
		}
        [DispId(6)]
        bool Visible
		{
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(6)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(6)]
            [param: In]
            set;
		}
        /// <summary>
        /// This integer tag has the same name as the key taken by FindFromUserIntegerReference on
        /// each list interface.
        /// </summary>
        [DispId(7)]
        int UserIntegerReference
		{
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(7)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(7)]
            [param: In]
            set;
		}
        /// <summary>
        /// Takes the target list and an integer position. Both are In-only, so nothing is returned
        /// to the caller.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(264)]
        void ChangeOwner([In, MarshalAs(UnmanagedType.Interface)] phDataList_SchemaX theNewOwner, [In] int theIndex);
        /// <summary>
        /// MarshalAs Struct converts the object to and from a VARIANT. A boxed int, string or null
        /// crosses as the matching VARIANT type rather than as an interface pointer.
        /// </summary>
        [DispId(526)]
        object UserVariantReference
		{
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(526)]
            [return: MarshalAs(UnmanagedType.Struct)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(526)]
            [param: In]
            [param: MarshalAs(UnmanagedType.Struct)]
            set;
		}
        /// <summary>
        /// Declared as a method, not a property. Each call crosses into native code, so callers
        /// that use the child list repeatedly should keep the returned reference.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(201)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IphDataList_Tree SubDataList();

        /// <summary>
        /// Strings cross as BSTR, so the runtime allocates and frees the native copy on every get
        /// and set.
        /// </summary>
        [DispId(202)]
        string Text
		{
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(202)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(202)]
            [param: In]
            [param: MarshalAs(UnmanagedType.BStr)]
            set;
		}
        /// <summary>
        /// ImageIndex and SelectedIndex are separate integer properties with their own DispIds, 203
        /// and 204.
        /// </summary>
        [DispId(203)]
        int ImageIndex
		{
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(203)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(203)]
            [param: In]
            set;
		}
        [DispId(204)]
        int SelectedIndex
		{
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(204)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(204)]
            [param: In]
            set;
		}
        /// <summary>
        /// The Expanded flag and the font flags below all use the bool default, which marshals as a
        /// 4-byte value.
        /// </summary>
        [DispId(205)]
        bool Expanded
		{
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(205)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(205)]
            [param: In]
            set;
		}
        /// <summary>
        /// FontName uses the same BSTR conversion as Text.
        /// </summary>
        [DispId(207)]
        string FontName
		{
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(207)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(207)]
            [param: In]
            [param: MarshalAs(UnmanagedType.BStr)]
            set;
		}
        [DispId(208)]
        bool FontBold
		{
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(208)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(208)]
            [param: In]
            set;
		}
        [DispId(209)]
        bool FontItalic
		{
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(209)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(209)]
            [param: In]
            set;
		}
        [DispId(210)]
        bool FontStrikeOut
		{
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(210)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(210)]
            [param: In]
            set;
		}
        [DispId(211)]
        bool FontUnderline
		{
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(211)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(211)]
            [param: In]
            set;
		}
        /// <summary>
        /// This property is get-only and returns an interface pointer. The caller cannot assign a
        /// row through this member.
        /// </summary>
        [DispId(8)]
        IGantRow GantRow
		{
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(8)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
		}
    }
	
	[ComImport, TypeLibType((short) 0x1040), Guid("E324A9BB-1716-4877-9469-D287B6AB5F3D")]
	public partial interface IphDataEntity_Tree2 : IphDataEntity
    {
        /// <summary>
        /// DoInfoPush, ChangeOwner and SubDataList are repeated here with the same DispIds as on
        /// IphDataEntity_Tree. Their vtable slots in this interface come only from this declaration
        /// order.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1)]
        void DoInfoPush();
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(264)]
        void ChangeOwner([In, MarshalAs(UnmanagedType.Interface)] phDataList_SchemaX theNewOwner, [In] int theIndex);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(201)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IphDataList_Tree SubDataList();
        
        /// <summary>
        /// StartEdit is placed after the repeated members, so it takes the fourth slot of this
        /// interface.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1001)]
        void StartEdit();
    }

	[ComImport, TypeLibType((short) 0x1040), Guid("0F119D1B-6600-11D3-9ECA-CE04FC000000")]
	public partial interface IphDataList
	{
        /// <summary>
        /// The bool chooses the direction: true sorts descending and false sorts ascending.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1)]
        void Sort([In] bool theDescending);
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(2)]
		void ClearSelections();
        /// <summary>
        /// Add takes no arguments and returns the entity that was created, so the caller sets Text
        /// and the other properties on the result.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(3)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IphDataEntity Add();
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(4)]
        void Clear();
        /// <summary>
        /// Count is a method here, as on every list interface in this file, so each call makes a
        /// native round trip.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(5)]
        int Count();
        /// <summary>
        /// Delete works by position and Remove works by entity reference. IndexOf converts an
        /// entity into the position that Delete expects.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(6)]
        void Delete([In] int theIndex);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(7)]
        void Remove([In, MarshalAs(UnmanagedType.Interface)] IphDataEntity theDataEntity);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(8)]
        int IndexOf([In, MarshalAs(UnmanagedType.Interface)] IphDataEntity theDataEntity);
        /// <summary>
        /// The three Find members search by the user references that can be set on an entity: a
        /// VARIANT, an integer and an IDispatch object. They are declared in that order with
        /// DispIds 26, 27 and 28.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(26)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IphDataEntity FindFromUserVariantReference([In, MarshalAs(UnmanagedType.Struct)] object theVariant);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(27)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IphDataEntity FindFromUserIntegerReference([In] int theInt);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(28)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IphDataEntity FindFromUserReference([In, MarshalAs(UnmanagedType.IDispatch)] object theDisp);
    }

	/// <summary>
	/// The first eleven members of this interface match IphDataList in order and DispId, so their
	/// vtable slots line up. Move and Insert are added at the end.
	/// </summary>
	[ComImport, TypeLibType((short) 0x1040), Guid("7BE5939F-61A0-48C3-97FC-34C467B86987")]
	public interface IphDataList2
	{
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1)]
		void Sort([In] bool theDescending);
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(2)]
		void ClearSelections();
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(3)]
		[return: MarshalAs(UnmanagedType.Interface)]
		IphDataEntity Add();
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(4)]
		void Clear();
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(5)]
		int Count();
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(6)]
		void Delete([In] int theIndex);
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(7)]
		void Remove([In, MarshalAs(UnmanagedType.Interface)] IphDataEntity theDataEntity);
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(8)]
		int IndexOf([In, MarshalAs(UnmanagedType.Interface)] IphDataEntity theDataEntity);
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(26)]
		[return: MarshalAs(UnmanagedType.Interface)]
		IphDataEntity FindFromUserVariantReference([In, MarshalAs(UnmanagedType.Struct)] object theVariant);
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(27)]
		[return: MarshalAs(UnmanagedType.Interface)]
		IphDataEntity FindFromUserIntegerReference([In] int theInt);
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(28)]
		[return: MarshalAs(UnmanagedType.Interface)]
		IphDataEntity FindFromUserReference([In, MarshalAs(UnmanagedType.IDispatch)] object theDisp);
		/// <summary>
		/// Move has DispId 10 but comes after DispId 28. Its vtable slot follows the declaration,
		/// not the number.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(10)]
		void Move([In] int oldindex, [In] int newindex);
		/// <summary>
		/// Insert differs from Add by taking a target index, and it also returns the entity it
		/// created.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(11)]
		[return: MarshalAs(UnmanagedType.Interface)]
		IphDataEntity Insert([In] int index);
	}

	[ComImport, TypeLibType((short) 0x1040), Guid("0F119D4D-6600-11D3-9ECA-CE04FC000000")]
	public partial interface IphDataList2lev
	{
		/// <summary>
		/// This interface holds lists rather than entities. It also keeps a selection that can be
		/// searched and stepped through.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1)]
		void ClearSelections();
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(2)]
		[return: MarshalAs(UnmanagedType.Interface)]
		IphDataEntity FindSelected();
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(3)]
		void SelectDataEntity([In, MarshalAs(UnmanagedType.Interface)] IphDataEntity theElement);
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(4)]
		void SelectNext();
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(5)]
		void SelectPrev();
		/// <summary>
		/// Unlike IphDataList.Add, this Add takes an existing phDataList_SchemaX and returns
		/// nothing.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(6)]
		void Add([In, MarshalAs(UnmanagedType.Interface)] phDataList_SchemaX theDataList);
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(7)]
		void Clear();
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(8)]
		int Count();
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(9)]
		void Delete([In] int theIndex);
		/// <summary>
		/// IndexOf and Remove identify an element by a list reference, while Delete takes a
		/// position.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(10)]
		int IndexOf([In, MarshalAs(UnmanagedType.Interface)] phDataList_SchemaX theDataList);
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(11)]
		void Remove([In, MarshalAs(UnmanagedType.Interface)] phDataList_SchemaX theDataList);
		/// <summary>
		/// The lookups return a single entity even though the elements here are lists.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(26)]
		[return: MarshalAs(UnmanagedType.Interface)]
		IphDataEntity FindFromUserVariantReference([In, MarshalAs(UnmanagedType.Struct)] object theVariant);
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(27)]
		[return: MarshalAs(UnmanagedType.Interface)]
		IphDataEntity FindFromUserIntegerReference([In] int theInt);
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(28)]
		[return: MarshalAs(UnmanagedType.Interface)]
		IphDataEntity FindFromUserReference([In, MarshalAs(UnmanagedType.IDispatch)] object theDisp);
	}

	/// <summary>
	/// One level up, this interface holds phDataList2Lev elements and has no selection members.
	/// </summary>
	[ComImport, TypeLibType((short) 0x1040), Guid("0F119DB0-6600-11D3-9ECA-CE04FC000000")]
	public interface IphDataList3lev
	{
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1)]
		void Add([In, MarshalAs(UnmanagedType.Interface)] phDataList2Lev thephDataList2lev);
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(2)]
		void Clear();
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(3)]
		int Count();
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(4)]
		void Delete([In] int theIndex);
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(5)]
		int IndexOf([In, MarshalAs(UnmanagedType.Interface)] phDataList2Lev thephDataList2lev);
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(6)]
		void Remove([In, MarshalAs(UnmanagedType.Interface)] phDataList2Lev thephDataList2lev);
		/// <summary>
		/// The three Find lookups keep DispIds 26 to 28, as on the other list interfaces, even
		/// though the slot count before them is different.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(26)]
		[return: MarshalAs(UnmanagedType.Interface)]
		IphDataEntity FindFromUserVariantReference([In, MarshalAs(UnmanagedType.Struct)] object theVariant);
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(27)]
		[return: MarshalAs(UnmanagedType.Interface)]
		IphDataEntity FindFromUserIntegerReference([In] int theInt);
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(28)]
		[return: MarshalAs(UnmanagedType.Interface)]
		IphDataEntity FindFromUserReference([In, MarshalAs(UnmanagedType.IDispatch)] object theDisp);
	}
}
