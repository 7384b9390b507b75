// Stand-in for the signature pad and its vendor's SDK (no pad or SDK exists on this machine): one
// pad whose pen reports arrive on standard input, one "x y sw" line each, in tablet units
// (sw 0 = pen up). It keeps what the program writes to it.
using System;
using System.Threading;

namespace ralleNix
{
	public class TabletClass : Tablet
	{
		// Pen reports are raised on the thread that created the tablet, as the pad's events are.
		private readonly SynchronizationContext context = SynchronizationContext.Current ?? new SynchronizationContext();
		private ITabletEvents2_onPenDataEventHandler penData;
		private Thread reader;

		public IUsbDevice Device { get; private set; }
		public byte InkingMode { get; private set; }
		public byte EncodingMode { get; private set; }
		public byte[] ImageData { get; private set; }

		public event ITabletEvents2_onPenDataEventHandler onPenData {
			add {
				penData += value;
				if (reader == null) {
					reader = new Thread(ReadPenReports) { IsBackground = true };
					reader.Start();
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

		private void ReadPenReports()
		{
			string line;
			while ((line = Console.In.ReadLine()) != null) {
				string[] fields = line.Split((char[])null, StringSplitOptions.RemoveEmptyEntries);
				if (fields.Length != 3 || fields[0].StartsWith("#")) {
					continue;
				}
				var report = new PenData(ushort.Parse(fields[0]), ushort.Parse(fields[1]), byte.Parse(fields[2]));
				context.Post(state => penData?.Invoke(report), null);
			}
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
