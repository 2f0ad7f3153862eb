namespace ptdobjLib
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// This derives from IPTDMemory but declares many of the same members again with the same
    /// DispIds; COM interop needs that redeclaration so the derived vtable lines up with the native
    /// one.
    /// </summary>
    [ComImport, TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDual), Guid("A3168A62-04C9-42B1-904C-EE93E1213CEC")]
    public interface IPTDMemory2 : IPTDMemory
    {
        /// <summary>
        /// Open, New and GetProperties repeat the base signatures exactly; changing one here
        /// without the other breaks the vtable match.
        /// </summary>
        [DispId(1), MethodImpl(MethodImplOptions.InternalCall)]
        void Open([In] int lMode, [In, MarshalAs(UnmanagedType.BStr)] string bstrPath);
        [DispId(4), MethodImpl(MethodImplOptions.InternalCall)]
        void New([In] int lMode, [In, MarshalAs(UnmanagedType.BStr)] string bstrPath, [In, MarshalAs(UnmanagedType.IDispatch)] object pProps);
        [DispId(5), MethodImpl(MethodImplOptions.InternalCall)]
        void GetProperties([In, MarshalAs(UnmanagedType.IDispatch)] object pProps);
        /// <summary>
        /// Record methods are redeclared in base order; the indexer and Title/GUID are left out, so
        /// only the vtable slots listed here are reached through this interface.
        /// </summary>
        [DispId(7), MethodImpl(MethodImplOptions.InternalCall)]
        int AddRecord([In, MarshalAs(UnmanagedType.IDispatch)] object pBag, [In] int lOverwrite);
        [DispId(8), MethodImpl(MethodImplOptions.InternalCall)]
        Array AddRecords([In, MarshalAs(UnmanagedType.IUnknown)] object pStream, [In] int lOverwrite);
        [DispId(9), MethodImpl(MethodImplOptions.InternalCall)]
        Array QueryRecords([In, MarshalAs(UnmanagedType.IDispatch)] object pQuery, [In, MarshalAs(UnmanagedType.IUnknown)] object pStream);
        [DispId(11), MethodImpl(MethodImplOptions.InternalCall)]
        void GetRecord([In] int Locator, [In, MarshalAs(UnmanagedType.IDispatch)] object pBag);
        [DispId(12), MethodImpl(MethodImplOptions.InternalCall)]
        void GetRecords([In] Array Locators, [In, MarshalAs(UnmanagedType.IUnknown)] object pStream);
        [DispId(13), MethodImpl(MethodImplOptions.InternalCall)]
        void DeleteRecord([In] int Locator);
        [DispId(14), MethodImpl(MethodImplOptions.InternalCall)]
        void DeleteRecords([In] Array Locators);
        [DispId(15), MethodImpl(MethodImplOptions.InternalCall)]
        int ModifyRecord([In] int OldLocator, [In, MarshalAs(UnmanagedType.IDispatch)] object pDisp);
        [DispId(0x10), MethodImpl(MethodImplOptions.InternalCall)]
        Array ModifyRecords([In] Array OldLocators, [In, MarshalAs(UnmanagedType.IUnknown)] object pStream, [In] int lOverwrite);
        /// <summary>
        /// The read-only properties IsFragmented, SourceLCID and TargetLCID are not redeclared,
        /// even though the methods around them are.
        /// </summary>
        [DispId(0x13), MethodImpl(MethodImplOptions.InternalCall)]
        void Defragment();
        [DispId(0x15), MethodImpl(MethodImplOptions.InternalCall)]
        void SaveCopyAs([In, MarshalAs(UnmanagedType.Struct)] object varCopy);
        [DispId(0x16), MethodImpl(MethodImplOptions.InternalCall)]
        void SaveCopyAsPITM([In, MarshalAs(UnmanagedType.Struct)] object varCopy);
        /// <summary>
        /// QueryAllRecords is the only member new to this version; DispId 0x19 (25) comes after the
        /// base's highest id, 0x18.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x19)]
        Array QueryAllRecords();
    }
}
