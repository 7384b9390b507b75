using System;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace Tests {
    /// <summary>
    /// Starts the built programs as the README does, and finds the repository's files.
    /// </summary>
    internal static class Programs {
        public static readonly string Output = Path.GetDirectoryName(typeof(Programs).Assembly.Location);

        public static string Root {
            get {
                string dir = Output;
                while (!Directory.Exists(Path.Combine(dir, "stubs"))) {
                    dir = Path.GetDirectoryName(dir);
                }
                return dir;
            }
        }

        public static string NewFolder() {
            string dir = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            return dir;
        }

        /// <summary>
        /// Runs the exe under mono with the pen file on its standard input and waits for it to end.
        /// </summary>
        public static void Run(string exe, string penFile, params string[] args) {
            var start = new ProcessStartInfo("mono") {
                UseShellExecute = false,
                RedirectStandardInput = true,
            };
            start.Arguments = "\"" + Path.Combine(Output, exe) + "\"";
            foreach (string arg in args) {
                start.Arguments += " \"" + arg + "\"";
            }
            using (Process process = Process.Start(start)) {
                process.StandardInput.Write(File.ReadAllText(Path.Combine(Root, penFile)));
                process.StandardInput.Close();
                bool ended = process.WaitForExit(60000);
                if (!ended) {
                    process.Kill();
                }
                Assert.True(ended, exe + " did not end by itself");
            }
        }

        /// <summary>
        /// A signature program's success: both JPEGs in every folder, and SUCCESS as the result.
        /// </summary>
        public static void AssertSigned(string result, params string[] folders) {
            foreach (string dir in folders) {
                foreach (string file in new[] { "sig_with_text.jpg", "sig_without_text.jpg" }) {
                    using (var image = System.Drawing.Image.FromFile(Path.Combine(dir, file))) {
                        Assert.Equal(System.Drawing.Imaging.ImageFormat.Jpeg.Guid, image.RawFormat.Guid);
                    }
                }
            }
            Assert.Equal("SUCCESS", File.ReadAllText(result));
        }

        /// <summary>
        /// Calls a program's Main in this process and closes the message box it shows.
        /// </summary>
        public static void RunMainClosingMessageBox(Assembly program, params string[] args) {
            var timer = new Timer { Interval = 200 };
            timer.Tick += (sender, e) => {
                foreach (Form form in Application.OpenForms) {
                    form.Close();
                    break;
                }
            };
            timer.Start();
            try {
                program.EntryPoint.Invoke(null, new object[] { args });
            } finally {
                timer.Dispose();
            }
        }

        /// <summary>
        /// Raises a mouse click on the form as a user would, at a point in the form's client area.
        /// </summary>
        public static void Click(Control control, System.Drawing.Point point) {
            typeof(Control).GetMethod("OnMouseClick", BindingFlags.Instance | BindingFlags.NonPublic)
                .Invoke(control, new object[] { new MouseEventArgs(MouseButtons.Left, 1, point.X, point.Y, 0) });
        }
    }
}
