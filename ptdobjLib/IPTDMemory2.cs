/*
 * Declares the managed view of a native dual COM interface so .NET code can call the native object
 * through runtime COM interop. ComImport plus InternalCall on every member means nothing here has
 * a managed body; each call goes to the native object. IPTDMemory2 repeats IPTDMemory's members in
 * vtable order and appends QueryAllRecords as the last slot.
 */
namespace ptdobjLib
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// This derives from IPTDMemory but declares all of its members again, in the same order and
    /// with the same DispIds; COM interop needs that redeclaration so the derived vtable lines up
    /// with the native one.
    /// </summary>
    [ComImport, TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDual), Guid("A3168A62-04C9-42B1-904C-EE93E1213CEC")]
    public interface IPTDMemory2 : IPTDMemory
    {
        /// <summary>
        /// Every member repeats the base signature exactly; changing one here without the other,
        /// or leaving one out, breaks the vtable match.
        /// </summary>
        [DispId(1), MethodImpl(MethodImplOptions.InternalCall)]
        void Open([In] int lMode, [In, MarshalAs(UnmanagedType.BStr)] string bstrPath);
        /// <summary>
        /// The DispId sits on both the property and its getter, and the BSTR return is turned into
        /// a managed string.
        /// </summary>
        [DispId(2)]
        string Path { [DispId(2), MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get; }
        /// <summary>
        /// Getter and setter share DispId 3, and the [param:] target puts the In and IDispatch
        /// marshaling on the setter's value parameter.
        /// </summary>
        [DispId(3)]
        object Properties { [DispId(3), MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.IDispatch)] get; [param: In, MarshalAs(UnmanagedType.IDispatch)] [DispId(3), MethodImpl(MethodImplOptions.InternalCall)] set; }
        /// <summary>
        /// New takes the same mode and path as Open plus an IDispatch object of the kind the
        /// Properties setter accepts.
        /// </summary>
        [DispId(4), MethodImpl(MethodImplOptions.InternalCall)]
        void New([In] int lMode, [In, MarshalAs(UnmanagedType.BStr)] string bstrPath, [In, MarshalAs(UnmanagedType.IDispatch)] object pProps);
        [DispId(5), MethodImpl(MethodImplOptions.InternalCall)]
        void GetProperties([In, MarshalAs(UnmanagedType.IDispatch)] object pProps);
        [DispId(6)]
        bool DeleteOnRelease { [DispId(6), MethodImpl(MethodImplOptions.InternalCall)] get; [param: In] [DispId(6), MethodImpl(MethodImplOptions.InternalCall)] set; }
        [DispId(7), MethodImpl(MethodImplOptions.InternalCall)]
        int AddRecord([In, MarshalAs(UnmanagedType.IDispatch)] object pBag, [In] int lOverwrite);
        /// <summary>
        /// The stream goes across as a raw IUnknown pointer, while the returned System.Array
        /// arrives from interop as a SAFEARRAY.
        /// </summary>
        [DispId(8), MethodImpl(MethodImplOptions.InternalCall)]
        Array AddRecords([In, MarshalAs(UnmanagedType.IUnknown)] object pStream, [In] int lOverwrite);
        [DispId(9), MethodImpl(MethodImplOptions.InternalCall)]
        Array QueryRecords([In, MarshalAs(UnmanagedType.IDispatch)] object pQuery, [In, MarshalAs(UnmanagedType.IUnknown)] object pStream);
        /// <summary>
        /// IndexerName exposes this indexer as Record instead of the default Item, while C# callers
        /// still write obj[locator].
        /// </summary>
        [IndexerName("Record"), DispId(10)]
        object this[[In] int Locator] { [DispId(10), MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.IDispatch)] get; }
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
        /// <summary>
        /// 0x10 is 16, which follows ModifyRecord's 15. The ids switch between hex and decimal but
        /// stay consecutive.
        /// </summary>
        [DispId(0x10), MethodImpl(MethodImplOptions.InternalCall)]
        Array ModifyRecords([In] Array OldLocators, [In, MarshalAs(UnmanagedType.IUnknown)] object pStream, [In] int lOverwrite);
        [DispId(0x11)]
        string Title { [DispId(0x11), MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get; [param: In, MarshalAs(UnmanagedType.BStr)] [DispId(0x11), MethodImpl(MethodImplOptions.InternalCall)] set; }
        [DispId(0x12)]
        string GUID { [DispId(0x12), MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get; [param: In, MarshalAs(UnmanagedType.BStr)] [DispId(0x12), MethodImpl(MethodImplOptions.InternalCall)] set; }
        [DispId(0x13), MethodImpl(MethodImplOptions.InternalCall)]
        void Defragment();
        /// <summary>
        /// DispId 20 is 0x14, which fills the gap between Defragment's 0x13 and SaveCopyAs's 0x15.
        /// </summary>
        [DispId(20)]
        bool IsFragmented { [DispId(20), MethodImpl(MethodImplOptions.InternalCall)] get; }
        /// <summary>
        /// UnmanagedType.Struct on an object parameter marshals it as a VARIANT, so varCopy crosses
        /// as a VARIANT rather than an interface pointer.
        /// </summary>
        [DispId(0x15), MethodImpl(MethodImplOptions.InternalCall)]
        void SaveCopyAs([In, MarshalAs(UnmanagedType.Struct)] object varCopy);
        [DispId(0x16), MethodImpl(MethodImplOptions.InternalCall)]
        void SaveCopyAsPITM([In, MarshalAs(UnmanagedType.Struct)] object varCopy);
        /// <summary>
        /// Only a getter is declared for SourceLCID and for TargetLCID below, so both are read-only
        /// from managed code.
        /// </summary>
        [DispId(0x17)]
        int SourceLCID { [DispId(0x17), MethodImpl(MethodImplOptions.InternalCall)] get; }
        [DispId(0x18)]
        int TargetLCID { [DispId(0x18), MethodImpl(MethodImplOptions.InternalCall)] get; }
        /// <summary>
        /// QueryAllRecords is the only member new to this version; DispId 0x19 (25) comes after the
        /// base's highest id, 0x18.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x19)]
        Array QueryAllRecords();
    }
}
