/*
 * Declares managed views of three COM objects whose members have no C# bodies: the runtime
 * forwards each extern call to the COM object, marshalling strings as BSTRs, interfaces as COM
 * pointers and Array values as SAFEARRAYs. TabletClass attaches to a device by USB or by a serial
 * file name. It then reads and writes device settings, starts and ends capture, sends image data,
 * handles public keys and DH values, and raises the events tied to ITabletEvents. UsbDevicesClass
 * just enumerates devices, and UsbInterfaceClass exposes lower-level connect, get, set, write and
 * queue calls.
 */
namespace ralleNix
{
    using System;
    using System.Collections;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// With ClassInterfaceType.None the object has no class interface of its own, so calls go
    /// through ITablet or Tablet. FCanCreate lets new TabletClass() create the COM object named by
    /// the Guid. ComSourceInterfaces, whose null-separated list ends in a double null, makes
    /// ITabletEvents the source of the callbacks behind the events below.
    /// </summary>
    [TypeLibType(TypeLibTypeFlags.FCanCreate), Guid("20002178-1165-4D38-A7F5-B169DE2045C1"), ComSourceInterfaces("ralleNix.ITabletEvents\0\0"), ClassInterface(ClassInterfaceType.None), ComImport]
    public class TabletClass : ITablet, Tablet, ITabletEvents_Event
    {
        /// <summary>
        /// Adding a handler to one of these events subscribes to the matching ITabletEvents
        /// callback on the COM object, and removing it unsubscribes; the runtime does this
        /// connection-point plumbing, since the events have no managed body.
        /// </summary>
        public virtual extern event ITabletEvents_onGetReportExceptionEventHandler onGetReportException;
        public virtual extern event ITabletEvents_onUnhandledReportDataEventHandler onUnhandledReportData;
        public virtual extern event ITabletEvents_onPenDataEventHandler onPenData;
        public virtual extern event ITabletEvents_onPenDataOptionEventHandler onPenDataOption;
        public virtual extern event ITabletEvents_onPenDataEncryptedEventHandler onPenDataEncrypted;
        public virtual extern event ITabletEvents_onPenDataEncryptedOptionEventHandler onPenDataEncryptedOption;
        public virtual extern event ITabletEvents_onDevicePublicKeyEventHandler onDevicePublicKey;

