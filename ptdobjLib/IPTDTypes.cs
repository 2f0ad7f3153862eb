namespace ptdobjLib
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// Types the other files name without declaring. IPTDMemories3 redeclares its whole layout, so
    /// its base carries no member; the types used only as types carry none either. Ids not given by
    /// the library's callers are this project's own.
    /// </summary>
    [ComImport, TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDual), Guid("5F56A11F-F79B-4E3F-AAD1-7E93CFF7D479")]
    public interface IPTDMemories2
    {
    }

    /// <summary>
    /// A memory as the memories of a direction hand it out; the add-in reads its Title.
    /// </summary>
    [ComImport, TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDual), Guid("F85D5293-3128-426A-A7F9-8D82460D5B98")]
    public interface IPTDCtlMemory
    {
        /// <summary>
        /// The DispId sits on the property and again on its getter, so a late-bound read of Title
        /// asks IDispatch for id 0x11; the getter has no managed body and its call goes to the COM
        /// object.
        /// </summary>
        [DispId(0x11)]
        string Title { [DispId(0x11), MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get; }
    }

    [ComImport, TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDual), Guid("1D269E49-6A1B-4142-8077-5BB4F646E1E1")]
    public interface IPTDCtlProject
    {
    }

    /// <summary>
    /// PTDCtlMemories.AlignTexts returns this type and takes PTDSegmentationRules for both texts;
    /// neither exposes a member to call.
    /// </summary>
    [ComImport, TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDual), Guid("F9B6658A-FCF6-497B-80D6-C4791FD33D0F")]
    public interface PTDCtlRecordset
    {
    }

    [ComImport, TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDual), Guid("BC02B815-1157-4EE5-8628-105266764795")]
    public interface PTDSegmentationRules
    {
    }

    /// <summary>
    /// Coclass interfaces: new PTDMemory() creates a PTDMemoryClass, and so on. Each takes the id
    /// of its default interface and adds no member of its own.
    /// </summary>
    [ComImport, Guid("A3168A62-04C9-42B1-904C-EE93E1213CEC"), CoClass(typeof(PTDMemoryClass))]
    public interface PTDMemory : IPTDMemory2, _IPTDMemoryEvents_Event
    {
    }

    /// <summary>
    /// Like PTDMemory, it joins its default interface with an _Event interface, so one reference
    /// both calls the projects and carries their events.
    /// </summary>
    [ComImport, Guid("566E828D-7B9D-4C16-93AF-9BD40C8268B0"), CoClass(typeof(PTDProjectsClass))]
    public interface PTDProjects : IPTDProjects, _IPTDProjectsEvents_Event
    {
    }

    /// <summary>
    /// ResetToDefault on the schema takes this coclass interface, so a bag made with new
    /// PTDPropBag() can be handed to it directly.
    /// </summary>
    [ComImport, Guid("9909E036-9B07-47A0-91B6-7F84DD5066A7"), CoClass(typeof(PTDPropBagClass))]
    public interface PTDPropBag : IPTDPropBag
    {
    }

    [ComImport, Guid("C02E5EC3-2FA1-4DC0-92CF-3E8CD49C2ECD"), CoClass(typeof(PTDPropBagSchemaClass))]
    public interface PTDPropBagSchema : IPTDPropBagSchema
    {
    }

    /// <summary>
    /// The members PTDPropBagClass declares, with the same DispIds.
    /// </summary>
    [ComImport, TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDual), Guid("9909E036-9B07-47A0-91B6-7F84DD5066A7")]
    public interface IPTDPropBag
    {
        /// <summary>
        /// Calls through this dual interface go by vtable slot in declaration order, and late-bound
        /// calls go by DispId, so members must keep their order and ids to match the coclass.
        /// </summary>
        [DispId(3), MethodImpl(MethodImplOptions.InternalCall)]
        void RemoveAll();
        /// <summary>
        /// Assign hands its argument over as IDispatch, and Write and Read hand theirs over as
        /// IUnknown, so each must be a COM object.
        /// </summary>
        [DispId(4), MethodImpl(MethodImplOptions.InternalCall)]
        void Assign([In, MarshalAs(UnmanagedType.IDispatch)] object pVal);
        [DispId(5), MethodImpl(MethodImplOptions.InternalCall)]
        void Write([In, MarshalAs(UnmanagedType.IUnknown)] object pVal);
        [DispId(6), MethodImpl(MethodImplOptions.InternalCall)]
        void Read([In, MarshalAs(UnmanagedType.IUnknown)] object pVal);
        /// <summary>
        /// A ref byte reaches the COM side as a pointer to one byte, so a buffer is passed as a ref
        /// to its first element; pSize travels in and back out.
        /// </summary>
        [DispId(7), MethodImpl(MethodImplOptions.InternalCall)]
        void Write2([In] ref byte pBuf, [In, Out] ref int pSize);
        [DispId(8), MethodImpl(MethodImplOptions.InternalCall)]
        void Read2([In] ref byte pBuf);
        /// <summary>
        /// Property ids are 16-bit values here and in the schema.
        /// </summary>
        [DispId(9), MethodImpl(MethodImplOptions.InternalCall)]
        void Remove([In] short PropID);
        /// <summary>
        /// PropIDs goes as a VARIANT, so whatever a VARIANT can carry is passed through unchanged.
        /// </summary>
        [DispId(10), MethodImpl(MethodImplOptions.InternalCall)]
        void Assign2([In, MarshalAs(UnmanagedType.Struct)] object PropIDs, [In, MarshalAs(UnmanagedType.IDispatch)] object pVal);
        [DispId(12), MethodImpl(MethodImplOptions.InternalCall)]
        bool Exists([In] short PropID);
    }

    /// <summary>
    /// The members PTDPropBagSchemaClass declares; the indexed properties stay get_/set_ pairs.
    /// </summary>
    [ComImport, TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDual), Guid("C02E5EC3-2FA1-4DC0-92CF-3E8CD49C2ECD")]
    public interface IPTDPropBagSchema
    {
        /// <summary>
        /// Each indexed property is a pair of methods sharing one DispId. The get and set order
        /// differs from pair to pair and stands as vtable order, so the pairs must not be
        /// regrouped.
        /// </summary>
        [DispId(2), MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string get_DisplayName([In] short PropID);
        [DispId(2), MethodImpl(MethodImplOptions.InternalCall)]
        void set_DisplayName([In] short PropID, [In, MarshalAs(UnmanagedType.BStr)] string pVal);
        /// <summary>
        /// A group is an array of properties with a name. AddGroup stores one, and GetGroup returns
        /// one by index through its out arguments.
        /// </summary>
        [DispId(4), MethodImpl(MethodImplOptions.InternalCall)]
        void GetGroup([In] short Index, out Array pProps, [MarshalAs(UnmanagedType.BStr)] out string pName);
        [DispId(5), MethodImpl(MethodImplOptions.InternalCall)]
        void AddGroup([In] Array Props, [In, MarshalAs(UnmanagedType.BStr)] string Name);
        [DispId(6), MethodImpl(MethodImplOptions.InternalCall)]
        void set_Description([In] short PropID, [In, MarshalAs(UnmanagedType.BStr)] string pVal);
        [DispId(6), MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string get_Description([In] short PropID);
        [DispId(7), MethodImpl(MethodImplOptions.InternalCall)]
        void set_DataType([In] short PropID, [In] short pVal);
        [DispId(7), MethodImpl(MethodImplOptions.InternalCall)]
        short get_DataType([In] short PropID);
        [DispId(8), MethodImpl(MethodImplOptions.InternalCall)]
        void Clear();
        [DispId(9), MethodImpl(MethodImplOptions.InternalCall)]
        void ClearGroups();
        [DispId(10), MethodImpl(MethodImplOptions.InternalCall)]
        void set_DefaultValue([In] short PropID, [In, MarshalAs(UnmanagedType.Struct)] object pVal);
        [DispId(10), MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object get_DefaultValue([In] short PropID);
        /// <summary>
        /// The bag goes as an interface pointer of the coclass interface's type, not as IDispatch
        /// like Assign's argument.
        /// </summary>
        [DispId(11), MethodImpl(MethodImplOptions.InternalCall)]
        void ResetToDefault([MarshalAs(UnmanagedType.Interface)] PTDPropBag pBag);
    }
}
