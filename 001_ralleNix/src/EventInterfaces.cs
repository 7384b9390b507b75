namespace ralleNix
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// Event interfaces of the event source classes. Nothing in this library subscribes through
    /// them, so they declare no events; ITabletEvents_Event names the provider that advises
    /// ITabletEvents sinks.
    /// </summary>
    [ComVisible(false), TypeLibType((short) 0x10), ComEventInterface(typeof(ITabletEvents), typeof(ITabletEvents_EventProvider))]
    public interface ITabletEvents_Event
    {
    }

    [ComVisible(false), TypeLibType((short) 0x10)]
    public interface IInterfaceEvents_Event
    {
    }

    [ComVisible(false), TypeLibType((short) 0x10)]
    public interface IReportHandlerEvents_Event
    {
    }
}
