/*
 * Managed delegate with the same signature as onReport, kept invisible to COM.
 */
namespace ralleNix
{
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [ComVisible(false)]
    public delegate void IInterfaceEvents_onReportEventHandler([In, MarshalAs(UnmanagedType.Interface)] IReport pData);
}
