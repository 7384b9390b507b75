/*
 * Drives the signature pad through shared static state. OpenConnection enables the tablet and
 * reads the LCD size. SetupScreen then takes the next or previous page from StringParser, lays out
 * the text box, the drawn buttons and matching pad hotspots, and DrawControls renders them as a
 * bitmap sent to the LCD. On the last page a signature box is added, and OK saves a cropped
 * signature JPEG and a full JPEG with the text into both output folders, then records the status
 * through LogHelper. SigPlusNet must be assigned before any of these calls.
 */
using FenlaRa.Signature.Ixnetec.Objects;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;

namespace FenlaRa.Signature.TopazSystems
{
	public static class TopazHelper
	{
		/// <summary>
		/// Both names are written into SavePath and SavePathJpegger, replacing any earlier files
		/// with the same name.
		/// </summary>
		private const string FILEWITHOUTTEXT = "sig_without_text.jpg";
		private const string FILEWITHTEXT = "sig_with_text.jpg";
		public static Bitmap Bitmap { get; set; }
		/// <summary>
		/// The drawn controls of the current page, rebuilt by SetButtons. The form's mouse handler
		/// hit-tests clicks against their Bounds.
		/// </summary>
		public static List<Button> Buttons { get; set; }
		public static Font Font { get; } = new Font("Arial", 11, GraphicsUnit.Pixel);
		public static string LogFile { get; set; }
		public static Point PenEnd { get; set; }
		public static Point PenStart { get; set; }
		public static string SavePath { get; set; }
		public static string SavePathJpegger { get; set; }
		/// <summary>
		/// Empty until a signature page is laid out; SignatureForm.Error uses IsEmpty to decide
		/// whether to draw.
		/// </summary>
		public static Rectangle SignatureRectangle { get; set; }
		public static Topaz.SigPlusNET SigPlusNet { get; set; }
		public static StringFormat StringFormat { get; } = new StringFormat() { Alignment = StringAlignment.Center, LineAlignment = StringAlignment.Center };
		public static TextBox TextBox { get; set; }
		/// <summary>
		/// LCD size in pixels, filled by SetSize during OpenConnection. Every layout and the form's
		/// size derive from these values.
		/// </summary>
		public static int XSize { get; set; }
		public static int YSize { get; set; }

		public static string RemoveSpecialCharacters(this string value)
		{
			// Both characters become spaces, so "\r\n" turns into two spaces.
			char[] toReplace = new char[] { '\n', '\r' };
			foreach (char c in toReplace)
			{
				value = value.Replace(c, ' ');
			}
			return value;
		}

		static TopazHelper()
		{
			Buttons = new List<Button>();
			TextBox = new TextBox();
			SignatureRectangle = new Rectangle();
			Bitmap = null;
		}

		public static void btnCancel_Click(object sender, EventArgs e)
		{
			// Only writes the status; SignatureForm closes the form after calling this.
			LogHelper.WriteToFile("FAIL");
		}

		public static void btnBack_Click(object sender, EventArgs e)
		{
			// Shows the previous page with the text-page layout.
			SetupScreen(false);
		}

		public static void btnClear_Click(object sender, EventArgs e)
		{
			// Ink is cleared from the signature window and the tablet before the LCD is refreshed
			// over the full screen.
			SigPlusNet.ClearSigWindow(1);
			SigPlusNet.ClearTablet();
			SigPlusNet.LCDRefresh(2, 0, 0, XSize, YSize);
		}

		public static void btnNext_Click(object sender, EventArgs e)
		{
			SetupScreen(true);
		}

		public static void btnOk_Click(object sender, EventArgs e)
		{
			try
			{
				// Any failure in SaveImage is logged and turned into a "Fail" status instead of
				// propagating, so the form still closes afterwards.
				SaveImage();
				LogHelper.WriteToFile("SUCCESS");
			}
			catch (Exception ex)
			{
				LogHelper.WriteToFile("Fail");
				LogHelper.WriteExceptionToFile(ex);
			}
		}

		public static void btnSkip_Click(object sender, EventArgs e)
		{
			// Blanks the LCD before recording the skip; closing is left to the form.
			ClearScreen();
			LogHelper.WriteToFile("SKIPPED");
		}

		public static void ClearHotspots()
		{
			SigPlusNet.KeyPadClearHotSpotList();
		}

		public static void ClearScreen()
		{
			SigPlusNet.BackgroundImage = null;
			SigPlusNet.LCDClear();
			SigPlusNet.ClearTablet();
		}

		public static void CloseConnection()
		{
			// Resets the pad to the full 320×240 area with no hotspots, capture mode 1 and tablet
			// state 0.
			SigPlusNet.LCDRefresh(0, 0, 0, 320, 240);
			SigPlusNet.LCDSetWindow(0, 0, 320, 240);
			SigPlusNet.SetSigWindow(1, 0, 0, 320, 240);
			SigPlusNet.KeyPadClearHotSpotList();
			SigPlusNet.SetLCDCaptureMode(1);
			SigPlusNet.SetTabletState(0);
		}

