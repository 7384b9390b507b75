/*
 * Entry point that expects four arguments: the text to be signed, two folders that receive the
 * saved signature images, and the path of a result log file. Assigning the text makes StringParser
 * paginate it at once; the form opens only when UsbDevices lists at least one pad, and each
 * failure path goes through LogHelper.
 */
namespace FenlaRa.Signature.Ixnetec {
    using System;
    using System.Windows.Forms;
    using FenlaRa.Signature.Ixnetec.Properties;

    internal static class Program {

        [STAThread]
        private static void Main(string[] args) {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            try {
                // With the wrong count LogHelper.FilePath is still unset, so WriteFailure writes
                // only the exception log in the temp folder, not the "Fail" result.
                if (args.Length != 4) {
                    MessageBox.Show("Incorrect number of parameters passed.");
                    LogHelper.WriteFailure(new Exception("Incorrect number of parameters passed"));
                } else {
                    StringParser.Text = args[0];

                    // A trailing backslash is trimmed from each folder; the save code joins folder
                    // and file name with Path.Combine.
                    IxnetecHelper.Instance.SavePath = args[1].TrimEnd('\\');
                    IxnetecHelper.Instance.SavePathJpegger = args[2].TrimEnd('\\');

                    // StringParser.Text is set before this, so an exception while paginating is
                    // logged without a result line in this file.
                    LogHelper.FilePath = args[3];

                    if (IxnetecHelper.Instance.UsbDevices.Count > 0) {
                        try {
                            SignatureForm form = new SignatureForm();
                            form.StartPosition = FormStartPosition.CenterScreen;
                            form.TopMost = true;

                            Application.Run(form);

                        } catch (Exception ex) {
                            MessageBox.Show(Resources.GenericError);

                            LogHelper.WriteFailure(ex);
                        }
                    } else {
                        MessageBox.Show(Resources.Program_Main_No_STU_devices_attached);

                        LogHelper.WriteFailure(new Exception(Resources.Program_Main_No_STU_devices_attached));
                    }
                }
            } catch (Exception ex) {
                LogHelper.WriteFailure(ex);
            }
        }
    }
}
