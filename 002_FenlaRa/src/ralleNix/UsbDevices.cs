using System.Runtime.InteropServices;

namespace ralleNix
{
	/// <summary>
	/// The coclass interface: "new UsbDevices()" enumerates the attached pads.
	/// </summary>
	[ComImport]
	[Guid("20008CC2-6576-4665-8411-99291CF18387")]
	[CoClass(typeof(UsbDevicesClass))]
	[TypeIdentifier()]
	public interface UsbDevices : IUsbDevices
	{
	}
}
