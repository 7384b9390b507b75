/*
 * Declares the COM interop view of the ralleNix objects. The dual dispatch interfaces have methods
 * with no managed body (InternalCall, Runtime), so each call is marshalled to the COM object.
 * Because they are dual, calls go through the vtable in declaration order, so reordering members
 * changes which COM method runs. The coclass interfaces turn `new` into creation of the registered
 * class, and each carries the Guid of its default interface.
 */
namespace ralleNix
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// The interfaces the classes in ralleNix.cs implement. IJScript, IProtocolHelper and
    /// IReportHandler keep the Guids of the first version and declare the members the classes
    /// implement from them, now with byte[] SAFEARRAYs; the others are only named and declare no
    /// members, since nothing calls any. IProtocolHelper2 extends IProtocolHelper, so
    /// `new ProtocolHelper().flatten(...)` calls the first version's flatten.
    /// </summary>
    [ComImport, Guid("200072FE-6F48-44D0-8C0A-4ABAE07EDFF6"), TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible)]
    public interface IJScript
    {
        /// <summary>
        /// The byte array goes out as a SAFEARRAY of VT_UI1 and the result comes back as a bare
        /// IDispatch, so the caller gets a late-bound object with no typed members.
        /// </summary>
        [return: MarshalAs(UnmanagedType.IDispatch)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x1901)]
        object toArray([In, MarshalAs(UnmanagedType.SafeArray, SafeArraySubType=VarEnum.VT_UI1)] byte[] value);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x1902)]
        [return: MarshalAs(UnmanagedType.SafeArray, SafeArraySubType=VarEnum.VT_UI1)]
        byte[] toVBArray([In, MarshalAs(UnmanagedType.IDispatch)] object value);
        /// <summary>
        /// ITabletEncryptionHandler declares no members, so the returned object can only be passed
        /// on or cast to another interface, and the cast makes the runtime call QueryInterface.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x1903)]
        [return: MarshalAs(UnmanagedType.Interface)]
        ITabletEncryptionHandler toTabletEncryptionHandler([In, MarshalAs(UnmanagedType.IDispatch)] object value);
    }

    [ComImport, Guid("2000FE28-CDED-452B-8980-2D517BE18201"), TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible)]
    public interface IJScript2
    {
    }

    /// <summary>
    /// Its Guid is IJScript2's and it extends only IJScript2, so an object from `new JScript()`
    /// must be cast to IJScript before toArray or the other two methods can be called; the cast
    /// queries the COM object for IJScript.
    /// </summary>
    [ComImport, Guid("2000FE28-CDED-452B-8980-2D517BE18201"), CoClass(typeof(JScriptClass))]
    public interface JScript : IJScript2
    {
    }

    [ComImport, Guid("2000550B-EFC5-4D5F-8969-45C9A67CC93C"), TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible)]
    public interface IProtocolHelper
    {
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x1801)]
        bool statusCanSend([In] byte statusCode, [In] byte ReportId, [In] OpDirection OpDirection);
        /// <summary>
        /// The defaults, 0x19 = 25 retries with 50 between them, come to 25 × 50 = 1250 units of
        /// sleep if every retry is used. Like all C# optional parameters they are compiled into
        /// each calling site, so a changed default takes effect only where callers are recompiled.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x1802)]
        void waitForStatusToSend([In, MarshalAs(UnmanagedType.Interface)] IProtocol Protocol, [In] byte ReportId, [In] OpDirection OpDirection, [In] uint retries = 0x19, [In] uint sleepBetweenRetries = 50);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x1803)]
        void waitForStatus([In, MarshalAs(UnmanagedType.Interface)] IProtocol Protocol, [In] byte statusCode, [In] uint retries = 0x19, [In] uint sleepBetweenRetries = 50);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x1804)]
        bool supportsEncryption([In, MarshalAs(UnmanagedType.Interface)] IProtocol Protocol);
        /// <summary>
        /// Unlike supportsEncryption, this takes no IProtocol, only the prime as a SAFEARRAY of
        /// VT_UI1.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x1805)]
        bool supportsEncryption_DHprime([In, MarshalAs(UnmanagedType.SafeArray, SafeArraySubType=VarEnum.VT_UI1)] byte[] dhPrime);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x1806)]
        [return: MarshalAs(UnmanagedType.SafeArray, SafeArraySubType=VarEnum.VT_UI1)]
        byte[] setHostPublicKeyAndPollForDevicePublicKey([In, MarshalAs(UnmanagedType.Interface)] IProtocol Protocol, [In, MarshalAs(UnmanagedType.SafeArray, SafeArraySubType=VarEnum.VT_UI1)] byte[] hostPublicKey, [In] uint retries = 0x19, [In] uint sleepBetweenRetries = 50);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x1808)]
        void writeImage([In, MarshalAs(UnmanagedType.Interface)] IProtocol Protocol, [In] byte encodingMode, [In, MarshalAs(UnmanagedType.SafeArray, SafeArraySubType=VarEnum.VT_UI1)] byte[] imageData, [In] uint retries = 0x19, [In] uint sleepBetweenRetries = 50);
        /// <summary>
        /// MarshalAs Struct makes image a VARIANT, so the compiler accepts any object here, and
        /// whether the COM side accepts its type shows only at run time; the screen sizes are
        /// ushort, 0 to 65535.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x1809)]
        [return: MarshalAs(UnmanagedType.SafeArray, SafeArraySubType=VarEnum.VT_UI1)]
        byte[] flattenMonochrome([In, MarshalAs(UnmanagedType.Struct)] object image, [In] ushort screenWidth, [In] ushort screenHeight);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x180a)]
        [return: MarshalAs(UnmanagedType.SafeArray, SafeArraySubType=VarEnum.VT_UI1)]
        byte[] flattenColor16_565([In, MarshalAs(UnmanagedType.Struct)] object image, [In] ushort screenWidth, [In] ushort screenHeight);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x180b)]
        [return: MarshalAs(UnmanagedType.SafeArray, SafeArraySubType=VarEnum.VT_UI1)]
        byte[] flatten([In, MarshalAs(UnmanagedType.Struct)] object image, [In] ushort screenWidth, [In] ushort screenHeight, [In] bool isColor);
        /// <summary>
        /// Offsets and bitmap size are uint while screen size is ushort, so callers holding int
        /// values must cast, and an unchecked negative int wraps, for example -1 to 4294967295.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x180c)]
        [return: MarshalAs(UnmanagedType.SafeArray, SafeArraySubType=VarEnum.VT_UI1)]
        byte[] resizeAndFlatten([In, MarshalAs(UnmanagedType.Struct)] object image, [In] uint offsetX, [In] uint offsetY, [In] uint bitmapWidth, [In] uint bitmapHeight, [In] ushort screenWidth, [In] ushort screenHeight, [In] bool isColor, [In] Scale Scale, [In, MarshalAs(UnmanagedType.Struct)] object backgroundColor, [In] byte Clip);
    }

    [ComImport, Guid("200028EE-AD72-401E-8EAF-3E3DFABAEB97"), TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible)]
    public interface IProtocolHelper2 : IProtocolHelper
    {
    }

    /// <summary>
    /// It shares IProtocolHelper2's Guid, so `new ProtocolHelper()` yields a ProtocolHelperClass
    /// seen through IProtocolHelper2, whose callable members all come from IProtocolHelper.
    /// </summary>
    [ComImport, Guid("200028EE-AD72-401E-8EAF-3E3DFABAEB97"), CoClass(typeof(ProtocolHelperClass))]
    public interface ProtocolHelper : IProtocolHelper2
    {
    }

    [ComImport, Guid("20003973-823A-4431-A479-3AA86D58A633"), TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible)]
    public interface IProtocol
    {
    }

    /// <summary>
    /// It does not derive from IProtocol, so a reference typed IProtocol2 must be cast to IProtocol
    /// before it can be passed to the IProtocolHelper methods.
    /// </summary>
    [ComImport, Guid("2000AD5D-3E09-4CD1-BCF6-8A5CBA867DD8"), TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible)]
    public interface IProtocol2
    {
    }

    /// <summary>
    /// It shares its name with System.Drawing.Rectangle, so a file that imports both namespaces
    /// must qualify whichever one it means.
    /// </summary>
    [ComImport, Guid("20008C75-2D82-4ABD-81A0-9CC167F35AEE"), TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible)]
    public interface Rectangle
    {
    }

    [ComImport, Guid("2000ECDD-11C1-4CB8-A5CC-2FCFDFA3D138"), TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible)]
    public interface IEncryptionStatus
    {
    }

    [ComImport, Guid("2000B2ED-AEDA-4E86-8A69-BB987FA3B238"), TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible)]
    public interface ITabletEncryptionHandler
    {
    }

    [ComImport, Guid("20007C2C-06F8-4497-BF95-1C4D8EF65CD6"), TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible)]
    public interface ITabletEncryptionHandler2
    {
    }

    [ComImport, Guid("2000446E-736E-4513-9751-A9B69648863E"), TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible)]
    public interface IReportHandler
    {
        /// <summary>
        /// The report bytes go out as a SAFEARRAY of VT_UI1, and the COM VARIANT_BOOL result
        /// arrives as a C# bool.
        /// </summary>
        [DispId(0x1401), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        bool handleReport([In, MarshalAs(UnmanagedType.SafeArray, SafeArraySubType=VarEnum.VT_UI1)] byte[] data);
    }

    [ComImport, Guid("2000446E-736E-4513-9751-A9B69648863E"), CoClass(typeof(ReportHandlerClass))]
    public interface ReportHandler : IReportHandler, IReportHandlerEvents2_Event
    {
    }

    /// <summary>
    /// Event interfaces of ReportHandlerClass's two source interfaces; nothing subscribes through
    /// them, so they declare no events.
    /// </summary>
    [ComVisible(false), TypeLibType(TypeLibTypeFlags.FHidden)]
    public interface IReportHandlerEvents_Event
    {
    }

    [ComVisible(false), TypeLibType(TypeLibTypeFlags.FHidden)]
    public interface IReportHandlerEvents2_Event
    {
    }
}
