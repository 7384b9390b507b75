namespace ralleNix
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// Event interfaces of the event source classes. ITabletEvents_Event declares the tablet's
    /// events and names the provider that advises ITabletEvents sinks for them; the other two have
    /// no provider, so they declare no events.
    /// </summary>
    [ComVisible(false), TypeLibType(TypeLibTypeFlags.FHidden), ComEventInterface(typeof(ITabletEvents), typeof(ITabletEvents_EventProvider))]
    public interface ITabletEvents_Event
    {
        event ITabletEvents_onGetReportExceptionEventHandler onGetReportException;
        event ITabletEvents_onUnhandledReportDataEventHandler onUnhandledReportData;
        event ITabletEvents_onPenDataEventHandler onPenData;
        event ITabletEvents_onPenDataOptionEventHandler onPenDataOption;
        event ITabletEvents_onPenDataEncryptedEventHandler onPenDataEncrypted;
        event ITabletEvents_onPenDataEncryptedOptionEventHandler onPenDataEncryptedOption;
        event ITabletEvents_onDevicePublicKeyEventHandler onDevicePublicKey;
    }

    [ComVisible(false), TypeLibType(TypeLibTypeFlags.FHidden)]
    public interface IInterfaceEvents_Event
    {
    }

    [ComVisible(false), TypeLibType(TypeLibTypeFlags.FHidden)]
    public interface IReportHandlerEvents_Event
    {
    }
}
