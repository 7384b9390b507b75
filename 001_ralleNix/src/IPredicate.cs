/*
 * Declares a single-method COM callback that returns a bool;
 * IInterfaceQueue.waitGetReportPredicate accepts an implementation of it.
 */
namespace ralleNix
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [ComImport, Guid("20008863-5B2A-40BE-8E69-4D2F20303732"), TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible)]
    public interface IPredicate
    {
        [DispId(0x101), MethodImpl(MethodImplOptions.InternalCall)]
        bool predicate();
    }
}
