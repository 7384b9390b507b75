/*
 * Declares the COM interop interface for a device protocol object, mostly as get and set pairs
 * with consecutive DispIds. Public keys and the DHprime and DHbase values travel as untyped Array
 * values. Structured settings travel as other COM interfaces, such as IInkThreshold,
 * IHandwritingThicknessColor and IHandwritingDisplayArea. The Interface property returns an
 * IInterface, and getStatus, getInformation and getCapability each return a separate COM object.
 */
namespace ralleNix
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [ComImport, Guid("20003973-823A-4431-A479-3AA86D58A633"), TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible)]
    public interface IProtocol
    {
        /// <summary>
        /// Each read of this property crosses into COM, so callers that use it repeatedly can keep
        /// the returned IInterface.
        /// </summary>
        [DispId(0x901)]
        IInterface Interface { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x901)] [return: MarshalAs(UnmanagedType.Interface)] get; }

        [DispId(0x902), MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IStatus getStatus();
        /// <summary>
        /// resetFlag is passed by value as one byte, and no value range is checked on the managed
        /// side.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x903)]
        void setReset([In] byte resetFlag);
        [DispId(0x904), MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IInformation getInformation();
        [DispId(0x905), MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        ICapability getCapability();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x906)]
        uint getUid();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x907)]
        void setUid([In] uint uid);
        /// <summary>
        /// Keys come back as an untyped Array, so callers must cast it to the element type that the
        /// COM object filled in.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x908)]
        Array getHostPublicKey();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x909)]
        void setHostPublicKey([In] Array publicKey);
        /// <summary>
        /// The device key has only a getter, while the host key can be both written and read back.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x90a)]
        Array getDevicePublicKey();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x90b)]
        void setStartCapture([In] uint sessionId);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x90c)]
        void setEndCapture();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x90d)]
        Array getDHprime();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x90e)]
        void setDHprime([In] Array dhPrime);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x90f)]
        Array getDHbase();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x910)]
        void setDHbase([In] Array dhBase);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x911)]
        void setClearScreen();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x912)]
        byte getInkingMode();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x913)]
        void setInkingMode([In] byte inkingMode);
        /// <summary>
        /// A caller can adjust the two marks on the returned IInkThreshold, which has setters, and
        /// pass it back through setInkThreshold.
        /// </summary>
        [DispId(0x914), MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IInkThreshold getInkThreshold();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x915)]
        void setInkThreshold([In, MarshalAs(UnmanagedType.Interface)] IInkThreshold inkThreshold);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x916)]
        void setStartImageData([In] byte encodingMode);
        /// <summary>
        /// Image data uses three calls: a start that takes an encoding byte, a block call that
        /// takes an Array, and an end that takes nothing. The interface itself enforces no order
        /// between them.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x917)]
        void setImageDataBlock([In] Array imageDataBlock);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x918)]
        void setEndImageData();
        [DispId(0x919), MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IHandwritingThicknessColor getHandwritingThicknessColor();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x91a)]
        void setHandwritingThicknessColor([In, MarshalAs(UnmanagedType.Interface)] IHandwritingThicknessColor HandwritingThicknessColor);
        /// <summary>
        /// Background color and backlight brightness are ushort values, so on the managed side each
        /// fits in 0 to 65535.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x91b)]
        ushort getBackgroundColor();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x91c)]
        void setBackgroundColor([In] ushort backgroundColor);
        [DispId(0x91d), MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IHandwritingDisplayArea getHandwritingDisplayArea();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x91e)]
        void setHandwritingDisplayArea([In, MarshalAs(UnmanagedType.Interface)] IHandwritingDisplayArea handwritingDisplayArea);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x91f)]
        ushort getBacklightBrightness();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x920)]
        void setBacklightBrightness([In] ushort backlightBrightness);
        /// <summary>
        /// The pen data option mode is passed as a plain byte, and no range is checked on the
        /// managed side.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x921)]
        byte getPenDataOptionMode();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x922)]
        void setPenDataOptionMode([In] byte penDataOptionMode);
    }
}
