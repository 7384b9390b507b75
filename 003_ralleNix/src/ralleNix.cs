/*
 * Declares managed wrappers for three COM classes and the enums their methods take. Each class is
 * a ComImport type whose extern methods have no managed body, so every call marshals its arguments
 * and is forwarded to a native object created from the class GUID. Byte arrays cross as SAFEARRAYs
 * of VT_UI1, and object arguments cross as IDispatch or VARIANT. The helper class's methods return
 * image bytes from the flatten family, of the same byte[] type that writeImage takes as imageData.
 * None of these types keep managed state; all state lives in the native objects.
 */
namespace ralleNix
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// Constructing this class with new creates the COM object registered under this GUID, which
    /// FCanCreate permits. If that class is not registered, construction throws a COMException.
    /// ClassInterfaceType.None means the object is reached only through the interfaces listed on
    /// the declaration.
    /// </summary>
    [ComImport, Guid("2000D408-6AFE-4CBA-BDB1-DA087DA66B05"), ClassInterface(ClassInterfaceType.None), TypeLibType(TypeLibTypeFlags.FCanCreate)]
    public class JScriptClass : IJScript2, JScript, IJScript
    {
        /// <summary>
        /// toArray and toVBArray are the two directions of one conversion. toArray turns a
        /// SAFEARRAY of bytes into an IDispatch object, and toVBArray reads such an object back
        /// into byte[]. The [In] on the byte[] means the array is copied to native code only, so
        /// changes made on the native side are not copied back.
        /// </summary>
        [return: MarshalAs(UnmanagedType.IDispatch)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x1901)]
        public virtual extern object toArray([In, MarshalAs(UnmanagedType.SafeArray, SafeArraySubType=VarEnum.VT_UI1)] byte[] value);
        /// <summary>
        /// The argument goes across as IDispatch and the result comes back as an interface pointer.
        /// A null return gives a null reference, so check it before use.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x1903)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern ITabletEncryptionHandler toTabletEncryptionHandler([In, MarshalAs(UnmanagedType.IDispatch)] object value);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x1902)]
        [return: MarshalAs(UnmanagedType.SafeArray, SafeArraySubType=VarEnum.VT_UI1)]
        public virtual extern byte[] toVBArray([In, MarshalAs(UnmanagedType.IDispatch)] object value);
        /// <summary>
        /// Unlike the other three methods, this one has no explicit IJScript counterpart below, so
        /// it can be reached only through the class or an interface that declares it.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x1904)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern ITabletEncryptionHandler2 toTabletEncryptionHandler2([In, MarshalAs(UnmanagedType.IDispatch)] object value);

        /// <summary>
        /// These explicit implementations serve callers holding an IJScript reference. Any change
        /// to marshaling attributes must be matched on the public members above, or the two call
        /// paths would pass data differently.
        /// </summary>
        [return: MarshalAs(UnmanagedType.IDispatch)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        extern object IJScript.toArray([In, MarshalAs(UnmanagedType.SafeArray, SafeArraySubType=VarEnum.VT_UI1)] byte[] value);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] [return: MarshalAs(UnmanagedType.SafeArray, SafeArraySubType=VarEnum.VT_UI1)]
        extern byte[] IJScript.toVBArray([In, MarshalAs(UnmanagedType.IDispatch)] object value);
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        extern ITabletEncryptionHandler IJScript.toTabletEncryptionHandler([In, MarshalAs(UnmanagedType.IDispatch)] object value);
    }

    /// <summary>
    /// The two members occupy separate bits, 256 = 0x100 and 0x200 = 512. They are passed with a
    /// report id to statusCanSend and waitForStatusToSend.
    /// </summary>
    public enum OpDirection
    {
        OpDirection_Get = 256,
        OpDirection_Set = 0x200
    }

    /// <summary>
    /// Like the class above, new creates the native object for this GUID. Every method here is a
    /// runtime-supplied extern that forwards to it.
    /// </summary>
    [ComImport, Guid("2000CF89-E182-40AD-A8C2-5694987EA5DF"), TypeLibType(TypeLibTypeFlags.FCanCreate), ClassInterface(ClassInterfaceType.None)]
    public class ProtocolHelperClass : IProtocolHelper2, ProtocolHelper, IProtocolHelper
    {
        /// <summary>
        /// The defaults retries = 0x19 = 25 and sleepBetweenRetries = 50 are C# optional values,
        /// which are copied into each caller's call site at compile time. Changing them here does
        /// not affect code compiled earlier. A call made through an IProtocolHelper reference uses
        /// the defaults declared on that interface, not these.
        /// </summary>
        [DispId(0x1803), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void waitForStatus([In, MarshalAs(UnmanagedType.Interface)] IProtocol Protocol, [In] byte statusCode, [In] uint retries = 0x19, [In] uint sleepBetweenRetries = 50);
        /// <summary>
        /// This takes IProtocol2 and a Rectangle interface marshaled as a COM pointer, while
        /// writeImage takes plain IProtocol. A caller holding only an IProtocol cannot use this
        /// overload without first obtaining IProtocol2.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x1814)]
        public virtual extern void writeImageArea([In, MarshalAs(UnmanagedType.Interface)] IProtocol2 Protocol, [In] byte encodingMode, [In, MarshalAs(UnmanagedType.Interface)] Rectangle area, [In, MarshalAs(UnmanagedType.SafeArray, SafeArraySubType=VarEnum.VT_UI1)] byte[] data, [In] uint retries = 0x19, [In] uint sleepBetweenRetries = 50);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x1808)]
        public virtual extern void writeImage([In, MarshalAs(UnmanagedType.Interface)] IProtocol Protocol, [In] byte encodingMode, [In, MarshalAs(UnmanagedType.SafeArray, SafeArraySubType=VarEnum.VT_UI1)] byte[] imageData, [In] uint retries = 0x19, [In] uint sleepBetweenRetries = 50);
        /// <summary>
        /// The host key goes out as a SAFEARRAY of bytes and the device's key comes back as byte[].
        /// It uses the same 25/50 retry defaults as the other waiting methods.
        /// </summary>
        [return: MarshalAs(UnmanagedType.SafeArray, SafeArraySubType=VarEnum.VT_UI1)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x1806)]
        public virtual extern byte[] setHostPublicKeyAndPollForDevicePublicKey([In, MarshalAs(UnmanagedType.Interface)] IProtocol Protocol, [In, MarshalAs(UnmanagedType.SafeArray, SafeArraySubType=VarEnum.VT_UI1)] byte[] hostPublicKey, [In] uint retries = 0x19, [In] uint sleepBetweenRetries = 50);
        /// <summary>
        /// There are two encryption checks. This one queries through a protocol object, while
        /// supportsEncryption_DHprime below takes only a byte array, so it can be called without a
        /// connection.
        /// </summary>
        [DispId(0x1804), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern bool supportsEncryption([In, MarshalAs(UnmanagedType.Interface)] IProtocol Protocol);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x1805)]
        public virtual extern bool supportsEncryption_DHprime([In, MarshalAs(UnmanagedType.SafeArray, SafeArraySubType=VarEnum.VT_UI1)] byte[] dhPrime);
        /// <summary>
        /// The two resizeAndFlatten overloads differ only in the eighth parameter and map to
        /// different DispIds, 0x180c for bool isColor and 0x1813 for byte encodingMode. C# picks
        /// the overload from the argument type. Passing true selects the first, and a constant such
        /// as 1, which converts implicitly to byte but not to bool, selects the second.
        /// </summary>
        [DispId(0x180c), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] [return: MarshalAs(UnmanagedType.SafeArray, SafeArraySubType=VarEnum.VT_UI1)]
        public virtual extern byte[] resizeAndFlatten([In, MarshalAs(UnmanagedType.Struct)] object image, [In] uint offsetX, [In] uint offsetY, [In] uint bitmapWidth, [In] uint bitmapHeight, [In] ushort screenWidth, [In] ushort screenHeight, [In] bool isColor, [In] Scale Scale, [In, MarshalAs(UnmanagedType.Struct)] object backgroundColor, [In] byte Clip);
        [return: MarshalAs(UnmanagedType.SafeArray, SafeArraySubType=VarEnum.VT_UI1)]
        [DispId(0x1813), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern byte[] resizeAndFlatten([In, MarshalAs(UnmanagedType.Struct)] object image, [In] uint offsetX, [In] uint offsetY, [In] uint bitmapWidth, [In] uint bitmapHeight, [In] ushort screenWidth, [In] ushort screenHeight, [In] byte encodingMode, [In] Scale Scale, [In, MarshalAs(UnmanagedType.Struct)] object backgroundColor, [In] byte Clip);
        /// <summary>
        /// The same overload rule applies to flatten. A bool argument selects DispId 0x180b, and a
        /// byte argument selects 0x1812.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x180b)] [return: MarshalAs(UnmanagedType.SafeArray, SafeArraySubType=VarEnum.VT_UI1)]
        public virtual extern byte[] flatten([In, MarshalAs(UnmanagedType.Struct)] object image, [In] ushort screenWidth, [In] ushort screenHeight, [In] bool isColor);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x1812)] [return: MarshalAs(UnmanagedType.SafeArray, SafeArraySubType=VarEnum.VT_UI1)]
        public virtual extern byte[] flatten([In, MarshalAs(UnmanagedType.Struct)] object image, [In] ushort screenWidth, [In] ushort screenHeight, [In] byte encodingMode);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x1811)] [return: MarshalAs(UnmanagedType.SafeArray, SafeArraySubType=VarEnum.VT_UI1)]
        public virtual extern byte[] flattenColor24([In, MarshalAs(UnmanagedType.Struct)] object image, [In] ushort screenWidth, [In] ushort screenHeight);
        [DispId(0x1810), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] [return: MarshalAs(UnmanagedType.SafeArray, SafeArraySubType=VarEnum.VT_UI1)]
        public virtual extern byte[] flattenColor16([In, MarshalAs(UnmanagedType.Struct)] object image, [In] ushort screenWidth, [In] ushort screenHeight);
        /// <summary>
        /// The byte returned here has the same type as the encodingFlag taken by
        /// encodingFlagSupportsColor and the encodingMode taken by flatten and writeImage. Omitting
        /// encodingFlag passes 0.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x180e)]
        public virtual extern byte simulateEncodingFlag([In] ushort idProduct, [In] byte encodingFlag = 0);
        [DispId(0x180f), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern bool encodingFlagSupportsColor([In] byte encodingFlag);
        /// <summary>
        /// This adds a third default, timeout = 0x3e8 = 1000, on top of the 25/50 retry defaults.
        /// Like writeImageArea, it requires IProtocol2.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x180d)] [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern IEncryptionStatus generateSymmetricKeyAndWaitForEncryptionStatus([In, MarshalAs(UnmanagedType.Interface)] IProtocol2 Protocol, [In] uint retries = 0x19, [In] uint sleepBetweenRetries = 50, [In] uint timeout = 0x3e8);
        [DispId(0x180a), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] [return: MarshalAs(UnmanagedType.SafeArray, SafeArraySubType=VarEnum.VT_UI1)]
        public virtual extern byte[] flattenColor16_565([In, MarshalAs(UnmanagedType.Struct)] object image, [In] ushort screenWidth, [In] ushort screenHeight);
        /// <summary>
        /// ReportId and the status codes here are byte parameters, while the ReportId enum below
        /// has an int underlying type. A member must be cast, for example
        /// (byte)ReportId.ReportId_Status, before it can be passed.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x1802)]
        public virtual extern void waitForStatusToSend([In, MarshalAs(UnmanagedType.Interface)] IProtocol Protocol, [In] byte ReportId, [In] OpDirection OpDirection, [In] uint retries = 0x19, [In] uint sleepBetweenRetries = 50);
        [return: MarshalAs(UnmanagedType.SafeArray, SafeArraySubType=VarEnum.VT_UI1)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x1809)]
        public virtual extern byte[] flattenMonochrome([In, MarshalAs(UnmanagedType.Struct)] object image, [In] ushort screenWidth, [In] ushort screenHeight);
        /// <summary>
        /// This is the non-waiting check that pairs with waitForStatusToSend. It takes the same
        /// report id and direction plus an already-read status code, and makes no protocol call.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x1801)]
        public virtual extern bool statusCanSend([In] byte statusCode, [In] byte ReportId, [In] OpDirection OpDirection);
        /// <summary>
        /// This block holds explicit IProtocolHelper implementations for callers holding that
        /// interface. Their attributes and defaults must stay in step with the public members
        /// above. The flatten and resizeAndFlatten here are the bool isColor forms only.
        /// </summary>
        [return: MarshalAs(UnmanagedType.SafeArray, SafeArraySubType=VarEnum.VT_UI1)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        extern byte[] IProtocolHelper.flatten([In, MarshalAs(UnmanagedType.Struct)] object image, [In] ushort screenWidth, [In] ushort screenHeight, [In] bool isColor);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        extern void IProtocolHelper.waitForStatus([In, MarshalAs(UnmanagedType.Interface)] IProtocol Protocol, [In] byte statusCode, [In] uint retries = 0x19, [In] uint sleepBetweenRetries = 50);
        [return: MarshalAs(UnmanagedType.SafeArray, SafeArraySubType=VarEnum.VT_UI1)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        extern byte[] IProtocolHelper.resizeAndFlatten([In, MarshalAs(UnmanagedType.Struct)] object image, [In] uint offsetX, [In] uint offsetY, [In] uint bitmapWidth, [In] uint bitmapHeight, [In] ushort screenWidth, [In] ushort screenHeight, [In] bool isColor, [In] Scale Scale, [In, MarshalAs(UnmanagedType.Struct)] object backgroundColor, [In] byte Clip);
        [return: MarshalAs(UnmanagedType.SafeArray, SafeArraySubType=VarEnum.VT_UI1)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        extern byte[] IProtocolHelper.flattenColor16_565([In, MarshalAs(UnmanagedType.Struct)] object image, [In] ushort screenWidth, [In] ushort screenHeight);
        [return: MarshalAs(UnmanagedType.SafeArray, SafeArraySubType=VarEnum.VT_UI1)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        extern byte[] IProtocolHelper.flattenMonochrome([In, MarshalAs(UnmanagedType.Struct)] object image, [In] ushort screenWidth, [In] ushort screenHeight);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        extern bool IProtocolHelper.statusCanSend([In] byte statusCode, [In] byte ReportId, [In] OpDirection OpDirection);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] [return: MarshalAs(UnmanagedType.SafeArray, SafeArraySubType=VarEnum.VT_UI1)]
        extern byte[] IProtocolHelper.setHostPublicKeyAndPollForDevicePublicKey([In, MarshalAs(UnmanagedType.Interface)] IProtocol Protocol, [In, MarshalAs(UnmanagedType.SafeArray, SafeArraySubType=VarEnum.VT_UI1)] byte[] hostPublicKey, [In] uint retries = 0x19, [In] uint sleepBetweenRetries = 50);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        extern void IProtocolHelper.waitForStatusToSend([In, MarshalAs(UnmanagedType.Interface)] IProtocol Protocol, [In] byte ReportId, [In] OpDirection OpDirection, [In] uint retries = 0x19, [In] uint sleepBetweenRetries = 50);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        extern bool IProtocolHelper.supportsEncryption([In, MarshalAs(UnmanagedType.Interface)] IProtocol Protocol);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        extern bool IProtocolHelper.supportsEncryption_DHprime([In, MarshalAs(UnmanagedType.SafeArray, SafeArraySubType=VarEnum.VT_UI1)] byte[] dhPrime);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        extern void IProtocolHelper.writeImage([In, MarshalAs(UnmanagedType.Interface)] IProtocol Protocol, [In] byte encodingMode, [In, MarshalAs(UnmanagedType.SafeArray, SafeArraySubType=VarEnum.VT_UI1)] byte[] imageData, [In] uint retries = 0x19, [In] uint sleepBetweenRetries = 50);
    }

    /// <summary>
    /// Every value fits in a byte, the largest being 0x81 = 129, which matters because methods take
    /// report ids as byte. The members are written in a mix of decimal and hex.
    /// </summary>
    public enum ReportId
    {
        ReportId_PenData = 1,
        ReportId_Status = 3,
        ReportId_Reset = 4,
        ReportId_Information = 8,
        ReportId_Capability = 9,
        ReportId_Uid = 10,
        ReportId_Uid2 = 11,
        ReportId_PenDataEncrypted = 16,
        ReportId_HostPublicKey = 19,
        ReportId_DevicePublicKey = 20,
        ReportId_StartCapture = 21,
        ReportId_EndCapture = 22,
        ReportId_DHprime = 26,
        ReportId_DHbase = 27,
        ReportId_ClearScreen = 32,
        ReportId_InkingMode = 33,
        ReportId_InkThreshold = 34,
        ReportId_ClearScreenArea = 35,
        ReportId_StartImageDataArea = 36,
        ReportId_StartImageData = 37,
        ReportId_ImageDataBlock = 38,
        ReportId_EndImageData = 39,
        ReportId_HandwritingThicknessColor = 40,
        ReportId_BackgroundColor = 41,
        ReportId_HandwritingDisplayArea = 42,
        ReportId_BacklightBrightness = 43,
        ReportId_ScreenContrast = 44,
        ReportId_HandwritingThicknessColor24 = 45,
        ReportId_BackgroundColor24 = 46,
        ReportId_BootScreen = 47,
        ReportId_PenDataOption = 48,
        ReportId_PenDataEncryptedOption = 49,
        ReportId_PenDataOptionMode = 50,
        /// <summary>
        /// 0x33 is 51 and 0x34 is 52, so these continue straight on from ReportId_PenDataOptionMode
        /// = 50.
        /// </summary>
        ReportId_PenDataTimeCountSequenceEncrypted = 0x33,
        ReportId_PenDataTimeCountSequence = 0x34,
        /// <summary>
        /// 0x40 is 64 and 80 is 0x50. Read them as the same number in different notation when
        /// comparing against raw report bytes.
        /// </summary>
        ReportId_EncryptionCommand = 0x40,
        ReportId_EncryptionStatus = 80,
        /// <summary>
        /// 0x80 = 128 and 0x81 = 129 are the only members with the high bit set. An sbyte cast
        /// would turn them negative.
        /// </summary>
        ReportId_GetReport = 0x80,
        ReportId_SetResult = 0x81
    }

    /// <summary>
    /// The members take implicit values 0, 1 and 2 in declaration order. Reordering them would
    /// change what resizeAndFlatten receives.
    /// </summary>
    public enum Scale
    {
        Scale_Stretch,
        Scale_Fit,
        Scale_Clip
    }

    /// <summary>
    /// ComSourceInterfaces is given a single string that lists the two event interfaces separated
    /// by \0 and ended by a double \0. Dropping the terminator or a separator breaks the list. The
    /// class implements both _Event interfaces, so handlers can be attached for either event set.
    /// </summary>
    [ComImport, TypeLibType(TypeLibTypeFlags.FCanCreate), Guid("20008BA5-8133-45BA-91A5-AB54A1F70E13"), ComSourceInterfaces("ralleNix.IReportHandlerEvents2\0ralleNix.IReportHandlerEvents\0\0"), ClassInterface(ClassInterfaceType.None)]
    public class ReportHandlerClass : IReportHandler, ReportHandler, IReportHandlerEvents2_Event, IReportHandlerEvents_Event
    {
        /// <summary>
        /// The raw report bytes are copied in as a SAFEARRAY of VT_UI1, and the bool result comes
        /// straight from the native handler.
        /// </summary>
        [DispId(0x1401), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern bool handleReport([In, MarshalAs(UnmanagedType.SafeArray, SafeArraySubType=VarEnum.VT_UI1)] byte[] data);
    }
}
