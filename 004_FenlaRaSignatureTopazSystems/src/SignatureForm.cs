/*
 * Hosts the pad control. Construction hands the control to TopazHelper and shows the first page,
 * and pen or mouse input on the drawn buttons calls TopazHelper's handlers. Pressing OK with ink
 * saves the images and closes the form, and Dispose blanks the pad.
 */
using System;
using System.Windows.Forms;

namespace FenlaRa.Signature.TopazSystems
{
	public partial class SignatureForm : Form
	{
		/// <summary>
		/// Set when Initialize fails, so Program disposes the form instead of running it.
		/// </summary>
		public bool hasFailed { get; set; }

		public SignatureForm()
		{
			InitializeComponent();
			Initialize();
		}

		public void Initialize()
		{
			try
			{
				TopazHelper.SigPlusNet = sigPlusNET;
				TopazHelper.OpenConnection();
				TopazHelper.SetupScreen(true);
				// The form is the LCD size plus margins, so 320×240 gives 360×300. Equal minimum
				// and maximum sizes stop the user from resizing it.
				Width = TopazHelper.XSize + 40;
				Height = TopazHelper.YSize + 60;
				MaximumSize = new System.Drawing.Size { Height = Height, Width = Width };
				MinimumSize = new System.Drawing.Size { Height = Height, Width = Width };
				sigPlusNET.Width = TopazHelper.XSize;
				sigPlusNET.Height = TopazHelper.YSize;
			}
			catch (Exception)
			{
				// The flag is set instead of rethrowing, so the constructor still returns
				// normally.
				hasFailed = true;
				MessageBox.Show("Failed to initialize signature pad.\r\nPlease check the configuration and try again.");
				LogHelper.WriteFailure(new Exception("Failed to initialize signature pad.\r\nPlease check the configuration and try again."));
			}
		}

		private void sigPlusNET_PenDown(object sender, EventArgs e)
		{
		}

		private void sigPlusNET_PenUp(object sender, EventArgs e)
		{
			try
			{
				// Every hotspot is checked on each pen-up, not only the first hit. The ids follow
				// SetButtons: 0 Next, 1 Back, 2 Cancel, 3 Skip, 4 Clear, 5 OK.
				if (sigPlusNET.KeyPadQueryHotSpot(0) > 0)
				{
					TopazHelper.btnNext_Click(this, new EventArgs());
				}
				if (sigPlusNET.KeyPadQueryHotSpot(1) > 0)
				{
					TopazHelper.btnBack_Click(this, new EventArgs());
				}
				if (sigPlusNET.KeyPadQueryHotSpot(2) > 0)
				{
					// On the pad, Cancel and Skip only show a message; the on-screen buttons
					// handled in sigPlusNET_MouseClick do act.
					Error("User May Not Cancel.");
				}
				if (sigPlusNET.KeyPadQueryHotSpot(3) > 0)
				{
					Error("User May Not Skip.");
				}
				if (sigPlusNET.KeyPadQueryHotSpot(4) > 0)
				{
					TopazHelper.btnClear_Click(this, new EventArgs());
				}
				if (sigPlusNET.KeyPadQueryHotSpot(5) > 0)
				{
					// OK needs at least one captured pen point; with none, a prompt is shown and
					// the page stays as it is.
					if (TopazHelper.SigPlusNet.NumberOfTabletPoints() > 0)
					{
						TopazHelper.btnOk_Click(this, new EventArgs());
						Close();
					}
					else
					{
						Error("Please Sign Before Continuing...");
					}
				}
			}
			catch (Exception ex)
			{
				LogHelper.WriteFailure(ex);
				MessageBox.Show("An error occured during the opperation. See log for details.");
			}
		}

		private void sigPlusNET_MouseClick(object sender, MouseEventArgs e)
		{
			try
			{
				// A click outside every button finds an empty Button whose Text is null, so
				// nothing fires.
				var button = TopazHelper.Buttons.Find(b => b.Bounds.Contains(e.X, e.Y));
				if (button.Text == "Next")
				{
					TopazHelper.btnNext_Click(sender, new EventArgs());
				}
				if (button.Text == "Back")
				{
					TopazHelper.btnBack_Click(sender, new EventArgs());
				}
				if (button.Text == "Cancel")
				{
					TopazHelper.btnCancel_Click(sender, new EventArgs());
					Close();
				}
				if (button.Text == "Skip")
				{
					TopazHelper.btnSkip_Click(sender, new EventArgs());
					Close();
				}
				if (button.Text == "Clear")
				{
					TopazHelper.btnClear_Click(sender, new EventArgs());
				}
				if (button.Text == "OK")
				{
					if (TopazHelper.SigPlusNet.NumberOfTabletPoints() > 0)
					{
						TopazHelper.btnOk_Click(sender, new EventArgs());
						Close();
					}
					else
					{
						Error("Please Sign Before Continuing...");
					}
				}
			}
			catch (Exception ex)
			{
				LogHelper.WriteFailure(ex);
				MessageBox.Show("An error occured during the opperation. See log for details.");
			}
		}

		private static void Error(string message)
		{
			// SignatureRectangle stays empty until a signature page has been laid out, so before
			// that no message is shown.
			if (!TopazHelper.SignatureRectangle.IsEmpty)
			{
				// Writes 10 pixels in from the left and 10 below the top of the signature box. The
				// text stays for one second, blocking the UI thread, then the LCD is refreshed
				// over the full screen.
				TopazHelper.SigPlusNet.LCDWriteString(0, 2, 10, TopazHelper.SignatureRectangle.Y + 10, TopazHelper.Font, message);
				System.Threading.Thread.Sleep(1000);
				TopazHelper.SigPlusNet.LCDRefresh(2, 0, 0, TopazHelper.XSize, TopazHelper.YSize);
				TopazHelper.SigPlusNet.ClearSigWindow(1);
			}
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			// The pad is cleared whenever this form is disposed, including when Program disposes
			// it after a failed Initialize.
			if (TopazHelper.SigPlusNet != null)
			{
				TopazHelper.SigPlusNet.ClearSigWindow(1);
				TopazHelper.ClearScreen();
				TopazHelper.SigPlusNet.Dispose();
			}

			base.Dispose(disposing);
		}
	}
}
