/*
 * Declares the COM interop interface of a report queue: clear, empty, notify and notifyAll, plus
 * two retrieval calls, tryGetReport, which returns a bool alongside an out array, and
 * waitGetReportPredicate, which takes an IPredicate and returns the array directly.
 */
namespace ralleNix
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [ComImport, Guid("20001FFA-3449-4592-8772-C7C00D46499B"), TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible)]
    public interface IInterfaceQueue
    {
        [DispId(0x201), MethodImpl(MethodImplOptions.InternalCall)]
        void clear();
        [DispId(0x202), MethodImpl(MethodImplOptions.InternalCall)]
        bool empty();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x203)]
        void notify();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x204)]
        void notifyAll();
        [DispId(0x205), MethodImpl(MethodImplOptions.InternalCall)]
        bool tryGetReport(out Array report);
        /// <summary>
        /// The predicate can be a managed object that implements IPredicate; COM calls back into it
        /// through the interface pointer.
        /// </summary>
        [DispId(0x206), MethodImpl(MethodImplOptions.InternalCall)]
        Array waitGetReportPredicate([In, MarshalAs(UnmanagedType.Interface)] IPredicate predicate);
    }
}
