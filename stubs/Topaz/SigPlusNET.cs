// Stand-in for the signature pad and its vendor's pad control (neither exists on this machine): a
// WinForms control over a simulated 320x240 pad. Pen reports arrive on standard input, one
// "x y sw" line each in pad pixels (sw 0 = pen up), once the tablet is switched on; the control
// shows the kept ink over its BackgroundImage. The LCD calls only keep their settings.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Topaz
{
	public class SigPlusNET : Control
	{
		private const int PadWidth = 320;
		private const int PadHeight = 240;

		private readonly List<List<Point>> strokes = new List<List<Point>>();
		private readonly Dictionary<int, Rectangle> hotSpots = new Dictionary<int, Rectangle>();
		private Rectangle sigWindow = new Rectangle(0, 0, PadWidth, PadHeight);
		private List<Point> currentStroke;
		private bool penIsDown;
		private bool reading;

		public event EventHandler PenDown;
		public event EventHandler PenUp;

		public int TabletState { get; private set; }
		public int LcdCaptureMode { get; private set; }
		public int DisplayMode { get; private set; }
		public Rectangle LcdWindow { get; private set; }
		public string LcdText { get; private set; }
		public int ImageXSize { get; private set; } = PadWidth;
		public int ImageYSize { get; private set; } = PadHeight;

		private IEnumerable<Point> Points => strokes.SelectMany(stroke => stroke);

		/// <summary>
		/// State 1 switches the tablet on: pen reports are read from then on. State 0 ignores them.
		/// </summary>
		public void SetTabletState(int state)
		{
			TabletState = state;
			if (state == 1 && !reading) {
				reading = true;
				Stubs.PenReports.Start((x, y, sw) => OnPenReport(new Point(x, y), sw != 0));
			}
		}

		private void OnPenReport(Point point, bool down)
		{
			if (TabletState != 1 || IsDisposed) {
				return;
			}
			if (down) {
				if (!penIsDown) {
					penIsDown = true;
					currentStroke = new List<Point>();
					PenDown?.Invoke(this, EventArgs.Empty);
				}
				// A stroke goes on afresh if the tablet was cleared while the pen was down.
				if (!strokes.Contains(currentStroke)) {
					strokes.Add(currentStroke);
				}
				currentStroke.Add(point);
				Invalidate();
			} else if (penIsDown) {
				penIsDown = false;
				PenUp?.Invoke(this, EventArgs.Empty);
			}
		}

		public void ClearTablet()
		{
			strokes.Clear();
			currentStroke = new List<Point>();
			Invalidate();
		}

		public void SetSigWindow(int coords, short x, short y, short width, short height)
		{
			sigWindow = new Rectangle(x, y, width, height);
		}

		/// <summary>
		/// Drops the kept points outside the signature window; the ink inside it stays.
		/// </summary>
		public void ClearSigWindow(int inside)
		{
			foreach (List<Point> stroke in strokes) {
				stroke.RemoveAll(point => !sigWindow.Contains(point));
			}
			strokes.RemoveAll(stroke => stroke.Count == 0);
			Invalidate();
		}

		public int NumberOfTabletPoints()
		{
			return Points.Count(point => sigWindow.Contains(point));
		}

		public void KeyPadAddHotSpot(short keyCode, short coords, short x, short y, short width, short height)
		{
			hotSpots[keyCode] = new Rectangle(x, y, width, height);
		}

		public void KeyPadClearHotSpotList()
		{
			hotSpots.Clear();
		}

		public int KeyPadQueryHotSpot(short keyCode)
		{
			Rectangle hotSpot;
			return hotSpots.TryGetValue(keyCode, out hotSpot) ? Points.Count(point => hotSpot.Contains(point)) : 0;
		}

		public void SetImageXSize(int size)
		{
			ImageXSize = size;
		}

		public void SetImageYSize(int size)
		{
			ImageYSize = size;
		}

		/// <summary>
		/// The kept ink, black on white, scaled from the pad to the image size.
		/// </summary>
		public Image GetSigImage()
		{
			var image = new Bitmap(ImageXSize, ImageYSize);
			using (Graphics graphics = Graphics.FromImage(image)) {
				graphics.Clear(Color.White);
				DrawInk(graphics, image.Size);
			}
			return image;
		}

		private void DrawInk(Graphics graphics, Size size)
		{
			foreach (List<Point> stroke in strokes.Where(stroke => stroke.Count > 1)) {
				graphics.DrawLines(Pens.Black, stroke.Select(point => new PointF(point.X * (float)size.Width / PadWidth, point.Y * (float)size.Height / PadHeight)).ToArray());
			}
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);
			DrawInk(e.Graphics, ClientSize);
		}

		public void LCDClear()
		{
			LcdText = null;
		}

		public void LCDRefresh(int mode, int x, int y, int width, int height)
		{
		}

		public void LCDSetWindow(int x, int y, int width, int height)
		{
			LcdWindow = new Rectangle(x, y, width, height);
		}

		public void LCDSendGraphic(int destination, int mode, int x, int y, Image image)
		{
		}

		public void LCDWriteString(int destination, int mode, int x, int y, Font font, string text)
		{
			LcdText = text;
		}

		public void SetLCDCaptureMode(int mode)
		{
			LcdCaptureMode = mode;
		}

		public void SetDisplayMode(int mode)
		{
			DisplayMode = mode;
		}
	}
}
