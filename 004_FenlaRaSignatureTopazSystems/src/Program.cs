/*
 * Entry point that expects four arguments: the text to show, two output folders and a status file.
 * It stores them in the static helpers, builds the signature form, and runs the form only if pad
 * setup succeeded.
 */
using System;
using System.Windows.Forms;

namespace FenlaRa.Signature.TopazSystems
{
	static class Program
	{
		/// <summary>
		/// The main entry point for the application.
		/// </summary>
		[STAThread]
		static void Main(string[] args)
		{
			Application.EnableVisualStyles();
			Application.SetCompatibleTextRenderingDefault(false);
			try
			{
				if (args.Length != 4)
				{
					MessageBox.Show("Incorrect number of parameters passed.");
					// FilePath is still unset at this point, so WriteFailure writes only to the
					// exception log and no status is recorded.
					LogHelper.WriteFailure(new Exception("Incorrect number of parameters passed"));
				}
				else
				{
					// Text must be set before the form is created, because the form's constructor
					// splits the text and shows the first page.
					StringParser.Text = args[0];
					// Trailing backslashes are trimmed; file paths are later built with
					// Path.Combine.
					TopazHelper.SavePath = args[1].TrimEnd('\\');
					TopazHelper.SavePathJpegger = args[2].TrimEnd('\\');
					LogHelper.FilePath = args[3];

					SignatureForm form = new SignatureForm();
					if (!form.hasFailed)
					{
						form.StartPosition = FormStartPosition.CenterScreen;
						Application.Run(form);
					}
					else
					{
						form.Dispose();
					}
				}
			}
			catch (Exception e)
			{
				MessageBox.Show(e.Message);
				LogHelper.WriteFailure(e);
			}
		}
	}
}
