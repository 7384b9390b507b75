/*
 * Declares a COM interop interface with two read-write ushort properties; each getter and setter
 * pair shares one DispId, so a late-bound caller reaches both through the same dispatch ID with a
 * get or put flag.
 */
namespace ralleNix
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [ComImport, Guid("20003425-E218-45D6-B3E2-961C74364617"), TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible)]
    public interface IInkThreshold
    {
        /// <summary>
        /// The setter's In attribute marks the value as going to COM only.
        /// </summary>
        [DispId(0x1101)]
        ushort onPressureMark { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x1101)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x1101)] [param: In] set; }

        [DispId(0x1102)]
        ushort offPressureMark { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x1102)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x1102)] [param: In] set; }
    }
}
