using System.Runtime.InteropServices;

namespace ralleNix
{
	/// <summary>
	/// The tablet's event source; each pen sample raises onPenData.
	/// </summary>
	[ComVisible(false)]
	[TypeIdentifier("20007867-2524-410F-A904-CF6A6A976D89", "ralleNix.ITabletEvents2_Event")]
	public interface ITabletEvents2_Event
	{
		event ITabletEvents2_onPenDataEventHandler onPenData;
	}
}
