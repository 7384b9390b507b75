/*
 * Declares a read-only COM view that pairs a uint sessionId with two IPenData objects, each
 * returned as its own interface pointer.
 */
namespace ralleNix
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [ComImport, Guid("20007929-8A2A-49DF-8B6D-38B71F8991AB"), TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible)]
    public interface IPenDataEncrypted
    {
        /// <summary>
        /// sessionId has the same uint type as the argument of IProtocol.setStartCapture.
        /// </summary>
        [DispId(0xf01)]
        uint sessionId { [MethodImpl(MethodImplOptions.InternalCall), DispId(0xf01)] get; }

        [DispId(0xf02)]
        IPenData penData1 { [MethodImpl(MethodImplOptions.InternalCall), DispId(0xf02)] [return: MarshalAs(UnmanagedType.Interface)] get; }

        [DispId(0xf03)]
        IPenData penData2 { [MethodImpl(MethodImplOptions.InternalCall), DispId(0xf03)] [return: MarshalAs(UnmanagedType.Interface)] get; }
    }
}
