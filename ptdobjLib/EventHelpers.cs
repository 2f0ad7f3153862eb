/*
 * Bridges COM connection-point events to .NET delegates for project, memory and control-memory
 * event interfaces. For project and memory events, an event provider holds an object cast to
 * IConnectionPointContainer and looks up the matching connection point the first time a handler is
 * added. For each added handler it creates a fresh sink helper, advises it on that connection
 * point, and keeps it in a list with its cookie. When the COM source raises an event, it calls the
 * sink helper's method, which forwards the arguments to the one delegate stored there or does
 * nothing if that slot is empty. Removing a handler unadvises its helper by cookie, and when the
 * list empties the connection point is released so the next add starts over.
 */
namespace ptdobjLib {
    using System;
    using System.Runtime.InteropServices;
    using System.Runtime.InteropServices.ComTypes;
    
    
    /// <summary>
    /// Object handed to the COM source as the event sink; the provider creates one instance per
    /// subscription and sets just one of its delegate slots. Being hidden from type-library
    /// browsers and exposing no class interface, COM reaches it only through the events interface
    /// it implements.
    /// </summary>
    [TypeLibTypeAttribute(TypeLibTypeFlags.FHidden)]
    [ClassInterfaceAttribute(ClassInterfaceType.None)]
    public sealed class _IPTDProjectsEvents_SinkHelper : _IPTDProjectsEvents {
        
        /// <summary>
        /// Delegate slots are public so the provider can fill one after Advise; a null slot means
        /// this instance ignores the matching event.
        /// </summary>
        public _IPTDProjectsEvents_OnNewProjectEventHandler m_OnNewProjectDelegate;
        
        public _IPTDProjectsEvents_OnProjectPropChangeEventHandler m_OnProjectPropChangeDelegate;
        
        public _IPTDProjectsEvents_OnBeforeDeleteProjectEventHandler m_OnBeforeDeleteProjectDelegate;
        
        public _IPTDProjectsEvents_OnAfterDeleteProjectEventHandler m_OnAfterDeleteProjectDelegate;
        
        /// <summary>
        /// Cookie returned by Advise for this helper; the provider passes it back to Unadvise to
        /// cancel exactly this subscription. It is zero until the provider stores it.
        /// </summary>
        public int m_dwCookie;
        
        /// <summary>
        /// Called by the COM source when the event fires; forwards the short argument unchanged to
        /// the stored delegate.
        /// </summary>
        public void OnNewProject(short a) {
            // The null check matters because an advised sink is called for every event of the
            // interface, but only the event it was created for has a delegate, so the other calls
            // fall through silently.
            if ((this.m_OnNewProjectDelegate != null)) {
                this.m_OnNewProjectDelegate(a);
            }
        }
        
        public void OnProjectPropChange(short a) {
            if ((this.m_OnProjectPropChangeDelegate != null)) {
                this.m_OnProjectPropChangeDelegate(a);
            }
        }
        
        public void OnBeforeDeleteProject(short a) {
            if ((this.m_OnBeforeDeleteProjectDelegate != null)) {
                this.m_OnBeforeDeleteProjectDelegate(a);
            }
        }
        
        /// <summary>
        /// Unlike the other three project events, this one passes an IPTDProject object reference
        /// rather than a short.
        /// </summary>
        public void OnAfterDeleteProject(IPTDProject a) {
            if ((this.m_OnAfterDeleteProjectDelegate != null)) {
                this.m_OnAfterDeleteProjectDelegate(a);
            }
        }
        
        /// <summary>
        /// Internal, so only code in this assembly creates helpers. It starts with a zero cookie
        /// and all slots empty, which is the state the provider expects before it calls Advise.
        /// </summary>
        internal _IPTDProjectsEvents_SinkHelper() {
            this.m_dwCookie = 0;
            this.m_OnNewProjectDelegate = null;
            this.m_OnProjectPropChangeDelegate = null;
            this.m_OnBeforeDeleteProjectDelegate = null;
            this.m_OnAfterDeleteProjectDelegate = null;
        }
    }
    
    internal sealed partial class _IPTDProjectsEvents_EventProvider : _IPTDProjectsEvents_Event, IDisposable {
        
        /// <summary>
        /// Source object supplied to the constructor. It is kept for the provider's lifetime and
        /// used only by Init to look up the connection point, so Init can run again after that
        /// point is released.
        /// </summary>
        private IConnectionPointContainer m_ConnectionPointContainer;
        
