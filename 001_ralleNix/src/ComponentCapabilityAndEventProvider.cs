/*
 * COM interop declarations for a component: a creatable coclass, dual interfaces for capabilities,
 * files, error codes, decryption data and handwriting settings, and two enums of constant values.
 * The interfaces and the class hold no logic of their own; each member is an InternalCall stub
 * that the runtime routes to the COM object, and each carries a DispId for late-bound callers. The
 * event provider is the only code with behaviour. It wraps an object that must implement
 * IConnectionPointContainer, looks up one connection point when the first handler is added, and
 * advises one sink helper per handler. It releases the connection point once the last helper is
 * removed, and every add, remove and finalize path takes the same lock on the provider instance.
 */
namespace ralleNix
{
    using System;
    using System.Reflection;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using System.Threading;

    /// <summary>
    /// A ComImport coclass: constructing it with new makes the runtime create the COM object for
    /// this GUID, and each extern method below forwards to the matching COM member.
    /// ClassInterfaceType.None means no class interface is generated, so callers reach the members
    /// through the interfaces it lists.
    /// </summary>
    [Guid("20000000-5D96-46B0-895F-B0CC7295E44D")]
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    [ClassInterface(ClassInterfaceType.None)]
    [ComImport]
    public class ComponentClass : IComponent, Component
    {
        /// <summary>
        /// The result comes back as a VARIANT marshalled to object. The DispIds 7937 to 7940 here
        /// repeat those on IComponent member for member.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Struct)]
        [DispId(7937)]
        public virtual extern object getProperty([In][MarshalAs(UnmanagedType.BStr)] string name);
    
        /// <summary>
        /// The value is sent as a VARIANT, so a boxed number or a string can be passed. Which names
        /// and values are accepted is decided by the component.
        /// </summary>
        [DispId(7938)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void setProperty([In][MarshalAs(UnmanagedType.BStr)] string name, [In][MarshalAs(UnmanagedType.Struct)] object value);
    
        /// <summary>
        /// Returns the file collection as an interface pointer; IComponentFiles gives enumeration,
        /// indexing and a count.
        /// </summary>
        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(7939)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern IComponentFiles componentFiles();
    
        /// <summary>
        /// When the caller omits flag it is sent as 0; the BSTR result is converted to a managed
        /// string.
        /// </summary>
        [DispId(7940)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string diagnosticInformation([In] uint flag = 0);
    }

    /// <summary>
    /// No Flags attribute is applied, so a combined value prints as its number rather than as
    /// member names.
    /// </summary>
    public enum Clip
    {
        Clip_Left = 0,
        Clip_Center = 1,
        Clip_Right = 2,
        /// <summary>
        /// Shares value 0 with Clip_Left, so a zero value means both left and top, and converting 0
        /// back to a name may give either one.
        /// </summary>
        Clip_Top = 0,
        /// <summary>
        /// The vertical values 16 and 32 use different bits from the horizontal values 1 and 2, so
        /// one of each can be joined with a bitwise OR. For example, Clip_Right | Clip_Bottom is 34
        /// and Clip_Center | Clip_Middle is 17.
        /// </summary>
        Clip_Middle = 16,
        Clip_Bottom = 32
    }

    /// <summary>
    /// Values fall in two groups: 1 to 3, and 16 to 18 for the members named Graphics. 0 means no
    /// error.
    /// </summary>
    public enum ErrorCode
    {
        ErrorCode_None = 0,
        ErrorCode_WrongReportId = 1,
        ErrorCode_WrongState = 2,
        ErrorCode_CRC = 3,
        ErrorCode_GraphicsWrongEncodingType = 16,
        ErrorCode_GraphicsImageTooLong = 17,
        ErrorCode_GraphicsZlibError = 18
    }

    /// <summary>
    /// Read-only values: each property has only a getter, and each getter repeats the property's
    /// DispId.
    /// </summary>
    [Guid("200028BD-1A2E-4C77-BEBB-EBEF8989EFEA")]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable)]
    [ComImport]
    public interface ICapability
    {
        [DispId(3073)]
        ushort tabletMaxX
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [DispId(3073)]
            get;
        }
    
