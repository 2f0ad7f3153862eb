using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using ptdobjLib;
using Xunit;

namespace SmartoolX.BaseAddin.Tests
{
	/// <summary>
	/// The interop declarations reach the native objects' members.
	/// </summary>
	public class InteropTests
	{
		/// <summary>
		/// A call through IPTDMemory2 lands in the same vtable slot as through IPTDMemory, and the
		/// new QueryAllRecords comes after the base's last slot.
		/// </summary>
		[Fact]
		public void Memory2_ReachesEachBaseMemberInItsNativeSlot()
		{
			MethodInfo[] bases = typeof(IPTDMemory).GetMethods();
			foreach (MethodInfo method in bases)
				Assert.Equal(Marshal.GetComSlotForMethodInfo(method), Marshal.GetComSlotForMethodInfo(typeof(IPTDMemory2).GetMethod(method.Name)));
			Assert.Equal(bases.Max(m => Marshal.GetComSlotForMethodInfo(m)) + 1, Marshal.GetComSlotForMethodInfo(typeof(IPTDMemory2).GetMethod("QueryAllRecords")));
		}
	}
}
