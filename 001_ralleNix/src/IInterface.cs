/*
 * Declares the COM interop interface for a connection object: connection state, array transfers in
 * both directions, and access to a report queue returned as another COM interface.
 */
namespace ralleNix
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [ComImport, Guid("200016D1-CBE2-4625-9F64-9685A2C09838"), TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible)]
    public interface IInterface
    {
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x301)]
        void disconnect();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x302)]
        bool isConnected();
        /// <summary>
        /// The array is marshaled both ways, so the caller supplies it and reads from the same
        /// array after the call returns.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x303)]
        void get([In, Out] Array data);
        /// <summary>
        /// Unlike get, these arrays are In only, so changes made on the COM side are not copied
        /// back.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x304)]
        void set([In] Array data);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x305)]
        bool supportsWrite();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x306)]
        void write([In] Array data);
        /// <summary>
        /// The returned queue is a separate COM object wrapped in its own runtime callable wrapper.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x307)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IInterfaceQueue interfaceQueue();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x308)]
        void queueNotifyAll();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x309)]
        Array getReportCountLengths();
    }
}
