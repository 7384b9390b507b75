/*
 * Declares a read-only COM interop view of a device information object: five property getters that
 * the runtime forwards to the underlying COM object, either through its vtable or through
 * IDispatch by DispId.
 */
namespace ralleNix
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [ComImport, Guid("200021D5-E224-4C70-A8CB-A62E90183DA9"), TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible)]
    public interface IInformation
    {
        /// <summary>
        /// The string comes back as a BSTR, which the marshaler turns into a managed string and
        /// then frees.
        /// </summary>
        [DispId(0xb01)]
        string modelName { [MethodImpl(MethodImplOptions.InternalCall), DispId(0xb01)] [return: MarshalAs(UnmanagedType.BStr)] get; }

        [DispId(0xb02)]
        byte firmwareMajorVersion { [MethodImpl(MethodImplOptions.InternalCall), DispId(0xb02)] get; }

        [DispId(0xb03)]
        byte firmwareMinorVersion { [MethodImpl(MethodImplOptions.InternalCall), DispId(0xb03)] get; }

        [DispId(0xb04)]
        byte secureIc { [MethodImpl(MethodImplOptions.InternalCall), DispId(0xb04)] get; }

        [DispId(0xb05)]
        uint secureIcVersion { [MethodImpl(MethodImplOptions.InternalCall), DispId(0xb05)] get; }
    }
}
