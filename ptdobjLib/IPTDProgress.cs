/*
 * Declares a dual COM callback interface whose single method receives a current and a maximum
 * progress count and returns an int to the caller.
 */
namespace ptdobjLib
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [ComImport, TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDual), Guid("C4C1410E-3302-4296-88CF-A5F57C604853")]
    public interface IPTDProgress
    {
        [DispId(1), MethodImpl(MethodImplOptions.InternalCall)]
        int OnProgress([In] int Progress, [In] int MaxProgress);
    }
}
