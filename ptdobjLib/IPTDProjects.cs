/*
 * Declares a dual COM interface for a collection of projects that is initialized with mode,
 * client, user and path strings. Entries are then created, deleted, or found by GUID or by name.
 */
namespace ptdobjLib
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [ComImport, TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDual), Guid("566E828D-7B9D-4C16-93AF-9BD40C8268B0")]
    public interface IPTDProjects
    {
        [DispId(1), MethodImpl(MethodImplOptions.InternalCall)]
        void Initialize([In] int Mode, [In, MarshalAs(UnmanagedType.BStr)] string Client, [In, MarshalAs(UnmanagedType.BStr)] string User, [In, MarshalAs(UnmanagedType.BStr)] string Path, [In, Optional, MarshalAs(UnmanagedType.Struct)] object Reserved);
        /// <summary>
        /// Unlike IPTDMemories3.New, this returns a short instead of an interface pointer.
        /// </summary>
        [DispId(2), MethodImpl(MethodImplOptions.InternalCall)]
        short New([In, MarshalAs(UnmanagedType.IDispatch)] object pProps);
        [DispId(4), MethodImpl(MethodImplOptions.InternalCall)]
        short GUID2Index([In, MarshalAs(UnmanagedType.BStr)] string GUID);
        [DispId(5), MethodImpl(MethodImplOptions.InternalCall)]
        void Delete([In, MarshalAs(UnmanagedType.Struct)] object Index);
        /// <summary>
        /// This name lookup takes two extra int arguments, lcidS and lcidT, so it differs in arity
        /// from IPTDMemories3.Name2Index. DispIds skip 3 and 6, and the values must stay as
        /// declared.
        /// </summary>
        [DispId(7), MethodImpl(MethodImplOptions.InternalCall)]
        short Name2Index([In, MarshalAs(UnmanagedType.BStr)] string Name, [In] int lcidS, [In] int lcidT);
    }
}
