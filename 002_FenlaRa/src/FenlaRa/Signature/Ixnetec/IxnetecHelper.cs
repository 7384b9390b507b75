namespace FenlaRa.Signature.Ixnetec {
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using System.Drawing.Drawing2D;
    using System.IO;
    using System.Runtime.InteropServices;
    using System.Windows.Forms;
    using FenlaRa.Signature.Ixnetec.Objects;
    using ralleNix;
    using Button = FenlaRa.Signature.Ixnetec.Objects.Button;

    /// <summary>
    /// Process-wide singleton holding the device state, the current page layout and the captured
    /// ink shared by the form and the pen events.
    /// </summary>
    public class IxnetecHelper {
        private const string FILEWITHOUTTEXT = "sig_without_text.jpg";
        private const string FILEWITHTEXT = "sig_with_text.jpg";

        private static readonly object Lock = new object();
        private static IxnetecHelper _instance;

        private IxnetecHelper() {
            this.Buttons = new List<Button>();
            this.UsbDevices = new UsbDevices();
        }

        /// <summary>
        /// Gets the singleton instance of IxnetecHelper
        /// </summary>
        public static IxnetecHelper Instance {
            get {
                lock (Lock) {
                    if (_instance == null) {
                        _instance = new IxnetecHelper();
                    }

                    return _instance;
                }
            }
        }

        /// <summary>
        /// Gets or sets bitmap
        /// </summary>
        public Bitmap Bitmap {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets bitmap data
        /// </summary>
        public byte[] BitmapData {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets buttons
        /// </summary>
        public List<Button> Buttons {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets capability
        /// </summary>
        public ICapability Capability {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets encoding mode
        /// </summary>
        public byte EncodingMode {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets form
        /// </summary>
        public System.Windows.Forms.Form Form {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets information
        /// </summary>
        public IInformation Information {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets isDown
        /// </summary>
        public int IsDown {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets penData
        /// </summary>
        public List<IPenData> PenData {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets penInk
        /// </summary>
        public Pen PenInk {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets rectangle that represents the signature box
        /// </summary>
        public Rectangle SignatureRectangle {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets savePath
        /// This is the folder we save to
        /// </summary>
        public String SavePath {
            get;
            set;
        }

        public String SavePathJpegger {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets tablet
        /// </summary>
        public Tablet Tablet {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets TextBox
        /// </summary>
        public Objects.TextBox TextBox {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets usbDevices
        /// </summary>
        public UsbDevices UsbDevices {
            get;
            set;
        }

        /// <summary>
        /// Clears the screen of text and signature
        /// </summary>
        public void ClearScreen() {
            // Resending the page image clears the pad's display of ink. The local points and the
            // button press state are then reset to match.
            this.Tablet.writeImage(this.EncodingMode, this.BitmapData);

            this.PenData.Clear();
            this.IsDown = 0;

            if (this.Form != null) {
                this.Form.Invalidate();
            }
        }

        /// <summary>
        /// Due to the changing of the coordinates, we need to adjust the coordinates appropriate for the form
        /// </summary>
        /// <param name="pt">From sender MouseEventArgs</param>
        /// <returns>Adjusted point</returns>
        public Point ClientToScreen(Point pt) {
            // Maps form client pixels to pad screen pixels. The form can be a different size from
            // the pad, so X and Y are scaled separately.
            return Point.Round(
                new PointF((float)pt.X * this.Capability.screenWidth / this.Form.ClientSize.Width,
                (float)pt.Y * this.Capability.screenHeight / this.Form.ClientSize.Height));
        }

        /// <summary>
        /// Converts the bitmap to device native format
        /// </summary>
        public void ConvertBitmapToDeviceNativeFormat() {
            var protocol = new ProtocolHelper();

            var stream = new MemoryStream();

            this.Bitmap.Save(stream, System.Drawing.Imaging.ImageFormat.Png);

            // Turns the PNG bytes into the pad's native image data at its screen size, so
            // writeImage can send them directly.
            this.BitmapData = protocol.resizeAndFlatten(stream.ToArray(), 0, 0, (uint)this.Bitmap.Width, (uint)this.Bitmap.Height, this.Capability.screenWidth, this.Capability.screenHeight, false, Scale.Scale_Fit, 0, 0);

            stream.Dispose();
        }

        /// <summary>
        /// Draws the buttons on a bitmap image that is then loaded into the form
        /// </summary>
        public void DrawControls(bool isSignaturePage = false) {
            var previousBitmap = this.Bitmap;
            this.Bitmap = new Bitmap(this.Capability.screenWidth, this.Capability.screenHeight, System.Drawing.Imaging.PixelFormat.Format32bppArgb);
            Graphics graphics = Graphics.FromImage(this.Bitmap);
            graphics.Clear(Color.White);

            var family = FontFamily.GenericSansSerif;
            // Font size is a third of the button height. For example, 68 pixel buttons give about
            // 21 pixel text.
            var font = new Font(family, this.Buttons[0].Bounds.Height / 3.2f, GraphicsUnit.Pixel);

            var fmt = new StringFormat();
            fmt.Alignment = StringAlignment.Center;
            fmt.LineAlignment = StringAlignment.Center;
            graphics.TextRenderingHint = System.Drawing.Text.TextRenderingHint.SingleBitPerPixel;

            foreach (var button in this.Buttons) {
                graphics.DrawRectangle(Pens.Black, button.Bounds);
                graphics.DrawString(button.Text, font, Brushes.Black, button.Bounds, fmt);
            }

            graphics.DrawString(this.TextBox.Text, font, Brushes.Black, this.TextBox.Bounds, new StringFormat() { Alignment = StringAlignment.Near, LineAlignment = StringAlignment.Near });

            if (isSignaturePage) {
                graphics.DrawRectangle(Pens.Black, this.SignatureRectangle);
                graphics.DrawString("Please sign on the line below.", font, Brushes.Black, 10, this.Capability.screenHeight * 3 / 7 + 10);
                // The signature line sits at 5.5/7 of the height and the "X" at 4.8/7, both inside
                // the 3/7 to 6/7 ink area.
                graphics.DrawLine(Pens.Black, 20, (int)(this.Capability.screenHeight * (4 + 0.8 + 0.2 + 0.5) / 7), this.Capability.screenWidth - 20, (int)(this.Capability.screenHeight * (4 + 0.8 + 0.2 + 0.5) / 7));
                using (var fontX = new Font(FontFamily.GenericSansSerif, 40, GraphicsUnit.Pixel)) {
                    graphics.DrawString("X", fontX, Brushes.Black, 25, (float)(this.Capability.screenHeight * (4 + 0.8) / 7));
                }
            }

            graphics.Dispose();
            font.Dispose();

            // The same bitmap is used as the form background, stretched, so the window mirrors
            // what the pad shows.
            this.Form.BackgroundImage = this.Bitmap;
            this.Form.BackgroundImageLayout = ImageLayout.Stretch;

            if (previousBitmap != null) {
                previousBitmap.Dispose();
            }
        }

        /// <summary>
        /// Used to save the image to a bitmap
        /// </summary>
        /// <param name="rect">The rectangle that denotes the signature block</param>
        /// <returns>The bitmap to save</returns>
        public Bitmap GetImage(Rectangle rect) {
            Bitmap bitmap = null;
            Bitmap tempBMP = null;
            SolidBrush solidBrush = null;
            Graphics g = null;

            try {
                tempBMP = new Bitmap(rect.Width, rect.Height);

                g = Graphics.FromImage(tempBMP);
                g.CompositingQuality = CompositingQuality.HighQuality;
                g.InterpolationMode = InterpolationMode.High;
                g.PixelOffsetMode = PixelOffsetMode.HighQuality;
                g.SmoothingMode = SmoothingMode.HighQuality;

                solidBrush = new SolidBrush(Color.White);

                // Need to do this because we convert all of our image in the constructor to device native
                g.FillRectangle(solidBrush, 0, 0, rect.Width, rect.Height);

                // Each segment joins consecutive points and is drawn only when both ends have the
                // pen down, so the pen-up samples recorded after a stroke keep strokes apart.
                for (int i = 1; i < this.PenData.Count; i++) {
                    PointF center1 = this.TabletToScreen(this.PenData[i - 1]);
                    PointF center2 = this.TabletToScreen(this.PenData[i]);

                    if (this.PenData[i - 1].sw > 0 && this.PenData[i].sw > 0) {
                        g.DrawLine(this.PenInk, center1, center2);
                    }
                }

                bitmap = tempBMP;
                tempBMP = null;
            } finally {
                if (solidBrush != null) {
                    solidBrush.Dispose();
                }

                if (g != null) {
                    g.Dispose();
                }

                if (tempBMP != null) {
                    tempBMP.Dispose();
                }
            }

            return bitmap;
        }

        /// <summary>
        /// Called when we get PenData back from the STU
        /// </summary>
        /// <param name="penData">PenData</param>
        public void OnPenData(IPenData penData) {
            // Maps the pen point to pad pixels, then finds which button, if any, it is over.
            // tempButtonDown is that button's index plus one, or zero for none.
            var screenPoint = this.TabletToScreen(penData);
            var tempButtonDown = 0;

            for (int i = 0; i < this.Buttons.Count; i++) {
                var tmp = this.Buttons[i].Bounds;
                if (tmp.Contains(screenPoint)) {
                    tempButtonDown = i + 1;
                    break;
                }
            }

            if (penData.sw != 0) {
                // The first pen-down sample decides the press: it goes to a button, or to ink (-1)
                // when no button is hit. It holds until the pen lifts.
                if (this.IsDown == 0) {
                    if (tempButtonDown > 0) {
                        this.IsDown = tempButtonDown;
                    } else {
                        this.IsDown = -1;
                    }
                }

                #region Draw line
                if (this.SignatureRectangle.Contains(this.TabletToScreen(penData))) {
                    // A line segment is drawn live only from the previous stored point while its
                    // pen is down, so the first point of a capture or of a stroke draws nothing.
                    if (this.PenData.Count > 0 && IsDown == -1 && this.PenData[this.PenData.Count - 1].sw != 0) {
                        Graphics graphics = this.Form.CreateGraphics();

                        #region Set the quality of the graphics object
                        graphics.CompositingQuality = CompositingQuality.HighQuality;
                        graphics.InterpolationMode = InterpolationMode.High;
                        graphics.PixelOffsetMode = PixelOffsetMode.HighQuality;
                        graphics.SmoothingMode = SmoothingMode.HighQuality;
                        #endregion

                        var originalData = this.PenData[this.PenData.Count - 1];
                        var originalPoint = TabletToClient(originalData);
                        graphics.DrawLine(this.PenInk, originalPoint, this.TabletToClient(penData));
                        graphics.Dispose();
                    }
                #endregion

                    if (this.IsDown == -1) {
                        this.PenData.Add(penData);
                    }
                }
            } else {
                if (this.IsDown != 0) {
                    // A button fires only when the pen lifts over the same button it went down on.
                    // Cancel and Skip never fire from the pen, only by mouse.
                    if (tempButtonDown > 0 && tempButtonDown == this.IsDown) {
                        // This makes sure that the button is released over the button where it was pushed down
                        if (Buttons[tempButtonDown - 1].Text != "Cancel" && Buttons[tempButtonDown - 1].Text != "Skip") {
                            this.Buttons[tempButtonDown - 1].PerformClick();
                        }
                    }
                    this.IsDown = 0;
                }

                // Pen-up samples are stored only after ink exists, which marks the end of a stroke
                // for the drawing loops.
                if (this.PenData.Count > 0) {
                    this.PenData.Add(penData);
                }
            }
        }

        /// <summary>
        /// Saves the image to a jpg
        /// </summary>
        public void SaveImage() {
            Bitmap image = null;
            Bitmap newImage = null;

            try {
                image = this.GetImage(new Rectangle {
                    X = 0,
                    Y = 0,
                    Width = this.Capability.screenWidth,
                    Height = this.Capability.screenHeight
                });

                // Copies the ink band, from 3/7 of the height down, into an image of the signature
                // rectangle's size for the text-free file.
                newImage = new Bitmap(this.SignatureRectangle.Width, this.SignatureRectangle.Height);
                using (var raw = Graphics.FromImage(newImage)) {
                    raw.DrawImage(
                        image,
                        new Rectangle(0, 0, newImage.Width, newImage.Height),
                        new Rectangle(0, this.Capability.screenHeight * 3 / 7, newImage.Width, newImage.Height),
                        GraphicsUnit.Pixel);
                }

                newImage.Save(Path.Combine(this.SavePath, FILEWITHOUTTEXT), System.Drawing.Imaging.ImageFormat.Jpeg);
                newImage.Save(Path.Combine(this.SavePathJpegger, FILEWITHOUTTEXT), System.Drawing.Imaging.ImageFormat.Jpeg);

                using (Graphics g = Graphics.FromImage(image))
                using (var font = new System.Drawing.Font("Tahoma", 10)) {
                    var rect = new RectangleF(1, 1, this.Capability.screenWidth, this.Capability.screenHeight * 3f / 7);
                    // The full document text is drawn over the top three sevenths of the
                    // full-screen ink image for the with-text file.
                    g.DrawString(StringParser.Text, font, Brushes.Black, rect);
                    g.Flush();
                }

                image.Save(Path.Combine(this.SavePath, FILEWITHTEXT), System.Drawing.Imaging.ImageFormat.Jpeg);
                image.Save(Path.Combine(this.SavePathJpegger, FILEWITHTEXT), System.Drawing.Imaging.ImageFormat.Jpeg);
            } catch (ArgumentNullException ex) {
                // Every failure is wrapped in a general Exception, so callers only ever see that
                // type, with the original kept as InnerException.
                throw new Exception("ArguementNullException", ex);
            } catch (ExternalException ex) {
                throw new Exception("An error occured while saving the image.  Please ensure that paths being passed are correct.", ex);
            } catch (Exception ex) {
                throw new Exception("An error occured while saving the image", ex);
            } finally {
                if (newImage != null) {
                    newImage.Dispose();
                }

                if (image != null) {
                    image.Dispose();
                }
            }
        }

        /// <summary>
        /// Set the Form's ClientSize so the aspect ratio is retained
        /// Also ensure the FormBorderStyle = FormBorderStyle.FixedSingle
        /// </summary>
        public void SetClientSize() {
            if (this.Form != null) {
                this.Form.SuspendLayout();
                this.Form.AutoScaleDimensions = new SizeF(96, 96);
                this.Form.AutoScaleMode = AutoScaleMode.Dpi;
                // Tablet units are treated as 1/2540 inch and converted at 96 pixels per inch. For
                // example, a maximum of 9600 gives 362 pixels.
                this.Form.ClientSize = new Size((int)(this.Capability.tabletMaxX / 2540f * 96), (int)(this.Capability.tabletMaxY / 2540f * 96));
                this.Form.ResumeLayout();
            }
        }

        /// <summary>
        /// Setup the visual elements of the pen used in drawing
        /// </summary>
        public void SetupPen() {
            var size = this.Form.AutoScaleDimensions;
            // A width of 40 tablet units, scaled by the form's scale dimensions. At 96 DPI this is
            // about 1.5 pixels.
            PenInk = new Pen(Color.DarkBlue, 40f / 2540 * ((size.Width + size.Height) / 2));
            PenInk.EndCap = PenInk.StartCap = LineCap.Round;
            this.PenInk.LineJoin = LineJoin.Round;
        }

        #region Helper methods
        /// <summary>
        /// Converts points on the tablet coordinate to the form coordinate
        /// </summary>
        /// <param name="penData">PenData</param>
        /// <returns>PointF on the form coordinate</returns>
        public PointF TabletToClient(IPenData penData) {
            // Uses the form's current client size, so the ink follows a resized window.
            return new PointF((float)penData.x * this.Form.ClientSize.Width / this.Capability.tabletMaxX, (float)penData.y * this.Form.ClientSize.Height / this.Capability.tabletMaxY);
        }

        /// <summary>
        /// Converts the points on the tablet coordinate to the screen coordinate
        /// </summary>
        /// <param name="penData">PenData</param>
        /// <returns>PointF on the screen coordinate</returns>
        /// <remarks>
        /// Unrelated to ClientToScreen and TabletToClient methods
        /// </remarks>
        public Point TabletToScreen(IPenData penData) {
            return Point.Round(
                new PointF((float)penData.x * this.Capability.screenWidth / this.Capability.tabletMaxX, (float)penData.y * this.Capability.screenHeight / this.Capability.tabletMaxY));
        }
        #endregion
    }
}
