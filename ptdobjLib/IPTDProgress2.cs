/*
 * Extends the progress callback with a second method that receives a BSTR log text. It keeps
 * OnProgress at DispId 1 so the base slot stays in place.
 */
namespace ptdobjLib
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [ComImport, Guid("57767454-8D23-43B2-A93C-BAFBC5CF66EF"), TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDual)]
    public interface IPTDProgress2 : IPTDProgress
    {
        /// <summary>
        /// OnProgress is redeclared here because a COM-imported interface does not inherit its base
        /// members' vtable slots. Removing this line would shift OnMismatchedRecordFound into the
        /// first slot.
        /// </summary>
        [DispId(1), MethodImpl(MethodImplOptions.InternalCall)]
        int OnProgress([In] int Progress, [In] int MaxProgress);
        [DispId(2), MethodImpl(MethodImplOptions.InternalCall)]
        void OnMismatchedRecordFound([In, MarshalAs(UnmanagedType.BStr)] string LogText);
    }
}
