/*
 * Declares COM conversions between SAFEARRAY-based Array values and IDispatch objects, plus a
 * conversion from an IDispatch object to an ITabletEncryptionHandler interface.
 */
namespace ralleNix
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [ComImport, Guid("200072FE-6F48-44D0-8C0A-4ABAE07EDFF6"), TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible)]
    public interface IJScript
    {
        /// <summary>
        /// IDispatch marshaling hands back a late-bound object, so callers see only object and must
        /// use dispatch or dynamic to reach its members.
        /// </summary>
        [DispId(0x1901), MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        object toArray([In] Array value);
        [DispId(0x1902), MethodImpl(MethodImplOptions.InternalCall)]
        Array toVBArray([In, MarshalAs(UnmanagedType.IDispatch)] object value);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x1903)]
        [return: MarshalAs(UnmanagedType.Interface)]
        ITabletEncryptionHandler toTabletEncryptionHandler([In, MarshalAs(UnmanagedType.IDispatch)] object value);
    }
}
