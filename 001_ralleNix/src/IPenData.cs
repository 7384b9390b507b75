/*
 * Declares a read-only COM interop view of one pen sample: a bool, a byte and three ushort values,
 * each read through its own getter and DispId.
 */
namespace ralleNix
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [ComImport, Guid("20003BCE-8DD9-43AD-819B-F746171CA1EC"), TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible)]
    public interface IPenData
    {
        [DispId(0xd01)]
        bool rdy { [MethodImpl(MethodImplOptions.InternalCall), DispId(0xd01)] get; }

        [DispId(0xd02)]
        byte sw { [MethodImpl(MethodImplOptions.InternalCall), DispId(0xd02)] get; }

        /// <summary>
        /// These values are unsigned 16-bit, so from managed code they range from 0 to 65535.
        /// </summary>
        [DispId(0xd03)]
        ushort pressure { [MethodImpl(MethodImplOptions.InternalCall), DispId(0xd03)] get; }

        [DispId(0xd04)]
        ushort x { [MethodImpl(MethodImplOptions.InternalCall), DispId(0xd04)] get; }

        [DispId(0xd05)]
        ushort y { [MethodImpl(MethodImplOptions.InternalCall), DispId(0xd05)] get; }
    }
}
