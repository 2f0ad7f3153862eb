/*
 * Tests the ptdobjLib event provider for _IPTDCtlMemoriesEvents against Source, a managed
 * connection-point container. The provider is built by reflection with Source as its argument. It
 * asks Source for the connection point of the event interface and advises one sink per added
 * handler. Source keeps the sinks by cookie, and Fire calls each sink's OnBeforeDeleteMemory.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices.ComTypes;
using ptdobjLib;
using Xunit;

namespace SmartoolX.BaseAddin.Tests
{
	/// <summary>
	/// An event provider of ptdobjLib advises a sink a handler on the source's connection
	/// point.
	/// </summary>
	public class PtdEventTests
	{
		/// <summary>
		/// A managed event source in the place of the COM one: it calls every advised sink.
		/// </summary>
		class Source : IConnectionPointContainer, IConnectionPoint
		{
			public Guid Asked;
			public Dictionary<int, _IPTDCtlMemoriesEvents> Sinks = new Dictionary<int, _IPTDCtlMemoriesEvents>();
			int last;

			public void FindConnectionPoint(ref Guid riid, out IConnectionPoint ppCP) { Asked = riid; ppCP = this; }
			/// <summary>
			/// Cookies start at 1 and grow by one per Advise, so the first handler added gets
			/// cookie 1 and the second gets cookie 2.
			/// </summary>
			public void Advise(object pUnkSink, out int pdwCookie) { pdwCookie = ++last; Sinks.Add(last, (_IPTDCtlMemoriesEvents)pUnkSink); }
			public void Unadvise(int dwCookie) { Sinks.Remove(dwCookie); }
			public void GetConnectionPointContainer(out IConnectionPointContainer ppCPC) { ppCPC = this; }
			public void EnumConnectionPoints(out IEnumConnectionPoints ppEnum) { throw new NotSupportedException(); }
			public void GetConnectionInterface(out Guid pIID) { throw new NotSupportedException(); }
			public void EnumConnections(out IEnumConnections ppEnum) { throw new NotSupportedException(); }

			public void Fire(short index)
			{
				// The sinks are copied first so that a sink unadvised during the call doesn't
				// change the dictionary being enumerated.
				foreach (_IPTDCtlMemoriesEvents sink in Sinks.Values.ToList())
					sink.OnBeforeDeleteMemory(index);
			}
		}

		[Fact]
		public void AHandler_HearsItsEventOnly_UntilRemovedOrDisposed()
		{
			Source source = new Source();
			// The provider type is looked up by name in the interop assembly and constructed with
			// the source as its only argument.
			Type type = typeof(_IPTDCtlMemoriesEvents_Event).Assembly.GetType("ptdobjLib._IPTDCtlMemoriesEvents_EventProvider");
			_IPTDCtlMemoriesEvents_Event provider = (_IPTDCtlMemoriesEvents_Event)Activator.CreateInstance(type, source);
			List<string> heard = new List<string>();
			_IPTDCtlMemoriesEvents_OnBeforeDeleteMemoryEventHandler before = i => heard.Add("before " + i);
			provider.add_OnBeforeDeleteMemory(before);
			provider.add_OnMemoryPropChange(i => heard.Add("change " + i));
			// Adding a handler made the provider ask for the connection point by the event
			// interface's GUID.
			Assert.Equal(typeof(_IPTDCtlMemoriesEvents).GUID, source.Asked);

			source.Fire(7);
			// Only the OnBeforeDeleteMemory handler hears the fired event; the OnMemoryPropChange
			// handler stays silent.
			Assert.Equal(new[] { "before 7" }, heard);
			provider.remove_OnBeforeDeleteMemory(before);
			// Removing a handler unadvises only its own sink: cookie 1 goes, while cookie 2 of the
			// change handler stays.
			Assert.Equal(new[] { 2 }, source.Sinks.Keys);
			source.Fire(8);
			Assert.Equal(new[] { "before 7" }, heard);
			((IDisposable)provider).Dispose();
			// Disposing the provider unadvises every sink still advised.
			Assert.Empty(source.Sinks);
		}
	}
}
