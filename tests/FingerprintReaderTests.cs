/*
 * Tests the fingerprint program's reader wrapper, window model, error table and logger through
 * their public members, with no window shown. Most tests open a reader with Reader, capture with
 * GenerateImage, then call SaveImage, checking the Status text each step leaves. The save and log
 * paths live on shared singletons (FilePaths.GetInstance, Logger.GetInstance), so each test sets
 * the paths it needs before using them. The assembly turns off test parallelization, which keeps
 * one test's paths from being changed by another running at the same time.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using HamsterFingerprintReader;
using Xunit;

namespace Tests {
    /// <summary>
    /// The fingerprint program's code below its WPF window, with the stand-in 260x300 reader.
    /// </summary>
    public class FingerprintReaderTests {
        /// <summary>
        /// xUnit builds a new instance of the class for every test, so each test gets its own new
        /// temporary folder; nothing here deletes it.
        /// </summary>
        private readonly string folder = Programs.NewFolder();

        /// <summary>
        /// Opens the device before returning, which capturing needs:
        /// CapturingWithoutAnOpenDeviceReportsAFailure shows that a capture on an unopened reader
        /// gives no image.
        /// </summary>
        private static HamsterWrapper Reader() {
            var reader = new HamsterWrapper();
            reader.InitializeDevice();
            return reader;
        }

        [Fact]
        public void ACaptureIsSavedAsAJpegToTheSavePath() {
            string path = Path.Combine(folder, "finger.jpg");
            FilePaths.GetInstance().SavePath = path;
            HamsterWrapper reader = Reader();

            reader.GenerateImage();
            Assert.Equal(new Size(260, 300), reader.Fingerprint.Image.Size);

            Assert.True(reader.SaveImage());
            Assert.Equal(string.Format("Successfully saved file to: '{0}'", path), reader.Status);
            using (var image = Image.FromFile(path)) {
                Assert.Equal(ImageFormat.Jpeg.Guid, image.RawFormat.Guid);
                Assert.Equal(new Size(260, 300), image.Size);
            }
        }

        [Fact]
        public void ACaptureThroughTheWindowsModelShowsThePrintAndEndsLoading() {
            var model = new MainViewModel();

            // The window's capture command runs to its end within Execute here, since both the
            // image and the cleared loading flag are checked right after it.
            model.CaptureCommand.Execute(null);
            Assert.Equal(new Size(260, 300), model.Fingerprint.Image.Size);
            Assert.False(model.IsLoadingData);
        }

        [Fact]
        public void CapturingWithoutAnOpenDeviceReportsAFailure() {
            var reader = new HamsterWrapper();

            // InitializeDevice is never called, so the capture fails, leaves Fingerprint.Image
            // null and sets the general failure status.
            reader.GenerateImage();
            Assert.Null(reader.Fingerprint.Image);
            Assert.Equal("Function failed. (Various reasons)", reader.Status);
        }

        [Fact]
        public void SubmittingBeforeACaptureAsksForOne() {
            FilePaths.GetInstance().SavePath = Path.Combine(folder, "finger.jpg");
            HamsterWrapper reader = Reader();

            // SaveImage with no earlier GenerateImage returns false and writes no file, so the
            // test folder stays empty.
            Assert.False(reader.SaveImage());
            Assert.Equal("Please capture an image before submitting.", reader.Status);
            Assert.Empty(Directory.GetFiles(folder));
        }

        [Fact]
        public void SavingIntoAMissingFolderFailsWithTheSaveError() {
            // The "missing" subfolder is never created, so the save fails and the status names the
            // full path it tried.
            string path = Path.Combine(folder, "missing", "finger.jpg");
            FilePaths.GetInstance().SavePath = path;
            HamsterWrapper reader = Reader();
            reader.GenerateImage();

            Assert.False(reader.SaveImage());
            Assert.Equal(string.Format("An error occured while saving file to: '{0}'", path), reader.Status);
        }

        [Fact]
        public void ErrorCodesHaveTheirMessageAndUnknownOnesAGeneralOne() {
            // 55 has its own message; 99 has none, so the general message is given with the number
            // appended.
            Assert.Equal("Cannot find the device. Please ensure the device is plugged in.", ErrorConsts.GetErrorString(55));
            Assert.Equal("An error occured while processing: 99", ErrorConsts.GetErrorString(99));
        }

        [Fact]
        public void TheOutcomeIsOverwrittenAndExceptionsAreAppended() {
            FilePaths.GetInstance().LogPath = Path.Combine(folder, "result.txt");
            FilePaths.GetInstance().ExceptionLogPath = Path.Combine(folder, "exceptions.txt");

            // Log replaces the result file on each call, so only the second outcome, CANCELLED, is
            // left, while ExceptionLog adds to its file and keeps both failures.
            Logger.GetInstance().Log("SKIPPED");
            Logger.GetInstance().Log("CANCELLED");
            Logger.GetInstance().ExceptionLog(new Exception("first failure"));
            Logger.GetInstance().ExceptionLog(new Exception("second failure"));

            Assert.Equal("CANCELLED", File.ReadAllText(FilePaths.GetInstance().LogPath));
            string exceptions = File.ReadAllText(FilePaths.GetInstance().ExceptionLogPath);
            Assert.Contains("first failure", exceptions);
            Assert.Contains("second failure", exceptions);
        }
    }
}
