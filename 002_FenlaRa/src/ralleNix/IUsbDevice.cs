using System.Runtime.InteropServices;

namespace ralleNix
{
	/// <summary>
	/// One attached pad; this program only hands it on to usbConnect.
	/// </summary>
	[ComImport]
	[Guid("20006935-F639-4B1E-845F-5B6A6E590E7F")]
	[TypeIdentifier()]
	public interface IUsbDevice
	{
	}
}