		public static void DrawControls(bool isLastPage)
		{
			// The old bitmap is kept until the new one replaces it as BackgroundImage, and only
			// then disposed at the end.
			var previousBitmap = Bitmap;
			Bitmap = new Bitmap(XSize, YSize, PixelFormat.Format32bppArgb);
			Graphics graphics = Graphics.FromImage(Bitmap);
			graphics.Clear(Color.White);

			foreach (Button button in Buttons)
			{
				graphics.DrawRectangle(Pens.Black, button.Bounds);
				graphics.DrawString(button.Text, Font, Brushes.Black, button.Bounds, StringFormat);
			}

			graphics.DrawString(TextBox.Text, Font, Brushes.Black, TextBox.Bounds, new StringFormat() { Alignment = StringAlignment.Near, LineAlignment = StringAlignment.Near });

			// On the signature page, the LCD and signature windows are set to the signature box,
			// and the prompt is drawn at its top edge, y = YSize*3/7.
			if (isLastPage)
			{
				graphics.DrawRectangle(Pens.Black, SignatureRectangle);
				graphics.DrawString("Please sign below.", Font, Brushes.Black, 0, YSize * 3 / 7);

				SigPlusNet.LCDSetWindow(SignatureRectangle.X, SignatureRectangle.Y, SignatureRectangle.Width, SignatureRectangle.Height);
				SigPlusNet.SetSigWindow(1, (short)SignatureRectangle.X, (short)SignatureRectangle.Y, (short)SignatureRectangle.Width, (short)SignatureRectangle.Height);
			}
			else
			{
				Button back = Buttons.Find(b => b.Text == "Back");
				Button next = Buttons.Find(b => b.Text == "Next");
				// Find returns an empty Button when none matches, whose Text is null, so these
				// checks tell whether the page has Back and Next.
				if (back.Text != null && next.Text != null)
				{
					var x = back.Bounds.X;
					var y = back.Bounds.Y;
					// The widths are summed across both buttons, so the window spans the whole
					// bottom row where Back and Next sit side by side, at the row's height.
					var w = back.Bounds.Width + next.Bounds.Width;
					var h = back.Bounds.Height;
					SigPlusNet.LCDSetWindow(x, y, w, h);
					SigPlusNet.SetSigWindow(1, (short)x, (short)y, (short)w, (short)h);
				}
				else if (next.Text != null)
				{
					// With only Next, as on the first page, the windows cover just the Next
					// button.
					var x = next.Bounds.X;
					var y = next.Bounds.Y;
					var w = next.Bounds.Width;
					var h = next.Bounds.Height;
					SigPlusNet.LCDSetWindow(x, y, w, h);
					SigPlusNet.SetSigWindow(1, (short)x, (short)y, (short)w, (short)h);
				}
			}

			graphics.Dispose();
			// ClearScreen drops the old BackgroundImage and ink before the new bitmap is assigned
			// and sent.
			ClearScreen();
			SigPlusNet.BackgroundImage = Bitmap;
			SigPlusNet.LCDSendGraphic(1, 2, 0, 0, Bitmap);
			SigPlusNet.LCDRefresh(2, 0, 0, XSize, YSize); // this actually refreshes the background
			// Capture mode 2 is set again after every redraw, the same value OpenConnection uses.
			SigPlusNet.SetLCDCaptureMode(2);

			if (previousBitmap != null)
			{
				previousBitmap.Dispose();
			}
		}

		public static void OpenConnection()
		{
			// SetSize must run before the LCDRefresh below, which reads XSize and YSize.
			SigPlusNet.SetTabletState(1);
			SigPlusNet.LCDClear();
			SigPlusNet.ClearTablet();
			SetSize();
			SigPlusNet.SetLCDCaptureMode(2);
			SigPlusNet.LCDRefresh(2, 0, 0, XSize, YSize);
		}