        /// <summary>
        /// Holds one sink helper per successful add, in add order, for all four project events
        /// together. It is null before the first add and again after the last handler is removed.
        /// </summary>
        private System.Collections.ArrayList m_aEventSinkHelpers;
        
        /// <summary>
        /// Null means the point has not been looked up yet or has been released; add methods use
        /// that null as the signal to call Init.
        /// </summary>
        private IConnectionPoint m_ConnectionPoint;
        
        /// <summary>
        /// Looks up the connection point and creates an empty helper list. It is called only from
        /// add methods, while the lock is held, whenever m_ConnectionPoint is null.
        /// </summary>
        private void Init() {
            IConnectionPoint tmpConnectionPoint = null;
            // Interface identifier of the outgoing events interface, given as its 16 bytes in Guid
            // byte order; it selects which connection point the container returns.
            Guid tmpIID = new Guid(new byte[] {
                        (byte)240,
                        (byte)228,
                        (byte)151,
                        (byte)228,
                        (byte)166,
                        (byte)214,
                        (byte)162,
                        (byte)73,
                        (byte)191,
                        (byte)13,
                        (byte)117,
                        (byte)158,
                        (byte)104,
                        (byte)213,
                        (byte)59,
                        (byte)133});
            // A failing HRESULT from the lookup surfaces as an exception before m_ConnectionPoint
            // is assigned. The field therefore stays null, no list is created, and the next add
            // retries Init.
            this.m_ConnectionPointContainer.FindConnectionPoint(ref tmpIID, out tmpConnectionPoint);
            this.m_ConnectionPoint = ((IConnectionPoint)(tmpConnectionPoint));
            // A new list is made each time Init runs, so no helper from before a release is
            // carried over.
            this.m_aEventSinkHelpers = new System.Collections.ArrayList();
        }
        
        /// <summary>
        /// Subscribes one handler: it makes sure the connection point exists, advises a new helper,
        /// then records it. Adding the same delegate twice creates two helpers and two COM
        /// subscriptions, so the delegate runs twice per event.
        /// </summary>
        public void add_OnNewProject(_IPTDProjectsEvents_OnNewProjectEventHandler h) {
            // Locking on the provider means two add or remove calls on it cannot interleave their
            // changes to the list and the connection point.
            lock (this) {
                if ((this.m_ConnectionPoint == null)) {
                    this.Init();
                }
                // A new helper per handler, so each subscription has its own cookie and can be
                // cancelled alone.
                _IPTDProjectsEvents_SinkHelper eventSinkHelper = new _IPTDProjectsEvents_SinkHelper();
                int cookie = 0;
                // Advise runs before the delegate is stored, so an event raised in between reaches
                // a helper with a null slot and is dropped by its null check. If Advise throws,
                // the helper never enters the list.
                this.m_ConnectionPoint.Advise(eventSinkHelper, out cookie);
                // The cookie lives on the helper itself, so remove can unadvise without a separate
                // lookup table.
                eventSinkHelper.m_dwCookie = cookie;
                eventSinkHelper.m_OnNewProjectDelegate = h;
                // Recording comes last, so the list holds only helpers that were advised
                // successfully.
                this.m_aEventSinkHelpers.Add(eventSinkHelper);
            }
        }
        
        /// <summary>
        /// Unsubscribes the first helper whose slot for this event equals h under delegate equality
        /// (same target and method), so a different delegate instance wrapping the same method
        /// still matches. It does nothing if the list is null or nothing matches.
        /// </summary>
        public void remove_OnNewProject(_IPTDProjectsEvents_OnNewProjectEventHandler h) {
            lock (this) {
                if ((this.m_aEventSinkHelpers != null)) {
                    // Count is captured before the loop. That is fine because the loop breaks
                    // right after RemoveAt, so the shifted indices are never visited.
                    int len = this.m_aEventSinkHelpers.Count;
                    for (int i = 0; (i < len); i = (i + 1)) {
                        _IPTDProjectsEvents_SinkHelper tmpEventSinkHelper = ((
                                    _IPTDProjectsEvents_SinkHelper)(this.m_aEventSinkHelpers[i]));
                        // Only helpers created for this event have this slot set, so helpers for
                        // other events are skipped even if they wrap the same method.
                        if (((tmpEventSinkHelper.m_OnNewProjectDelegate != null) 
                                    && (tmpEventSinkHelper.m_OnNewProjectDelegate.Equals(h) == true))) {
                            this.m_aEventSinkHelpers.RemoveAt(i);
                            // The stored cookie identifies this helper's subscription alone; every
                            // other helper stays advised.
                            this.m_ConnectionPoint.Unadvise(tmpEventSinkHelper.m_dwCookie);
                            // len is the count before removal, so 1 means the list is now empty.
                            // Example: with two helpers, the first removal sees len 2 and keeps
                            // the point, and the second sees len 1 and releases it.
                            if ((len == 1)) {
                                // Drops the runtime wrapper's reference to the connection point,
                                // then nulls both fields so the next add runs Init and looks it up
                                // again.
                                Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                            }
                            // Stops after one match, so a delegate added twice needs one remove
                            // call per copy.
                            break;
                        }
                    }
                }
            }
        }
        
