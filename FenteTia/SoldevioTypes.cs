/*
 * Declares further COM interop types. Some are empty interfaces and an empty enum that serve only
 * as types. A collection interface has an enumerator marshalled from the COM object so foreach
 * works on it, a dictionary document offers an Initialize call, and empty hidden event interfaces
 * complete the set. SoldevioCollection and SoldevioCtlDictDocument each share their Guid with the
 * interface they extend and name a class through CoClass, so new on them creates that class.
 */
using System;
using System.Collections;
using System.Runtime.InteropServices;

namespace FenteTia
{
    /// <summary>
    /// Types that the declarations in Interop.FenteTia.cs name but do not declare. Their callers
    /// use them only as types, so they carry no members; the ids are this project's own.
    /// </summary>
    [ComImport, Guid("CC77E2E1-A615-49BD-9CAE-A1FB824C703B"), TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public interface ISoldevioVerUserClient
    {
    }

    [ComImport, Guid("7AB2DAC2-DA80-4A33-A7F0-31E764E5EC6D"), TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public interface ISoldevioVerClientDirections
    {
    }

    [ComImport, Guid("38C74227-2036-4066-B55D-DE0387B3D457"), TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public interface ISoldevioVerConnectedLicenses
    {
    }

    [ComImport, Guid("201BD5E4-1D87-47BF-BF05-7A0982042FED"), TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public interface SoldevioVerSession
    {
    }

    [ComImport, Guid("95A6FB5D-D394-4BDA-B52A-B2C62E8AAD25"), TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public interface ISoldevioVerUser
    {
    }

    [ComImport, Guid("F5A292FC-DA80-414D-A3C1-EEE4043C5AFE"), TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public interface ISoldevioVerDirectionLicense
    {
    }

    /// <summary>
    /// An enum with no members still takes any int through a cast, and its default value is 0.
    /// </summary>
    public enum tagTRYPACKSTATE
    {
    }

    /// <summary>
    /// The members that SoldevioCollectionClass declares, in its order.
    /// </summary>
    [ComImport, Guid("9B75369C-1B48-414E-B461-1AC05DCA5D31"), TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public interface ISoldevioCollection : IEnumerable
    {
        /// <summary>
        /// Add and InsertAt take the item as a VARIANT, so any value that marshals to one can be
        /// stored; InsertAt and RemoveAt take an int position.
        /// </summary>
        [DispId(2)]
        void Add([In, MarshalAs(UnmanagedType.Struct)] object item);
        [DispId(3)]
        void InsertAt([In] int Index, [In, MarshalAs(UnmanagedType.Struct)] object item);
        [DispId(4)]
        void RemoveAt([In] int Index);
        [DispId(5)]
        void RemoveAll();
        /// <summary>
        /// Duplicate returns the coclass interface, so the copy offers the same members and can be
        /// enumerated in turn.
        /// </summary>
        [DispId(6)]
        [return: MarshalAs(UnmanagedType.Interface)]
        SoldevioCollection Duplicate();
        /// <summary>
        /// DispId -4 is the standard COM id of a new-enum member; the custom marshaler wraps the
        /// COM enumerator as an IEnumerator, and new hides the inherited IEnumerable method with
        /// this marshalled one, which foreach over the collection uses.
        /// </summary>
        [DispId(-4)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        new IEnumerator GetEnumerator();
    }

    /// <summary>
    /// The coclass interface: new SoldevioCollection() creates a SoldevioCollectionClass.
    /// </summary>
    [ComImport, Guid("9B75369C-1B48-414E-B461-1AC05DCA5D31"), CoClass(typeof(SoldevioCollectionClass))]
    public interface SoldevioCollection : ISoldevioCollection
    {
    }

    [ComImport, Guid("8C9BACEB-B4BC-4F7D-9ED9-BA9D2A865B9B"), TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public interface ISoldevioCtlDictDocument
    {
        /// <summary>
        /// The client crosses as a BSTR; varDir, varDict and varSvrDirs are optional VARIANTs that
        /// may each be left out.
        /// </summary>
        [DispId(1)]
        void Initialize([In, MarshalAs(UnmanagedType.BStr)] string Client, [In, Optional, MarshalAs(UnmanagedType.Struct)] object varDir, [In, Optional, MarshalAs(UnmanagedType.Struct)] object varDict, [In, Optional, MarshalAs(UnmanagedType.Struct)] object varSvrDirs);
    }

    /// <summary>
    /// Shares the Guid of ISoldevioCtlDictDocument, so both stand for one COM interface; CoClass
    /// lets new SoldevioCtlDictDocument() create a SoldevioCtlDictDocumentClass.
    /// </summary>
    [ComImport, Guid("8C9BACEB-B4BC-4F7D-9ED9-BA9D2A865B9B"), CoClass(typeof(SoldevioCtlDictDocumentClass))]
    public interface SoldevioCtlDictDocument : ISoldevioCtlDictDocument
    {
    }

    /// <summary>
    /// SoldevioCtlDictDocumentClass declares no event member, so its event interfaces stay empty.
    /// </summary>
    [ComVisible(false), TypeLibType(TypeLibTypeFlags.FHidden)]
    public interface DSoldevioCtlEvents_Event
    {
    }

    /// <summary>
    /// ComVisible(false) keeps these hidden interfaces from being exposed to COM.
    /// </summary>
    [ComVisible(false), TypeLibType(TypeLibTypeFlags.FHidden)]
    public interface DSoldevioCtlEvents2_Event
    {
    }

    [ComVisible(false), TypeLibType(TypeLibTypeFlags.FHidden)]
    public interface DSoldevioCtlEvents3_Event
    {
    }
}