		public static void SaveImage()
		{
			Image fullImage = null;
			Bitmap fullBitmap = null;
			Bitmap signatureBitmap = null;
			try
			{
				SigPlusNet.BackgroundImage = null;
				// Requests an image at twice the LCD size, so a 320×240 pad gives 640×480.
				SigPlusNet.SetImageXSize(XSize * 2);
				SigPlusNet.SetImageYSize(YSize * 2);
				SigPlusNet.SetDisplayMode(1);
				fullImage = SigPlusNet.GetSigImage();
				fullBitmap = new Bitmap(fullImage);

				// Crops the band from 3/7 to 6/7 of the height, which is the signature box on the
				// doubled image, and scales it to SignatureRectangle's size. For 640×480 the
				// source is y 205, height 205, drawn into 320×102.
				signatureBitmap = new Bitmap(SignatureRectangle.Width, SignatureRectangle.Height);
				using (Graphics g = Graphics.FromImage(signatureBitmap))
				{
					g.DrawImage(fullBitmap,
						new Rectangle(0, 0, signatureBitmap.Width, signatureBitmap.Height),
						new Rectangle(0, fullBitmap.Height * 3 / 7, fullBitmap.Width, fullBitmap.Height * 3 / 7),
						GraphicsUnit.Pixel);
				}
				// The crop is saved before any text is drawn onto fullBitmap, so these files hold
				// only ink.
				signatureBitmap.Save(Path.Combine(SavePath, FILEWITHOUTTEXT), ImageFormat.Jpeg);
				signatureBitmap.Save(Path.Combine(SavePathJpegger, FILEWITHOUTTEXT), ImageFormat.Jpeg);

				using (Graphics g = Graphics.FromImage(fullBitmap))
				{
					// The text fills the top 3/7 of the full image, above the signature band,
					// starting 1 pixel in.
					RectangleF rectF = new RectangleF(1, 1, fullBitmap.Width, fullBitmap.Height * 3f / 7f);
					Font font;
					// Longer text gets a smaller Tahoma size in points: 10 above 1000 characters,
					// 11 above 800, 12 above 600, otherwise 13.
					if (StringParser.Text.Length > 1000)
						font = new Font("Tahoma", 10);
					else if (StringParser.Text.Length > 800)
						font = new Font("Tahoma", 11);
					else if (StringParser.Text.Length > 600)
						font = new Font("Tahoma", 12);
					else
						font = new Font("Tahoma", 13);
					g.DrawString(StringParser.Text.RemoveSpecialCharacters(), font, Brushes.Black, rectF);
					g.Flush();
					font.Dispose();
				}
				fullBitmap.Save(Path.Combine(SavePath, FILEWITHTEXT), ImageFormat.Jpeg);
				fullBitmap.Save(Path.Combine(SavePathJpegger, FILEWITHTEXT), ImageFormat.Jpeg);
			}
			finally
			{
				// Disposal sits in finally, so a failed capture or save still frees the images
				// before the exception reaches btnOk_Click.
				if (signatureBitmap != null)
				{
					signatureBitmap.Dispose();
				}
				if (fullBitmap != null)
				{
					fullBitmap.Dispose();
				}
				if (fullImage != null)
				{
					fullImage.Dispose();
				}
			}
		}

		public static void SetButtons(bool isSignaturePage)
		{
			// The first page has no Back, so its buttons are a fifth of the width; later pages use
			// a sixth. On 320×240, buttons are 64 or 53 wide, and the row starts at y 205 with
			// height 35.
			int widthButton = StringParser.IsFirstPage ? XSize / 5 : XSize / 6;
			int heightControl = YSize * 6 / 7;
			int heightButton = YSize - heightControl;

			// Drawn buttons and pad hotspots are reset together so the two keep matching.
			Buttons.Clear();
			ClearHotspots();

			if (isSignaturePage)
			{
				// Cancel - Stop
				// OR
				// Back
				// Skip
				// Clear
				// Ok
				Buttons.AddRange(new List<Button>
				{
					new Button
					{
						// After the first page, every button shifts one slot right to make room
						// for Back at slot 0, and OK takes the remaining width. On 320 wide, the
						// first page has Cancel 0, Skip 64, Clear 128 and OK at 192 with width
						// 128; later pages have OK at 212 with width 108.
						Bounds = new Rectangle(widthButton * (StringParser.IsFirstPage ? 0 : 1), heightControl, widthButton, heightButton),
						Text = "Cancel", Click = btnCancel_Click
					},
					new Button
					{
						Bounds = new Rectangle(widthButton * (StringParser.IsFirstPage ? 1 : 2), heightControl, widthButton, heightButton),
						Text = "Skip", Click = btnSkip_Click
					},
					new Button
					{
						Bounds = new Rectangle(widthButton * (StringParser.IsFirstPage ? 2 : 3), heightControl, widthButton, heightButton),
						Text = "Clear", Click = btnClear_Click
					},
					new Button
					{
						Bounds = new Rectangle(widthButton * (StringParser.IsFirstPage ? 3 : 4), heightControl, XSize - (widthButton * (StringParser.IsFirstPage ? 3 : 4)), heightButton),
						Text = "OK", Click = btnOk_Click
					}
				});

				// Cancel
				SigPlusNet.KeyPadAddHotSpot(2, 1, (short)(widthButton * (StringParser.IsFirstPage ? 0 : 1)), (short)heightControl, (short)widthButton, (short)heightButton);
				// Skip
				SigPlusNet.KeyPadAddHotSpot(3, 1, (short)(widthButton * (StringParser.IsFirstPage ? 1 : 2)), (short)heightControl, (short)widthButton, (short)heightButton);
				// Clear
				SigPlusNet.KeyPadAddHotSpot(4, 1, (short)(widthButton * (StringParser.IsFirstPage ? 2 : 3)), (short)heightControl, (short)widthButton, (short)heightButton);
				// OK
				SigPlusNet.KeyPadAddHotSpot(5, 1, (short)(widthButton * (StringParser.IsFirstPage ? 3 : 4)), (short)heightControl, (short)(XSize - (widthButton * (StringParser.IsFirstPage ? 3 : 4))), (short)heightButton);
				// Back
				if (!StringParser.IsFirstPage)
				{
					Buttons.Add(new Button { Bounds = new Rectangle(0, heightControl, widthButton, heightButton), Text = "Back", Click = btnBack_Click });
					// Id 1 is Back here and in the text-page layout, so one pen handler serves
					// both.
					SigPlusNet.KeyPadAddHotSpot(1, 1, 0, (short)heightControl, (short)widthButton, (short)heightButton);
				}

				// The signature box spans the full width across the middle band: on a 240-high pad
				// it sits at y 102 with height 102.
				SignatureRectangle = new Rectangle(0, YSize * 3 / 7, XSize, YSize * 3 / 7);
			}
			else
			{
				// Text pages split the button row into halves. Next always takes the right half,
				// and Back takes the left half after the first page.
				int widthHalf = XSize / 2;
				if (!StringParser.IsFirstPage)
				{
					Buttons.Add(new Button { Bounds = new Rectangle(0, heightControl, widthHalf, heightButton), Text = "Back", Click = btnBack_Click });
					SigPlusNet.KeyPadAddHotSpot(1, 1, 0, (short)heightControl, (short)widthHalf, (short)heightButton);
				}
				Buttons.Add(new Button { Bounds = new Rectangle(widthHalf, heightControl, widthHalf, heightButton), Text = "Next", Click = btnNext_Click });
				SigPlusNet.KeyPadAddHotSpot(0, 1, (short)widthHalf, (short)heightControl, (short)widthHalf, (short)heightButton);
			}
		}