        [DispId(3074)]
        ushort tabletMaxY
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [DispId(3074)]
            get;
        }
    
        [DispId(3075)]
        ushort tabletMaxPressure
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [DispId(3075)]
            get;
        }
    
        [DispId(3076)]
        ushort screenWidth
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [DispId(3076)]
            get;
        }
    
        [DispId(3077)]
        ushort screenHeight
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [DispId(3077)]
            get;
        }
    
        /// <summary>
        /// A byte, so its range is 0 to 255, while the size values above are ushort (0 to 65535).
        /// </summary>
        [DispId(3078)]
        byte maxReportRate
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [DispId(3078)]
            get;
        }
    
        [DispId(3079)]
        ushort resolution
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [DispId(3079)]
            get;
        }
    
        /// <summary>
        /// Returned as a byte, not a bool; the meaning of each value is defined by the component.
        /// </summary>
        [DispId(3080)]
        byte zlibColorSupport
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [DispId(3080)]
            get;
        }
    }

    /// <summary>
    /// Dual interface, so a caller can bind early through its vtable or late through IDispatch
    /// using the DispIds shown. FNonExtensible means no members are added at run time beyond these
    /// four.
    /// </summary>
    [Guid("20001D33-3D2C-4E4D-AFE8-5E5D446637FD")]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable)]
    [ComImport]
    public interface IComponent
    {
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Struct)]
        [DispId(7937)]
        object getProperty([In][MarshalAs(UnmanagedType.BStr)] string name);
    
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(7938)]
        void setProperty([In][MarshalAs(UnmanagedType.BStr)] string name, [In][MarshalAs(UnmanagedType.Struct)] object value);
    
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(7939)]
        IComponentFiles componentFiles();
    
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.BStr)]
        [DispId(7940)]
        string diagnosticInformation([In] uint flag = 0);
    }

    /// <summary>
    /// One entry of IComponentFiles; name and version are read-only BSTR strings.
    /// </summary>
    [Guid("20005C8A-5280-4C4D-8565-DED24A3672F5")]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable)]
    [ComImport]
    public interface IComponentFile
    {
        [DispId(8449)]
        string name
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [DispId(8449)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
        }
    
        [DispId(8450)]
        string version
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [DispId(8450)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
        }
    }

    /// <summary>
    /// Derives from IEnumerable so that a C# foreach can walk the collection. The GetEnumerator
    /// below redeclares the inherited one with new so that COM marshalling can be attached to it.
    /// </summary>
    [Guid("2000A6E2-D773-4829-9B61-78DAC3CCAD82")]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable)]
    [ComImport]
    public interface IComponentFiles : System.Collections.IEnumerable
    {
        /// <summary>
        /// DispId -4 is the standard DISPID_NEWENUM. The custom marshaler wraps the IEnumVARIANT
        /// the component returns as a managed IEnumerator, and FHidden keeps the member out of
        /// type-library browsers.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(-4)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        [TypeLibFunc(TypeLibFuncFlags.FHidden)]
        new System.Collections.IEnumerator GetEnumerator();
    
        /// <summary>
        /// DispId 0 makes this the default member for late-bound callers. The index is sent as a
        /// VARIANT, so the component decides which index types and which base it accepts.
        /// </summary>
        [DispId(0)]
        IComponentFile this[[In][MarshalAs(UnmanagedType.Struct)] object index]
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [DispId(0)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
    
        [DispId(8193)]
        int Count
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [DispId(8193)]
            get;
        }
    }

    /// <summary>
    /// A single read-write Array property; the getter and the setter share DispId 5633 as a COM
    /// property get and put pair.
    /// </summary>
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable)]
    [Guid("20007FDA-B1C5-44F2-A8F8-AFCD4E6A76C2")]
    [ComImport]
    public interface IDecrypt
    {
        [DispId(5633)]
        Array data
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [DispId(5633)]
            get;
            // The put half of the same DispId, so a late-bound assignment to data lands here.
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [DispId(5633)]
            [param: In]
            set;
        }
    }

    /// <summary>
    /// DefaultMember together with DispId 0 on value makes the integer the default member, so a
    /// late-bound read of the object itself yields value.
    /// </summary>
    [DefaultMember("value")]
    [Guid("20001A79-3839-4E67-9855-075A7312AA0D")]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable)]
    [ComImport]
    public interface IErrorCode
    {
        [DispId(0)]
        int value
        {
            [DispId(0)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            get;
        }
    
        /// <summary>
        /// category and message are read-only BSTR strings that accompany the integer value.
        /// </summary>
        [DispId(7681)]
        string category
        {
            [return: MarshalAs(UnmanagedType.BStr)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [DispId(7681)]
            get;
        }
    
        [DispId(7682)]
        string message
        {
            [DispId(7682)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
        }
    }

    /// <summary>
    /// Four read-write pixel coordinates, each a ushort (0 to 65535), with the getter and setter
    /// sharing the property's DispId. No check here relates the upper-left corner to the
    /// lower-right one; the component decides what it accepts.
    /// </summary>
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable)]
    [Guid("2000518C-05F0-4D88-B867-C5C9D58C04C5")]
    [ComImport]
    public interface IHandwritingDisplayArea
    {
        [DispId(4865)]
        ushort upperLeftXPixel
        {
            [DispId(4865)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [param: In]
            [DispId(4865)]
            set;
        }
    
        [DispId(4866)]
        ushort upperLeftYPixel
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [DispId(4866)]
            get;
            [param: In]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [DispId(4866)]
            set;
        }
    
        [DispId(4867)]
        ushort lowerRightXPixel
        {
            [DispId(4867)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            get;
            [DispId(4867)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [param: In]
            set;
        }
    
        [DispId(4868)]
        ushort lowerRightYPixel
        {
            [DispId(4868)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            get;
            [param: In]
            [DispId(4868)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            set;
        }
    }

    /// <summary>
    /// penColor is a ushort and penThickness is a byte (0 to 255). Both are read-write, and no
    /// range beyond the type itself is applied here.
    /// </summary>
    [Guid("20004323-9CF7-4375-B7C3-DEFDF8588FAD")]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable)]
    [ComImport]
    public interface IHandwritingThicknessColor
    {
        [DispId(4609)]
        ushort penColor
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [DispId(4609)]
            get;
            [DispId(4609)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [param: In]
            set;
        }
    
        [DispId(4610)]
        byte penThickness
        {
            [DispId(4610)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            get;
            [DispId(4610)]
            [param: In]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            set;
        }
    }

    /// <summary>
    /// Implements the ITabletEvents_Event events by hand. Each add accessor advises one COM sink
    /// per handler, each remove accessor finds that sink and unadvises it, and Dispose or the
    /// finalizer unadvises whatever is still held.
    /// </summary>
    internal sealed class ITabletEvents_EventProvider : ITabletEvents_Event, IDisposable
    {
        /// <summary>
        /// The explicit interface events forward to the add_ and remove_ methods, so += and -= on
        /// the interface go through the locking code below.
        /// </summary>
        event ITabletEvents_onGetReportExceptionEventHandler ITabletEvents_Event.onGetReportException { add { add_onGetReportException(value); } remove { remove_onGetReportException(value); } }
        event ITabletEvents_onUnhandledReportDataEventHandler ITabletEvents_Event.onUnhandledReportData { add { add_onUnhandledReportData(value); } remove { remove_onUnhandledReportData(value); } }
        event ITabletEvents_onPenDataEventHandler ITabletEvents_Event.onPenData { add { add_onPenData(value); } remove { remove_onPenData(value); } }
        event ITabletEvents_onPenDataOptionEventHandler ITabletEvents_Event.onPenDataOption { add { add_onPenDataOption(value); } remove { remove_onPenDataOption(value); } }
        event ITabletEvents_onPenDataEncryptedEventHandler ITabletEvents_Event.onPenDataEncrypted { add { add_onPenDataEncrypted(value); } remove { remove_onPenDataEncrypted(value); } }
        event ITabletEvents_onPenDataEncryptedOptionEventHandler ITabletEvents_Event.onPenDataEncryptedOption { add { add_onPenDataEncryptedOption(value); } remove { remove_onPenDataEncryptedOption(value); } }
        event ITabletEvents_onDevicePublicKeyEventHandler ITabletEvents_Event.onDevicePublicKey { add { add_onDevicePublicKey(value); } remove { remove_onDevicePublicKey(value); } }

        /// <summary>
        /// Holds one ITabletEvents_SinkHelper per added handler, in add order, for all seven events
        /// together. It is null before the first add and again after the last remove.
        /// </summary>
        private System.Collections.ArrayList m_aEventSinkHelpers;
        /// <summary>
        /// Set by Init and cleared by the remove methods together with m_aEventSinkHelpers; a null
        /// value tells the add methods to run Init.
        /// </summary>
        private System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;
        /// <summary>
        /// Kept for the life of the provider so that Init can run again after the connection point
        /// has been released.
        /// </summary>
        private System.Runtime.InteropServices.ComTypes.IConnectionPointContainer m_ConnectionPointContainer;
    
        /// <summary>
        /// Looks up the connection point and starts an empty helper list. It is called only under
        /// the lock and only when m_ConnectionPoint is null, so a second lookup happens only after
        /// the last helper was removed.
        /// </summary>
        private void Init()
        {
            // The GUID is built from a 16-byte array in the Guid(byte[]) layout, and it names the
            // outgoing interface to connect to.
            System.Guid guid = new Guid(new byte[] {
            0x2a, 0xc7, 0x0, 0x20, 0x38, 0xe3, 0x7e, 0x47, 0xb3, 0x59, 0xd6, 0xd0, 0x0, 6, 210, 0x9e });
            System.Runtime.InteropServices.ComTypes.IConnectionPoint pCP;
            // FindConnectionPoint in ComTypes returns void, so a failing HRESULT is raised as an
            // exception. That exception leaves the calling add method before any helper is
            // created.
            this.m_ConnectionPointContainer.FindConnectionPoint(ref guid, out pCP);
            this.m_ConnectionPoint = pCP;
            // A new list is made on each Init, so helpers from before a release are never reused.
            this.m_aEventSinkHelpers = new System.Collections.ArrayList();
        }
    
        /// <summary>
        /// Under the lock, runs Init if no connection point is held, then advises a new sink helper
        /// and records its cookie and this delegate so that the matching remove can find and
        /// unadvise it. Adding the same handler twice advises two helpers, and each one needs its
        /// own remove call.
        /// </summary>
        public void add_onGetReportException(ITabletEvents_onGetReportExceptionEventHandler handler)
        {
            try
            { 
                // Locks on the provider instance; the remove methods and the finalizer take the
                // same lock, so the list and the connection point never change while another of
                // these methods runs.
                Monitor.Enter(this);
                int cookie;
                // A null value means no handler is held, either because this is the first use or
                // because the last remove released the connection point.
                if (this.m_ConnectionPoint == null)
                {
                    this.Init();
                }
                ITabletEvents_SinkHelper helper = new ITabletEvents_SinkHelper();
                // Advise hands the helper to the component and returns the cookie that Unadvise
                // needs later.
                this.m_ConnectionPoint.Advise(helper, out cookie);
                helper.m_dwCookie = cookie;
                // Only this event's delegate field is set on the helper. Its other delegate fields
                // stay null, which is how the remove methods for other events pass it over.
                helper.m_onGetReportExceptionDelegate = handler;
                this.m_aEventSinkHelpers.Add(helper);
            }
            finally
            { 
                Monitor.Exit(this);
            }
        }
    
        /// <summary>
        /// Removes the first helper whose delegate for this event equals handler and unadvises it
        /// by cookie; a handler never added changes nothing. For example, with two helpers count is
        /// 2, so the match is removed and the connection point kept. The next removal sees count 1,
        /// empties the list and releases the connection point.
        /// </summary>
        public void remove_onGetReportException(ITabletEvents_onGetReportExceptionEventHandler handler)
        {
            try
            { 
                Monitor.Enter(this);
                // Null before any add or after the last remove, in which case there is nothing to
                // search.
                if (this.m_aEventSinkHelpers != null)
                {
                    // count is read before RemoveAt. The loop breaks right after the removal, so
                    // the shifted indices are never read.
                    int count = this.m_aEventSinkHelpers.Count;
                    for (int i = 0; i < count; i++)
                    {
                        ITabletEvents_SinkHelper helper = (ITabletEvents_SinkHelper) this.m_aEventSinkHelpers[i];
                        // Delegate.Equals compares target and method, so a new delegate for the
                        // same method on the same object also matches.
                        if ((helper.m_onGetReportExceptionDelegate != null) && helper.m_onGetReportExceptionDelegate.Equals(handler))
                        {
                            this.m_aEventSinkHelpers.RemoveAt(i);
                            // The cookie saved at add time picks out this helper's advise.
                            this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                            // count is the size before removal, so count <= 1 means the list is
                            // now empty.
                            if (count <= 1)
                            {
                                // Releasing and nulling the connection point makes the next add
                                // run Init again and find a fresh connection point.
                                Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            }
            finally
            { 
                Monitor.Exit(this);
            }
        }
    
        /// <summary>
        /// Same steps as add_onGetReportException, with the handler kept in the helper's
        /// m_onUnhandledReportDataDelegate field.
        /// </summary>
        public void add_onUnhandledReportData(ITabletEvents_onUnhandledReportDataEventHandler handler)
        {
            try
            { 
                Monitor.Enter(this);
                int cookie;
                if (this.m_ConnectionPoint == null)
                {
                    this.Init();
                }
                ITabletEvents_SinkHelper helper = new ITabletEvents_SinkHelper();
                this.m_ConnectionPoint.Advise(helper, out cookie);
                helper.m_dwCookie = cookie;
                helper.m_onUnhandledReportDataDelegate = handler;
                this.m_aEventSinkHelpers.Add(helper);
            }
            finally
            { 
                Monitor.Exit(this);
            }
        }
    
        /// <summary>
        /// Same search as remove_onGetReportException, matching on m_onUnhandledReportDataDelegate.
        /// Helpers added for other events have that field null and are skipped.
        /// </summary>
        public void remove_onUnhandledReportData(ITabletEvents_onUnhandledReportDataEventHandler handler)
        {
            try
            { 
                Monitor.Enter(this);
                if (this.m_aEventSinkHelpers != null)
                {
                    int count = this.m_aEventSinkHelpers.Count;
                    for (int i = 0; i < count; i++)
                    {
                        ITabletEvents_SinkHelper helper = (ITabletEvents_SinkHelper) this.m_aEventSinkHelpers[i];
                        if ((helper.m_onUnhandledReportDataDelegate != null) && helper.m_onUnhandledReportDataDelegate.Equals(handler))
                        {
                            this.m_aEventSinkHelpers.RemoveAt(i);
                            this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                            // The list counts helpers of every event, so the connection point is
                            // kept while a handler for any other event remains.
                            if (count <= 1)
                            {
                                Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            }
            finally
            { 
                Monitor.Exit(this);
            }
        }
    
        /// <summary>
        /// Same steps as add_onGetReportException, storing the handler in m_onPenDataDelegate.
        /// </summary>
        public void add_onPenData(ITabletEvents_onPenDataEventHandler handler)
        {
            try
            { 
                Monitor.Enter(this);
                int cookie;
                if (this.m_ConnectionPoint == null)
                {
                    this.Init();
                }
                ITabletEvents_SinkHelper helper = new ITabletEvents_SinkHelper();
                this.m_ConnectionPoint.Advise(helper, out cookie);
                helper.m_dwCookie = cookie;
                helper.m_onPenDataDelegate = handler;
                this.m_aEventSinkHelpers.Add(helper);
            }
            finally
            { 
                Monitor.Exit(this);
            }
        }
    
        /// <summary>
        /// Same search as remove_onGetReportException, matching on m_onPenDataDelegate.
        /// </summary>
        public void remove_onPenData(ITabletEvents_onPenDataEventHandler handler)
        {
            try
            { 
                Monitor.Enter(this);
                if (this.m_aEventSinkHelpers != null)
                {
                    int count = this.m_aEventSinkHelpers.Count;
                    for (int i = 0; i < count; i++)
                    {
                        ITabletEvents_SinkHelper helper = (ITabletEvents_SinkHelper) this.m_aEventSinkHelpers[i];
                        if ((helper.m_onPenDataDelegate != null) && helper.m_onPenDataDelegate.Equals(handler))
                        {
                            this.m_aEventSinkHelpers.RemoveAt(i);
                            this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                            // For example, with one pen-data helper and one device-public-key
                            // helper, count is 2 here. The pen-data helper is unadvised, and the
                            // connection point stays for the other helper.
                            if (count <= 1)
                            {
                                Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            }
            finally
            { 
                Monitor.Exit(this);
            }
        }
    
        /// <summary>
        /// Same steps as add_onGetReportException, storing the handler in
        /// m_onPenDataOptionDelegate.
        /// </summary>
        public void add_onPenDataOption(ITabletEvents_onPenDataOptionEventHandler handler)
        {
            try
            { 
                Monitor.Enter(this);
                int cookie;
                if (this.m_ConnectionPoint == null)
                {
                    this.Init();
                }
                ITabletEvents_SinkHelper helper = new ITabletEvents_SinkHelper();
                this.m_ConnectionPoint.Advise(helper, out cookie);
                helper.m_dwCookie = cookie;
                helper.m_onPenDataOptionDelegate = handler;
                this.m_aEventSinkHelpers.Add(helper);
            }
            finally
            { 
                Monitor.Exit(this);
            }
        }
    
        /// <summary>
        /// Same search as remove_onGetReportException, matching on m_onPenDataOptionDelegate.
        /// </summary>
        public void remove_onPenDataOption(ITabletEvents_onPenDataOptionEventHandler handler)
        {
            try
            { 
                Monitor.Enter(this);
                if (this.m_aEventSinkHelpers != null)
                {
                    int count = this.m_aEventSinkHelpers.Count;
                    for (int i = 0; i < count; i++)
                    {
                        ITabletEvents_SinkHelper helper = (ITabletEvents_SinkHelper) this.m_aEventSinkHelpers[i];
                        if ((helper.m_onPenDataOptionDelegate != null) && helper.m_onPenDataOptionDelegate.Equals(handler))
                        {
                            this.m_aEventSinkHelpers.RemoveAt(i);
                            this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                            if (count <= 1)
                            {
                                Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            }
            finally
            { 
                Monitor.Exit(this);
            }
        }
    
        /// <summary>
        /// Same steps as add_onGetReportException, storing the handler in
        /// m_onPenDataEncryptedDelegate.
        /// </summary>
        public void add_onPenDataEncrypted(ITabletEvents_onPenDataEncryptedEventHandler handler)
        {
            try
            { 
                Monitor.Enter(this);
                int cookie;
                if (this.m_ConnectionPoint == null)
                {
                    this.Init();
                }
                ITabletEvents_SinkHelper helper = new ITabletEvents_SinkHelper();
                this.m_ConnectionPoint.Advise(helper, out cookie);
                helper.m_dwCookie = cookie;
                helper.m_onPenDataEncryptedDelegate = handler;
                this.m_aEventSinkHelpers.Add(helper);
            }
            finally
            { 
                Monitor.Exit(this);
            }
        }
    
        /// <summary>
        /// Same search as remove_onGetReportException, matching on m_onPenDataEncryptedDelegate.
        /// </summary>
        public void remove_onPenDataEncrypted(ITabletEvents_onPenDataEncryptedEventHandler handler)
        {
            try
            { 
                Monitor.Enter(this);
                if (this.m_aEventSinkHelpers != null)
                {
                    int count = this.m_aEventSinkHelpers.Count;
                    for (int i = 0; i < count; i++)
                    {
                        ITabletEvents_SinkHelper helper = (ITabletEvents_SinkHelper) this.m_aEventSinkHelpers[i];
                        if ((helper.m_onPenDataEncryptedDelegate != null) && helper.m_onPenDataEncryptedDelegate.Equals(handler))
                        {
                            this.m_aEventSinkHelpers.RemoveAt(i);
                            this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                            if (count <= 1)
                            {
                                Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            }
            finally
            { 
                Monitor.Exit(this);
            }
        }
    
        /// <summary>
        /// Same steps as add_onGetReportException, storing the handler in
        /// m_onPenDataEncryptedOptionDelegate.
        /// </summary>
        public void add_onPenDataEncryptedOption(ITabletEvents_onPenDataEncryptedOptionEventHandler handler)
        {
            try
            { 
                Monitor.Enter(this);
                int cookie;
                if (this.m_ConnectionPoint == null)
                {
                    this.Init();
                }
                ITabletEvents_SinkHelper helper = new ITabletEvents_SinkHelper();
                this.m_ConnectionPoint.Advise(helper, out cookie);
                helper.m_dwCookie = cookie;
                helper.m_onPenDataEncryptedOptionDelegate = handler;
                this.m_aEventSinkHelpers.Add(helper);
            }
            finally
            { 
                Monitor.Exit(this);
            }
        }
    
        /// <summary>
        /// Same search as remove_onGetReportException, matching on
        /// m_onPenDataEncryptedOptionDelegate.
        /// </summary>
        public void remove_onPenDataEncryptedOption(ITabletEvents_onPenDataEncryptedOptionEventHandler handler)
        {
            try
            { 
                Monitor.Enter(this);
                if (this.m_aEventSinkHelpers != null)
                {
                    int count = this.m_aEventSinkHelpers.Count;
                    for (int i = 0; i < count; i++)
                    {
                        ITabletEvents_SinkHelper helper = (ITabletEvents_SinkHelper) this.m_aEventSinkHelpers[i];
                        if ((helper.m_onPenDataEncryptedOptionDelegate != null) && helper.m_onPenDataEncryptedOptionDelegate.Equals(handler))
                        {
                            this.m_aEventSinkHelpers.RemoveAt(i);
                            this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                            if (count <= 1)
                            {
                                Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            }
            finally
            { 
                Monitor.Exit(this);
            }
        }
    
        /// <summary>
        /// Same steps as add_onGetReportException, storing the handler in
        /// m_onDevicePublicKeyDelegate.
        /// </summary>
        public void add_onDevicePublicKey(ITabletEvents_onDevicePublicKeyEventHandler handler)
        {
            try
            { 
                Monitor.Enter(this);
                int cookie;
                if (this.m_ConnectionPoint == null)
                {
                    this.Init();
                }
                ITabletEvents_SinkHelper helper = new ITabletEvents_SinkHelper();
                this.m_ConnectionPoint.Advise(helper, out cookie);
                helper.m_dwCookie = cookie;
                helper.m_onDevicePublicKeyDelegate = handler;
                this.m_aEventSinkHelpers.Add(helper);
            }
            finally
            { 
                Monitor.Exit(this);
            }
        }
    
        /// <summary>
        /// Same search as remove_onGetReportException, matching on m_onDevicePublicKeyDelegate.
        /// </summary>
        public void remove_onDevicePublicKey(ITabletEvents_onDevicePublicKeyEventHandler handler)
        {
            try
            { 
                Monitor.Enter(this);
                if (this.m_aEventSinkHelpers != null)
                {
                    int count = this.m_aEventSinkHelpers.Count;
                    for (int i = 0; i < count; i++)
                    {
                        ITabletEvents_SinkHelper helper = (ITabletEvents_SinkHelper) this.m_aEventSinkHelpers[i];
                        if ((helper.m_onDevicePublicKeyDelegate != null) && helper.m_onDevicePublicKeyDelegate.Equals(handler))
                        {
                            this.m_aEventSinkHelpers.RemoveAt(i);
                            this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                            if (count <= 1)
                            {
                                Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            }
            finally
            { 
                Monitor.Exit(this);
            }
        }
    
        /// <summary>
        /// Only stores the container; no connection point is looked up until the first handler is
        /// added. The cast throws InvalidCastException if the object does not implement
        /// IConnectionPointContainer.
        /// </summary>
        public ITabletEvents_EventProvider(object container)
        {
            this.m_ConnectionPointContainer = (System.Runtime.InteropServices.ComTypes.IConnectionPointContainer) container;
        }
    
        /// <summary>
        /// Unadvises every sink still added and releases the connection point. A failure is
        /// dropped, since a finalizer must not throw.
        /// </summary>
        ~ITabletEvents_EventProvider()
        {
            try
            { 
                Monitor.Enter(this);
                // m_ConnectionPoint is non-null only after Init, which also created
                // m_aEventSinkHelpers, so this check also guards the read of Count.
                if (this.m_ConnectionPoint != null)
                {
                    int count = this.m_aEventSinkHelpers.Count;
                    for (int i = 0; i < count; i++)
                    {
                        ITabletEvents_SinkHelper helper = (ITabletEvents_SinkHelper) this.m_aEventSinkHelpers[i];
                        // Each remaining helper is unadvised by its own cookie, whichever event it
                        // carries.
                        this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                    }
                    // The connection point is released once, after all helpers have been
                    // unadvised.
                    Marshal.ReleaseComObject(this.m_ConnectionPoint);
                }
            }
            catch (Exception)
            {
            }
            finally
            { 
                Monitor.Exit(this);
            }
        }
    
        public void Dispose()
        {
            // Runs the finalizer above on this instance through reflection (the call reaches this
            // class's override), then tells the GC not to run it again later.
            typeof(object).GetMethod("Finalize", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(this, null);
            GC.SuppressFinalize(this);
        }
    }
}
