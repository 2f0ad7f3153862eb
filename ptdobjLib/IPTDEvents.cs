/*
 * Declares the COM event side of the ptdobj projects and memories. Four outgoing dispinterfaces
 * list the On* methods a source calls. The hidden _Event interfaces hold add_ and remove_ pairs,
 * each tied by ComEventInterface to a source interface and a provider. The rest is the teardown
 * half of those providers. Each provider keeps a connection point and a list of sink helpers, each
 * with a cookie; its Finalize hands both to EventProviders.Detach, which unadvises every helper
 * and releases the point. The fields are then cleared.
 */
namespace ptdobjLib
{
    using System;
    using System.Runtime.InteropServices;
    using System.Runtime.InteropServices.ComTypes;

    /// <summary>
    /// Outgoing (source) interfaces. Each carries the IID its event provider's Init looks up, and
    /// the On* methods its sink helper implements. They are dispinterfaces: the source calls them
    /// through IDispatch by DispId.
    /// </summary>
    [ComImport, Guid("E497E4F0-D6A6-49A2-BF0D-759E68D53B85"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch), TypeLibType(TypeLibTypeFlags.FDispatchable)]
    public interface _IPTDProjectsEvents
    {
        /// <summary>
        /// The source calls each method by its DispId, so the number and not the method name
        /// decides which handler runs; nIndex and Index are 16-bit positions.
        /// </summary>
        [DispId(1)]
        void OnNewProject([In] short nIndex);
        [DispId(2)]
        void OnProjectPropChange([In] short Index);
        [DispId(3)]
        void OnBeforeDeleteProject([In] short Index);
        /// <summary>
        /// Unlike the other three, this event passes the project as an interface pointer instead of
        /// a position.
        /// </summary>
        [DispId(4)]
        void OnAfterDeleteProject([In, MarshalAs(UnmanagedType.Interface)] IPTDProject pProj);
    }

    [ComImport, Guid("97671F40-05B1-40F6-B916-4BB199CD57C0"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch), TypeLibType(TypeLibTypeFlags.FDispatchable)]
    public interface _IPTDMemoriesEvents
    {
        /// <summary>
        /// The new memory arrives as an interface pointer, while the property change and the
        /// pre-delete event give a short position.
        /// </summary>
        [DispId(1)]
        void OnNewMemory([In, MarshalAs(UnmanagedType.Interface)] IPTDMemory pMem);
        [DispId(2)]
        void OnMemoryPropChange([In] short Index);
        [DispId(3)]
        void OnBeforeDeleteMemory([In] short Index);
        [DispId(4)]
        void OnAfterDeleteMemory([In, MarshalAs(UnmanagedType.Interface)] IPTDMemory pMem);
        /// <summary>
        /// The only event that answers the source.
        /// </summary>
        [DispId(5)]
        int OnOverwriteMemory([In, MarshalAs(UnmanagedType.Interface)] IPTDMemory pOld, [In, MarshalAs(UnmanagedType.Interface)] IPTDMemory pNew);
    }

    [ComImport, Guid("3122A1DA-E585-494A-9596-7C7CF6EB60F2"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch), TypeLibType(TypeLibTypeFlags.FDispatchable)]
    public interface _IPTDCtlMemoriesEvents
    {
        /// <summary>
        /// These carry IPTDCtlMemory pointers where the plain interface carries IPTDMemory, under
        /// the same DispIds 1 to 4.
        /// </summary>
        [DispId(1)]
        void OnNewMemory([In, MarshalAs(UnmanagedType.Interface)] IPTDCtlMemory pMem);
        [DispId(2)]
        void OnMemoryPropChange([In] short Index);
        [DispId(3)]
        void OnBeforeDeleteMemory([In] short Index);
        [DispId(4)]
        void OnAfterDeleteMemory([In, MarshalAs(UnmanagedType.Interface)] IPTDCtlMemory pMem);
    }

    [ComImport, Guid("95CF57D8-9D23-4FC1-A23B-53ACFB3FA01C"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch), TypeLibType(TypeLibTypeFlags.FDispatchable)]
    public interface _IPTDCtlProjectsEvents
    {
        [DispId(1)]
        void OnNewProject([In, MarshalAs(UnmanagedType.Interface)] IPTDCtlProject pProject);
        /// <summary>
        /// Its short argument is named Props where the other interfaces name theirs Index.
        /// </summary>
        [DispId(2)]
        void OnProjectPropChange([In] short Props);
        [DispId(3)]
        void OnBeforeDeleteProject([In] short Index);
        [DispId(4)]
        void OnAfterDeleteProject([In, MarshalAs(UnmanagedType.Interface)] IPTDCtlProject pProject);
    }

