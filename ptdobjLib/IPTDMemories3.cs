/*
 * Declares a dual COM interface that manages a collection of IPTDMemory items: it is initialized
 * first, then its members look up, create, import or delete items by index, GUID or name. Each
 * member has no managed body, and the runtime marshals every call to the underlying COM object.
 * The declaration order sets the early-bound vtable slots and the DispId values serve late-bound
 * calls, so both must match the component's type library.
 */
namespace ptdobjLib
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [ComImport, TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDual), Guid("2A0A26D9-5C9B-44CD-914B-2D16CB2810C1")]
    public interface IPTDMemories3 : IPTDMemories2
    {
        /// <summary>
        /// The index travels as a VARIANT, so any value a VARIANT can hold may be passed, and the
        /// component decides how to interpret it. The item comes back as an IPTDMemory interface
        /// pointer.
        /// </summary>
        [DispId(0)]
        IPTDMemory this[[In, MarshalAs(UnmanagedType.Struct)] object Index] { [DispId(0), MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }

        /// <summary>
        /// The strings are marshaled as BSTRs. Reserved is declared Optional, so callers may leave
        /// it out.
        /// </summary>
        [DispId(1), MethodImpl(MethodImplOptions.InternalCall)]
        void Initialize([In] int Mode, [In, MarshalAs(UnmanagedType.BStr)] string Client, [In, MarshalAs(UnmanagedType.BStr)] string User, [In, MarshalAs(UnmanagedType.BStr)] string Path, [In, Optional, MarshalAs(UnmanagedType.Struct)] object Reserved);
        [DispId(2), MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IPTDMemory New([In, MarshalAs(UnmanagedType.IDispatch)] object pProps);
        /// <summary>
        /// Count and both lookup methods return 16-bit short values, so an index is limited to the
        /// short range (at most 32767).
        /// </summary>
        [DispId(3)]
        short Count { [DispId(3), MethodImpl(MethodImplOptions.InternalCall)] get; }
        [DispId(4), MethodImpl(MethodImplOptions.InternalCall)]
        short GUID2Index([In, MarshalAs(UnmanagedType.BStr)] string GUID);
        [DispId(5), MethodImpl(MethodImplOptions.InternalCall)]
        short Name2Index([In, MarshalAs(UnmanagedType.BStr)] string Name);
        [DispId(6), MethodImpl(MethodImplOptions.InternalCall)]
        void Delete([In, MarshalAs(UnmanagedType.Struct)] object Index);
        /// <summary>
        /// Credentials is returned as an IDispatch object with no stronger managed type, so callers
        /// can only use it late-bound or pass it on, for example as pOwnerCredentials.
        /// </summary>
        [DispId(7)]
        object Credentials { [DispId(7), MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.IDispatch)] get; }
        [DispId(8), MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IPTDMemory Import([In, MarshalAs(UnmanagedType.IUnknown)] object pData);
        /// <summary>
        /// The jump from DispId 8 to 11 and then 13 is deliberate: these numbers identify the
        /// members to the component and must not be renumbered. The plain Array parameters are
        /// marshaled as SAFEARRAYs.
        /// </summary>
        [DispId(11), MethodImpl(MethodImplOptions.InternalCall)]
        void OwnerInitialize([In] int Mode, [In, MarshalAs(UnmanagedType.BStr)] string Path, [In, MarshalAs(UnmanagedType.IDispatch)] object pOwnerCredentials, [In] Array EnabledSourceLCIDs, [In] Array EnabledTargetLCIDs, [In, Optional, MarshalAs(UnmanagedType.Struct)] object Reserved);
        [DispId(13), MethodImpl(MethodImplOptions.InternalCall)]
        void OwnerInitializeNet([In] int Mode, [In, MarshalAs(UnmanagedType.BStr)] string Path, [In, MarshalAs(UnmanagedType.IDispatch)] object pOwnerCredentials, [In, MarshalAs(UnmanagedType.IUnknown)] object pGOT, [In] Array Directions, [In, Optional, MarshalAs(UnmanagedType.Struct)] object Reserved);
        [DispId(14), MethodImpl(MethodImplOptions.InternalCall)]
        void AddAllMemories();
    }
}
