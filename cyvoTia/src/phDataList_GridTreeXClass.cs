/*
 * Exposes a COM list object, identified by its Guid, to managed code as a class whose members all
 * run in native code. Each extern method marked InternalCall has no managed body. The runtime
 * routes the call through the wrapped COM object and converts arguments according to the
 * marshaling attributes. The class implements both IphDataList_Tree and phDataList_GridTreeX, so
 * callers can hold it as either.
 */
namespace cyvoTia
{
    [System.Runtime.InteropServices.ComImport]
    [System.Runtime.InteropServices.ClassInterface((short)0)]
    [System.Runtime.InteropServices.TypeLibType((short)16)]
    [System.Runtime.InteropServices.Guid("E655C223-D0FA-11D4-BFAC-0040CA16634A")]
    public partial class phDataList_GridTreeXClass : IphDataList_Tree, phDataList_GridTreeX
    {
        /// <summary>
        /// theDescending is passed in only, and the sort runs inside the COM object.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(1)]
        public virtual extern void Sort([System.Runtime.InteropServices.In] bool theDescending);

        /// <summary>
        /// No arguments and no result; the effect exists only in the native object.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(2)]
        public virtual extern void ClearSelections();

        /// <summary>
        /// The returned interface pointer is wrapped as an IphDataEntity. Add takes no arguments,
        /// so any setup of the new entry has to be done on the returned object.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(3)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        public virtual extern IphDataEntity Add();

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(4)]
        public virtual extern void Clear();

        /// <summary>
        /// Count is a method rather than a property, so each read is a separate COM call.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(5)]
        public virtual extern int Count();

        /// <summary>
        /// Delete selects its target by int position, while Remove below takes the entity itself.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(6)]
        public virtual extern void Delete([System.Runtime.InteropServices.In] int theIndex);

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(7)]
        public virtual extern void Remove([System.Runtime.InteropServices.In][System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] IphDataEntity theDataEntity);

        /// <summary>
        /// The entity is marshaled as an interface pointer, and the int result comes straight from
        /// the COM object.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(8)]
        public virtual extern int IndexOf([System.Runtime.InteropServices.In][System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] IphDataEntity theDataEntity);

        /// <summary>
        /// The DispId values jump from 8 to 26 and must stay as declared, because late-bound
        /// callers locate each member by that number. theVariant is marshaled as a VARIANT, so any
        /// value convertible to one can be passed.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(26)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        public virtual extern IphDataEntity FindFromUserVariantReference([System.Runtime.InteropServices.In][System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object theVariant);

        /// <summary>
        /// This is the same lookup keyed by a plain int instead of a VARIANT.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(27)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        public virtual extern IphDataEntity FindFromUserIntegerReference([System.Runtime.InteropServices.In] int theInt);

        /// <summary>
        /// theDisp is marshaled as an IDispatch pointer, so the argument must be an object COM can
        /// expose through IDispatch.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(28)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        public virtual extern IphDataEntity FindFromUserReference([System.Runtime.InteropServices.In][System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)] object theDisp);
    }
}
