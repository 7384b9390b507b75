/*
 * Mirrors the pad's screen in a window and drives the signing pages. Initialize connects the first
 * pad and routes its pen reports to IxnetecHelper.OnPenData, which stores ink in the shared
 * PenData list and invokes every button handler except Cancel and Skip; clicks on the window reach
 * all handlers through SignatureForm_MouseClick. SetupScreen turns each StringParser page into a
 * text box and button row, OK saves the images, Cancel and Skip write a result word, and disposing
 * turns inking off.
 */
namespace FenlaRa.Signature.Ixnetec {
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Drawing.Drawing2D;
    using System.Windows.Forms;
    using FenlaRa.Signature.Ixnetec.Objects;
    using ralleNix;
    using Button = FenlaRa.Signature.Ixnetec.Objects.Button;
    using TextBox = FenlaRa.Signature.Ixnetec.Objects.TextBox;

    public partial class SignatureForm : Form {
        public SignatureForm() {
            InitializeComponent();
            Initialize();
        }

        /// <summary>
        /// Joins the form to the pad: connects the first attached pad, sizes the window to it,
        /// routes its pen reports to the helper, turns inking on and shows the first page.
        /// </summary>
        private void Initialize() {
            IxnetecHelper.Instance.Form = this;
            // Created before the pen handler is attached and before SetupScreen, because
            // OnPenData, ClearScreen and the Paint handler all read this list.
            IxnetecHelper.Instance.PenData = new List<IPenData>();
            IxnetecHelper.Instance.Tablet = new Tablet();

            // Program opens the form only when UsbDevices.Count > 0, so index 0 exists; a nonzero
            // code throws out of the constructor and Program shows its generic error.
            IErrorCode errorCode = IxnetecHelper.Instance.Tablet.usbConnect(IxnetecHelper.Instance.UsbDevices[0], true);
            if (errorCode.value != 0) {
                throw new Exception(errorCode.message);
            }

            IxnetecHelper.Instance.Capability = IxnetecHelper.Instance.Tablet.getCapability();
            IxnetecHelper.Instance.Information = IxnetecHelper.Instance.Tablet.getInformation();
            // Capability must be read before this and before SetupScreen, which size the window
            // and page from it; SetClientSize also sets AutoScaleDimensions to 96, so SetupPen's
            // ink width is 40 / 2540 × 96 ≈ 1.5 pixels.
            IxnetecHelper.Instance.SetClientSize();

            IxnetecHelper.Instance.Tablet.onPenData += IxnetecHelper.Instance.OnPenData;
            IxnetecHelper.Instance.Tablet.setInkingMode(1);

            SetupScreen();
        }

        /// <summary>
        /// Gets or sets OkClickComplete
        /// </summary>
        public bool OkClickComplete {
            get;
            set;
        }

        #region event handlers
        /// <summary>
        /// Order matters: text box and buttons first, because DrawControls reads TextBox and
        /// Buttons[0]; the drawn bitmap is then converted, and ClearScreen sends it to the pad and
        /// empties PenData, so ink on the page being left is discarded.
        /// </summary>
        private void SetupScreen(bool isForward = true) {
            // get the page to show
            string next = string.Empty;

            if (isForward) {
                // GetNextPage advances _currentPage before IsLastPage is read, so the flag
                // describes the page being shown; on the last page it returns an empty string and
                // does not advance.
                next = StringParser.GetNextPage();
                SetTextbox(next, StringParser.IsLastPage);
                SetButtons(StringParser.IsLastPage);
            } else {
                next = StringParser.GetPreviousPage();
                SetTextbox(next, false);
                SetButtons(false);
            }

            // draw the text we are going to sign
            IxnetecHelper.Instance.DrawControls(StringParser.IsLastPage);

            // convert that display into something the STU can show without
            // too much computation
            IxnetecHelper.Instance.ConvertBitmapToDeviceNativeFormat();

            // setup the visual elements of the pen
            IxnetecHelper.Instance.SetupPen();

            // erase the screen
            IxnetecHelper.Instance.ClearScreen();
        }

        private void btnNext_Click(object sender, EventArgs e) {
            try {
                SetupScreen();
            } catch (Exception ex) {
                LogHelper.WriteFailure(ex);
                MessageBox.Show("An error occured while setting up screen. Please see log for details.");
            }
        }

        private void btnBack_Click(object sender, EventArgs e) {
            try {
                SetupScreen(false);
            } catch (Exception ex) {
                LogHelper.WriteFailure(ex);
                MessageBox.Show("An error occured while setting up screen. Please see log for details.");
            }
        }

