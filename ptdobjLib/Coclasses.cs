/*
 * Declares four creatable COM classes for managed code: a memory object with members to open,
 * create, query, add, modify and delete records; a projects collection; a property bag; and a
 * schema that describes bag properties. No member has a managed body. Each is an InternalCall
 * extern, so the runtime forwards the call to the native object created from the class Guid. At
 * that boundary, MarshalAs converts strings to BSTR, objects to IDispatch, IUnknown or VARIANT,
 * and System.Array values to SAFEARRAYs. The Guids, DispIds and signatures must match the native
 * type library, or calls will reach the wrong member or fail.
 */
namespace ptdobjLib
{
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    
    
    /// <summary>
    /// The FCanCreate flag marks the coclass as creatable, so `new PTDMemoryClass()` activates the
    /// COM object by the Guid below. Changing that Guid or flag breaks activation.
    /// </summary>
    [TypeLibTypeAttribute(TypeLibTypeFlags.FCanCreate)]
    [GuidAttribute("85D49AAE-8321-43DF-B586-8F61DB5DA6A1")]
    [ComSourceInterfacesAttribute("ptdobjLib._IPTDMemoryEvents\0\0")]
    [ClassInterfaceAttribute(ClassInterfaceType.None)]
    [ComImportAttribute()]
    public class PTDMemoryClass : IPTDMemory2, PTDMemory, _IPTDMemoryEvents_Event, IPTDMemory
    {
        
        /// <summary>
        /// lMode crosses unchanged as a 32-bit int, and bstrPath becomes a BSTR. As with every
        /// extern here, a failing HRESULT from the native side is raised as a managed exception,
        /// not returned as a value.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [DispIdAttribute(1)]
        public virtual extern void Open([InAttribute()] int lMode, [InAttribute()] [MarshalAs(UnmanagedType.BStr)] string bstrPath);
        
        /// <summary>
        /// Path declares only a getter, so assigning it will not compile; the path can only be
        /// supplied through Open or New.
        /// </summary>
        [DispIdAttribute(2)]
        public virtual extern string Path
        {
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
        }
        
