/*
 * Extends IPenDataEncrypted with two ushort option values.
 */
namespace ralleNix
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [ComImport, Guid("200088A2-DC76-4716-8879-6E6115A1BBE8"), TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible)]
    public interface IPenDataEncryptedOption : IPenDataEncrypted
    {
        /// <summary>
        /// The three inherited members are declared again, first and in base order, because a
        /// ComImport interface takes its vtable slots only from its own declarations; reordering or
        /// dropping them would shift option1 and option2 onto the wrong slots.
        /// </summary>
        [DispId(0xf01)]
        uint sessionId { [MethodImpl(MethodImplOptions.InternalCall), DispId(0xf01)] get; }

        [DispId(0xf02)]
        IPenData penData1 { [MethodImpl(MethodImplOptions.InternalCall), DispId(0xf02)] [return: MarshalAs(UnmanagedType.Interface)] get; }

        [DispId(0xf03)]
        IPenData penData2 { [MethodImpl(MethodImplOptions.InternalCall), DispId(0xf03)] [return: MarshalAs(UnmanagedType.Interface)] get; }

        [DispId(0x1001)]
        ushort option1 { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x1001)] get; }

        [DispId(0x1002)]
        ushort option2 { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x1002)] get; }
    }
}
