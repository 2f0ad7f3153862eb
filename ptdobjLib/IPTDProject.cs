/*
 * Declares a dual COM interface for one project at a path: it is opened or created with a mode and
 * path, and its properties are then read or written through IDispatch objects. DeleteOnRelease is
 * a readable and writable flag stored on the COM object.
 */
namespace ptdobjLib
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [ComImport, TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDual), Guid("862253C6-A830-48D7-9E0F-1D8EEB461F15")]
    public interface IPTDProject
    {
        [DispId(1), MethodImpl(MethodImplOptions.InternalCall)]
        void Open([In] int lMode, [In, MarshalAs(UnmanagedType.BStr)] string bstrPath);
        [DispId(2), MethodImpl(MethodImplOptions.InternalCall)]
        void New([In] int lMode, [In, MarshalAs(UnmanagedType.BStr)] string bstrPath, [In, MarshalAs(UnmanagedType.IDispatch)] object pProps);
        /// <summary>
        /// GetProperties fills an IDispatch object that the caller supplies. PutProperties sends
        /// one in the opposite direction.
        /// </summary>
        [DispId(3), MethodImpl(MethodImplOptions.InternalCall)]
        void GetProperties([In, MarshalAs(UnmanagedType.IDispatch)] object pProps);
        [DispId(4), MethodImpl(MethodImplOptions.InternalCall)]
        void PutProperties([In, MarshalAs(UnmanagedType.IDispatch)] object pProps);
        [DispId(5)]
        string Path { [DispId(5), MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get; }
        [DispId(6)]
        bool DeleteOnRelease { [DispId(6), MethodImpl(MethodImplOptions.InternalCall)] get; [param: In] [DispId(6), MethodImpl(MethodImplOptions.InternalCall)] set; }
    }
}
