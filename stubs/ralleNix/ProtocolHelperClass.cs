// Stand-in for the signature pad's SDK (not available on this machine): it turns an image into
// the pad's screen format, 1 bit a pixel (set = dark, first pixel in the high bit, rows padded to
// whole bytes) or, in colour, 16 bits a pixel in 5-6-5 order, high byte first.
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Runtime.InteropServices;

namespace ralleNix
{
	public class ProtocolHelperClass : ProtocolHelper
	{
		public byte[] resizeAndFlatten(object image, uint offsetX, uint offsetY, uint bitmapWidth, uint bitmapHeight, ushort screenWidth, ushort screenHeight, bool isColor, Scale Scale, object backgroundColor, byte Clip)
		{
			using (var stream = new MemoryStream((byte[])image))
			using (var source = new Bitmap(stream))
			using (var screen = new Bitmap(screenWidth, screenHeight, PixelFormat.Format32bppArgb)) {
				var from = new Rectangle((int)offsetX, (int)offsetY, (int)bitmapWidth, (int)bitmapHeight);
				using (var graphics = Graphics.FromImage(screen)) {
					graphics.Clear(ColorTranslator.FromOle(Convert.ToInt32(backgroundColor)));
					graphics.DrawImage(source, Place(from.Size, screen.Size, Scale, Clip), from, GraphicsUnit.Pixel);
				}
				return Flatten(screen, isColor);
			}
		}

		/// <summary>
		/// Where the image lands on the screen: stretched over all of it, fitted and centred with
		/// its aspect ratio kept, or at its own size, placed by Clip (low bits 0 left, 1 centre,
		/// 2 right; 0 top, 16 middle, 32 bottom).
		/// </summary>
		private static Rectangle Place(Size image, Size screen, Scale scale, byte clip)
		{
			if (scale == Scale.Scale_Stretch) {
				return new Rectangle(Point.Empty, screen);
			}
			if (scale == Scale.Scale_Fit) {
				float ratio = Math.Min((float)screen.Width / image.Width, (float)screen.Height / image.Height);
				image = new Size((int)Math.Round(image.Width * ratio), (int)Math.Round(image.Height * ratio));
				clip = 1 | 16;
			}
			int x = (clip & 3) == 1 ? (screen.Width - image.Width) / 2 : (clip & 3) == 2 ? screen.Width - image.Width : 0;
			int y = (clip & 48) == 16 ? (screen.Height - image.Height) / 2 : (clip & 48) == 32 ? screen.Height - image.Height : 0;
			return new Rectangle(new Point(x, y), image);
		}

		private static byte[] Flatten(Bitmap screen, bool isColor)
		{
			int width = screen.Width, height = screen.Height;
			var pixels = new int[width * height];
			BitmapData data = screen.LockBits(new Rectangle(0, 0, width, height), ImageLockMode.ReadOnly, PixelFormat.Format32bppArgb);
			for (int row = 0; row < height; row++) {
				Marshal.Copy(data.Scan0 + row * data.Stride, pixels, row * width, width);
			}
			screen.UnlockBits(data);

			int rowBytes = isColor ? width * 2 : (width + 7) / 8;
			var flat = new byte[rowBytes * height];
			for (int y = 0; y < height; y++) {
				for (int x = 0; x < width; x++) {
					int argb = pixels[y * width + x];
					int r = (argb >> 16) & 0xff, g = (argb >> 8) & 0xff, b = argb & 0xff;
					if (isColor) {
						int rgb565 = ((r >> 3) << 11) | ((g >> 2) << 5) | (b >> 3);
						flat[y * rowBytes + x * 2] = (byte)(rgb565 >> 8);
						flat[y * rowBytes + x * 2 + 1] = (byte)rgb565;
					} else if (r * 299 + g * 587 + b * 114 < 128000) {
						flat[y * rowBytes + x / 8] |= (byte)(0x80 >> (x % 8));
					}
				}
			}
			return flat;
		}
	}
}