    /// <summary>
    /// Event interfaces of the coclasses. PTDMemoryClass and PTDProjectsClass declare no event
    /// member, so theirs stay empty; the other three hold the add_/remove_ methods of the provider
    /// that implements them, and ComEventInterface joins each to its sink and provider.
    /// </summary>
    [ComVisible(false), TypeLibType(TypeLibTypeFlags.FHidden)]
    public interface _IPTDMemoryEvents_Event
    {
    }

    [ComEventInterface(typeof(_IPTDProjectsEvents), typeof(_IPTDProjectsEvents_EventProvider)), ComVisible(false), TypeLibType(TypeLibTypeFlags.FHidden)]
    public interface _IPTDProjectsEvents_Event
    {
    }

    [ComEventInterface(typeof(_IPTDMemoriesEvents), typeof(_IPTDMemoriesEvents_EventProvider)), ComVisible(false), TypeLibType(TypeLibTypeFlags.FHidden)]
    public interface _IPTDMemoriesEvents_Event
    {
        /// <summary>
        /// Each pair adds or removes one delegate for the On* method of the same name, and the
        /// runtime routes these calls to the provider named in ComEventInterface.
        /// </summary>
        void add_OnNewMemory(_IPTDMemoriesEvents_OnNewMemoryEventHandler h);
        void remove_OnNewMemory(_IPTDMemoriesEvents_OnNewMemoryEventHandler h);
        void add_OnMemoryPropChange(_IPTDMemoriesEvents_OnMemoryPropChangeEventHandler h);
        void remove_OnMemoryPropChange(_IPTDMemoriesEvents_OnMemoryPropChangeEventHandler h);
        void add_OnBeforeDeleteMemory(_IPTDMemoriesEvents_OnBeforeDeleteMemoryEventHandler h);
        void remove_OnBeforeDeleteMemory(_IPTDMemoriesEvents_OnBeforeDeleteMemoryEventHandler h);
        void add_OnAfterDeleteMemory(_IPTDMemoriesEvents_OnAfterDeleteMemoryEventHandler h);
        void remove_OnAfterDeleteMemory(_IPTDMemoriesEvents_OnAfterDeleteMemoryEventHandler h);
        /// <summary>
        /// A handler added here supplies the int that OnOverwriteMemory returns to the source.
        /// </summary>
        void add_OnOverwriteMemory(_IPTDMemoriesEvents_OnOverwriteMemoryEventHandler h);
        void remove_OnOverwriteMemory(_IPTDMemoriesEvents_OnOverwriteMemoryEventHandler h);
    }

    [ComEventInterface(typeof(_IPTDCtlMemoriesEvents), typeof(_IPTDCtlMemoriesEvents_EventProvider)), ComVisible(false), TypeLibType(TypeLibTypeFlags.FHidden)]
    public interface _IPTDCtlMemoriesEvents_Event
    {
        /// <summary>
        /// Same add and remove pattern for the Ctl memory events, which have no overwrite event.
        /// </summary>
        void add_OnNewMemory(_IPTDCtlMemoriesEvents_OnNewMemoryEventHandler handler);
        void remove_OnNewMemory(_IPTDCtlMemoriesEvents_OnNewMemoryEventHandler handler);
        void add_OnMemoryPropChange(_IPTDCtlMemoriesEvents_OnMemoryPropChangeEventHandler handler);
        void remove_OnMemoryPropChange(_IPTDCtlMemoriesEvents_OnMemoryPropChangeEventHandler handler);
        void add_OnBeforeDeleteMemory(_IPTDCtlMemoriesEvents_OnBeforeDeleteMemoryEventHandler handler);
        void remove_OnBeforeDeleteMemory(_IPTDCtlMemoriesEvents_OnBeforeDeleteMemoryEventHandler handler);
        void add_OnAfterDeleteMemory(_IPTDCtlMemoriesEvents_OnAfterDeleteMemoryEventHandler handler);
        void remove_OnAfterDeleteMemory(_IPTDCtlMemoriesEvents_OnAfterDeleteMemoryEventHandler handler);
    }

