/*
 * Declares the COM interop surface for a library of user clients, users, collections and a
 * dictionary document control, so managed code can call an unmanaged COM server. The interfaces
 * are dual, so each member can be reached through its vtable slot or by its DispId.
 * ISoldevioVerUserClient3 repeats every ISoldevioVerUserClient2 member in the same order before
 * adding its own, so the vtable slots line up. The two collections follow one pattern: a default
 * indexer, Count, an enumerator, Add, Remove and a Session property. The classes declare extern
 * members only, and the runtime binds them to the created COM object.
 */
using System;
using System.Collections;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace FenteTia
{
    /// <summary>
    /// The dispatchable and dual flags let calls bind early through the vtable or late through the
    /// DispIds. Member order here fixes the vtable layout and must match the type library.
    /// </summary>
    [ComImport, Guid("2225F5E2-8792-46ED-8182-5DA6647F8FAC"), TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public interface ISoldevioVerUserClient2 : ISoldevioVerUserClient
    {
        [DispId(1)]
        string Name
        {
            [DispId(1)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
        }
        [DispId(4)]
        ISoldevioVerClientDirections Directions
        {
            [DispId(4)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
        [DispId(5)]
        ISoldevioVerConnectedLicenses ConnectedLicenses
        {
            [DispId(5)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
        [DispId(6)]
        SoldevioVerSession Session
        {
            [DispId(6)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
        [DispId(7)]
        ISoldevioVerUser User
        {
            [DispId(7)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
        [DispId(8)]
        void LockLicense([In, MarshalAs(UnmanagedType.Interface)] ISoldevioVerDirectionLicense pLicense);
        [DispId(9)]
        void UnlockLicense([In, MarshalAs(UnmanagedType.Interface)] ISoldevioVerDirectionLicense pLicense);
        /// <summary>
        /// DATE is marshalled to DateTime. This side can only read it; ISoldevioVerUserClient3 adds
        /// the setter under DispId 17.
        /// </summary>
        [DispId(10)]
        DateTime TryPackSetupDate
        {
            [DispId(10)]
            get;
        }
        /// <summary>
        /// UnmanagedType.Struct sends the object as a VARIANT. Optional lets callers leave out the
        /// value, for example when the chosen state needs none.
        /// </summary>
        [DispId(11)]
        void SetTryPack([In] tagTRYPACKSTATE TryPackState, [In, Optional, MarshalAs(UnmanagedType.Struct)] object TryPackValue);
        /// <summary>
        /// Reverse of SetTryPack: both results come back through out parameters, and the value
        /// comes back as a VARIANT of whatever type the COM object stores.
        /// </summary>
        [DispId(12)]
        void GetTryPack(out tagTRYPACKSTATE pTryPackState, [Optional, MarshalAs(UnmanagedType.Struct)] out object pTryPackValue);
        [DispId(13)]
        string LicensesCopyright
        {
            [DispId(13)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
        }
        [DispId(14)]
        void CheckTryPack();
        /// <summary>
        /// In COM interop a bool on an interface member is marshalled as VARIANT_BOOL by default,
        /// so the COM side sees -1 for true and 0 for false.
        /// </summary>
        [DispId(16)]
        bool NeedHL
        {
            [DispId(16)]
            get;
            [DispId(16)]
            [param: In]
            set;
        }
    }

    /// <summary>
    /// Extends ISoldevioVerUserClient2 by one method. A caller holding an older object can test for
    /// this interface with a cast before calling SetTryPackSetupDate.
    /// </summary>
    [ComImport, Guid("A2F9F1C8-DBE5-4F64-A7DB-0804E8863198"), TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public interface ISoldevioVerUserClient3 : ISoldevioVerUserClient2
    {
        /// <summary>
        /// The new keyword hides the inherited member. The redeclaration keeps this interface's
        /// vtable in the order the COM type expects, and the matching DispId sends late-bound calls
        /// to the same member.
        /// </summary>
        [DispId(1)]
        new string Name
        {
            [DispId(1)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
        }
        [DispId(4)]
        new ISoldevioVerClientDirections Directions
        {
            [DispId(4)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
        [DispId(5)]
        new ISoldevioVerConnectedLicenses ConnectedLicenses
        {
            [DispId(5)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
        [DispId(6)]
        new SoldevioVerSession Session
        {
            [DispId(6)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
        [DispId(7)]
        new ISoldevioVerUser User
        {
            [DispId(7)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
        [DispId(8)]
        new void LockLicense([In, MarshalAs(UnmanagedType.Interface)] ISoldevioVerDirectionLicense pLicense);
        [DispId(9)]
        new void UnlockLicense([In, MarshalAs(UnmanagedType.Interface)] ISoldevioVerDirectionLicense pLicense);
        [DispId(10)]
        new DateTime TryPackSetupDate
        {
            [DispId(10)]
            get;
        }
        [DispId(11)]
        new void SetTryPack([In] tagTRYPACKSTATE TryPackState, [In, Optional, MarshalAs(UnmanagedType.Struct)] object TryPackValue);
        [DispId(12)]
        new void GetTryPack(out tagTRYPACKSTATE pTryPackState, [Optional, MarshalAs(UnmanagedType.Struct)] out object pTryPackValue);
        [DispId(13)]
        new string LicensesCopyright
        {
            [DispId(13)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
        }
        [DispId(14)]
        new void CheckTryPack();
        [DispId(16)]
        new bool NeedHL
        {
            [DispId(16)]
            get;
            [DispId(16)]
            [param: In]
            set;
        }
        /// <summary>
        /// This is the only member added in this version, so its slot follows all the repeated
        /// ones. It is the write side of TryPackSetupDate (DispId 10), which stays read-only.
        /// </summary>
        [DispId(17)]
        void SetTryPackSetupDate([In] DateTime newVal);
    }

    [ComImport, TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable), Guid("E896F41D-7025-4F55-A7BB-A9175DA43B59")]
    public interface ISoldevioVerUserClients : IEnumerable
    {
        /// <summary>
        /// DispId 0 is DISPID_VALUE, the default member, so late-bound clients can index the
        /// collection directly. IndexerName sets the metadata name of the C# indexer to item. The
        /// index travels as a VARIANT, so the COM object decides which index types it accepts.
        /// </summary>
        [IndexerName("item")]
        [DispId(0)]
        ISoldevioVerUserClient this[[In, MarshalAs(UnmanagedType.Struct)] object Index]
        {
            [DispId(0)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
        [DispId(1)]
        int Count
        {
            [DispId(1)]
            get;
        }
        /// <summary>
        /// DispId -4 is DISPID_NEWENUM. The custom marshaler wraps the returned IEnumVARIANT in an
        /// IEnumerator, which lets foreach walk the collection.
        /// </summary>
        [DispId(-4)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        new IEnumerator GetEnumerator();
        /// <summary>
        /// Creates a client from its name and returns the new entry, so the caller does not need a
        /// second lookup through the indexer.
        /// </summary>
        [DispId(3)]
        [return: MarshalAs(UnmanagedType.Interface)]
        ISoldevioVerUserClient Add([In, MarshalAs(UnmanagedType.BStr)] string ClientName);
        /// <summary>
        /// Unlike the indexer, Remove takes a plain int position rather than a VARIANT, so a client
        /// is removed by index only.
        /// </summary>
        [DispId(4)]
        void Remove([In] int ClientIndex);
        /// <summary>
        /// Returns the session object the collection belongs to, under DispId 5 here but DispId 6
        /// on the client interfaces.
        /// </summary>
        [DispId(5)]
        SoldevioVerSession Session
        {
            [DispId(5)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
    }

    /// <summary>
    /// Has the same member layout and DispIds as ISoldevioVerUserClients, but holds
    /// ISoldevioVerUser items and Add takes a user name.
    /// </summary>
    [ComImport, Guid("5F564A26-E7C8-4FB1-8A43-EEB32B028454"), TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public interface ISoldevioVerUsers : IEnumerable
    {
        [IndexerName("item")]
        [DispId(0)]
        ISoldevioVerUser this[[In, MarshalAs(UnmanagedType.Struct)] object Index]
        {
            [DispId(0)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
        [DispId(1)]
        int Count
        {
            [DispId(1)]
            get;
        }
        [DispId(-4)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        new IEnumerator GetEnumerator();
        [DispId(3)]
        [return: MarshalAs(UnmanagedType.Interface)]
        ISoldevioVerUser Add([In, MarshalAs(UnmanagedType.BStr)] string UserName);
        [DispId(4)]
        void Remove([In] int UserIndex);
        [DispId(5)]
        SoldevioVerSession Session
        {
            [DispId(5)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
    }

    /// <summary>
    /// FCanCreate marks the coclass as creatable, and ClassInterfaceType.None means no class
    /// interface is generated. Calls go only through the implemented interfaces, and the extern
    /// bodies are bound by the runtime to the COM object.
    /// </summary>
    [ComImport, Guid("E58D30AA-3A55-4815-8532-AD42741D32AB"), TypeLibType(TypeLibTypeFlags.FCanCreate), ClassInterface(ClassInterfaceType.None)]
    public class SoldevioCollectionClass : ISoldevioCollection, SoldevioCollection, IEnumerable
    {
        [DispId(2)]
        public extern virtual void Add([In, MarshalAs(UnmanagedType.Struct)] object item);
        /// <summary>
        /// Index is an int position, and the item is passed as a VARIANT just as in Add.
        /// </summary>
        [DispId(3)]
        public extern virtual void InsertAt([In] int Index, [In, MarshalAs(UnmanagedType.Struct)] object item);
        [DispId(4)]
        public extern virtual void RemoveAt([In] int Index);
        [DispId(5)]
        public extern virtual void RemoveAll();
        /// <summary>
        /// The result comes back typed as the SoldevioCollection interface, not as this class.
        /// </summary>
        [DispId(6)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public extern virtual SoldevioCollection Duplicate();
        /// <summary>
        /// Has the same enumerator marshalling as the collection interfaces, so foreach works on an
        /// instance of this class too.
        /// </summary>
        [DispId(-4)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        public extern virtual IEnumerator GetEnumerator();
    }

    /// <summary>
    /// ComSourceInterfaces takes a list of event interface names, each ending in a null character,
    /// with a second null at the end. The runtime hooks handlers to these source interfaces through
    /// connection points, and the _Event interfaces in the base list expose them as .NET events.
    /// </summary>
    [ComImport, Guid("91492FC7-C348-4420-93CA-F162B25C4E97"), TypeLibType(TypeLibTypeFlags.FCanCreate), ClassInterface(ClassInterfaceType.None), ComSourceInterfaces("FenteTia.DSoldevioCtlEvents3\0FenteTia.DSoldevioCtlEvents2\0FenteTia.DSoldevioCtlEvents\0\0")]
    public class SoldevioCtlDictDocumentClass : ISoldevioCtlDictDocument, SoldevioCtlDictDocument, DSoldevioCtlEvents3_Event, DSoldevioCtlEvents2_Event, DSoldevioCtlEvents_Event
    {
        /// <summary>
        /// Only Client is required. The three optional VARIANT arguments can be omitted by callers,
        /// and the COM object handles the omission.
        /// </summary>
        [DispId(1)]
        public extern virtual void Initialize([In, MarshalAs(UnmanagedType.BStr)] string Client, [In, Optional, MarshalAs(UnmanagedType.Struct)] object varDir, [In, Optional, MarshalAs(UnmanagedType.Struct)] object varDict, [In, Optional, MarshalAs(UnmanagedType.Struct)] object varSvrDirs);
    }    
}
