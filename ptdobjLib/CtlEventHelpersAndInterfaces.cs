/*
 * Connects .NET event handlers to the COM connection points of the memories and projects
 * collections, and declares the COM interfaces for converting, listing documents and managing
 * memories. Each event provider wraps a source object that must be an IConnectionPointContainer.
 * The first handler added looks up one connection point and creates a sink list; every add then
 * advises a fresh sink helper holding that single delegate and its cookie. A remove unadvises the
 * first sink whose delegate equals the handler, and removing the last sink releases the connection
 * point so the next add starts over. All adds and removes lock on the provider, and the interfaces
 * rely on declaration order and DispId values matching the COM server.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;

// .NET wrappers over ptdobj library

namespace ptdobjLib
{
	/// <summary>
	///Wrapper over IPTDCtlMemoriesEvents event implementation in PTDCtlMemories class
	/// </summary>
	internal sealed partial class _IPTDCtlMemoriesEvents_EventProvider : _IPTDCtlMemoriesEvents_Event, IDisposable
	{
		//-------------------------------------------------------
		private IConnectionPointContainer m_ConnectionPointContainer;
		/// <summary>
		/// Holds one sink helper per successful add. It is null until Init runs and becomes null
		/// again after the last handler is removed, which is why the remove methods check it before
		/// using it.
		/// </summary>
		private System.Collections.ArrayList m_aEventSinkHelpers;

		/// <summary>
		/// A null value means no handlers are attached; each add method uses that as its trigger to
		/// call Init.
		/// </summary>
		private IConnectionPoint m_ConnectionPoint;

		//-------------------------------------------------------
		private void Init()
		{

			// If FindConnectionPoint throws, neither field is assigned, so m_ConnectionPoint stays
			// null and the next add tries Init again.
			IConnectionPoint tmp = null;
			Guid guid = new Guid(new byte[] { 0xda, 0xa1, 0x22, 0x31, 0x85, 0xe5, 0x4a, 0x49, 0x95, 0x96, 0x7c, 0x7c, 0xf6, 0xeb, 0x60, 0xf2 });
			m_ConnectionPointContainer.FindConnectionPoint(ref guid, out tmp);

			m_ConnectionPoint = (IConnectionPoint)tmp;
			// The list is created only after a connection point exists, so a non-null list always
			// goes with a non-null connection point.
			m_aEventSinkHelpers = new System.Collections.ArrayList();
		}

		//-------------------------------------------------------
		public void add_OnNewMemory(_IPTDCtlMemoriesEvents_OnNewMemoryEventHandler handler)
		{
			// Every add and remove in this class takes this same lock on the provider, so Init,
			// Advise, Unadvise and list updates from different threads never interleave.
			System.Threading.Monitor.Enter(this);
			try
			{
				// Lazy setup: the connection point is looked up only when the first handler
				// arrives, or again after the last one was removed.
				if (m_ConnectionPoint == null)
				{
					Init();
				}

				// Each handler gets its own sink and its own Advise call, so adding two handlers
				// makes two separate subscriptions and the source calls both sinks.
				_IPTDCtlMemoriesEvents_SinkHelper sinkHelper = new _IPTDCtlMemoriesEvents_SinkHelper();

				int cookie;
				// Advise runs before the delegate is stored and the sink is listed; if it throws,
				// the sink is dropped and the list is left unchanged.
				m_ConnectionPoint.Advise(sinkHelper, out cookie);
				// The cookie is the only handle Unadvise accepts, so it is stored with the sink
				// for the remove path.
				sinkHelper.m_dwCookie = cookie;
				sinkHelper.m_OnNewMemoryDelegate = handler;
				m_aEventSinkHelpers.Add(sinkHelper);
			}
			finally
			{
				System.Threading.Monitor.Exit(this);
			}
		}

		//-------------------------------------------------------
		public void remove_OnNewMemory(_IPTDCtlMemoriesEvents_OnNewMemoryEventHandler handler)
		{
			System.Threading.Monitor.Enter(this);
			try
			{

				// Nothing was ever added, or the last handler was already removed; in both cases
				// removal does nothing.
				if (m_aEventSinkHelpers == null)
				{
					return;
				}

				// count is the list size before removal. The loop breaks right after RemoveAt, so
				// the shifted indices never matter.
				int count = m_aEventSinkHelpers.Count;
				for (int index = 0; index < count; index++)
				{
					_IPTDCtlMemoriesEvents_SinkHelper sinkHelper = (_IPTDCtlMemoriesEvents_SinkHelper)m_aEventSinkHelpers[index];
					// Delegate equality compares target and method, and only the first matching
					// sink is removed. A handler added twice needs two removes, and a handler
					// never added is ignored without error.
					if (sinkHelper.m_OnNewMemoryDelegate != null
							&& sinkHelper.m_OnNewMemoryDelegate.Equals(handler))
					{

						m_aEventSinkHelpers.RemoveAt(index);

						// The sink is taken out of the list before Unadvise, using the cookie
						// saved when it was advised.
						m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
						// count was 1 before removal, so the list is now empty. For example, one
						// handler added and then removed leaves both fields null, and the next add
						// calls Init again.
						if (count <= 1)
						{
							System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
							m_ConnectionPoint = null;
							m_aEventSinkHelpers = null;
						}

						break;
					} /* end if */

				} /* end for */

			}
			finally
			{
				System.Threading.Monitor.Exit(this);
			}
		}

		//-------------------------------------------------------
		public void add_OnMemoryPropChange(_IPTDCtlMemoriesEvents_OnMemoryPropChangeEventHandler handler)
		{
			// Same sequence as add_OnNewMemory, but the new sink carries only the property-change
			// delegate.
			System.Threading.Monitor.Enter(this);
			try
			{
				if (m_ConnectionPoint == null)
				{
					Init();
				}

				_IPTDCtlMemoriesEvents_SinkHelper sinkHelper = new _IPTDCtlMemoriesEvents_SinkHelper();

				int cookie;
				m_ConnectionPoint.Advise(sinkHelper, out cookie);
				sinkHelper.m_dwCookie = cookie;
				sinkHelper.m_OnMemoryPropChangeDelegate = handler;
				m_aEventSinkHelpers.Add(sinkHelper);
			}
			finally
			{
				System.Threading.Monitor.Exit(this);
			}
		}

		//-------------------------------------------------------
		public void remove_OnMemoryPropChange(_IPTDCtlMemoriesEvents_OnMemoryPropChangeEventHandler handler)
		{
			// Searches only m_OnMemoryPropChangeDelegate, so a handler registered for another
			// event is never matched here, even if it is the same delegate.
			System.Threading.Monitor.Enter(this);
			try
			{

				if (m_aEventSinkHelpers == null)
				{
					return;
				}

				int count = m_aEventSinkHelpers.Count;
				for (int index = 0; index < count; index++)
				{
					_IPTDCtlMemoriesEvents_SinkHelper sinkHelper = (_IPTDCtlMemoriesEvents_SinkHelper)m_aEventSinkHelpers[index];
					if (sinkHelper.m_OnMemoryPropChangeDelegate != null
							&& sinkHelper.m_OnMemoryPropChangeDelegate.Equals(handler))
					{

						m_aEventSinkHelpers.RemoveAt(index);

						m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
						if (count <= 1)
						{
							System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
							m_ConnectionPoint = null;
							m_aEventSinkHelpers = null;
						}

						break;
					} /* end if */

				} /* end for */

			}
			finally
			{
				System.Threading.Monitor.Exit(this);
			}
		}

		//-------------------------------------------------------
		public void add_OnBeforeDeleteMemory(_IPTDCtlMemoriesEvents_OnBeforeDeleteMemoryEventHandler handler)
		{
			// Same sequence again; the sink stores only the before-delete delegate.
			System.Threading.Monitor.Enter(this);
			try
			{
				if (m_ConnectionPoint == null)
				{
					Init();
				}

				_IPTDCtlMemoriesEvents_SinkHelper sinkHelper = new _IPTDCtlMemoriesEvents_SinkHelper();

				int cookie;
				m_ConnectionPoint.Advise(sinkHelper, out cookie);
				sinkHelper.m_dwCookie = cookie;
				sinkHelper.m_OnBeforeDeleteMemoryDelegate = handler;
				m_aEventSinkHelpers.Add(sinkHelper);
			}
			finally
			{
				System.Threading.Monitor.Exit(this);
			}
		}

		//-------------------------------------------------------
		public void remove_OnBeforeDeleteMemory(_IPTDCtlMemoriesEvents_OnBeforeDeleteMemoryEventHandler handler)
		{
			// Matching uses the before-delete delegate field; the teardown rule is the same,
			// releasing everything once the last sink of any event kind goes.
			System.Threading.Monitor.Enter(this);
			try
			{

				if (m_aEventSinkHelpers == null)
				{
					return;
				}

				int count = m_aEventSinkHelpers.Count;
				for (int index = 0; index < count; index++)
				{
					_IPTDCtlMemoriesEvents_SinkHelper sinkHelper = (_IPTDCtlMemoriesEvents_SinkHelper)m_aEventSinkHelpers[index];
					if (sinkHelper.m_OnBeforeDeleteMemoryDelegate != null
							&& sinkHelper.m_OnBeforeDeleteMemoryDelegate.Equals(handler))
					{

						m_aEventSinkHelpers.RemoveAt(index);

						m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
						if (count <= 1)
						{
							System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
							m_ConnectionPoint = null;
							m_aEventSinkHelpers = null;
						}

						break;
					} /* end if */

				} /* end for */

			}
			finally
			{
				System.Threading.Monitor.Exit(this);
			}
		}

		//-------------------------------------------------------
		public void add_OnAfterDeleteMemory(_IPTDCtlMemoriesEvents_OnAfterDeleteMemoryEventHandler handler)
		{
			// Same sequence; the sink stores only the after-delete delegate.
			System.Threading.Monitor.Enter(this);
			try
			{
				if (m_ConnectionPoint == null)
				{
					Init();
				}

				_IPTDCtlMemoriesEvents_SinkHelper sinkHelper = new _IPTDCtlMemoriesEvents_SinkHelper();

				int cookie;
				m_ConnectionPoint.Advise(sinkHelper, out cookie);
				sinkHelper.m_dwCookie = cookie;
				sinkHelper.m_OnAfterDeleteMemoryDelegate = handler;
				m_aEventSinkHelpers.Add(sinkHelper);
			}
			finally
			{
				System.Threading.Monitor.Exit(this);
			}
		}

		//-------------------------------------------------------
		public void remove_OnAfterDeleteMemory(_IPTDCtlMemoriesEvents_OnAfterDeleteMemoryEventHandler handler)
		{
			// Matching uses the after-delete delegate field; sinks for the other three events
			// share the same list and count toward the teardown check.
			System.Threading.Monitor.Enter(this);
			try
			{

				if (m_aEventSinkHelpers == null)
				{
					return;
				}

				int count = m_aEventSinkHelpers.Count;
				for (int index = 0; index < count; index++)
				{
					_IPTDCtlMemoriesEvents_SinkHelper sinkHelper = (_IPTDCtlMemoriesEvents_SinkHelper)m_aEventSinkHelpers[index];
					if (sinkHelper.m_OnAfterDeleteMemoryDelegate != null
							&& sinkHelper.m_OnAfterDeleteMemoryDelegate.Equals(handler))
					{

						m_aEventSinkHelpers.RemoveAt(index);

						m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
						if (count <= 1)
						{
							System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
							m_ConnectionPoint = null;
							m_aEventSinkHelpers = null;
						}

						break;
					} /* end if */

				} /* end for */

			}
			finally
			{
				System.Threading.Monitor.Exit(this);
			}
		}

		//-------------------------------------------------------
		public _IPTDCtlMemoriesEvents_EventProvider(object sourceObject)
		{
			// The cast throws InvalidCastException if the source does not implement
			// IConnectionPointContainer; no connection point is looked up until the first add.
			m_ConnectionPointContainer = (IConnectionPointContainer)sourceObject;
		}

		//-------------------------------------------------------
		public void Dispose()
		{
			// Runs the Finalize cleanup directly, then suppresses finalization so the garbage
			// collector does not run it a second time.
			Finalize();
			GC.SuppressFinalize(this);
		}
		//-------------------------------------------------------
	}

	/// <summary>
	///Wrapper over IPTDCtlProjectsEvents event implementation in PTDCtlProjects class
	/// </summary>
	[TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FHidden)]
	[ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
	public sealed class _IPTDCtlProjectsEvents_SinkHelper : _IPTDCtlProjectsEvents
	{
		//-------------------------------------------------------
		public _IPTDCtlProjectsEvents_OnNewProjectEventHandler m_OnNewProjectDelegate;
		/// <summary>
		/// The provider sets exactly one of these four delegates on each sink right after Advise;
		/// the other three stay null.
		/// </summary>
		public _IPTDCtlProjectsEvents_OnProjectPropChangeEventHandler m_OnProjectPropChangeDelegate;
		public _IPTDCtlProjectsEvents_OnBeforeDeleteProjectEventHandler m_OnBeforeDeleteProjectDelegate;
		public _IPTDCtlProjectsEvents_OnAfterDeleteProjectEventHandler m_OnAfterDeleteProjectDelegate;

		/// <summary>
		/// Cookie returned by Advise, which the provider's remove methods pass to Unadvise; it is 0
		/// until Advise returns.
		/// </summary>
		public int m_dwCookie;

		//-------------------------------------------------------
		public void OnNewProject(IPTDCtlProject pProject)
		{
			// The source calls every event method on every advised sink, so this check makes a
			// sink created for another event ignore the call. A sink also ignores events that
			// arrive between Advise and the assignment of its delegate.
			if (m_OnNewProjectDelegate != null)
				m_OnNewProjectDelegate(pProject);
			return;
		}

		//-------------------------------------------------------
		public void OnProjectPropChange(Int16 Props)
		{
			// The Int16 property value is forwarded unchanged to the handler.
			if (m_OnProjectPropChangeDelegate != null)
				m_OnProjectPropChangeDelegate(Props);
			return;
		}

		//-------------------------------------------------------
		public void OnBeforeDeleteProject(Int16 Index)
		{
			// The Int16 index is forwarded unchanged, before the source performs the deletion.
			if (m_OnBeforeDeleteProjectDelegate != null)
				m_OnBeforeDeleteProjectDelegate(Index);
			return;
		}

		//-------------------------------------------------------
		public void OnAfterDeleteProject(IPTDCtlProject pProject)
		{
			// The project object received from COM is passed straight to the handler.
			if (m_OnAfterDeleteProjectDelegate != null)
				m_OnAfterDeleteProjectDelegate(pProject);
			return;
		}

		//-------------------------------------------------------
		internal _IPTDCtlProjectsEvents_SinkHelper()
		{
			// The internal constructor means only code in this assembly creates sinks; every field
			// starts empty, so the sink does nothing until the provider fills in one delegate and
			// the cookie.
			m_dwCookie = 0;
			m_OnNewProjectDelegate = null;
			m_OnProjectPropChangeDelegate = null;
			m_OnBeforeDeleteProjectDelegate = null;
			m_OnAfterDeleteProjectDelegate = null;
		}
		//-------------------------------------------------------
	}

	/// <summary>
	///Wrapper over IPTDCtlProjectsEvents event implementation in PTDCtlProjects class
	/// </summary>
	internal sealed partial class _IPTDCtlProjectsEvents_EventProvider : _IPTDCtlProjectsEvents_Event, IDisposable
	{
		//-------------------------------------------------------
		private IConnectionPointContainer m_ConnectionPointContainer;
		/// <summary>
		/// One sink per successful add, shared by all four project events; null before Init and
		/// after the last removal.
		/// </summary>
		private System.Collections.ArrayList m_aEventSinkHelpers;

		/// <summary>
		/// A null value marks the not-yet-connected state that triggers Init in each add method.
		/// </summary>
		private IConnectionPoint m_ConnectionPoint;

		//-------------------------------------------------------
		private void Init()
		{

			IConnectionPoint tmp = null;
			// This GUID differs from the one in the memories provider, so each provider attaches
			// only to its own event interface on the source.
			Guid guid = new Guid(new byte[] { 0xd8, 0x57, 0xcf, 0x95, 0x23, 0x9d, 0xc1, 0x4f, 0xa2, 0x3b, 0x53, 0xac, 0xfb, 0x3f, 0xa0, 0x1c });
			m_ConnectionPointContainer.FindConnectionPoint(ref guid, out tmp);

			m_ConnectionPoint = (IConnectionPoint)tmp;
			m_aEventSinkHelpers = new System.Collections.ArrayList();
		}

		//-------------------------------------------------------
		public void add_OnNewProject(_IPTDCtlProjectsEvents_OnNewProjectEventHandler handler)
		{
			// Same locking, lazy Init and per-handler Advise as the memories provider.
			System.Threading.Monitor.Enter(this);
			try
			{
				if (m_ConnectionPoint == null)
				{
					Init();
				}

				_IPTDCtlProjectsEvents_SinkHelper sinkHelper = new _IPTDCtlProjectsEvents_SinkHelper();

				int cookie;
				// The sink is handed to COM here; the source may call it before the next lines
				// run, and the sink's null checks cover that gap.
				m_ConnectionPoint.Advise(sinkHelper, out cookie);
				sinkHelper.m_dwCookie = cookie;
				sinkHelper.m_OnNewProjectDelegate = handler;
				m_aEventSinkHelpers.Add(sinkHelper);
			}
			finally
			{
				System.Threading.Monitor.Exit(this);
			}
		}

		//-------------------------------------------------------
		public void remove_OnNewProject(_IPTDCtlProjectsEvents_OnNewProjectEventHandler handler)
		{
			System.Threading.Monitor.Enter(this);
			try
			{

				if (m_aEventSinkHelpers == null)
				{
					return;
				}

				int count = m_aEventSinkHelpers.Count;
				for (int index = 0; index < count; index++)
				{
					_IPTDCtlProjectsEvents_SinkHelper sinkHelper = (_IPTDCtlProjectsEvents_SinkHelper)m_aEventSinkHelpers[index];
					if (sinkHelper.m_OnNewProjectDelegate != null
							&& sinkHelper.m_OnNewProjectDelegate.Equals(handler))
					{

						// Only the first equal new-project delegate is removed, followed by its
						// Unadvise and, if it was the last sink, a full teardown.
						m_aEventSinkHelpers.RemoveAt(index);

						m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
						if (count <= 1)
						{
							System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
							m_ConnectionPoint = null;
							m_aEventSinkHelpers = null;
						}

						break;
					} /* end if */

				} /* end for */

			}
			finally
			{
				System.Threading.Monitor.Exit(this);
			}
		}

		//-------------------------------------------------------
		public void add_OnProjectPropChange(_IPTDCtlProjectsEvents_OnProjectPropChangeEventHandler handler)
		{
			// Adds a separate subscription whose sink forwards only property-change events.
			System.Threading.Monitor.Enter(this);
			try
			{
				if (m_ConnectionPoint == null)
				{
					Init();
				}

				_IPTDCtlProjectsEvents_SinkHelper sinkHelper = new _IPTDCtlProjectsEvents_SinkHelper();

				int cookie;
				m_ConnectionPoint.Advise(sinkHelper, out cookie);
				sinkHelper.m_dwCookie = cookie;
				sinkHelper.m_OnProjectPropChangeDelegate = handler;
				m_aEventSinkHelpers.Add(sinkHelper);
			}
			finally
			{
				System.Threading.Monitor.Exit(this);
			}
		}

		//-------------------------------------------------------
		public void remove_OnProjectPropChange(_IPTDCtlProjectsEvents_OnProjectPropChangeEventHandler handler)
		{
			// count <= 1 after a match means the list held just this sink, so the connection point
			// is released.
			System.Threading.Monitor.Enter(this);
			try
			{

				if (m_aEventSinkHelpers == null)
				{
					return;
				}

				int count = m_aEventSinkHelpers.Count;
				for (int index = 0; index < count; index++)
				{
					_IPTDCtlProjectsEvents_SinkHelper sinkHelper = (_IPTDCtlProjectsEvents_SinkHelper)m_aEventSinkHelpers[index];
					if (sinkHelper.m_OnProjectPropChangeDelegate != null
							&& sinkHelper.m_OnProjectPropChangeDelegate.Equals(handler))
					{

						m_aEventSinkHelpers.RemoveAt(index);

						m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
						if (count <= 1)
						{
							System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
							m_ConnectionPoint = null;
							m_aEventSinkHelpers = null;
						}

						break;
					} /* end if */

				} /* end for */

			}
			finally
			{
				System.Threading.Monitor.Exit(this);
			}
		}

		//-------------------------------------------------------
		public void add_OnBeforeDeleteProject(_IPTDCtlProjectsEvents_OnBeforeDeleteProjectEventHandler handler)
		{
			// Adds a separate subscription whose sink forwards only before-delete events.
			System.Threading.Monitor.Enter(this);
			try
			{
				if (m_ConnectionPoint == null)
				{
					Init();
				}

				_IPTDCtlProjectsEvents_SinkHelper sinkHelper = new _IPTDCtlProjectsEvents_SinkHelper();

				int cookie;
				m_ConnectionPoint.Advise(sinkHelper, out cookie);
				sinkHelper.m_dwCookie = cookie;
				sinkHelper.m_OnBeforeDeleteProjectDelegate = handler;
				m_aEventSinkHelpers.Add(sinkHelper);
			}
			finally
			{
				System.Threading.Monitor.Exit(this);
			}
		}

		//-------------------------------------------------------
		public void remove_OnBeforeDeleteProject(_IPTDCtlProjectsEvents_OnBeforeDeleteProjectEventHandler handler)
		{
			// Returns at once when no sinks exist; otherwise it removes at most one matching sink.
			System.Threading.Monitor.Enter(this);
			try
			{

				if (m_aEventSinkHelpers == null)
				{
					return;
				}

				int count = m_aEventSinkHelpers.Count;
				for (int index = 0; index < count; index++)
				{
					_IPTDCtlProjectsEvents_SinkHelper sinkHelper = (_IPTDCtlProjectsEvents_SinkHelper)m_aEventSinkHelpers[index];
					if (sinkHelper.m_OnBeforeDeleteProjectDelegate != null
							&& sinkHelper.m_OnBeforeDeleteProjectDelegate.Equals(handler))
					{

						m_aEventSinkHelpers.RemoveAt(index);

						m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
						if (count <= 1)
						{
							System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
							m_ConnectionPoint = null;
							m_aEventSinkHelpers = null;
						}

						break;
					} /* end if */

				} /* end for */

			}
			finally
			{
				System.Threading.Monitor.Exit(this);
			}
		}

		//-------------------------------------------------------
		public void add_OnAfterDeleteProject(_IPTDCtlProjectsEvents_OnAfterDeleteProjectEventHandler handler)
		{
			// Adds a separate subscription whose sink forwards only after-delete events.
			System.Threading.Monitor.Enter(this);
			try
			{
				if (m_ConnectionPoint == null)
				{
					Init();
				}

				_IPTDCtlProjectsEvents_SinkHelper sinkHelper = new _IPTDCtlProjectsEvents_SinkHelper();

				int cookie;
				m_ConnectionPoint.Advise(sinkHelper, out cookie);
				sinkHelper.m_dwCookie = cookie;
				sinkHelper.m_OnAfterDeleteProjectDelegate = handler;
				m_aEventSinkHelpers.Add(sinkHelper);
			}
			finally
			{
				System.Threading.Monitor.Exit(this);
			}
		}

		//-------------------------------------------------------
		public void remove_OnAfterDeleteProject(_IPTDCtlProjectsEvents_OnAfterDeleteProjectEventHandler handler)
		{
			// Same removal and teardown as the other remove methods, matching on the after-delete
			// delegate.
			System.Threading.Monitor.Enter(this);
			try
			{

				if (m_aEventSinkHelpers == null)
				{
					return;
				}

				int count = m_aEventSinkHelpers.Count;
				for (int index = 0; index < count; index++)
				{
					_IPTDCtlProjectsEvents_SinkHelper sinkHelper = (_IPTDCtlProjectsEvents_SinkHelper)m_aEventSinkHelpers[index];
					if (sinkHelper.m_OnAfterDeleteProjectDelegate != null
							&& sinkHelper.m_OnAfterDeleteProjectDelegate.Equals(handler))
					{

						m_aEventSinkHelpers.RemoveAt(index);

						m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
						if (count <= 1)
						{
							System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
							m_ConnectionPoint = null;
							m_aEventSinkHelpers = null;
						}

						break;
					} /* end if */

				} /* end for */

			}
			finally
			{
				System.Threading.Monitor.Exit(this);
			}
		}

		//-------------------------------------------------------
		public _IPTDCtlProjectsEvents_EventProvider(object sourceObject)
		{
			// Only stores the container; FindConnectionPoint is deferred to Init.
			m_ConnectionPointContainer = (IConnectionPointContainer)sourceObject;
		}

		//-------------------------------------------------------
		public void Dispose()
		{
			// Finalization is suppressed only after Finalize returns, so if Finalize throws, the
			// finalizer can still run later.
			Finalize();
			GC.SuppressFinalize(this);
		}
		//-------------------------------------------------------
	}

	/// <summary>
	/// Interface that enables to perform conversion to and from PTD objects.
	/// </summary>
	[
	ComImport,
	Guid("AD9D74FC-557F-4AC8-B292-50A89CABD428"),
	TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable)
	]
	public interface IPTDConverter
	{
		/// <summary>
		/// In this dual interface, declaration order sets the vtable layout and DispId sets the
		/// dispatch id; both must match the server. Source and Target are marshalled as VARIANTs,
		/// and Reserv may be omitted.
		/// </summary>
		[DispId(6)]
		void ConvertToPTD(
			[In, MarshalAs(UnmanagedType.Struct)] object Source,
			[In, MarshalAs(UnmanagedType.Struct)] object Target,
			[In, MarshalAs(UnmanagedType.Interface)] IPTDProgress pProgress,
			[In, Optional, MarshalAs(UnmanagedType.Struct)] object Reserv);

		/// <summary>
		/// Same parameters and marshalling as ConvertToPTD; only the direction and DispId 7 differ.
		/// </summary>
		[DispId(7)]
		void ConvertFromPTD(
			[In, MarshalAs(UnmanagedType.Struct)] object Source,
			[In, MarshalAs(UnmanagedType.Struct)] object Target,
			[In, MarshalAs(UnmanagedType.Interface)] IPTDProgress pProgress,
			[In, Optional, MarshalAs(UnmanagedType.Struct)] object Reserv);
	}

	/// <summary>
	/// Interface for sets of documents in memory/project.
	/// </summary>
	[
	ComImport,
	Guid("40EF00D5-74B1-4644-ABF1-EEA83D17142F"),
	TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable)
	]
	public interface IPTDCtlDocuments
	{
		#region IPTDCtlDocuments Members

		/// <summary>
		/// Count is Int16, so document indexes used with GetAt, SetAt, InsertAt and DeleteAt fall
		/// within the Int16 range.
		/// </summary>
		[DispId(1)]
		Int16 Count
		{
			[DispId(1)]
			get;
		}

		/// <summary>
		/// Returns the document path as the result and its format through the out parameter.
		/// </summary>
		[DispId(2)]
		String GetAt(Int16 Index, out Int32 pFormat);

		/// <summary>
		/// SetAt takes Format before Path, while InsertAt takes Path before Format; callers must
		/// keep each order because the arguments are passed by position.
		/// </summary>
		[DispId(3)]
		void SetAt(Int16 Index, Int32 Format, String Path);

		[DispId(4)]
		void InsertAt(Int16 Index, String Path, Int32 Format);

		/// <summary>
		/// Removes the document at the given Int16 index.
		/// </summary>
		[DispId(5)]
		void DeleteAt(Int16 Index);

		#endregion
	}

	/// <summary>
	/// Interface for sets of memories in project object.
	/// </summary>
	[
	ComImport,
	Guid("459598A0-6C6C-42B0-A43F-E24EC91BBCDE"),
	TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable)
	]
	public interface IPTDCtlMemories
	{
		#region IPTDCtlMemories Members

		/// <summary>
		/// Mode and Client are passed through to the server; Reserved is optional.
		/// </summary>
		[DispId(1)]
		void Logon(Int32 Mode, String Client, [Optional] Object Reserved);

		/// <summary>
		/// pProps goes across as an IDispatch pointer rather than a VARIANT, so the argument must
		/// be exposable to COM as a dispatch object.
		/// </summary>
		[DispId(2)]
		IPTDCtlMemory New([MarshalAs(UnmanagedType.IDispatch)] Object pProps);

		/// <summary>
		/// Both lookups return an Int16 index into this collection, usable with the indexer or
		/// Delete.
		/// </summary>
		[DispId(5)]
		Int16 GUID2Index(String GUID);

		/// <summary>
		/// hWnd is an object parameter, so it is marshalled as a VARIANT by default.
		/// </summary>
		[DispId(6)]
		IPTDCtlMemory DlgNewMemory(Object hWnd, [Optional] Object Filter);

		/// <summary>
		/// lMode is passed as Int32 to the server; Params is optional like the Filter argument
		/// above.
		/// </summary>
		[DispId(7)]
		IPTDCtlMemory DlgMemories(Object hWnd, Int32 lMode, [Optional] Object Params);

		[DispId(8)]
		Int16 Name2Index(String Name);

		/// <summary>
		/// Index is marshalled as a VARIANT, the same way as the indexer's argument.
		/// </summary>
		[DispId(9)]
		void Delete([In, MarshalAs(UnmanagedType.Struct)] object Index);

		/// <summary>
		/// The source and target arguments use default object marshalling, while pProgress is
		/// forced to IDispatch; the result is a PTDCtlRecordset.
		/// </summary>
		[DispId(11)]
		PTDCtlRecordset AlignTexts(
			Object ToMemIndex,
			Object Source,
			PTDSegmentationRules pSourceRules,
			Object Target,
			PTDSegmentationRules pTargetRules,
			[In, MarshalAs(UnmanagedType.IDispatch)] Object pProgress);


		/// <summary>
		/// The argument is passed as a VARIANT, and the server returns the resulting memory
		/// interface.
		/// </summary>
		[DispId(12)]
		IPTDCtlMemory Import(Object var);

		/// <summary>
		/// The default member: a memory by its index or its GUID, passed as a VARIANT.
		/// </summary>
		[DispId(0)]
		IPTDCtlMemory this[[In, MarshalAs(UnmanagedType.Struct)] object Index] { get; }

		#endregion
	}
}