		public static void SetTextbox(string text, bool isSignaturePage)
		{
			// A new TextBox is built on each call. On signature pages it covers only the top 3/7,
			// keeping the text above the signature box.
			TextBox = new TextBox
			{
				Bounds = new Rectangle
				{
					Location = new Point { X = 0, Y = 0 },
					Height = isSignaturePage ? YSize * 3 / 7 : YSize * 6 / 7,
					Width = XSize,
				},
				Text = text
			};
		}

		public static void SetupScreen(bool isForward = true)
		{
			var str = "";
			if (isForward)
			{
				str = StringParser.GetNextPage();
				// IsLastPage is read after GetNextPage has advanced, so it reflects the page now
				// shown.
				SetTextbox(str, StringParser.IsLastPage);
				SetButtons(StringParser.IsLastPage);
			}
			else
			{
				str = StringParser.GetPreviousPage();
				// Going back always lands on a text page, because the signature page is the last
				// one.
				SetTextbox(str, false);
				SetButtons(false);
			}

			DrawControls(StringParser.IsLastPage);
		}

		private static void SetSize()
		{
			try
			{
				// Reads the LCD size by reflection from the pad control's non-public fields Tab,
				// then TabletParams, then LCDXSize and LCDYSize.
				System.Reflection.FieldInfo tab = SigPlusNet.GetType().GetField("Tab", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance);
				if (tab != null)
				{
					object tabValue = tab.GetValue(SigPlusNet);
					System.Reflection.FieldInfo tabletParams = tabValue.GetType().GetField("TabletParams", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance);
					if (tabletParams != null)
					{
						object tabletParamsValue = tabletParams.GetValue(tabValue);
						System.Reflection.FieldInfo xsize = tabletParamsValue.GetType().GetField("LCDXSize", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance);
						System.Reflection.FieldInfo ysize = tabletParamsValue.GetType().GetField("LCDYSize", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance);
						if (xsize != null && ysize != null)
						{
							XSize = (int)xsize.GetValue(tabletParamsValue);
							YSize = (int)ysize.GetValue(tabletParamsValue);
							return;
						}
					}
				}
				// Default for the viewpoint
				XSize = 320;
				YSize = 240;
				// Only this fallback resizes the control; Initialize later sets its size from
				// XSize and YSize either way.
				SigPlusNet.Width = XSize;
				SigPlusNet.Height = YSize;
			}
			catch (Exception)
			{
				// A null Tab value or a field that is not an int throws and ends here, giving the
				// same 320×240 default.
				XSize = 320;
				YSize = 240;
			}
		}
	}
}