        /// <summary>
        /// Same add steps as OnNewProject, but this fills the property-change slot; the helper sits
        /// in the same list as helpers for the other project events.
        /// </summary>
        public void add_OnProjectPropChange(_IPTDProjectsEvents_OnProjectPropChangeEventHandler h) {
            lock (this) {
                if ((this.m_ConnectionPoint == null)) {
                    this.Init();
                }
                _IPTDProjectsEvents_SinkHelper eventSinkHelper = new _IPTDProjectsEvents_SinkHelper();
                int cookie = 0;
                this.m_ConnectionPoint.Advise(eventSinkHelper, out cookie);
                eventSinkHelper.m_dwCookie = cookie;
                eventSinkHelper.m_OnProjectPropChangeDelegate = h;
                this.m_aEventSinkHelpers.Add(eventSinkHelper);
            }
        }
        
        /// <summary>
        /// Same remove steps. The empty-list check counts helpers of all four events, so the
        /// connection point is released only when no project-event handler of any kind remains.
        /// </summary>
        public void remove_OnProjectPropChange(_IPTDProjectsEvents_OnProjectPropChangeEventHandler h) {
            lock (this) {
                if ((this.m_aEventSinkHelpers != null)) {
                    int len = this.m_aEventSinkHelpers.Count;
                    for (int i = 0; (i < len); i = (i + 1)) {
                        _IPTDProjectsEvents_SinkHelper tmpEventSinkHelper = ((
                                    _IPTDProjectsEvents_SinkHelper)(this.m_aEventSinkHelpers[i]));
                        if (((tmpEventSinkHelper.m_OnProjectPropChangeDelegate != null) 
                                    && (tmpEventSinkHelper.m_OnProjectPropChangeDelegate.Equals(h) == true))) {
                            this.m_aEventSinkHelpers.RemoveAt(i);
                            this.m_ConnectionPoint.Unadvise(tmpEventSinkHelper.m_dwCookie);
                            if ((len == 1)) {
                                Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            }
        }
        
        /// <summary>
        /// Same add steps, filling the before-delete slot of a fresh helper.
        /// </summary>
        public void add_OnBeforeDeleteProject(_IPTDProjectsEvents_OnBeforeDeleteProjectEventHandler h) {
            lock (this) {
                if ((this.m_ConnectionPoint == null)) {
                    this.Init();
                }
                _IPTDProjectsEvents_SinkHelper eventSinkHelper = new _IPTDProjectsEvents_SinkHelper();
                int cookie = 0;
                this.m_ConnectionPoint.Advise(eventSinkHelper, out cookie);
                eventSinkHelper.m_dwCookie = cookie;
                eventSinkHelper.m_OnBeforeDeleteProjectDelegate = h;
                this.m_aEventSinkHelpers.Add(eventSinkHelper);
            }
        }
        
        /// <summary>
        /// Same remove steps, matching only helpers whose before-delete slot equals h.
        /// </summary>
        public void remove_OnBeforeDeleteProject(_IPTDProjectsEvents_OnBeforeDeleteProjectEventHandler h) {
            lock (this) {
                if ((this.m_aEventSinkHelpers != null)) {
                    int len = this.m_aEventSinkHelpers.Count;
                    for (int i = 0; (i < len); i = (i + 1)) {
                        _IPTDProjectsEvents_SinkHelper tmpEventSinkHelper = ((
                                    _IPTDProjectsEvents_SinkHelper)(this.m_aEventSinkHelpers[i]));
                        if (((tmpEventSinkHelper.m_OnBeforeDeleteProjectDelegate != null) 
                                    && (tmpEventSinkHelper.m_OnBeforeDeleteProjectDelegate.Equals(h) == true))) {
                            this.m_aEventSinkHelpers.RemoveAt(i);
                            this.m_ConnectionPoint.Unadvise(tmpEventSinkHelper.m_dwCookie);
                            if ((len == 1)) {
                                Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            }
        }
        
        /// <summary>
        /// Same add steps, filling the after-delete slot, whose delegate receives an IPTDProject.
        /// </summary>
        public void add_OnAfterDeleteProject(_IPTDProjectsEvents_OnAfterDeleteProjectEventHandler h) {
            lock (this) {
                if ((this.m_ConnectionPoint == null)) {
                    this.Init();
                }
                _IPTDProjectsEvents_SinkHelper eventSinkHelper = new _IPTDProjectsEvents_SinkHelper();
                int cookie = 0;
                this.m_ConnectionPoint.Advise(eventSinkHelper, out cookie);
                eventSinkHelper.m_dwCookie = cookie;
                eventSinkHelper.m_OnAfterDeleteProjectDelegate = h;
                this.m_aEventSinkHelpers.Add(eventSinkHelper);
            }
        }
        
        /// <summary>
        /// Same remove steps, matching only helpers whose after-delete slot equals h.
        /// </summary>
        public void remove_OnAfterDeleteProject(_IPTDProjectsEvents_OnAfterDeleteProjectEventHandler h) {
            lock (this) {
                if ((this.m_aEventSinkHelpers != null)) {
                    int len = this.m_aEventSinkHelpers.Count;
                    for (int i = 0; (i < len); i = (i + 1)) {
                        _IPTDProjectsEvents_SinkHelper tmpEventSinkHelper = ((
                                    _IPTDProjectsEvents_SinkHelper)(this.m_aEventSinkHelpers[i]));
                        if (((tmpEventSinkHelper.m_OnAfterDeleteProjectDelegate != null) 
                                    && (tmpEventSinkHelper.m_OnAfterDeleteProjectDelegate.Equals(h) == true))) {
                            this.m_aEventSinkHelpers.RemoveAt(i);
                            this.m_ConnectionPoint.Unadvise(tmpEventSinkHelper.m_dwCookie);
                            if ((len == 1)) {
                                Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            }
        }
        
        /// <summary>
        /// The cast runs at construction, so an object that does not implement
        /// IConnectionPointContainer fails here with an InvalidCastException rather than at the
        /// first add. No connection point is looked up yet.
        /// </summary>
        public _IPTDProjectsEvents_EventProvider(object container) {
            this.m_ConnectionPointContainer = ((IConnectionPointContainer)(container));
        }
        
        /// <summary>
        /// Runs the finalization logic at once, then tells the garbage collector not to run the
        /// finalizer again for this object.
        /// </summary>
        public void Dispose() {
            this.Finalize();
            System.GC.SuppressFinalize(this);
        }
    }
    
    /// <summary>
    /// Sink for the memory events interface. It is built like the project sink but has five events,
    /// and one of them returns a value to the COM source.
    /// </summary>
    [TypeLibTypeAttribute(TypeLibTypeFlags.FHidden)]
    [ClassInterfaceAttribute(ClassInterfaceType.None)]
    public sealed class _IPTDMemoriesEvents_SinkHelper : _IPTDMemoriesEvents {
        
        public _IPTDMemoriesEvents_OnNewMemoryEventHandler m_OnNewMemoryDelegate;
        
        public _IPTDMemoriesEvents_OnMemoryPropChangeEventHandler m_OnMemoryPropChangeDelegate;
        
        public _IPTDMemoriesEvents_OnBeforeDeleteMemoryEventHandler m_OnBeforeDeleteMemoryDelegate;
        
        public _IPTDMemoriesEvents_OnAfterDeleteMemoryEventHandler m_OnAfterDeleteMemoryDelegate;
        
        /// <summary>
        /// This is the one slot whose delegate returns a value; that value goes back to the COM
        /// source.
        /// </summary>
        public _IPTDMemoriesEvents_OnOverwriteMemoryEventHandler m_OnOverwriteMemoryDelegate;
        
        public int m_dwCookie;
        
        /// <summary>
        /// Memory events mix object arguments (new, after-delete, overwrite) with short arguments
        /// (property change, before delete).
        /// </summary>
        public void OnNewMemory(IPTDMemory a) {
            if ((this.m_OnNewMemoryDelegate != null)) {
                this.m_OnNewMemoryDelegate(a);
            }
        }
        
        public void OnMemoryPropChange(short a) {
            if ((this.m_OnMemoryPropChangeDelegate != null)) {
                this.m_OnMemoryPropChangeDelegate(a);
            }
        }
        
        public void OnBeforeDeleteMemory(short a) {
            if ((this.m_OnBeforeDeleteMemoryDelegate != null)) {
                this.m_OnBeforeDeleteMemoryDelegate(a);
            }
        }
        
        public void OnAfterDeleteMemory(IPTDMemory a) {
            if ((this.m_OnAfterDeleteMemoryDelegate != null)) {
                this.m_OnAfterDeleteMemoryDelegate(a);
            }
        }
        
        /// <summary>
        /// Returns the delegate's int result to the COM caller. With no delegate set, as on every
        /// helper created for another memory event, it returns 0.
        /// </summary>
        public int OnOverwriteMemory(IPTDMemory a, IPTDMemory b) {
            if ((this.m_OnOverwriteMemoryDelegate != null)) {
                return this.m_OnOverwriteMemoryDelegate(a, b);
            }
            return 0;
        }
        
        /// <summary>
        /// Starts with a zero cookie and all five slots empty; the provider then fills exactly one
        /// slot.
        /// </summary>
        internal _IPTDMemoriesEvents_SinkHelper() {
            this.m_dwCookie = 0;
            this.m_OnNewMemoryDelegate = null;
            this.m_OnMemoryPropChangeDelegate = null;
            this.m_OnBeforeDeleteMemoryDelegate = null;
            this.m_OnAfterDeleteMemoryDelegate = null;
            this.m_OnOverwriteMemoryDelegate = null;
        }
    }
    
    internal sealed partial class _IPTDMemoriesEvents_EventProvider : _IPTDMemoriesEvents_Event, IDisposable {
        
        /// <summary>
        /// Source object for memory events. The provider follows the project provider's steps: a
        /// lazy lookup, one helper per add, and a release when its shared list empties.
        /// </summary>
        private IConnectionPointContainer m_ConnectionPointContainer;
        
        /// <summary>
        /// Holds helpers for all five memory events in add order; null before the first add and
        /// after the last removal.
        /// </summary>
        private System.Collections.ArrayList m_aEventSinkHelpers;
        
        /// <summary>
        /// Null means not yet looked up, or released; add methods call Init when they find it null.
        /// </summary>
        private IConnectionPoint m_ConnectionPoint;
        
        /// <summary>
        /// Called only from add methods under the lock; it looks up the memory-events connection
        /// point and starts a new, empty helper list.
        /// </summary>
        private void Init() {
            IConnectionPoint tmpConnectionPoint = null;
            // Interface identifier of the memory events interface, in Guid byte order; this value
            // is what makes this lookup differ from the project one.
            Guid tmpIID = new Guid(new byte[] {
                        (byte)64,
                        (byte)31,
                        (byte)103,
                        (byte)151,
                        (byte)177,
                        (byte)5,
                        (byte)246,
                        (byte)64,
                        (byte)185,
                        (byte)22,
                        (byte)75,
                        (byte)177,
                        (byte)153,
                        (byte)205,
                        (byte)87,
                        (byte)192});
            // If the lookup throws, the field stays null and the next add tries again.
            this.m_ConnectionPointContainer.FindConnectionPoint(ref tmpIID, out tmpConnectionPoint);
            this.m_ConnectionPoint = ((IConnectionPoint)(tmpConnectionPoint));
            this.m_aEventSinkHelpers = new System.Collections.ArrayList();
        }
        
        /// <summary>
        /// Advises a new helper, then stores the handler and cookie on it. A handler added twice
        /// gets two subscriptions.
        /// </summary>
        public void add_OnNewMemory(_IPTDMemoriesEvents_OnNewMemoryEventHandler h) {
            lock (this) {
                if ((this.m_ConnectionPoint == null)) {
                    this.Init();
                }
                _IPTDMemoriesEvents_SinkHelper eventSinkHelper = new _IPTDMemoriesEvents_SinkHelper();
                int cookie = 0;
                this.m_ConnectionPoint.Advise(eventSinkHelper, out cookie);
                eventSinkHelper.m_dwCookie = cookie;
                // Stored after Advise, so an event that arrives earlier meets a null slot and is
                // ignored.
                eventSinkHelper.m_OnNewMemoryDelegate = h;
                this.m_aEventSinkHelpers.Add(eventSinkHelper);
            }
        }
        
        /// <summary>
        /// Removes the first helper whose new-memory slot equals h, unadvises it by cookie, and
        /// stops.
        /// </summary>
        public void remove_OnNewMemory(_IPTDMemoriesEvents_OnNewMemoryEventHandler h) {
            lock (this) {
                if ((this.m_aEventSinkHelpers != null)) {
                    int len = this.m_aEventSinkHelpers.Count;
                    for (int i = 0; (i < len); i = (i + 1)) {
                        _IPTDMemoriesEvents_SinkHelper tmpEventSinkHelper = ((
                                    _IPTDMemoriesEvents_SinkHelper)(this.m_aEventSinkHelpers[i]));
                        if (((tmpEventSinkHelper.m_OnNewMemoryDelegate != null) 
                                    && (tmpEventSinkHelper.m_OnNewMemoryDelegate.Equals(h) == true))) {
                            this.m_aEventSinkHelpers.RemoveAt(i);
                            this.m_ConnectionPoint.Unadvise(tmpEventSinkHelper.m_dwCookie);
                            // Example: with three helpers for mixed events, removals see len 3,
                            // then 2, then 1, and only the last one releases the connection point.
                            if ((len == 1)) {
                                Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            }
        }
        
        /// <summary>
        /// Same add steps, filling the property-change slot, whose delegate receives a short.
        /// </summary>
        public void add_OnMemoryPropChange(_IPTDMemoriesEvents_OnMemoryPropChangeEventHandler h) {
            lock (this) {
                if ((this.m_ConnectionPoint == null)) {
                    this.Init();
                }
                _IPTDMemoriesEvents_SinkHelper eventSinkHelper = new _IPTDMemoriesEvents_SinkHelper();
                int cookie = 0;
                this.m_ConnectionPoint.Advise(eventSinkHelper, out cookie);
                eventSinkHelper.m_dwCookie = cookie;
                eventSinkHelper.m_OnMemoryPropChangeDelegate = h;
                this.m_aEventSinkHelpers.Add(eventSinkHelper);
            }
        }
        
        /// <summary>
        /// Same remove steps for the property-change slot; the release still waits until helpers of
        /// every memory event are gone.
        /// </summary>
        public void remove_OnMemoryPropChange(_IPTDMemoriesEvents_OnMemoryPropChangeEventHandler h) {
            lock (this) {
                if ((this.m_aEventSinkHelpers != null)) {
                    int len = this.m_aEventSinkHelpers.Count;
                    for (int i = 0; (i < len); i = (i + 1)) {
                        _IPTDMemoriesEvents_SinkHelper tmpEventSinkHelper = ((
                                    _IPTDMemoriesEvents_SinkHelper)(this.m_aEventSinkHelpers[i]));
                        if (((tmpEventSinkHelper.m_OnMemoryPropChangeDelegate != null) 
                                    && (tmpEventSinkHelper.m_OnMemoryPropChangeDelegate.Equals(h) == true))) {
                            this.m_aEventSinkHelpers.RemoveAt(i);
                            this.m_ConnectionPoint.Unadvise(tmpEventSinkHelper.m_dwCookie);
                            if ((len == 1)) {
                                Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            }
        }
        
        /// <summary>
        /// Same add steps, filling the before-delete slot.
        /// </summary>
        public void add_OnBeforeDeleteMemory(_IPTDMemoriesEvents_OnBeforeDeleteMemoryEventHandler h) {
            lock (this) {
                if ((this.m_ConnectionPoint == null)) {
                    this.Init();
                }
                _IPTDMemoriesEvents_SinkHelper eventSinkHelper = new _IPTDMemoriesEvents_SinkHelper();
                int cookie = 0;
                this.m_ConnectionPoint.Advise(eventSinkHelper, out cookie);
                eventSinkHelper.m_dwCookie = cookie;
                eventSinkHelper.m_OnBeforeDeleteMemoryDelegate = h;
                this.m_aEventSinkHelpers.Add(eventSinkHelper);
            }
        }
        
        /// <summary>
        /// Same remove steps, matching only helpers whose before-delete slot equals h.
        /// </summary>
        public void remove_OnBeforeDeleteMemory(_IPTDMemoriesEvents_OnBeforeDeleteMemoryEventHandler h) {
            lock (this) {
                if ((this.m_aEventSinkHelpers != null)) {
                    int len = this.m_aEventSinkHelpers.Count;
                    for (int i = 0; (i < len); i = (i + 1)) {
                        _IPTDMemoriesEvents_SinkHelper tmpEventSinkHelper = ((
                                    _IPTDMemoriesEvents_SinkHelper)(this.m_aEventSinkHelpers[i]));
                        if (((tmpEventSinkHelper.m_OnBeforeDeleteMemoryDelegate != null) 
                                    && (tmpEventSinkHelper.m_OnBeforeDeleteMemoryDelegate.Equals(h) == true))) {
                            this.m_aEventSinkHelpers.RemoveAt(i);
                            this.m_ConnectionPoint.Unadvise(tmpEventSinkHelper.m_dwCookie);
                            if ((len == 1)) {
                                Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            }
        }
        
        /// <summary>
        /// Same add steps, filling the after-delete slot, whose delegate receives an IPTDMemory.
        /// </summary>
        public void add_OnAfterDeleteMemory(_IPTDMemoriesEvents_OnAfterDeleteMemoryEventHandler h) {
            lock (this) {
                if ((this.m_ConnectionPoint == null)) {
                    this.Init();
                }
                _IPTDMemoriesEvents_SinkHelper eventSinkHelper = new _IPTDMemoriesEvents_SinkHelper();
                int cookie = 0;
                this.m_ConnectionPoint.Advise(eventSinkHelper, out cookie);
                eventSinkHelper.m_dwCookie = cookie;
                eventSinkHelper.m_OnAfterDeleteMemoryDelegate = h;
                this.m_aEventSinkHelpers.Add(eventSinkHelper);
            }
        }
        
        /// <summary>
        /// Same remove steps for the after-delete slot; a null or empty list means nothing happens.
        /// </summary>
        public void remove_OnAfterDeleteMemory(_IPTDMemoriesEvents_OnAfterDeleteMemoryEventHandler h) {
            lock (this) {
                if ((this.m_aEventSinkHelpers != null)) {
                    int len = this.m_aEventSinkHelpers.Count;
                    for (int i = 0; (i < len); i = (i + 1)) {
                        _IPTDMemoriesEvents_SinkHelper tmpEventSinkHelper = ((
                                    _IPTDMemoriesEvents_SinkHelper)(this.m_aEventSinkHelpers[i]));
                        if (((tmpEventSinkHelper.m_OnAfterDeleteMemoryDelegate != null) 
                                    && (tmpEventSinkHelper.m_OnAfterDeleteMemoryDelegate.Equals(h) == true))) {
                            this.m_aEventSinkHelpers.RemoveAt(i);
                            this.m_ConnectionPoint.Unadvise(tmpEventSinkHelper.m_dwCookie);
                            if ((len == 1)) {
                                Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            }
        }
        
        /// <summary>
        /// Each overwrite handler gets its own helper, so each handler's return value reaches the
        /// COM source through a separate sink call.
        /// </summary>
        public void add_OnOverwriteMemory(_IPTDMemoriesEvents_OnOverwriteMemoryEventHandler h) {
            lock (this) {
                if ((this.m_ConnectionPoint == null)) {
                    this.Init();
                }
                _IPTDMemoriesEvents_SinkHelper eventSinkHelper = new _IPTDMemoriesEvents_SinkHelper();
                int cookie = 0;
                this.m_ConnectionPoint.Advise(eventSinkHelper, out cookie);
                eventSinkHelper.m_dwCookie = cookie;
                eventSinkHelper.m_OnOverwriteMemoryDelegate = h;
                this.m_aEventSinkHelpers.Add(eventSinkHelper);
            }
        }
        
        /// <summary>
        /// Same remove steps for the overwrite slot; after removal that handler's result is no
        /// longer returned to the source.
        /// </summary>
        public void remove_OnOverwriteMemory(_IPTDMemoriesEvents_OnOverwriteMemoryEventHandler h) {
            lock (this) {
                if ((this.m_aEventSinkHelpers != null)) {
                    int len = this.m_aEventSinkHelpers.Count;
                    for (int i = 0; (i < len); i = (i + 1)) {
                        _IPTDMemoriesEvents_SinkHelper tmpEventSinkHelper = ((
                                    _IPTDMemoriesEvents_SinkHelper)(this.m_aEventSinkHelpers[i]));
                        if (((tmpEventSinkHelper.m_OnOverwriteMemoryDelegate != null) 
                                    && (tmpEventSinkHelper.m_OnOverwriteMemoryDelegate.Equals(h) == true))) {
                            this.m_aEventSinkHelpers.RemoveAt(i);
                            this.m_ConnectionPoint.Unadvise(tmpEventSinkHelper.m_dwCookie);
                            if ((len == 1)) {
                                Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            }
        }
        
        /// <summary>
        /// The cast happens at construction; no lookup or Advise runs until the first handler is
        /// added.
        /// </summary>
        public _IPTDMemoriesEvents_EventProvider(object container) {
            this.m_ConnectionPointContainer = ((IConnectionPointContainer)(container));
        }
        
        /// <summary>
        /// Runs the finalization logic now, then suppresses the finalizer so it does not run a
        /// second time.
        /// </summary>
        public void Dispose() {
            this.Finalize();
            System.GC.SuppressFinalize(this);
        }
    }
    
    /// <summary>
    /// Sink for the control-memory events interface. It has the same shape as the memory sink but
    /// four events, all returning void, with object arguments typed IPTDCtlMemory.
    /// </summary>
    [ClassInterfaceAttribute(ClassInterfaceType.None)]
    [TypeLibTypeAttribute(TypeLibTypeFlags.FHidden)]
    public sealed class _IPTDCtlMemoriesEvents_SinkHelper : _IPTDCtlMemoriesEvents {
        
        public _IPTDCtlMemoriesEvents_OnNewMemoryEventHandler m_OnNewMemoryDelegate;
        
        public _IPTDCtlMemoriesEvents_OnMemoryPropChangeEventHandler m_OnMemoryPropChangeDelegate;
        
        public _IPTDCtlMemoriesEvents_OnBeforeDeleteMemoryEventHandler m_OnBeforeDeleteMemoryDelegate;
        
        public _IPTDCtlMemoriesEvents_OnAfterDeleteMemoryEventHandler m_OnAfterDeleteMemoryDelegate;
        
        public int m_dwCookie;
        
        /// <summary>
        /// Forwards the IPTDCtlMemory reference to the stored delegate, or ignores the call when
        /// that slot is null.
        /// </summary>
        public void OnNewMemory(IPTDCtlMemory a) {
            if ((this.m_OnNewMemoryDelegate != null)) {
                this.m_OnNewMemoryDelegate(a);
            }
        }
        
        /// <summary>
        /// Forwards the short argument unchanged; a helper made for another event has this slot
        /// null and does nothing.
        /// </summary>
        public void OnMemoryPropChange(short a) {
            if ((this.m_OnMemoryPropChangeDelegate != null)) {
                this.m_OnMemoryPropChangeDelegate(a);
            }
        }
        
        public void OnBeforeDeleteMemory(short a) {
            if ((this.m_OnBeforeDeleteMemoryDelegate != null)) {
                this.m_OnBeforeDeleteMemoryDelegate(a);
            }
        }
        
        /// <summary>
        /// Like OnNewMemory, this passes an IPTDCtlMemory object reference rather than a short.
        /// </summary>
        public void OnAfterDeleteMemory(IPTDCtlMemory a) {
            if ((this.m_OnAfterDeleteMemoryDelegate != null)) {
                this.m_OnAfterDeleteMemoryDelegate(a);
            }
        }
        
        /// <summary>
        /// Starts with a zero cookie and every slot null, the state expected before the sink is
        /// advised and one slot is filled.
        /// </summary>
        internal _IPTDCtlMemoriesEvents_SinkHelper() {
            this.m_dwCookie = 0;
            this.m_OnNewMemoryDelegate = null;
            this.m_OnMemoryPropChangeDelegate = null;
            this.m_OnBeforeDeleteMemoryDelegate = null;
            this.m_OnAfterDeleteMemoryDelegate = null;
        }
    }
}
