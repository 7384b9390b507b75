#pragma warning disable 1591

namespace ralleNix
{
    using System;
    using System.Runtime.InteropServices;

    /// <summary>
    /// Dispatch interface for ProtocolHelper Class
    /// </summary>
    [global::System.Runtime.InteropServices.ComImportAttribute()]
    [global::System.Runtime.InteropServices.GuidAttribute("2000550B-EFC5-4D5F-8969-45C9A67CC93C")]
    [global::System.Runtime.InteropServices.TypeLibTypeAttribute(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable)]
    public interface IProtocolHelper
    {
        
        /// <summary>
        /// IProtocolHelper is a dual interface: with ComImport and no InterfaceType attribute, the
        /// runtime treats it as dual. Managed calls therefore bind through vtable slots in
        /// declaration order, while dispatch clients use the DispIds, so inserting or reordering
        /// members shifts every later slot. No member here uses PreserveSig, so a failing HRESULT
        /// from the COM side is raised as an exception and each declared return value is the
        /// retval. statusCanSend takes three inputs by value and returns a bool marshalled as
        /// VARIANT_BOOL.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(6145)]
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        bool statusCanSend([In()] byte statusCode, [In()] byte ReportId, [In()] OpDirection OpDirection);
        
        /// <summary>
        /// waitForStatusToSend receives the protocol object as a COM interface pointer and returns
        /// nothing, so a caller learns of failure only through the exception the runtime raises.
        /// retries and sleepBetweenRetries are Optional with DefaultParameterValue, so a C# caller
        /// that omits both sends 25 and 50. The declaration fixes only these defaults, not what the
        /// values mean.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(6146)]
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void waitForStatusToSend([In()] [MarshalAs(UnmanagedType.Interface)] IProtocol Protocol, [In()] byte ReportId, [In()] OpDirection OpDirection, [In()] [Optional] [DefaultParameterValue(((uint)(25)))] uint retries, [In()] [Optional] [DefaultParameterValue(((uint)(50)))] uint sleepBetweenRetries);
        
        /// <summary>
        /// waitForStatus has the same protocol-first, optional-pair-last shape as
        /// waitForStatusToSend and the same 25 and 50 defaults. The only change is that one status
        /// code replaces the report id and direction.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(6147)]
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void waitForStatus([In()] [MarshalAs(UnmanagedType.Interface)] IProtocol Protocol, [In()] byte statusCode, [In()] [Optional] [DefaultParameterValue(((uint)(25)))] uint retries, [In()] [Optional] [DefaultParameterValue(((uint)(50)))] uint sleepBetweenRetries);
        
        /// <summary>
        /// supportsEncryption takes only the protocol interface pointer and returns a bool as
        /// VARIANT_BOOL.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(6148)]
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        bool supportsEncryption([In()] [MarshalAs(UnmanagedType.Interface)] IProtocol Protocol);
        
        /// <summary>
        /// supportsEncryption_DHprime passes no protocol object, only an array typed as
        /// System.Array, so the compiler cannot check the element type the COM side expects.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(6149)]
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        bool supportsEncryption_DHprime([In()] Array dhPrime);
        
        /// <summary>
        /// setHostPublicKeyAndPollForDevicePublicKey passes the host key in and gets an Array back,
        /// with the same optional pair defaulting to 25 and 50. Neither array has a declared
        /// element type, so a wrong element type is caught at run time at the earliest.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(6150)]
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        Array setHostPublicKeyAndPollForDevicePublicKey([In()] [MarshalAs(UnmanagedType.Interface)] IProtocol Protocol, [In()] Array hostPublicKey, [In()] [Optional] [DefaultParameterValue(((uint)(25)))] uint retries, [In()] [Optional] [DefaultParameterValue(((uint)(50)))] uint sleepBetweenRetries);
        
        /// <summary>
        /// This writeImage takes a protocol object, an encoding mode byte, the image array and the
        /// optional retry pair. ITablet.writeImage takes only the byte and the array, so the two
        /// are separate members with different parameter lists on different interfaces.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(6152)]
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void writeImage([In()] [MarshalAs(UnmanagedType.Interface)] IProtocol Protocol, [In()] byte encodingMode, [In()] Array imageData, [In()] [Optional] [DefaultParameterValue(((uint)(25)))] uint retries, [In()] [Optional] [DefaultParameterValue(((uint)(50)))] uint sleepBetweenRetries);
        
