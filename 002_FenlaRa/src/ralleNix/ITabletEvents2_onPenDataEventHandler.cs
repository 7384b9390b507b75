/*
 * Event callback receiving one pen sample, marshalled in as a COM interface pointer.
 */
using System.Runtime.InteropServices;

namespace ralleNix
{
	[TypeIdentifier("20007867-2524-410F-A904-CF6A6A976D89", "ralleNix.ITabletEvents2_onPenDataEventHandler")]
	public delegate void ITabletEvents2_onPenDataEventHandler([In] [MarshalAs(UnmanagedType.Interface)] IPenData pPenData);
}
