namespace ralleNix
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// Coclass interfaces: each takes the Guid of the default interface it extends and names the
    /// class that `new` creates, so code can write `new Tablet()` and get a TabletClass.
    /// </summary>
    [ComImport, Guid("20005C27-7729-492F-8106-540F2E04DC66"), CoClass(typeof(TabletClass))]
    public interface Tablet : ITablet, ITabletEvents_Event
    {
    }

    [ComImport, Guid("20008CC2-6576-4665-8411-99291CF18387"), CoClass(typeof(UsbDevicesClass))]
    public interface UsbDevices : IUsbDevices
    {
    }

    [ComImport, Guid("2000C1D7-8270-490B-A8F3-766258E6BAB9"), CoClass(typeof(UsbInterfaceClass))]
    public interface UsbInterface : IUsbInterface, IInterfaceEvents_Event
    {
    }

    [ComImport, Guid("20003D0C-A047-4487-8FE0-0CF9AB05E48C"), CoClass(typeof(SerialInterfaceClass))]
    public interface SerialInterface : ISerialInterface, IInterfaceEvents_Event
    {
    }

    [ComImport, Guid("20001D33-3D2C-4E4D-AFE8-5E5D446637FD"), CoClass(typeof(ComponentClass))]
    public interface Component : IComponent
    {
    }

    [ComImport, Guid("200072FE-6F48-44D0-8C0A-4ABAE07EDFF6"), CoClass(typeof(JScriptClass))]
    public interface JScript : IJScript
    {
    }

    [ComImport, Guid("2000550B-EFC5-4D5F-8969-45C9A67CC93C"), CoClass(typeof(ProtocolHelperClass))]
    public interface ProtocolHelper : IProtocolHelper
    {
    }

    [ComImport, Guid("2000446E-736E-4513-9751-A9B69648863E"), CoClass(typeof(ReportHandlerClass))]
    public interface ReportHandler : IReportHandler, IReportHandlerEvents_Event
    {
    }
}
