// Stand-in for the signature pad's SDK (no pad exists on this machine): one pad is attached.
using System.Collections.Generic;

namespace ralleNix
{
	public class UsbDevicesClass : UsbDevices
	{
		private readonly List<IUsbDevice> devices = new List<IUsbDevice> { new UsbDevice() };

		public IUsbDevice this[int index] => devices[index];

		public int Count => devices.Count;
	}

	public class UsbDevice : IUsbDevice
	{
	}
}
