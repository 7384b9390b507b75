/*
 * COM interop declarations that let .NET code drive a tablet through a native COM library. The
 * file declares one event-sink interface, which has a matching set of delegates, and COM
 * interfaces for enumerating and connecting to USB devices. It also declares creatable coclasses
 * whose extern methods forward each call to the native object, and enums for report identifiers,
 * transfer direction and image scaling. Only the GUIDs and DispIds tie these declarations to the
 * native library. Changing or reordering them breaks binding at run time, not at compile time.
 */
using System;
using System.Runtime.InteropServices;

namespace ralleNix
{
    /// <summary>
    /// InterfaceIsIDispatch makes this a dispatch-only event sink, so the runtime calls these
    /// methods by DispId. Each DispId must match the type library, or events arrive at the wrong
    /// handler or are dropped.
    /// </summary>
    [ComImport]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FNonExtensible)]
    [Guid("2000C72A-E338-477E-B359-D6D00006D29E")]
    public interface ITabletEvents
    {
        /// <summary>
        /// DispIds run in sequence from 0x1b01 to 0x1b07, one for each event, so adding an event
        /// here needs the next unused id from the type library.
        /// </summary>
        [DispId(0x1b01)]
        void onGetReportException([In, MarshalAs(UnmanagedType.Interface)] ITabletEventsException pException);
        /// <summary>
        /// Receives raw report bytes as a SAFEARRAY-backed Array.
        /// </summary>
        [DispId(0x1b02)]
        void onUnhandledReportData([In] Array pData);
        [DispId(0x1b03)]
        void onPenData([In, MarshalAs(UnmanagedType.Interface)] IPenData pPenData);
        [DispId(0x1b04)]
        void onPenDataOption([In, MarshalAs(UnmanagedType.Interface)] IPenDataOption pPenDataOption);
        [DispId(0x1b05)]
        void onPenDataEncrypted([In, MarshalAs(UnmanagedType.Interface)] IPenDataEncrypted pPenDataEncrypted);
        [DispId(0x1b06)]
        void onPenDataEncryptedOption([In, MarshalAs(UnmanagedType.Interface)] IPenDataEncryptedOption pPenDataEncryptedOption);
        [DispId(0x1b07)]
        void onDevicePublicKey([In] Array pDevicePublicKey);
    }

    /// <summary>
    /// Has a single void method with no parameters. If that call returns a failing HRESULT, the
    /// interop layer throws it as a .NET exception.
    /// </summary>
    [ComImport]
    [Guid("20005380-DA13-492A-A97F-EE5811B49B1C")]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable)]
    public interface ITabletEventsException
    {
        [DispId(0x1d01)]
        void getException();
    }

    /// <summary>
    /// Each delegate repeats the parameter list and marshaling of one sink method, so a handler can
    /// be forwarded unchanged. ComVisible(false) keeps them out of any COM export.
    /// </summary>
    [ComVisible(false)]
    public delegate void ITabletEvents_onDevicePublicKeyEventHandler([In] Array pDevicePublicKey);
    [ComVisible(false)]
    public delegate void ITabletEvents_onGetReportExceptionEventHandler([In, MarshalAs(UnmanagedType.Interface)] ITabletEventsException pException);
    [ComVisible(false)]
    public delegate void ITabletEvents_onPenDataEncryptedEventHandler([In, MarshalAs(UnmanagedType.Interface)] IPenDataEncrypted pPenDataEncrypted);
    [ComVisible(false)]
    public delegate void ITabletEvents_onPenDataEncryptedOptionEventHandler([In, MarshalAs(UnmanagedType.Interface)] IPenDataEncryptedOption pPenDataEncryptedOption);
    [ComVisible(false)]
    public delegate void ITabletEvents_onPenDataEventHandler([In, MarshalAs(UnmanagedType.Interface)] IPenData pPenData);
    [ComVisible(false)]
    public delegate void ITabletEvents_onPenDataOptionEventHandler([In, MarshalAs(UnmanagedType.Interface)] IPenDataOption pPenDataOption);
    [ComVisible(false)]
    public delegate void ITabletEvents_onUnhandledReportDataEventHandler([In] Array pData);

    /// <summary>
    /// Read-only properties, where the property and its getter carry the same DispId. idVendor,
    /// idProduct and bcdDevice are 16-bit values, hence ushort.
    /// </summary>
    [ComImport]
    [Guid("20006935-F639-4B1E-845F-5B6A6E590E7F")]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable)]
    public interface IUsbDevice
    {
        [DispId(0x801)]
        ushort idVendor { [DispId(0x801)] get; }
        [DispId(0x802)]
        ushort idProduct { [DispId(0x802)] get; }
        [DispId(0x803)]
        ushort bcdDevice { [DispId(0x803)] get; }
        [DispId(0x804)]
        string fileName { [DispId(0x804)] [return: MarshalAs(UnmanagedType.BStr)] get; }
        [DispId(0x805)]
        string bulkFileName { [DispId(0x805)] [return: MarshalAs(UnmanagedType.BStr)] get; }
    }

    [ComImport]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable)]
    [Guid("20008CC2-6576-4665-8411-99291CF18387")]
    public interface IUsbDevices : System.Collections.IEnumerable
    {
        /// <summary>
        /// DispId -4 is the standard enumerator id. The custom marshaler turns the returned
        /// IEnumVARIANT into an IEnumerator, so foreach over IUsbDevices works, and `new` replaces
        /// IEnumerable.GetEnumerator with this marshaled version.
        /// </summary>
        [TypeLibFunc(TypeLibFuncFlags.FHidden)]
        [DispId(-4)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalTypeRef=typeof(System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler))]
        new System.Collections.IEnumerator GetEnumerator();
    }

    [ComImport]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable)]
    [Guid("2000C1D7-8270-490B-A8F3-766258E6BAB9")]
    public interface IUsbInterface : IInterface
    {
        /// <summary>
        /// Redeclares the members from 0x301 to 0x309 in vtable order, because a ComImport
        /// interface gets vtable slots only for members it declares itself. Reordering these shifts
        /// every later slot, including both connect methods.
        /// </summary>
        [DispId(0x301)]
        void disconnect();
        [DispId(0x302)]
        bool isConnected();
        /// <summary>
        /// [In, Out] lets the caller pass a buffer that is filled in place. set and write are [In]
        /// only, so nothing is copied back from them.
        /// </summary>
        [DispId(0x303)]
        void get([In, Out] Array data);
        [DispId(0x304)]
        void set([In] Array data);
        [DispId(0x305)]
        bool supportsWrite();
        [DispId(0x306)]
        void write([In] Array data);
        [DispId(0x307)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IInterfaceQueue interfaceQueue();
        [DispId(0x308)]
        void queueNotifyAll();
        [DispId(0x309)]
        Array getReportCountLengths();
        /// <summary>
        /// Takes a device object from IUsbDevices. connect2 takes the two file names directly,
        /// matching the fileName and bulkFileName properties. Both return an IErrorCode object for
        /// the caller to inspect.
        /// </summary>
        [DispId(0x401)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IErrorCode connect([In, MarshalAs(UnmanagedType.Interface)] IUsbDevice usbDevice, [In] bool exclusiveLock);
        [DispId(0x402)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IErrorCode connect2([In, MarshalAs(UnmanagedType.BStr)] string fileName, [In, MarshalAs(UnmanagedType.BStr)] string bulkFileName, [In] bool exclusiveLock);
    }

    /// <summary>
    /// Calls to the extern virtual methods go to the native object created from the CLSID in Guid.
    /// FCanCreate allows `new`, and ClassInterfaceType.None exposes no generated class interface.
    /// </summary>
    [ComImport]
    [Guid("2000D408-6AFE-4CBA-BDB1-DA087DA66B05")]
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    [ClassInterface(ClassInterfaceType.None)]
    public class JScriptClass : IJScript, JScript
    {
        [DispId(0x1901)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        public virtual extern object toArray([In] Array value);
        [DispId(0x1902)]
        public virtual extern Array toVBArray([In, MarshalAs(UnmanagedType.IDispatch)] object value);
        [DispId(0x1903)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern ITabletEncryptionHandler toTabletEncryptionHandler([In, MarshalAs(UnmanagedType.IDispatch)] object value);
    }

    /// <summary>
    /// Passed with a report id to statusCanSend and waitForStatusToSend to select the get or set
    /// direction.
    /// </summary>
    public enum OpDirection : int
    {
        OpDirection_Get = 0x100,
        OpDirection_Set = 0x200,
    }

    [ComImport]
    [Guid("2000CF89-E182-40AD-A8C2-5694987EA5DF")]
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    [ClassInterface(ClassInterfaceType.None)]
    public class ProtocolHelperClass : IProtocolHelper, ProtocolHelper
    {
        [DispId(0x1801)]
        public virtual extern bool statusCanSend([In] byte statusCode, [In] byte ReportId, [In] OpDirection OpDirection);
        /// <summary>
        /// C# fills in default parameter values at the call site. A caller that omits them passes
        /// 0x19 (25) retries with 50 between them, which bounds the total sleep at 25 × 50 = 1250
        /// units.
        /// </summary>
        [DispId(0x1802)]
        public virtual extern void waitForStatusToSend([In, MarshalAs(UnmanagedType.Interface)] IProtocol Protocol, [In] byte ReportId, [In] OpDirection OpDirection, [In] uint retries = 0x19, [In] uint sleepBetweenRetries = 50);
        [DispId(0x1803)]
        public virtual extern void waitForStatus([In, MarshalAs(UnmanagedType.Interface)] IProtocol Protocol, [In] byte statusCode, [In] uint retries = 0x19, [In] uint sleepBetweenRetries = 50);
        [DispId(0x1804)]
        public virtual extern bool supportsEncryption([In, MarshalAs(UnmanagedType.Interface)] IProtocol Protocol);
        /// <summary>
        /// Unlike the overload that takes a protocol, this one checks a prime value passed in
        /// directly.
        /// </summary>
        [DispId(0x1805)]
        public virtual extern bool supportsEncryption_DHprime([In] Array dhPrime);
        /// <summary>
        /// Sends hostPublicKey, then polls with the same default retry budget and returns an Array.
        /// </summary>
        [DispId(0x1806)]
        public virtual extern Array setHostPublicKeyAndPollForDevicePublicKey([In, MarshalAs(UnmanagedType.Interface)] IProtocol Protocol, [In] Array hostPublicKey, [In] uint retries = 0x19, [In] uint sleepBetweenRetries = 50);
        [DispId(0x1808)]
        public virtual extern void writeImage([In, MarshalAs(UnmanagedType.Interface)] IProtocol Protocol, [In] byte encodingMode, [In] Array imageData, [In] uint retries = 0x19, [In] uint sleepBetweenRetries = 50);
        /// <summary>
        /// UnmanagedType.Struct marshals image as a VARIANT. The ushort screen sizes limit each
        /// dimension to 65535.
        /// </summary>
        [DispId(0x1809)]
        public virtual extern Array flattenMonochrome([In, MarshalAs(UnmanagedType.Struct)] object image, [In] ushort screenWidth, [In] ushort screenHeight);
        [DispId(0x180a)]
        public virtual extern Array flattenColor16_565([In, MarshalAs(UnmanagedType.Struct)] object image, [In] ushort screenWidth, [In] ushort screenHeight);
        /// <summary>
        /// Combines the two fixed-format methods above, with isColor choosing between them.
        /// </summary>
        [DispId(0x180b)]
        public virtual extern Array flatten([In, MarshalAs(UnmanagedType.Struct)] object image, [In] ushort screenWidth, [In] ushort screenHeight, [In] bool isColor);
        /// <summary>
        /// The offsets and bitmap size are uint while the screen size stays ushort. Scale takes a
        /// value from the Scale enum, and backgroundColor is also marshaled as a VARIANT.
        /// </summary>
        [DispId(0x180c)]
        public virtual extern Array resizeAndFlatten([In, MarshalAs(UnmanagedType.Struct)] object image, [In] uint offsetX, [In] uint offsetY, [In] uint bitmapWidth, [In] uint bitmapHeight, [In] ushort screenWidth, [In] ushort screenHeight, [In] bool isColor, [In] Scale Scale, [In, MarshalAs(UnmanagedType.Struct)] object backgroundColor, [In] byte Clip);
    }

    [ComImport]
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("20008BA5-8133-45BA-91A5-AB54A1F70E13")]
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    [ComSourceInterfaces("ralleNix.IReportHandlerEvents\x0\x0")]
    public class ReportHandlerClass : IReportHandler, ReportHandler, IReportHandlerEvents_Event 
    {
        [DispId(0x1401)]
        public virtual extern bool handleReport([In] Array data);
    }

    /// <summary>
    /// Values mix hex and decimal forms: 20 is 0x14, 40 is 0x28 and 50 is 0x32. Every value is
    /// below 256, so each one fits the byte ReportId parameters of ProtocolHelperClass.
    /// </summary>
    public enum ReportId : int
    {
        ReportId_PenData = 1,
        ReportId_Status = 3,
        ReportId_Reset = 4,
        ReportId_Information = 8,
        ReportId_Capability = 9,
        ReportId_Uid = 10,
        ReportId_PenDataEncrypted = 0x10,
        ReportId_HostPublicKey = 0x13,
        ReportId_DevicePublicKey = 20,
        ReportId_StartCapture = 0x15,
        ReportId_EndCapture = 0x16,
        ReportId_DHprime = 0x1a,
        ReportId_DHbase = 0x1b,
        ReportId_ClearScreen = 0x20,
        ReportId_InkingMode = 0x21,
        ReportId_InkThreshold = 0x22,
        ReportId_StartImageData = 0x25,
        ReportId_ImageDataBlock = 0x26,
        ReportId_EndImageData = 0x27,
        ReportId_HandwritingThicknessColor = 40,
        ReportId_BackgroundColor = 0x29,
        ReportId_HandwritingDisplayArea = 0x2a,
        ReportId_BacklightBrightness = 0x2b,
        ReportId_PenDataOption = 0x30,
        ReportId_PenDataEncryptedOption = 0x31,
        ReportId_PenDataOptionMode = 50,
        ReportId_GetReport = 0x80,
        ReportId_SetResult = 0x81,
    }

    /// <summary>
    /// Values are passed as the Scale argument of resizeAndFlatten.
    /// </summary>
    public enum Scale : int
    {
        Scale_Stretch = 0,
        Scale_Fit = 1,
        Scale_Clip = 2,
    }

    [ComImport]
    [Guid("20001CFF-184E-4E32-9FC4-A617533D342E")]
    [ClassInterface(ClassInterfaceType.None)]
    [ComSourceInterfaces("ralleNix.IInterfaceEvents\x0\x0")]
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    public class SerialInterfaceClass : ISerialInterface, SerialInterface, IInterfaceEvents_Event
    {
        [DispId(0x301)]
        public virtual extern void disconnect();
        /// <summary>
        /// 770 equals 0x302. The DispIds from 0x301 to 0x309 are the same as in IUsbInterface, so
        /// the same calls resolve the same way on either transport.
        /// </summary>
        [DispId(770)]
        public virtual extern bool isConnected();
        [DispId(0x303)]
        public virtual extern void get([In, Out] Array data);
        [DispId(0x304)]
        public virtual extern void set([In] Array data);
        [DispId(0x305)]
        public virtual extern bool supportsWrite();
        [DispId(0x306)]
        public virtual extern void write([In] Array data);
        [DispId(0x307)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern IInterfaceQueue interfaceQueue();
        [DispId(0x308)]
        public virtual extern void queueNotifyAll();
        [DispId(0x309)]
        public virtual extern Array getReportCountLengths();
        /// <summary>
        /// Connects by file name with a useCrc flag instead of a device object, and returns an
        /// IErrorCode object.
        /// </summary>
        [DispId(0x1701)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern IErrorCode connect([In, MarshalAs(UnmanagedType.BStr)] string fileName, [In] bool useCrc);
    }
}