        /// <summary>
        /// The outcome comes back as an IErrorCode interface marshalled from COM; the device goes
        /// over as a COM interface pointer and exclusiveLock as a COM boolean.
        /// </summary>
        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(0x1a02), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern IErrorCode usbConnect([MarshalAs(UnmanagedType.Interface), In] IUsbDevice usbDevice, [In] bool exclusiveLock);
        /// <summary>
        /// Names the device by two BSTR file names instead of an IUsbDevice object, and reports
        /// through IErrorCode like usbConnect.
        /// </summary>
        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(0x1a03), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern IErrorCode usbConnect2([MarshalAs(UnmanagedType.BStr), In] string fileName, [MarshalAs(UnmanagedType.BStr), In] string bulkFileName, [In] bool exclusiveLock);
        /// <summary>
        /// Serial counterpart of the USB calls: the port is named by a BSTR file name and useCrc is
        /// forwarded as a flag.
        /// </summary>
        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(0x1a04), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern IErrorCode serialConnect([MarshalAs(UnmanagedType.BStr), In] string fileName, [In] bool useCrc);
        [DispId(0x1a06), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern bool isEmpty();
        [DispId(0x1a07), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern bool isConnected();
        [DispId(0x1a08), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void disconnect();
        /// <summary>
        /// Returns the queue as a COM interface reference, whose lifetime follows COM reference
        /// counting through the runtime wrapper.
        /// </summary>
        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(0x1a09), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern IInterfaceQueue interfaceQueue();
        [DispId(0x1a0a), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void queueNotifyAll();
        [DispId(0x1a0b), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern bool supportsWrite();
        /// <summary>
        /// Unlike most getters here, the result comes back through the ref Array, so the caller
        /// passes a variable that the COM call may replace; UsbInterfaceClass.getReportCountLengths
        /// returns its array instead.
        /// </summary>
        [DispId(0x1a0c), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void getReportCountLengths(ref Array pRetVal);
        /// <summary>
        /// The answer is written into pRetVal rather than returned; because ReportId is a byte,
        /// only ids 0 to 255 can be asked about.
        /// </summary>
        [DispId(0x1a0d), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void isSupported(byte ReportId, ref bool pRetVal);
        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(0x1a0e), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern IStatus getStatus();
        [DispId(0x1a0f), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void reset();
        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(0x1a10), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern IInformation getInformation();
        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(0x1a11), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern ICapability getCapability();
        /// <summary>
        /// The uid is a 32-bit unsigned value, so it spans 0 to 4294967295 and cannot be negative;
        /// setUid takes the same type.
        /// </summary>
        [DispId(0x1a12), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern uint getUid();
        [DispId(0x1a13), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void setUid([In] uint uid);
        /// <summary>
        /// Key bytes arrive as a SAFEARRAY mapped to System.Array, so callers cast or copy it to
        /// the element type they expect.
        /// </summary>
        [DispId(0x1a14), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern Array getHostPublicKey();
        [DispId(0x1a15), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern Array getDevicePublicKey();
        [DispId(0x1a16), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void startCapture([In] uint sessionId);
        [DispId(0x1a17), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void endCapture();
        /// <summary>
        /// The DH prime and base travel as SAFEARRAYs in both directions, so each setter call hands
        /// over the whole array.
        /// </summary>
        [DispId(0x1a18), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern Array getDHprime();
        [DispId(0x1a19), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void setDHprime([In] Array dhPrime);
        [DispId(0x1a1a), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern Array getDHbase();
        [DispId(0x1a1b), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void setDHbase([In] Array dhBase);
        [DispId(0x1a1c), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void setClearScreen();
        /// <summary>
        /// Inking mode travels as a raw byte, not the inkingMode enum, so callers cast:
        /// (byte)inkingMode.InkingMode_On passes 1, and a read of 0 maps back to InkingMode_Off.
        /// </summary>
        [DispId(0x1a1d), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern byte getInkingMode();
        [DispId(0x1a1e), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void setInkingMode([In] byte inkingMode);
        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(0x1a1f), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern IInkThreshold getInkThreshold();
        [DispId(0x1a20), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void setInkThreshold([MarshalAs(UnmanagedType.Interface), In] IInkThreshold inkThreshold);
        /// <summary>
        /// encodingMode is a raw byte, so (byte)encodingMode.EncodingMode_Zlib passes 1 and
        /// EncodingMode_Bulk passes 16; imageData is marshalled as a SAFEARRAY.
        /// </summary>
        [DispId(0x1a21), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void writeImage([In] byte encodingMode, [In] Array imageData);
        [DispId(0x1a22), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void endImageData();
        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(0x1a23), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern IHandwritingThicknessColor getHandwritingThicknessColor();
        [DispId(0x1a24), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void setHandwritingThicknessColor([MarshalAs(UnmanagedType.Interface), In] IHandwritingThicknessColor HandwritingThicknessColor);
        /// <summary>
        /// Background color is a 16-bit unsigned value, 0 to 65535; backlight brightness below uses
        /// the same range.
        /// </summary>
        [DispId(0x1a25), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern ushort getBackgroundColor();
        [DispId(0x1a26), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void setBackgroundColor([In] ushort backgroundColor);
        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(0x1a27), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern IHandwritingDisplayArea getHandwritingDisplayArea();
        [DispId(0x1a28), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void setHandwritingDisplayArea([MarshalAs(UnmanagedType.Interface), In] IHandwritingDisplayArea handwritingDisplayArea);
        [DispId(0x1a29), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern ushort getBacklightBrightness();
        [DispId(0x1a2a), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void setBacklightBrightness([In] ushort backlightBrightness);
        /// <summary>
        /// Pen data option mode is a raw byte; for example
        /// (byte)penDataOptionMode.PenDataOptionMode_SequenceNumber passes 2.
        /// </summary>
        [DispId(0x1a2b), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern byte getPenDataOptionMode();
        [DispId(0x1a2c), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void setPenDataOptionMode([In] byte penDataOptionMode);
    }

    /// <summary>
    /// Creatable coclass whose only member is an enumerator, so devices are read with foreach
    /// through IEnumerable.
    /// </summary>
    [TypeLibType(TypeLibTypeFlags.FCanCreate), Guid("2000D7A5-64F7-4826-B56E-85ACC618E4D6"), ClassInterface(ClassInterfaceType.None), ComImport]
    public class UsbDevicesClass : IUsbDevices, UsbDevices, IEnumerable
    {
        /// <summary>
        /// DispId -4 is the standard COM id for _NewEnum; the custom marshaler wraps the returned
        /// IEnumVARIANT as an IEnumerator, so each item arrives as object and must be cast.
        /// </summary>
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        [DispId(-4), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), TypeLibFunc(TypeLibFuncFlags.FHidden)]
        public virtual extern IEnumerator GetEnumerator();
    }

    /// <summary>
    /// Creatable coclass reached through IUsbInterface or UsbInterface, with IInterfaceEvents named
    /// as its outgoing callback interface.
    /// </summary>
    [ComSourceInterfaces("ralleNix.IInterfaceEvents\0\0"), ComImport, Guid("2000BC66-5735-45C7-9521-93FAAFE8C3BB"), TypeLibType(TypeLibTypeFlags.FCanCreate), ClassInterface(ClassInterfaceType.None)]
    public class UsbInterfaceClass : IUsbInterface, UsbInterface, IInterfaceEvents_Event
    {
        [DispId(0x301), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void disconnect();
        /// <summary>
        /// 770 is 0x302 written in decimal, which keeps this id in sequence between disconnect at
        /// 0x301 and get at 0x303.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(770)]
        public virtual extern bool isConnected();
        /// <summary>
        /// The @ lets get and set serve as method names. [In, Out] means the caller supplies the
        /// array and the COM side writes into it, so its contents can differ after the call.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x303)]
        public virtual extern void @get([In, Out] Array data);
        /// <summary>
        /// [In] alone marshals data one way, to the COM object; changes made there are not copied
        /// back.
        /// </summary>
        [DispId(0x304), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void @set([In] Array data);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x305)]
        public virtual extern bool supportsWrite();
        [DispId(0x306), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void write([In] Array data);
        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(0x307), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern IInterfaceQueue interfaceQueue();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x308)]
        public virtual extern void queueNotifyAll();
        /// <summary>
        /// Returns the array directly, unlike TabletClass.getReportCountLengths, which fills a ref
        /// parameter.
        /// </summary>
        [DispId(0x309), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern Array getReportCountLengths();
        /// <summary>
        /// connect and connect2 sit in a 0x4xx DispId block apart from the 0x3xx calls above. They
        /// mirror TabletClass.usbConnect and usbConnect2 in parameters and IErrorCode result.
        /// </summary>
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x401)]
        public virtual extern IErrorCode connect([In, MarshalAs(UnmanagedType.Interface)] IUsbDevice usbDevice, [In] bool exclusiveLock);
        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(0x402), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern IErrorCode connect2([MarshalAs(UnmanagedType.BStr), In] string fileName, [In, MarshalAs(UnmanagedType.BStr)] string bulkFileName, [In] bool exclusiveLock);
    }
}