    [ComEventInterface(typeof(_IPTDCtlProjectsEvents), typeof(_IPTDCtlProjectsEvents_EventProvider)), ComVisible(false), TypeLibType(TypeLibTypeFlags.FHidden)]
    public interface _IPTDCtlProjectsEvents_Event
    {
        /// <summary>
        /// Same pattern for the four Ctl project events.
        /// </summary>
        void add_OnNewProject(_IPTDCtlProjectsEvents_OnNewProjectEventHandler handler);
        void remove_OnNewProject(_IPTDCtlProjectsEvents_OnNewProjectEventHandler handler);
        void add_OnProjectPropChange(_IPTDCtlProjectsEvents_OnProjectPropChangeEventHandler handler);
        void remove_OnProjectPropChange(_IPTDCtlProjectsEvents_OnProjectPropChangeEventHandler handler);
        void add_OnBeforeDeleteProject(_IPTDCtlProjectsEvents_OnBeforeDeleteProjectEventHandler handler);
        void remove_OnBeforeDeleteProject(_IPTDCtlProjectsEvents_OnBeforeDeleteProjectEventHandler handler);
        void add_OnAfterDeleteProject(_IPTDCtlProjectsEvents_OnAfterDeleteProjectEventHandler handler);
        void remove_OnAfterDeleteProject(_IPTDCtlProjectsEvents_OnAfterDeleteProjectEventHandler handler);
    }

    /// <summary>
    /// The other part of each event provider: the Finalize that Dispose calls. It unadvises every
    /// sink helper still listed and releases the connection point, so the provider is left as if
    /// nothing had been added.
    /// </summary>
    internal sealed partial class _IPTDProjectsEvents_EventProvider {
        public void Finalize() {
            // Locking the provider keeps other code that locks it from changing the connection
            // point or helper list while they are walked and cleared.
            lock (this) {
                // The lambda reads each helper's m_dwCookie, the value Unadvise needs to end that
                // helper's connection; the helper type differs for each provider, which is why
                // Detach takes a converter.
                EventProviders.Detach(this.m_ConnectionPoint, this.m_aEventSinkHelpers, h => ((_IPTDProjectsEvents_SinkHelper)h).m_dwCookie);
                // With both fields null, a second Finalize reaches Detach with a null point and
                // returns at once.
                this.m_ConnectionPoint = null;
                this.m_aEventSinkHelpers = null;
            }
        }
    }

    internal sealed partial class _IPTDMemoriesEvents_EventProvider {
        public void Finalize() {
            lock (this) {
                // Same steps, reading the cookie from the memories sink helper.
                EventProviders.Detach(this.m_ConnectionPoint, this.m_aEventSinkHelpers, h => ((_IPTDMemoriesEvents_SinkHelper)h).m_dwCookie);
                this.m_ConnectionPoint = null;
                this.m_aEventSinkHelpers = null;
            }
        }
    }

    internal sealed partial class _IPTDCtlMemoriesEvents_EventProvider {
        public void Finalize() {
            lock (this) {
                // Same steps, reading the cookie from the Ctl memories sink helper.
                EventProviders.Detach(this.m_ConnectionPoint, this.m_aEventSinkHelpers, h => ((_IPTDCtlMemoriesEvents_SinkHelper)h).m_dwCookie);
                this.m_ConnectionPoint = null;
                this.m_aEventSinkHelpers = null;
            }
        }
    }

    internal sealed partial class _IPTDCtlProjectsEvents_EventProvider {
        public void Finalize() {
            lock (this) {
                // Same steps, reading the cookie from the Ctl projects sink helper.
                EventProviders.Detach(this.m_ConnectionPoint, this.m_aEventSinkHelpers, h => ((_IPTDCtlProjectsEvents_SinkHelper)h).m_dwCookie);
                this.m_ConnectionPoint = null;
                this.m_aEventSinkHelpers = null;
            }
        }
    }

    /// <summary>
    /// Shared by the four providers, so each Finalize only says how to read a helper's cookie.
    /// </summary>
    internal static class EventProviders {
        /// <summary>
        /// Unadvises each helper by its cookie, then releases the connection point. Nothing is
        /// connected when the point is null. A finalizer must not throw, so a failing source is
        /// left as it is.
        /// </summary>
        internal static void Detach(IConnectionPoint point, System.Collections.ArrayList helpers, Converter<object, int> cookie) {
            if ((point == null)) {
                return;
            }
            try {
                // Every helper is unadvised before the point is released, because Unadvise is
                // called on the point itself.
                foreach (object helper in helpers) {
                    point.Unadvise(cookie(helper));
                }
                // ReleaseComObject drops the runtime wrapper's reference to the connection point;
                // the caller clears its own field after this returns.
                Marshal.ReleaseComObject(point);
            }
            catch (Exception) {
            }
        }
    }
}