        /// <summary>
        /// Properties travels as an IDispatch pointer in both directions, so any object assigned to
        /// it must be exposable through IDispatch.
        /// </summary>
        [DispIdAttribute(3)]
        public virtual extern object Properties
        {
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.IDispatch)]
            get;
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [param: InAttribute()]
            [param: MarshalAs(UnmanagedType.IDispatch)]
            set;
        }
        
        /// <summary>
        /// Takes the same lMode and path as Open plus a properties object passed as IDispatch.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [DispIdAttribute(4)]
        public virtual extern void New([InAttribute()] int lMode, [InAttribute()] [MarshalAs(UnmanagedType.BStr)] string bstrPath, [InAttribute()] [MarshalAs(UnmanagedType.IDispatch)] object pProps);
        
        /// <summary>
        /// pProps is input-only and the method returns void, so any result can reach the caller
        /// only through changes the native side makes to that object.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [DispIdAttribute(5)]
        public virtual extern void GetProperties([InAttribute()] [MarshalAs(UnmanagedType.IDispatch)] object pProps);
        
        /// <summary>
        /// With no MarshalAs, this bool crosses the COM boundary as a VARIANT_BOOL, not as a 4-byte
        /// Win32 BOOL.
        /// </summary>
        [DispIdAttribute(6)]
        public virtual extern bool DeleteOnRelease
        {
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            get;
            // Nothing is cached on the managed side, so each read of DeleteOnRelease asks the
            // native object again.
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [param: InAttribute()]
            set;
        }
        
        /// <summary>
        /// pBag goes over as IDispatch and lOverwrite as a plain int; the int result is whatever
        /// the native call hands back.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [DispIdAttribute(7)]
        public virtual extern int AddRecord([InAttribute()] [MarshalAs(UnmanagedType.IDispatch)] object pBag, [InAttribute()] int lOverwrite);
        
        /// <summary>
        /// pStream is typed as object and sent as IUnknown, so the compiler accepts any object
        /// here. Whether it exposes an interface the native side can use is known only at call
        /// time.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [DispIdAttribute(8)]
        public virtual extern System.Array AddRecords([InAttribute()] [MarshalAs(UnmanagedType.IUnknown)] object pStream, [InAttribute()] int lOverwrite);
        
        /// <summary>
        /// The returned SAFEARRAY arrives as a System.Array whose element type comes from the
        /// native array, so callers must cast each element.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [DispIdAttribute(9)]
        public virtual extern System.Array QueryRecords([InAttribute()] [MarshalAs(UnmanagedType.IDispatch)] object pQuery, [InAttribute()] [MarshalAs(UnmanagedType.IUnknown)] object pStream);
        
        /// <summary>
        /// IndexerName makes the metadata name of this indexer Record (get_Record), while C#
        /// callers still write memory[locator].
        /// </summary>
        [System.Runtime.CompilerServices.IndexerName("Record")]
        [DispIdAttribute(10)]
        public virtual extern object this[[InAttribute()] int Locator]
        {
            // Only a getter exists, so the indexer can read a record as an IDispatch object but
            // cannot assign one.
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.IDispatch)]
            get;
        }
        
        /// <summary>
        /// Takes one Locator with a caller-supplied bag; GetRecords below takes an array of
        /// locators and a stream instead.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [DispIdAttribute(11)]
        public virtual extern void GetRecord([InAttribute()] int Locator, [InAttribute()] [MarshalAs(UnmanagedType.IDispatch)] object pBag);
        
        /// <summary>
        /// Locators is marshaled as a SAFEARRAY built from the managed array's own element type, so
        /// the native side decides which element types it accepts.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [DispIdAttribute(12)]
        public virtual extern void GetRecords([InAttribute()] System.Array Locators, [InAttribute()] [MarshalAs(UnmanagedType.IUnknown)] object pStream);
        
        /// <summary>
        /// DeleteRecord takes a single int Locator and returns nothing, so success is signalled
        /// only by the absence of an exception.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [DispIdAttribute(13)]
        public virtual extern void DeleteRecord([InAttribute()] int Locator);
        
        /// <summary>
        /// The array form of DeleteRecord; its Locators argument is marshaled the same way as in
        /// GetRecords.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [DispIdAttribute(14)]
        public virtual extern void DeleteRecords([InAttribute()] System.Array Locators);
        
        /// <summary>
        /// OldLocator selects the record and pDisp carries the new content as IDispatch; an int
        /// comes back from the native call.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [DispIdAttribute(15)]
        public virtual extern int ModifyRecord([InAttribute()] int OldLocator, [InAttribute()] [MarshalAs(UnmanagedType.IDispatch)] object pDisp);
        
        /// <summary>
        /// Combines the array marshaling of GetRecords with the stream and overwrite arguments of
        /// AddRecords, and returns a SAFEARRAY as System.Array.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [DispIdAttribute(16)]
        public virtual extern System.Array ModifyRecords([InAttribute()] System.Array OldLocators, [InAttribute()] [MarshalAs(UnmanagedType.IUnknown)] object pStream, [InAttribute()] int lOverwrite);
        
        /// <summary>
        /// Title is read and written as a BSTR; a null string crosses as a null BSTR.
        /// </summary>
        [DispIdAttribute(17)]
        public virtual extern string Title
        {
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [param: InAttribute()]
            [param: MarshalAs(UnmanagedType.BStr)]
            set;
        }
        
        /// <summary>
        /// GUID is a plain string, not System.Guid, so no format check happens before the value
        /// reaches the native setter.
        /// </summary>
        [DispIdAttribute(18)]
        public virtual extern string GUID
        {
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [param: InAttribute()]
            [param: MarshalAs(UnmanagedType.BStr)]
            set;
        }
        
        /// <summary>
        /// Defragment takes no arguments; IsFragmented below is the only member that reports on the
        /// object's fragmentation.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [DispIdAttribute(19)]
        public virtual extern void Defragment();
        
        /// <summary>
        /// Read-only bool, marshaled as VARIANT_BOOL like DeleteOnRelease.
        /// </summary>
        [DispIdAttribute(20)]
        public virtual extern bool IsFragmented
        {
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            get;
        }
        
        /// <summary>
        /// varCopy is marshaled as a VARIANT, so a string becomes VT_BSTR and null becomes
        /// VT_EMPTY; the native side decides which variant types it accepts.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [DispIdAttribute(21)]
        public virtual extern void SaveCopyAs([InAttribute()] [MarshalAs(UnmanagedType.Struct)] object varCopy);
        
        /// <summary>
        /// Marshals varCopy the same way as SaveCopyAs.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [DispIdAttribute(22)]
        public virtual extern void SaveCopyAsPITM([InAttribute()] [MarshalAs(UnmanagedType.Struct)] object varCopy);
        
        /// <summary>
        /// SourceLCID and TargetLCID are read-only ints of the same type as the lcidS and lcidT
        /// parameters of PTDProjectsClass.Name2Index.
        /// </summary>
        [DispIdAttribute(23)]
        public virtual extern int SourceLCID
        {
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            get;
        }
        
        [DispIdAttribute(24)]
        public virtual extern int TargetLCID
        {
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            get;
        }
        
        /// <summary>
        /// Takes no query or stream, unlike QueryRecords, and returns its result as a System.Array.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [DispIdAttribute(25)]
        public virtual extern System.Array QueryAllRecords();
        
        /// <summary>
        /// The members from here on are explicit IPTDMemory implementations, reached through an
        /// IPTDMemory reference.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        extern void IPTDMemory.Open([InAttribute()] int lMode, [InAttribute()] [MarshalAs(UnmanagedType.BStr)] string bstrPath);
        
        /// <summary>
        /// Each explicit member below repeats the signature of a public member above. A change to
        /// one is not carried to the other, so keep the two in step.
        /// </summary>
        extern string IPTDMemory.Path
        {
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
        }
        
        /// <summary>
        /// Same IDispatch marshaling in both directions as the public Properties.
        /// </summary>
        extern object IPTDMemory.Properties
        {
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.IDispatch)]
            get;
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [param: InAttribute()]
            [param: MarshalAs(UnmanagedType.IDispatch)]
            set;
        }
        
        /// <summary>
        /// Called only through an IPTDMemory reference; the marshaling matches the public New.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        extern void IPTDMemory.New([InAttribute()] int lMode, [InAttribute()] [MarshalAs(UnmanagedType.BStr)] string bstrPath, [InAttribute()] [MarshalAs(UnmanagedType.IDispatch)] object pProps);
        
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        extern void IPTDMemory.GetProperties([InAttribute()] [MarshalAs(UnmanagedType.IDispatch)] object pProps);
        
        /// <summary>
        /// Marshaled as VARIANT_BOOL, matching the public DeleteOnRelease.
        /// </summary>
        extern bool IPTDMemory.DeleteOnRelease
        {
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            get;
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [param: InAttribute()]
            set;
        }
        
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        extern int IPTDMemory.AddRecord([InAttribute()] [MarshalAs(UnmanagedType.IDispatch)] object pBag, [InAttribute()] int lOverwrite);
        
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        extern System.Array IPTDMemory.AddRecords([InAttribute()] [MarshalAs(UnmanagedType.IUnknown)] object pStream, [InAttribute()] int lOverwrite);
        
        /// <summary>
        /// Returns a SAFEARRAY as System.Array; callers must cast its elements exactly as with the
        /// public QueryRecords.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        extern System.Array IPTDMemory.QueryRecords([InAttribute()] [MarshalAs(UnmanagedType.IDispatch)] object pQuery, [InAttribute()] [MarshalAs(UnmanagedType.IUnknown)] object pStream);
        
        /// <summary>
        /// The indexer returns an IDispatch object for the given Locator.
        /// </summary>
        extern object IPTDMemory.this[[InAttribute()] int Locator]
        {
            // Getter only; an IPTDMemory reference cannot assign a record through the indexer
            // either.
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.IDispatch)]
            get;
        }
        
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        extern void IPTDMemory.GetRecord([InAttribute()] int Locator, [InAttribute()] [MarshalAs(UnmanagedType.IDispatch)] object pBag);
        
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        extern void IPTDMemory.GetRecords([InAttribute()] System.Array Locators, [InAttribute()] [MarshalAs(UnmanagedType.IUnknown)] object pStream);
        
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        extern void IPTDMemory.DeleteRecord([InAttribute()] int Locator);
        
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        extern void IPTDMemory.DeleteRecords([InAttribute()] System.Array Locators);
        
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        extern int IPTDMemory.ModifyRecord([InAttribute()] int OldLocator, [InAttribute()] [MarshalAs(UnmanagedType.IDispatch)] object pDisp);
        
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        extern System.Array IPTDMemory.ModifyRecords([InAttribute()] System.Array OldLocators, [InAttribute()] [MarshalAs(UnmanagedType.IUnknown)] object pStream, [InAttribute()] int lOverwrite);
        
        /// <summary>
        /// BSTR marshaling in both directions, matching the public Title.
        /// </summary>
        extern string IPTDMemory.Title
        {
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [param: InAttribute()]
            [param: MarshalAs(UnmanagedType.BStr)]
            set;
        }
        
        extern string IPTDMemory.GUID
        {
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [param: InAttribute()]
            [param: MarshalAs(UnmanagedType.BStr)]
            set;
        }
        
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        extern void IPTDMemory.Defragment();
        
        extern bool IPTDMemory.IsFragmented
        {
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            get;
        }
        
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        extern void IPTDMemory.SaveCopyAs([InAttribute()] [MarshalAs(UnmanagedType.Struct)] object varCopy);
        
        /// <summary>
        /// varCopy crosses as a VARIANT, as in the public SaveCopyAsPITM.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        extern void IPTDMemory.SaveCopyAsPITM([InAttribute()] [MarshalAs(UnmanagedType.Struct)] object varCopy);
        
        extern int IPTDMemory.SourceLCID
        {
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            get;
        }
        
        extern int IPTDMemory.TargetLCID
        {
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            get;
        }
    }
    
    /// <summary>
    /// The projects collection coclass; events from the native object are exposed to managed
    /// handlers through _IPTDProjectsEvents_Event.
    /// </summary>
    [TypeLibTypeAttribute(TypeLibTypeFlags.FCanCreate)]
    [GuidAttribute("A61689E8-C164-4EFD-93FC-C387CD96DCD6")]
    [ComSourceInterfacesAttribute("ptdobjLib._IPTDProjectsEvents\0\0")]
    [ClassInterfaceAttribute(ClassInterfaceType.None)]
    [ComImportAttribute()]
    public class PTDProjectsClass : IPTDProjects, PTDProjects, _IPTDProjectsEvents_Event
    {
        
        /// <summary>
        /// Reserved is marked Optional, so callers that honor OptionalAttribute may leave it out.
        /// The three strings go over as BSTRs and Mode as an int.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [DispIdAttribute(1)]
        public virtual extern void Initialize([InAttribute()] int Mode, [InAttribute()] [MarshalAs(UnmanagedType.BStr)] string Client, [InAttribute()] [MarshalAs(UnmanagedType.BStr)] string User, [InAttribute()] [MarshalAs(UnmanagedType.BStr)] string Path, [InAttribute()] [OptionalAttribute()] [MarshalAs(UnmanagedType.Struct)] object Reserved);
        
        /// <summary>
        /// The result is a 16-bit short, so its range is -32768 to 32767.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [DispIdAttribute(2)]
        public virtual extern short New([InAttribute()] [MarshalAs(UnmanagedType.IDispatch)] object pProps);
        
        /// <summary>
        /// Converts a GUID passed as a BSTR string into a short index; the string's format is not
        /// checked on the managed side.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [DispIdAttribute(4)]
        public virtual extern short GUID2Index([InAttribute()] [MarshalAs(UnmanagedType.BStr)] string GUID);
        
        /// <summary>
        /// Index is a VARIANT, so any value convertible to a VARIANT compiles, and the native side
        /// decides which variant types it accepts.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [DispIdAttribute(5)]
        public virtual extern void Delete([InAttribute()] [MarshalAs(UnmanagedType.Struct)] object Index);
        
        /// <summary>
        /// Takes a name plus two int locale ids and returns a short, like GUID2Index.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [DispIdAttribute(7)]
        public virtual extern short Name2Index([InAttribute()] [MarshalAs(UnmanagedType.BStr)] string Name, [InAttribute()] int lcidS, [InAttribute()] int lcidT);
    }
    
    /// <summary>
    /// The property bag coclass. It declares no ComSourceInterfaces, so it exposes no events.
    /// </summary>
    [TypeLibTypeAttribute(TypeLibTypeFlags.FCanCreate)]
    [GuidAttribute("C5717929-8E1A-4180-93C6-E5B371DDB105")]
    [ClassInterfaceAttribute(ClassInterfaceType.None)]
    [ComImportAttribute()]
    public class PTDPropBagClass : IPTDPropBag, PTDPropBag
    {
        
        /// <summary>
        /// RemoveAll takes no arguments and works only on the native bag's own state.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [DispIdAttribute(3)]
        public virtual extern void RemoveAll();
        
        /// <summary>
        /// pVal is passed as IDispatch, so the source must be exposable through IDispatch.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [DispIdAttribute(4)]
        public virtual extern void Assign([InAttribute()] [MarshalAs(UnmanagedType.IDispatch)] object pVal);
        
        /// <summary>
        /// Write and Read take their target or source as IUnknown, so any COM object compiles here.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [DispIdAttribute(5)]
        public virtual extern void Write([InAttribute()] [MarshalAs(UnmanagedType.IUnknown)] object pVal);
        
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [DispIdAttribute(6)]
        public virtual extern void Read([InAttribute()] [MarshalAs(UnmanagedType.IUnknown)] object pVal);
        
        /// <summary>
        /// ref byte passes the address of a single byte, so to hand over a buffer pass ref
        /// buffer[0] of an allocated array. pSize is in/out, letting the native side read it and
        /// write a new value back.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [DispIdAttribute(7)]
        public virtual extern void Write2([InAttribute()] ref byte pBuf, [InAttribute()] [OutAttribute()] ref int pSize);
        
        /// <summary>
        /// Read2 passes only the first byte's address with no size, so the buffer length is never
        /// checked on the managed side.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [DispIdAttribute(8)]
        public virtual extern void Read2([InAttribute()] ref byte pBuf);
        
        /// <summary>
        /// PropID is a 16-bit short, the same type that Exists and the schema accessors use.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [DispIdAttribute(9)]
        public virtual extern void Remove([InAttribute()] short PropID);
        
        /// <summary>
        /// PropIDs is a VARIANT and pVal an IDispatch; a managed array passed as PropIDs becomes a
        /// SAFEARRAY inside the VARIANT.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [DispIdAttribute(10)]
        public virtual extern void Assign2([InAttribute()] [MarshalAs(UnmanagedType.Struct)] object PropIDs, [InAttribute()] [MarshalAs(UnmanagedType.IDispatch)] object pVal);
        
        /// <summary>
        /// Exists returns a VARIANT_BOOL converted to bool.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [DispIdAttribute(12)]
        public virtual extern bool Exists([InAttribute()] short PropID);
    }
    
    /// <summary>
    /// The schema coclass. Its indexed properties appear as get_/set_ method pairs because C#
    /// cannot declare named properties that take a parameter.
    /// </summary>
    [TypeLibTypeAttribute(TypeLibTypeFlags.FCanCreate)]
    [GuidAttribute("D66083A5-3D8A-4F53-9657-D20FAB4C0957")]
    [ClassInterfaceAttribute(ClassInterfaceType.None)]
    [ComImportAttribute()]
    public class PTDPropBagSchemaClass : IPTDPropBagSchema, PTDPropBagSchema
    {
        
        /// <summary>
        /// SpecialName and a DispId shared with set_DisplayName mark this pair as the get and put
        /// of one dispatch property indexed by PropID; C# calls the methods directly.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [SpecialNameAttribute()]
        [DispIdAttribute(2)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string get_DisplayName([InAttribute()] short PropID);
        
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [SpecialNameAttribute()]
        [DispIdAttribute(2)]
        public virtual extern void set_DisplayName([InAttribute()] short PropID, [InAttribute()] [MarshalAs(UnmanagedType.BStr)] string pVal);
        
        /// <summary>
        /// Both results come back through out parameters: a SAFEARRAY as System.Array and a BSTR as
        /// string. Nothing is returned directly.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [DispIdAttribute(4)]
        public virtual extern void GetGroup([InAttribute()] short Index, out System.Array pProps, [MarshalAs(UnmanagedType.BStr)] out string pName);
        
        /// <summary>
        /// Props is marshaled as a SAFEARRAY and Name as a BSTR.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [DispIdAttribute(5)]
        public virtual extern void AddGroup([InAttribute()] System.Array Props, [InAttribute()] [MarshalAs(UnmanagedType.BStr)] string Name);
        
        /// <summary>
        /// Declared before its getter. Both share DispId 6, which is what pairs them.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [SpecialNameAttribute()]
        [DispIdAttribute(6)]
        public virtual extern void set_Description([InAttribute()] short PropID, [InAttribute()] [MarshalAs(UnmanagedType.BStr)] string pVal);
        
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [SpecialNameAttribute()]
        [DispIdAttribute(6)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string get_Description([InAttribute()] short PropID);
        
        /// <summary>
        /// Both the PropID and the data type value are 16-bit shorts.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [SpecialNameAttribute()]
        [DispIdAttribute(7)]
        public virtual extern void set_DataType([InAttribute()] short PropID, [InAttribute()] short pVal);
        
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [SpecialNameAttribute()]
        [DispIdAttribute(7)]
        public virtual extern short get_DataType([InAttribute()] short PropID);
        
        /// <summary>
        /// Clear and ClearGroups take no arguments, so they can only act on state already held by
        /// the native schema.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [DispIdAttribute(8)]
        public virtual extern void Clear();
        
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [DispIdAttribute(9)]
        public virtual extern void ClearGroups();
        
        /// <summary>
        /// pVal is a VARIANT, so the default value can be of any variant-convertible type, and
        /// get_DefaultValue returns it as object.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [SpecialNameAttribute()]
        [DispIdAttribute(10)]
        public virtual extern void set_DefaultValue([InAttribute()] short PropID, [InAttribute()] [MarshalAs(UnmanagedType.Struct)] object pVal);
        
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [SpecialNameAttribute()]
        [DispIdAttribute(10)]
        [return: MarshalAs(UnmanagedType.Struct)]
        public virtual extern object get_DefaultValue([InAttribute()] short PropID);
        
        /// <summary>
        /// pBag is marshaled as the PTDPropBag interface pointer, not as IDispatch, so a
        /// PTDPropBagClass instance qualifies because it implements PTDPropBag.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [DispIdAttribute(11)]
        public virtual extern void ResetToDefault([MarshalAs(UnmanagedType.Interface)] PTDPropBag pBag);
    }
}