        /// <summary>
        /// flattenMonochrome takes the image as object marshalled with UnmanagedType.Struct, so it
        /// crosses as a VARIANT and can carry whatever type the COM side accepts. Screen width and
        /// height are ushort, so each is limited to 0 to 65535, and a larger int needs an explicit
        /// cast that wraps, for example 70000 becomes 4464. The result is an untyped Array.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(6153)]
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        Array flattenMonochrome([In()] [MarshalAs(UnmanagedType.Struct)] object image, [In()] ushort screenWidth, [In()] ushort screenHeight);
        
        /// <summary>
        /// flattenColor16_565 has the same VARIANT image and ushort screen size as
        /// flattenMonochrome; in the signature, only its name and DispId differ.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(6154)]
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        Array flattenColor16_565([In()] [MarshalAs(UnmanagedType.Struct)] object image, [In()] ushort screenWidth, [In()] ushort screenHeight);
        
        /// <summary>
        /// flatten takes the same three parameters as the two members above plus an isColor flag,
        /// which crosses as VARIANT_BOOL.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(6155)]
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        Array flatten([In()] [MarshalAs(UnmanagedType.Struct)] object image, [In()] ushort screenWidth, [In()] ushort screenHeight, [In()] bool isColor);
        
        /// <summary>
        /// In resizeAndFlatten, the offsets and bitmap size are uint while the screen size stays
        /// ushort, so a bitmap dimension may exceed 65535 but a screen dimension cannot. Scale is
        /// an enum passed by value and Clip is a byte. backgroundColor crosses as a VARIANT like
        /// image, unlike the plain ushort ITablet uses for its own background colour. Every
        /// parameter is input only, and the result is an untyped Array.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(6156)]
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        Array resizeAndFlatten([In()] [MarshalAs(UnmanagedType.Struct)] object image, [In()] uint offsetX, [In()] uint offsetY, [In()] uint bitmapWidth, [In()] uint bitmapHeight, [In()] ushort screenWidth, [In()] ushort screenHeight, [In()] bool isColor, [In()] Scale Scale, [In()] [MarshalAs(UnmanagedType.Struct)] object backgroundColor, [In()] byte Clip);
    }
    
    /// <summary>
    /// Dispatch interface for Report Class
    /// </summary>
    [global::System.Runtime.InteropServices.ComImportAttribute()]
    [global::System.Runtime.InteropServices.GuidAttribute("2000122F-B55F-40DE-9284-277D32AEE77F")]
    [global::System.Runtime.InteropServices.TypeLibTypeAttribute(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable)]
    public interface IReport
    {
        
        /// <summary>
        /// IReport has one member, a read-only data property. With no setter declared, managed code
        /// can read it but cannot assign it.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(1281)]
        Array data
        {
            // The getter repeats DispId 1281 from the property. Dispatch clients read the property
            // by that id, so the two values must stay equal if either is changed.
            [global::System.Runtime.InteropServices.DispIdAttribute(1281)]
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
    }
    
    /// <summary>
    /// Dispatch interface for ReportHandler Class
    /// </summary>
    [global::System.Runtime.InteropServices.ComImportAttribute()]
    [global::System.Runtime.InteropServices.GuidAttribute("2000446E-736E-4513-9751-A9B69648863E")]
    [global::System.Runtime.InteropServices.TypeLibTypeAttribute(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable)]
    public interface IReportHandler
    {
        
        /// <summary>
        /// handleReport is IReportHandler's only member. Because the interface is dual, it takes
        /// the first slot after IDispatch's methods. It takes the raw report as an untyped Array
        /// and returns a bool as VARIANT_BOOL.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(5121)]
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        bool handleReport([In()] Array data);
    }
    
