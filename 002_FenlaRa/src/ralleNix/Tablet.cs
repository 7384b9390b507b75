using System.Runtime.InteropServices;

namespace ralleNix
{
	/// <summary>
	/// The coclass interface: "new Tablet()" creates a TabletClass.
	/// </summary>
	[ComImport]
	[Guid("20005C27-7729-492F-8106-540F2E04DC66")]
	[CoClass(typeof(TabletClass))]
	[TypeIdentifier()]
	public interface Tablet : ITablet, ITabletEvents2_Event
	{
	}
}