        private void btnOk_Click(object sender, EventArgs e) {
            bool close = false;

            // OkClickComplete is reset after a failed save, so OK can be pressed again.
            try {
                // if there is no signature data, don't do anything
                // and then do not close the form
                if (IxnetecHelper.Instance.PenData.Count > 0 && !OkClickComplete) {
                    // incase user double clicks, we want to be sure this is only called once
                    OkClickComplete = true;

                    // Writes the cropped signature and the full page with text into both SavePath
                    // and SavePathJpegger; SUCCESS follows only after all four saves.
                    IxnetecHelper.Instance.SaveImage();
                    // WriteToFile catches its own file errors, so a failed result write does not
                    // reach the catch below and the form still closes.
                    LogHelper.WriteToFile("SUCCESS");
                    close = true;
                }
            } catch (Exception ex) {
                OkClickComplete = false;
                LogHelper.WriteFailure(ex);
                MessageBox.Show("An error occured while saving. Please see log for details.");
            } finally {
                if (close) {
                    Close();
                }
            }
        }

        /// <summary>
        /// Reached only by a mouse click on the window, since OnPenData does not invoke Cancel or
        /// Skip; Close runs in finally, so the form closes even if the log write fails.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e) {
            try {
                LogHelper.WriteToFile("FAIL");
            } catch (Exception ex) {
                MessageBox.Show("An error occured while canceling. Please see log for details.");
                LogHelper.WriteFailure(ex);
            } finally {
                Close();
            }
        }

        /// <summary>
        /// Skipped when no ink is stored; ClearScreen resends the page image, empties PenData and
        /// invalidates the form, so Paint then draws nothing.
        /// </summary>
        private void btnClear_Click(object sender, EventArgs e) {
            try {
                if (IxnetecHelper.Instance.PenData.Count > 0) {
                    IxnetecHelper.Instance.ClearScreen();
                }
            } catch (Exception ex) {
                LogHelper.WriteFailure(ex);
                MessageBox.Show("An error occured while clearing data. Please see log for details.");
            }
        }

        private void btnSkip_Click(object sender, EventArgs e) {
            try {
                LogHelper.WriteToFile("SKIPPED");
            } catch (Exception ex) {
                LogHelper.WriteFailure(ex);
                MessageBox.Show("An error occured while skipping. Please see log for details.");
            } finally {
                Close();
            }
        }

        /// <summary>
        /// Redraws stored ink in form coordinates; a point with sw == 0 ends the stroke, so
        /// separate strokes are never joined.
        /// </summary>
        private void SignatureForm_Paint(object sender, PaintEventArgs e) {
            if (IxnetecHelper.Instance.PenData.Count > 0) {
                Graphics g = e.Graphics;

                #region Set the quality of the graphics object
                g.CompositingQuality = CompositingQuality.HighQuality;
                g.InterpolationMode = InterpolationMode.High;
                g.PixelOffsetMode = PixelOffsetMode.HighQuality;
                g.SmoothingMode = SmoothingMode.HighQuality;
                #endregion

                bool wasDown = false;
                PointF pt = new PointF();

                #region Draw the signature points
                foreach (var point in IxnetecHelper.Instance.PenData) {
                    if (point.sw != 0) {
                        if (!wasDown) {
                            wasDown = true;
                            pt = IxnetecHelper.Instance.TabletToClient(point);
                        } else {
                            var newPoint = IxnetecHelper.Instance.TabletToClient(point);
                            g.DrawLine(IxnetecHelper.Instance.PenInk, pt, newPoint);
                            pt = newPoint;
                        }
                    } else {
                        if (wasDown) {
                            wasDown = false;
                        }
                    }
                }
                #endregion
            }
        }

        #endregion

        /// <summary>
        /// The click is scaled from client coordinates to pad screen coordinates, the space
        /// Button.Bounds use, and the first button in list order that contains the point fires.
        /// </summary>
        private void SignatureForm_MouseClick(object sender, MouseEventArgs e) {
            Point pt = IxnetecHelper.Instance.ClientToScreen(e.Location);

            foreach (Button button in IxnetecHelper.Instance.Buttons) {
                if (button.Bounds.Contains(pt)) {
                    button.PerformClick();
                    break;
                }
            }
        }

