/*
 * Sets up file paths from the command line, then connects the window's native message loop to the
 * reader. Once the window handle exists it is stored and auto-on notifications are enabled, and
 * each finger-on message starts a capture on a background task.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Interop;
using System.Threading.Tasks;
using System.IO;

namespace HamsterFingerprintReader
{
    /// <summary>
    /// Interaction logic for MainWindow.xaml
    /// </summary>
    public partial class MainWindow : Window
    {
        /// <summary>
        /// Message id the hook compares against for the reader's finger notifications.
        /// </summary>
        private const int FpWmDevAutoOnEvent = 0x8100;

        public MainWindow()
        {
            Topmost = true;

            InitializeComponent();

            string[] arguments = Environment.GetCommandLineArgs();

            // Set before the argument check so the error logged below has somewhere to go.
            FilePaths.GetInstance().ExceptionLogPath = string.Format("{0}{1}", Path.GetTempPath(), "FingerprintExceptionLog.txt");

            // Index 0 is the executable path, so a call like app.exe out.jpg run.log gives length
            // 3, with the save path and then the log path.
            if (arguments.Length == 3)
            {
                FilePaths.GetInstance().SavePath = arguments[1];
                FilePaths.GetInstance().LogPath = arguments[2];
            }
            else
            {
                Logger.GetInstance().ExceptionLog(new Exception("Invalid number of parameters passed."));
            }
        }

        protected override void OnSourceInitialized(EventArgs e)
        {
            try
            {
                // The HwndSource exists only once the source is initialized, so the hook and
                // handle are set up here rather than in the constructor.
                base.OnSourceInitialized(e);

                var hwnd = PresentationSource.FromVisual(this) as HwndSource;

                if (hwnd != null)
                {
                    hwnd.AddHook(WndProc);
                    // Stored before EnableAutoOnEvent, which reads this handle.
                    HandleInfo.GetInstance().Handle = hwnd.Handle.ToInt32();
                    HandleInfo.GetInstance().MainViewModel.HamsterModel.EnableAutoOnEvent();
                }
                else
                {
                    HandleInfo.GetInstance().MainViewModel.Status = "Could not obtain the Window's handle.";
                }
            }
            catch (Exception ex)
            {
                Logger.GetInstance().ExceptionLog(ex);
            }
        }

        private IntPtr WndProc(IntPtr hwnd, int msg, IntPtr wParam, IntPtr lParam, ref bool handled)
        {
            try
            {
                if (msg == FpWmDevAutoOnEvent)
                {
                    if (wParam.ToInt32() == 1) //finger is on sensor
                    {
                        HandleInfo.GetInstance().MainViewModel.Status = "Finger is on the sensor.";
                        // Capture runs on a task so the message loop returns at once instead of
                        // waiting for the device.
                        var task = new Task(() => 
                            {
                                var command = HandleInfo.GetInstance().MainViewModel.CaptureCommand;
                                command.Execute(null);
                            });
                        task.Start();
                    }
                    else if (wParam.ToInt32() == 0) //finger is not on the sensor
                    {
                        HandleInfo.GetInstance().MainViewModel.Status = "Finger is off the sensor.";
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.GetInstance().ExceptionLog(ex);
            }

            return IntPtr.Zero;
        }
    }
}