    /// <summary>
    /// Dispatch interface for ReportHandlerEvents Class
    /// </summary>
    [global::System.Runtime.InteropServices.ComImportAttribute()]
    [global::System.Runtime.InteropServices.TypeLibTypeAttribute(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FNonExtensible)]
    [global::System.Runtime.InteropServices.GuidAttribute("20004D65-E291-4B63-8062-7E99EBD21BDF")]
    [global::System.Runtime.InteropServices.InterfaceTypeAttribute(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IReportHandlerEvents
    {
        /// <summary>
        /// IReportHandlerEvents differs from every other interface here. InterfaceIsIDispatch,
        /// without the FDual flag, makes it dispatch-only, so its members are reached through
        /// IDispatch::Invoke by DispId and not through vtable slots. Reordering these six methods
        /// changes nothing, but each DispId from 5377 to 5382 must equal the id the COM side uses.
        /// onPenData receives its argument as an interface pointer and returns nothing.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(5377)]
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void onPenData([In()] [MarshalAs(UnmanagedType.Interface)] IPenData pPenData);
        
        /// <summary>
        /// onPenDataOption has the same shape as onPenData: one interface-pointer argument and a
        /// void return.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(5378)]
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void onPenDataOption([In()] [MarshalAs(UnmanagedType.Interface)] IPenDataOption pPenDataOption);
        
        /// <summary>
        /// onPenDataEncrypted has the same shape, with its own interface type for the argument.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(5379)]
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void onPenDataEncrypted([In()] [MarshalAs(UnmanagedType.Interface)] IPenDataEncrypted pPenDataEncrypted);
        
        /// <summary>
        /// onPenDataEncryptedOption completes the four pen-data events, each of which takes one
        /// interface pointer.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(5380)]
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void onPenDataEncryptedOption([In()] [MarshalAs(UnmanagedType.Interface)] IPenDataEncryptedOption pPenDataEncryptedOption);
        
        /// <summary>
        /// onDevicePublicKey is the only event here whose argument is an untyped Array rather than
        /// an interface pointer.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(5381)]
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void onDevicePublicKey([In()] Array pDevicePublicKey);
        
        /// <summary>
        /// onDecrypt receives an IDecrypt interface pointer. Its parameter name, pData, is the one
        /// that does not follow the type name as the other events' names do.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(5382)]
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void onDecrypt([In()] [MarshalAs(UnmanagedType.Interface)] IDecrypt pData);
    }
    
    /// <summary>
    /// Delegate class raised for IReportHandlerEvents.onPenData
    /// </summary>
    [global::System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public delegate void IReportHandlerEvents_onPenDataEventHandler([In()] [MarshalAs(UnmanagedType.Interface)] IPenData pPenData);
    
    /// <summary>
    /// Delegate class raised for IReportHandlerEvents.onPenDataOption
    /// </summary>
    [global::System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public delegate void IReportHandlerEvents_onPenDataOptionEventHandler([In()] [MarshalAs(UnmanagedType.Interface)] IPenDataOption pPenDataOption);
    
    /// <summary>
    /// Delegate class raised for IReportHandlerEvents.onPenDataEncrypted
    /// </summary>
    [global::System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public delegate void IReportHandlerEvents_onPenDataEncryptedEventHandler([In()] [MarshalAs(UnmanagedType.Interface)] IPenDataEncrypted pPenDataEncrypted);
    
    /// <summary>
    /// Delegate class raised for IReportHandlerEvents.onPenDataEncryptedOption
    /// </summary>
    [global::System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public delegate void IReportHandlerEvents_onPenDataEncryptedOptionEventHandler([In()] [MarshalAs(UnmanagedType.Interface)] IPenDataEncryptedOption pPenDataEncryptedOption);
    
    /// <summary>
    /// Delegate class raised for IReportHandlerEvents.onDevicePublicKey
    /// </summary>
    [global::System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public delegate void IReportHandlerEvents_onDevicePublicKeyEventHandler([In()] Array pDevicePublicKey);
    
    /// <summary>
    /// Delegate class raised for IReportHandlerEvents.onDecrypt
    /// </summary>
    [global::System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public delegate void IReportHandlerEvents_onDecryptEventHandler([In()] [MarshalAs(UnmanagedType.Interface)] IDecrypt pData);
    
    /// <summary>
    /// Dispatch interface for SerialInterface Class
    /// </summary>
    [global::System.Runtime.InteropServices.ComImportAttribute()]
    [global::System.Runtime.InteropServices.GuidAttribute("20003D0C-A047-4487-8FE0-0CF9AB05E48C")]
    [global::System.Runtime.InteropServices.TypeLibTypeAttribute(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable)]
    public interface ISerialInterface : IInterface
    {
        
        /// <summary>
        /// ISerialInterface inherits IInterface, but COM interop lays out this interface's vtable
        /// from the members declared here only, in order. The nine members from disconnect to
        /// getReportCountLengths come first, with DispIds 769 to 777, then connect at 5889, so
        /// adding a member before connect moves connect's slot. disconnect takes and returns
        /// nothing.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(769)]
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void disconnect();
        
        /// <summary>
        /// isConnected returns a bool marshalled as VARIANT_BOOL.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(770)]
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        bool isConnected();
        
        /// <summary>
        /// get marks its array [In, Out], so the caller supplies the array and its length, and
        /// values the COM side writes into the elements are copied back. For a blittable element
        /// type the runtime may pin the array instead, with the same visible result.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(771)]
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void get([In(), Out()] Array data);
        
        /// <summary>
        /// set passes its array in only, so changes the callee makes to the elements are not copied
        /// back.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(772)]
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void set([In()] Array data);
        
        [global::System.Runtime.InteropServices.DispIdAttribute(773)]
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        bool supportsWrite();
        
        /// <summary>
        /// write passes its array in only, like set.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(774)]
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void write([In()] Array data);
        
        /// <summary>
        /// interfaceQueue returns an interface pointer that the runtime wraps in a runtime callable
        /// wrapper. That wrapper holds a COM reference until it is released or collected.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(775)]
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IInterfaceQueue interfaceQueue();
        
        [global::System.Runtime.InteropServices.DispIdAttribute(776)]
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void queueNotifyAll();
        
        /// <summary>
        /// This getReportCountLengths returns the Array directly. ITablet declares the same name
        /// with a void return and a ref Array parameter, so calls to the two are written
        /// differently.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(777)]
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        Array getReportCountLengths();
        
        /// <summary>
        /// connect takes the file name as a BSTR and a useCrc flag and returns an IErrorCode
        /// interface pointer rather than a bool. Its DispId, 5889, lies outside the 769 to 777 run
        /// of the members above it.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(5889)]
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IErrorCode connect([In()] [MarshalAs(UnmanagedType.BStr)] string fileName, [In()] bool useCrc);
    }
    
    /// <summary>
    /// Dispatch interface for Status Class
    /// </summary>
    [global::System.Runtime.InteropServices.ComImportAttribute()]
    [global::System.Runtime.InteropServices.GuidAttribute("2000F706-6451-4F84-BA53-EA90D9BD52DB")]
    [global::System.Runtime.InteropServices.TypeLibTypeAttribute(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable)]
    public interface IStatus
    {
        
        /// <summary>
        /// IStatus has three read-only properties, and each getter repeats its property's DispId.
        /// statusCode is a single byte, range 0 to 255.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(2561)]
        byte statusCode
        {
            [global::System.Runtime.InteropServices.DispIdAttribute(2561)]
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        /// <summary>
        /// lastResultCode is also a byte, range 0 to 255.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(2562)]
        byte lastResultCode
        {
            [global::System.Runtime.InteropServices.DispIdAttribute(2562)]
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        /// <summary>
        /// statusWord is the only 16-bit value in IStatus, range 0 to 65535.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(2563)]
        ushort statusWord
        {
            [global::System.Runtime.InteropServices.DispIdAttribute(2563)]
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
    }
    
    /// <summary>
    /// Dispatch interface for Tablet Class
    /// </summary>
    [global::System.Runtime.InteropServices.ComImportAttribute()]
    [global::System.Runtime.InteropServices.GuidAttribute("20005C27-7729-492F-8106-540F2E04DC66")]
    [global::System.Runtime.InteropServices.TypeLibTypeAttribute(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable)]
    public interface ITablet
    {
        
        /// <summary>
        /// ITablet is the widest interface here: connecting, state and information, key-exchange
        /// values, capture, image writing and display settings, all in one dual vtable whose slot
        /// order follows the declarations. usbConnect takes a device interface pointer and an
        /// exclusiveLock flag and returns an IErrorCode interface rather than a bool.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(6658)]
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IErrorCode usbConnect([In()] [MarshalAs(UnmanagedType.Interface)] IUsbDevice usbDevice, [In()] bool exclusiveLock);
        
        /// <summary>
        /// usbConnect2 takes two BSTR file names instead of a device object, plus the same
        /// exclusiveLock flag, and returns IErrorCode.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(6659)]
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IErrorCode usbConnect2([In()] [MarshalAs(UnmanagedType.BStr)] string fileName, [In()] [MarshalAs(UnmanagedType.BStr)] string bulkFileName, [In()] bool exclusiveLock);
        
        /// <summary>
        /// serialConnect has the same parameter list and return type as ISerialInterface.connect: a
        /// BSTR file name, a useCrc flag and an IErrorCode result.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(6660)]
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IErrorCode serialConnect([In()] [MarshalAs(UnmanagedType.BStr)] string fileName, [In()] bool useCrc);
        
        /// <summary>
        /// isEmpty returns a bool as VARIANT_BOOL.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(6662)]
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        bool isEmpty();
        
        /// <summary>
        /// isConnected returns a bool as VARIANT_BOOL.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(6663)]
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        bool isConnected();
        
        [global::System.Runtime.InteropServices.DispIdAttribute(6664)]
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void disconnect();
        
        /// <summary>
        /// interfaceQueue returns an interface pointer wrapped by the runtime, as on
        /// ISerialInterface.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(6665)]
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IInterfaceQueue interfaceQueue();
        
        [global::System.Runtime.InteropServices.DispIdAttribute(6666)]
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void queueNotifyAll();
        
        [global::System.Runtime.InteropServices.DispIdAttribute(6667)]
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        bool supportsWrite();
        
        /// <summary>
        /// getReportCountLengths and isSupported below return through a ref parameter with a void
        /// return, unlike most members here. A C# caller must pass an assigned variable, which the
        /// runtime overwrites with the value the COM side produces. For the ref Array, that can
        /// mean the caller's variable ends up referring to a different array.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(6668)]
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void getReportCountLengths(ref Array pRetVal);
        
        /// <summary>
        /// isSupported takes the report id by value without [In], which is already the direction
        /// for a value parameter. Its answer arrives in ref bool pRetVal, not as a return value.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(6669)]
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void isSupported(byte ReportId, ref bool pRetVal);
        
        /// <summary>
        /// getStatus returns an IStatus interface pointer whose three properties are read-only.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(6670)]
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IStatus getStatus();
        
        /// <summary>
        /// reset takes and returns nothing.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(6671)]
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void reset();
        
        /// <summary>
        /// getInformation returns an IInformation interface pointer.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(6672)]
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IInformation getInformation();
        
        /// <summary>
        /// getCapability returns an ICapability interface pointer.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(6673)]
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        ICapability getCapability();
        
        /// <summary>
        /// getUid and setUid below pass the same uint, range 0 to 4294967295, in opposite
        /// directions.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(6674)]
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        uint getUid();
        
        [global::System.Runtime.InteropServices.DispIdAttribute(6675)]
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void setUid([In()] uint uid);
        
        /// <summary>
        /// getHostPublicKey returns an untyped Array.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(6676)]
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        Array getHostPublicKey();
        
        /// <summary>
        /// getDevicePublicKey also returns an untyped Array.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(6677)]
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        Array getDevicePublicKey();
        
        /// <summary>
        /// startCapture takes a uint session id, while endCapture below takes nothing.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(6678)]
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void startCapture([In()] uint sessionId);
        
        [global::System.Runtime.InteropServices.DispIdAttribute(6679)]
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void endCapture();
        
        /// <summary>
        /// getDHprime and setDHprime, and getDHbase and setDHbase, are Array pairs.
        /// ITabletEncryptionHandler.setDH instead takes prime and base together in one call.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(6680)]
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        Array getDHprime();
        
        [global::System.Runtime.InteropServices.DispIdAttribute(6681)]
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void setDHprime([In()] Array dhPrime);
        
        /// <summary>
        /// getDHbase returns an untyped Array.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(6682)]
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        Array getDHbase();
        
        [global::System.Runtime.InteropServices.DispIdAttribute(6683)]
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void setDHbase([In()] Array dhBase);
        
        /// <summary>
        /// setClearScreen takes no arguments and returns nothing.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(6684)]
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void setClearScreen();
        
        /// <summary>
        /// getInkingMode and setInkingMode pass the same byte, range 0 to 255, in opposite
        /// directions.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(6685)]
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        byte getInkingMode();
        
        [global::System.Runtime.InteropServices.DispIdAttribute(6686)]
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void setInkingMode([In()] byte inkingMode);
        
        /// <summary>
        /// getInkThreshold and setInkThreshold pass an IInkThreshold interface pointer in opposite
        /// directions.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(6687)]
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IInkThreshold getInkThreshold();
        
        [global::System.Runtime.InteropServices.DispIdAttribute(6688)]
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void setInkThreshold([In()] [MarshalAs(UnmanagedType.Interface)] IInkThreshold inkThreshold);
        
        /// <summary>
        /// This writeImage has no protocol object and no retry parameters, only the encoding mode
        /// byte and the untyped image array.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(6689)]
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void writeImage([In()] byte encodingMode, [In()] Array imageData);
        
        /// <summary>
        /// endImageData takes and returns nothing.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(6690)]
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void endImageData();
        
        /// <summary>
        /// getHandwritingThicknessColor and its setter pass an IHandwritingThicknessColor interface
        /// pointer.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(6691)]
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IHandwritingThicknessColor getHandwritingThicknessColor();
        
        [global::System.Runtime.InteropServices.DispIdAttribute(6692)]
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void setHandwritingThicknessColor([In()] [MarshalAs(UnmanagedType.Interface)] IHandwritingThicknessColor HandwritingThicknessColor);
        
        /// <summary>
        /// The background colour is a plain ushort here, range 0 to 65535, whereas
        /// IProtocolHelper.resizeAndFlatten takes its background colour as a VARIANT.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(6693)]
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        ushort getBackgroundColor();
        
        [global::System.Runtime.InteropServices.DispIdAttribute(6694)]
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void setBackgroundColor([In()] ushort backgroundColor);
        
        /// <summary>
        /// The handwriting display area travels as an IHandwritingDisplayArea interface pointer in
        /// both directions.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(6695)]
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IHandwritingDisplayArea getHandwritingDisplayArea();
        
        [global::System.Runtime.InteropServices.DispIdAttribute(6696)]
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void setHandwritingDisplayArea([In()] [MarshalAs(UnmanagedType.Interface)] IHandwritingDisplayArea handwritingDisplayArea);
        
        /// <summary>
        /// Backlight brightness is a ushort, range 0 to 65535, both when read and when set.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(6697)]
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        ushort getBacklightBrightness();
        
        [global::System.Runtime.InteropServices.DispIdAttribute(6698)]
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void setBacklightBrightness([In()] ushort backlightBrightness);
        
        /// <summary>
        /// The pen data option mode is a byte, range 0 to 255, both when read and when set.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(6699)]
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        byte getPenDataOptionMode();
        
        [global::System.Runtime.InteropServices.DispIdAttribute(6700)]
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void setPenDataOptionMode([In()] byte penDataOptionMode);
    }
    
    /// <summary>
    /// Dispatch interface for ITabletEncryptionHandler
    /// </summary>
    [global::System.Runtime.InteropServices.ComImportAttribute()]
    [global::System.Runtime.InteropServices.GuidAttribute("2000B2ED-AEDA-4E86-8A69-BB987FA3B238")]
    [global::System.Runtime.InteropServices.TypeLibTypeAttribute(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable)]
    public interface ITabletEncryptionHandler
    {
        
        /// <summary>
        /// ITabletEncryptionHandler is dual like most interfaces here, so its seven members bind by
        /// slot in this order. reset takes and returns nothing.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(7169)]
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void reset();
        
        /// <summary>
        /// clearKeys takes and returns nothing.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(7170)]
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void clearKeys();
        
        /// <summary>
        /// requireDH returns a bool as VARIANT_BOOL.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(7171)]
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        bool requireDH();
        
        /// <summary>
        /// setDH takes the prime first and the base second; swapping the arguments still compiles,
        /// because both are untyped Array.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(7172)]
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void setDH([In()] Array dhPrime, [In()] Array dhBase);
        
        /// <summary>
        /// generateHostPublicKey returns an Array, the same declared type as the hostPublicKey
        /// parameter of IProtocolHelper.setHostPublicKeyAndPollForDevicePublicKey. That method's
        /// Array result has the same type as computeSharedKey's input below.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(7173)]
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        Array generateHostPublicKey();
        
        /// <summary>
        /// computeSharedKey takes the device public key as an untyped Array and returns nothing.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(7174)]
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void computeSharedKey([In()] Array devicePublicKey);
        
        /// <summary>
        /// decrypt takes an Array and returns an Array, neither with a declared element type.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(7175)]
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        Array decrypt([In()] Array data);
    }
}
#pragma warning restore 1591
