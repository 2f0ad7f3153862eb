/*
 * Declares a dual COM interface for a single memory store opened or created at a path. Records
 * pass through it one at a time as IDispatch bags or in bulk as IUnknown streams, and the store
 * returns int locators. Later calls read, delete or modify records by those locators. Every member
 * is implemented by the COM object, so member order and DispIds must stay as declared.
 */
namespace ptdobjLib
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [ComImport, TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDual), Guid("9F69EB62-1AE2-4B32-A2B9-69F2380D9F57")]
    public interface IPTDMemory
    {
        [DispId(1), MethodImpl(MethodImplOptions.InternalCall)]
        void Open([In] int lMode, [In, MarshalAs(UnmanagedType.BStr)] string bstrPath);
        [DispId(2)]
        string Path { [DispId(2), MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get; }
        /// <summary>
        /// Properties can be read and written, and in both directions it crosses the boundary as an
        /// IDispatch pointer.
        /// </summary>
        [DispId(3)]
        object Properties { [DispId(3), MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.IDispatch)] get; [param: In, MarshalAs(UnmanagedType.IDispatch)] [DispId(3), MethodImpl(MethodImplOptions.InternalCall)] set; }
        [DispId(4), MethodImpl(MethodImplOptions.InternalCall)]
        void New([In] int lMode, [In, MarshalAs(UnmanagedType.BStr)] string bstrPath, [In, MarshalAs(UnmanagedType.IDispatch)] object pProps);
        [DispId(5), MethodImpl(MethodImplOptions.InternalCall)]
        void GetProperties([In, MarshalAs(UnmanagedType.IDispatch)] object pProps);
        [DispId(6)]
        bool DeleteOnRelease { [DispId(6), MethodImpl(MethodImplOptions.InternalCall)] get; [param: In] [DispId(6), MethodImpl(MethodImplOptions.InternalCall)] set; }
        /// <summary>
        /// The single-record form takes an IDispatch bag and returns one int. The bulk form at the
        /// next DispId takes an IUnknown stream and returns an Array. Both take the same lOverwrite
        /// flag.
        /// </summary>
        [DispId(7), MethodImpl(MethodImplOptions.InternalCall)]
        int AddRecord([In, MarshalAs(UnmanagedType.IDispatch)] object pBag, [In] int lOverwrite);
        [DispId(8), MethodImpl(MethodImplOptions.InternalCall)]
        Array AddRecords([In, MarshalAs(UnmanagedType.IUnknown)] object pStream, [In] int lOverwrite);
        [DispId(9), MethodImpl(MethodImplOptions.InternalCall)]
        Array QueryRecords([In, MarshalAs(UnmanagedType.IDispatch)] object pQuery, [In, MarshalAs(UnmanagedType.IUnknown)] object pStream);
        /// <summary>
        /// IndexerName makes this C# indexer appear as a property named Record to other .NET
        /// languages. COM callers reach it through DispId 10 instead.
        /// </summary>
        [IndexerName("Record"), DispId(10)]
        object this[[In] int Locator] { [DispId(10), MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.IDispatch)] get; }
        [DispId(11), MethodImpl(MethodImplOptions.InternalCall)]
        void GetRecord([In] int Locator, [In, MarshalAs(UnmanagedType.IDispatch)] object pBag);
        /// <summary>
        /// Locators are passed as a SAFEARRAY, and the records are written into the caller-supplied
        /// stream instead of being returned.
        /// </summary>
        [DispId(12), MethodImpl(MethodImplOptions.InternalCall)]
        void GetRecords([In] Array Locators, [In, MarshalAs(UnmanagedType.IUnknown)] object pStream);
        [DispId(13), MethodImpl(MethodImplOptions.InternalCall)]
        void DeleteRecord([In] int Locator);
        [DispId(14), MethodImpl(MethodImplOptions.InternalCall)]
        void DeleteRecords([In] Array Locators);
        [DispId(15), MethodImpl(MethodImplOptions.InternalCall)]
        int ModifyRecord([In] int OldLocator, [In, MarshalAs(UnmanagedType.IDispatch)] object pDisp);
        /// <summary>
        /// DispId 0x10 is 16 in hexadecimal, so the numbering continues in sequence after
        /// ModifyRecord's 15.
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
        /// DispId 20 is written in decimal but equals 0x14, which keeps the sequence unbroken
        /// between 0x13 and 0x15.
        /// </summary>
        [DispId(20)]
        bool IsFragmented { [DispId(20), MethodImpl(MethodImplOptions.InternalCall)] get; }
        [DispId(0x15), MethodImpl(MethodImplOptions.InternalCall)]
        void SaveCopyAs([In, MarshalAs(UnmanagedType.Struct)] object varCopy);
        [DispId(0x16), MethodImpl(MethodImplOptions.InternalCall)]
        void SaveCopyAsPITM([In, MarshalAs(UnmanagedType.Struct)] object varCopy);
        [DispId(0x17)]
        int SourceLCID { [DispId(0x17), MethodImpl(MethodImplOptions.InternalCall)] get; }
        [DispId(0x18)]
        int TargetLCID { [DispId(0x18), MethodImpl(MethodImplOptions.InternalCall)] get; }
    }
}
