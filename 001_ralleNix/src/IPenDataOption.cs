/*
 * Extends IPenData with one ushort option value, read through its own DispId.
 */
namespace ralleNix
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [ComImport, Guid("200041E8-CBEC-4414-A64D-B6600A4D3FF6"), TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible)]
    public interface IPenDataOption : IPenData
    {
        /// <summary>
        /// The five IPenData members are repeated in base order ahead of option because the runtime
        /// builds this interface's vtable only from the members declared here; option must stay
        /// last to keep its slot.
        /// </summary>
        [DispId(0xd01)]
        bool rdy { [MethodImpl(MethodImplOptions.InternalCall), DispId(0xd01)] get; }

        [DispId(0xd02)]
        byte sw { [MethodImpl(MethodImplOptions.InternalCall), DispId(0xd02)] get; }

        [DispId(0xd03)]
        ushort pressure { [MethodImpl(MethodImplOptions.InternalCall), DispId(0xd03)] get; }

        [DispId(0xd04)]
        ushort x { [MethodImpl(MethodImplOptions.InternalCall), DispId(0xd04)] get; }

        [DispId(0xd05)]
        ushort y { [MethodImpl(MethodImplOptions.InternalCall), DispId(0xd05)] get; }

        [DispId(0xe01)]
        ushort option { [MethodImpl(MethodImplOptions.InternalCall), DispId(0xe01)] get; }
    }
}
