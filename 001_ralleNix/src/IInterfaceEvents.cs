/*
 * Declares a dispatch-only callback interface whose single method receives an IReport; because it
 * is InterfaceIsIDispatch, calls arrive through IDispatch by DispId rather than through a vtable.
 */
namespace ralleNix
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [ComImport, InterfaceType(ComInterfaceType.InterfaceIsIDispatch), Guid("2000A1EE-8F0B-4027-B84E-A8172950CF0C"), TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FNonExtensible)]
    public interface IInterfaceEvents
    {
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x601)]
        void onReport([In, MarshalAs(UnmanagedType.Interface)] IReport pData);
    }
}