        /// <summary>
        /// The text area runs from the top to 3/7 of the pad height on the signature page and to
        /// 6/7 otherwise; for a 480-pixel height that is 205 or 411 pixels.
        /// </summary>
        private void SetTextbox(string text, bool isSignaturePage) {
            IxnetecHelper.Instance.TextBox = new TextBox() {
                Text = text,
                Bounds = new Rectangle() {
                    Location = new Point { X = 0, Y = 0 },
                    Height = isSignaturePage ? IxnetecHelper.Instance.Capability.screenHeight * 3 / 7 : IxnetecHelper.Instance.Capability.screenHeight * 6 / 7,
                    Width = IxnetecHelper.Instance.Capability.screenWidth
                }
            };
        }

        private void SetButtons(bool isSignaturePage) {
            // The first page uses fifths; later pages use sixths so a Back slot fits at the left:
            // 160 or 133 pixels on an 800-pixel wide screen.
            int buttonWidth = StringParser.IsFirstPage ? IxnetecHelper.Instance.Capability.screenWidth / 5 : IxnetecHelper.Instance.Capability.screenWidth / 6;
            int top = IxnetecHelper.Instance.Capability.screenHeight * 6 / 7;
            // The row takes everything below 6/7 of the height, so it reaches the bottom edge
            // despite integer division; for 480 that is top 411, height 69.
            int height = IxnetecHelper.Instance.Capability.screenHeight - top;

            IxnetecHelper.Instance.Buttons.Clear();

            if (isSignaturePage) {
                // OK takes the remaining width: at 800 pixels it starts at 480 on the first page
                // or 532 otherwise and ends at 800.
                IxnetecHelper.Instance.Buttons.AddRange(new List<Button> {
                    new Button { Bounds = new Rectangle(buttonWidth * (StringParser.IsFirstPage ? 0 : 1), top, buttonWidth, height), Text = "Clear", Click = btnClear_Click },
                    new Button { Bounds = new Rectangle(buttonWidth * (StringParser.IsFirstPage ? 1 : 2), top, buttonWidth, height), Text = "Skip", Click = btnSkip_Click },
                    new Button { Bounds = new Rectangle(buttonWidth * (StringParser.IsFirstPage ? 2 : 3), top, buttonWidth, height), Text = "Cancel", Click = btnCancel_Click },
                    new Button { Bounds = new Rectangle(buttonWidth * (StringParser.IsFirstPage ? 3 : 4), top, IxnetecHelper.Instance.Capability.screenWidth - buttonWidth * (StringParser.IsFirstPage ? 3 : 4), height), Text = "OK", Click = btnOk_Click },
                });

                if (!StringParser.IsFirstPage) {
                    IxnetecHelper.Instance.Buttons.Add(new Button { Bounds = new Rectangle(0, top, buttonWidth, height), Text = "Back", Click = btnBack_Click });
                }

                // Spans the full width from 3/7 of the height for 3/7 of it, just above the button
                // row; OnPenData keeps points only inside it and SaveImage crops this band.
                IxnetecHelper.Instance.SignatureRectangle = new Rectangle(0, IxnetecHelper.Instance.Capability.screenHeight * 3 / 7, IxnetecHelper.Instance.Capability.screenWidth, IxnetecHelper.Instance.Capability.screenHeight * 3 / 7);
            } else {
                // The text-only layout uses two half-width slots: Back on the left after the first
                // page, Next always on the right.
                int buttonWidthNextCancel = IxnetecHelper.Instance.Capability.screenWidth / 2;
                if (!StringParser.IsFirstPage) {
                    IxnetecHelper.Instance.Buttons.Add(new Button { Bounds = new Rectangle(0, top, buttonWidthNextCancel, height), Text = "Back", Click = btnBack_Click });
                }

                IxnetecHelper.Instance.Buttons.Add(new Button { Bounds = new Rectangle(buttonWidthNextCancel, top, buttonWidthNextCancel, height), Text = "Next", Click = btnNext_Click });
            }
        }

        #region BoilerPlate
        /// <summary>
        /// Close disposes a form run by Application.Run, so leaving the form turns inking off and
        /// blanks the pad.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if (disposing) {
                if (components != null) {
                    components.Dispose();
                }

                if (IxnetecHelper.Instance.Tablet != null) {
                    IxnetecHelper.Instance.Tablet.setInkingMode(0);
                    IxnetecHelper.Instance.Tablet.setClearScreen();
                }
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent() {
            this.SuspendLayout();
            // 
            // SignatureForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(284, 262);
            this.Name = "SignatureForm";
            this.Text = "SignatureForm";
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.SignatureForm_Paint);
            this.MouseClick += new System.Windows.Forms.MouseEventHandler(this.SignatureForm_MouseClick);
            this.ResumeLayout(false);
        }

        private IContainer components;
        #endregion
    }
}
