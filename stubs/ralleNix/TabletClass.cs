// Stand-in for the signature pad and its vendor's SDK (no pad or SDK exists on this machine): one
// pad whose pen reports arrive on standard input, one "x y sw" line each, in tablet units
// (sw 0 = pen up). It keeps what the program writes to it.

namespace ralleNix
{
	public class TabletClass : Tablet
	{
		private ITabletEvents2_onPenDataEventHandler penData;
		private bool reading;

		public IUsbDevice Device { get; private set; }
		public byte InkingMode { get; private set; }
		public byte EncodingMode { get; private set; }
		public byte[] ImageData { get; private set; }

		public event ITabletEvents2_onPenDataEventHandler onPenData {
			add {
				penData += value;
				if (!reading) {
					reading = true;
					Stubs.PenReports.Start((x, y, sw) => penData?.Invoke(new PenData((ushort)x, (ushort)y, (byte)sw)));
				}
			}
			remove {
				penData -= value;
			}
		}

		public IErrorCode usbConnect(IUsbDevice usbDevice, bool exclusiveLock)
		{
			if (!(usbDevice is UsbDevice)) {
				return new ErrorCode(1, "The device is not an attached pad.");
			}
			Device = usbDevice;
			return new ErrorCode(0, string.Empty);
		}

		public IInformation getInformation()
		{
			return new Information();
		}

		public ICapability getCapability()
		{
			return new Capability();
		}

		public void setClearScreen()
		{
			ImageData = null;
		}

		public void setInkingMode(byte inkingMode)
		{
			InkingMode = inkingMode;
		}

		public void writeImage(byte encodingMode, byte[] imageData)
		{
			EncodingMode = encodingMode;
			ImageData = imageData;
		}
	}

	/// <summary>
	/// An 800x480 screen over a 9600x5760 tablet: both have the same aspect ratio.
	/// </summary>
	public class Capability : ICapability
	{
		public ushort tabletMaxX => 9600;
		public ushort tabletMaxY => 5760;
		public ushort screenWidth => 800;
		public ushort screenHeight => 480;
	}

	public class Information : IInformation
	{
	}

	public class ErrorCode : IErrorCode
	{
		public ErrorCode(int value, string message)
		{
			this.value = value;
			this.message = message;
		}

		public int value { get; }
		public string message { get; }
	}

	public class PenData : IPenData
	{
		public PenData(ushort x, ushort y, byte sw)
		{
			this.x = x;
			this.y = y;
			this.sw = sw;
		}

		public byte sw { get; }
		public ushort x { get; }
		public ushort y { get; }
	}
}
