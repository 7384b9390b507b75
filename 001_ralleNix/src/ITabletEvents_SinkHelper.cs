/*
 * Receives the tablet's ITabletEvents callbacks and forwards each one, with its argument
 * unchanged, to the matching delegate field on this instance. The fields are public and no method
 * here writes them, so they keep whatever values were set on the sink when it was created.
 */
namespace ralleNix
{
    using System;
    using System.Runtime.InteropServices;

    /// <summary>
    /// The sink that ITabletEvents_EventProvider advises on the tablet's connection point: one
    /// helper per added handler, with only that handler's delegate set. Each callback is passed on
    /// to its delegate when that one is set, and dropped otherwise.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None), TypeLibType(TypeLibTypeFlags.FHidden)]
    public sealed class ITabletEvents_SinkHelper : ITabletEvents
    {
        /// <summary>
        /// Identifies this sink's connection on the tablet's connection point;
        /// IConnectionPoint.Unadvise takes such a cookie to detach a sink, so it must match what
        /// Advise returned.
        /// </summary>
        public int m_dwCookie;
        public ITabletEvents_onGetReportExceptionEventHandler m_onGetReportExceptionDelegate;
        public ITabletEvents_onUnhandledReportDataEventHandler m_onUnhandledReportDataDelegate;
        public ITabletEvents_onPenDataEventHandler m_onPenDataDelegate;
        public ITabletEvents_onPenDataOptionEventHandler m_onPenDataOptionDelegate;
        public ITabletEvents_onPenDataEncryptedEventHandler m_onPenDataEncryptedDelegate;
        public ITabletEvents_onPenDataEncryptedOptionEventHandler m_onPenDataEncryptedOptionDelegate;
        public ITabletEvents_onDevicePublicKeyEventHandler m_onDevicePublicKeyDelegate;

        public void onGetReportException(ITabletEventsException pException)
        {
            // The connection point calls every ITabletEvents method on every advised sink,
            // whichever event the sink serves, so without this check a callback for another event
            // would throw a NullReferenceException back across the COM boundary.
            if (this.m_onGetReportExceptionDelegate != null)
            {
                this.m_onGetReportExceptionDelegate(pException);
            }
        }

        /// <summary>
        /// The SAFEARRAY arrives as an untyped System.Array and is passed on as it is, so the
        /// handler has to cast it to the element type it expects.
        /// </summary>
        public void onUnhandledReportData(Array pData)
        {
            if (this.m_onUnhandledReportDataDelegate != null)
            {
                this.m_onUnhandledReportDataDelegate(pData);
            }
        }

        public void onPenData(IPenData pPenData)
        {
            if (this.m_onPenDataDelegate != null)
            {
                this.m_onPenDataDelegate(pPenData);
            }
        }

        public void onPenDataOption(IPenDataOption pPenDataOption)
        {
            if (this.m_onPenDataOptionDelegate != null)
            {
                this.m_onPenDataOptionDelegate(pPenDataOption);
            }
        }

        public void onPenDataEncrypted(IPenDataEncrypted pPenDataEncrypted)
        {
            if (this.m_onPenDataEncryptedDelegate != null)
            {
                this.m_onPenDataEncryptedDelegate(pPenDataEncrypted);
            }
        }

        public void onPenDataEncryptedOption(IPenDataEncryptedOption pPenDataEncryptedOption)
        {
            if (this.m_onPenDataEncryptedOptionDelegate != null)
            {
                this.m_onPenDataEncryptedOptionDelegate(pPenDataEncryptedOption);
            }
        }

        /// <summary>
        /// The same untyped Array handling as onUnhandledReportData.
        /// </summary>
        public void onDevicePublicKey(Array pDevicePublicKey)
        {
            if (this.m_onDevicePublicKeyDelegate != null)
            {
                this.m_onDevicePublicKeyDelegate(pDevicePublicKey);
            }
        }
    }
}
