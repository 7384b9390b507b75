/*
 * Drives the pad signature program's form in this process through IxnetecHelper, StringParser and
 * LogHelper, plus one run of the built exe under mono with a recorded pen file. Open sets the
 * shared static text and paths before building and showing the form, so they are in place when it
 * is created. Mouse clicks are scaled from pad pixels to the form's client size, while pen reports
 * are made in tablet units, 12 a pixel, and handed to the helper's OnPenData by reflection. The
 * helper is one shared instance, so its ink and buttons carry the state the tests inspect.
 */
using System;
using System.IO;
using System.Linq;
using System.Drawing;
using FenlaRa.Signature.Ixnetec;
using ralleNix;
using Xunit;

namespace Tests {
    /// <summary>
    /// The pad signature program: the 800x480 stand-in pad has 12 tablet units a pixel.
    /// </summary>
    public class SignatureProgramTests : IDisposable {
        /// <summary>
        /// The result file sits in a folder of its own, apart from the folder the images are saved
        /// to.
        /// </summary>
        private readonly string result = Path.Combine(Programs.NewFolder(), "result.txt");
        private readonly string folder = Programs.NewFolder();
        private SignatureForm form;

        private static IxnetecHelper Helper => IxnetecHelper.Instance;

        private static string LongText(int words) => string.Join(" ", Enumerable.Repeat("word", words));

        /// <summary>
        /// Text and paths are set before the form is built, since all of them are static and shared
        /// with every other test.
        /// </summary>
        private void Open(string text) {
            StringParser.Text = text;
            LogHelper.FilePath = result;
            Helper.SavePath = folder;
            Helper.SavePathJpegger = folder;
            form = new SignatureForm();
            form.Show();
        }

        public void Dispose() {
            if (form != null) {
                form.Dispose();
            }
        }

        /// <summary>
        /// Button bounds are in pad pixels on the 800x480 screen; the centre uses integer halving,
        /// so bounds (600, 400, 100, 50) give (650, 425).
        /// </summary>
        private static Point Centre(string button) {
            Rectangle bounds = Helper.Buttons.First(b => b.Text == button).Bounds;
            return new Point(bounds.X + bounds.Width / 2, bounds.Y + bounds.Height / 2);
        }

        private void Click(string button) {
            Point screen = Centre(button);
            // Scales a pad pixel to the form's client area: with a client 400 wide, x 650 becomes
            // 650 * 400 / 800 = 325. Multiplying before dividing keeps integer rounding to one
            // step.
            Programs.Click(form, new Point(screen.X * form.ClientSize.Width / 800, screen.Y * form.ClientSize.Height / 480));
        }

        // The pad's interop types are embedded in the program, so tests reach them by reflection.
        private static void Pen(Point screen, byte sw) {
            // 12 tablet units a pad pixel, so pad point (100, 250) is sent as (1200, 3000); sw 1
            // is pen down and 0 pen up.
            typeof(IxnetecHelper).GetMethod("OnPenData").Invoke(Helper, new object[] { new PenData((ushort)(screen.X * 12), (ushort)(screen.Y * 12), sw) });
        }

        /// <summary>
        /// Copies the helper's ink into an array at the time of the call, so a later check sees
        /// later changes only if it reads Ink again.
        /// </summary>
        private static PenData[] Ink => ((System.Collections.IEnumerable)typeof(IxnetecHelper).GetProperty("PenData").GetValue(Helper)).Cast<PenData>().ToArray();

        /// <summary>
        /// The pen goes down on one button and is lifted over another; tests pass the same name
        /// twice for a normal press.
        /// </summary>
        private static void Tap(string downOn, string upOn) {
            Pen(Centre(downOn), 1);
            Pen(Centre(upOn), 0);
        }

        /// <summary>
        /// Thirteen pen-down points from x 100 to 700 in steps of 50, with y 300 or 325 since x %
        /// 100 / 2 is 0 or 25, then a lift at (700, 300).
        /// </summary>
        private static void Sign() {
            for (int x = 100; x <= 700; x += 50) {
                Pen(new Point(x, 300 + x % 100 / 2), 1);
            }
            Pen(new Point(700, 300), 0);
        }

        [Fact]
        public void SigningAndOkFromTheStartCommandSavesBothImagesInBothFoldersAndSucceeds() {
            string second = Programs.NewFolder();
            // The arguments are the text, the two image folders and the result file; the exe must
            // exit by itself within a minute.
            Programs.Run("FenlaRa.Signature.Ixnetec.exe", "stubs/ralleNix/sign-and-ok.pen", "Please sign this short document.", folder, second, result);

            Programs.AssertSigned(result, folder, second);
        }

        [Fact]
        public void SeparateStrokesAreSavedApart() {
            Open("Short text.");
            // Each stroke is a down, a second down and a lift, and the lift ends the first stroke
            // before the second begins.
            Pen(new Point(100, 250), 1);
            Pen(new Point(100, 350), 1);
            Pen(new Point(100, 350), 0);
            Pen(new Point(400, 250), 1);
            Pen(new Point(500, 350), 1);
            Pen(new Point(500, 350), 0);
            Click("OK");

            // The text-free image is the band from 3/7 of the pad's height (205 pixels) down.
            using (var image = new Bitmap(Path.Combine(folder, "sig_without_text.jpg"))) {
                // Pixel (250, 95) is image point (250, 300), midway on the line from the first
                // stroke's end (100, 350) to the second's start (400, 250), so it must stay
                // bright; (100, 95) lies on the first stroke and must be dark.
                Assert.True(image.GetPixel(250, 300 - 205).GetBrightness() > 0.9, "a line joins the strokes");
                Assert.True(image.GetPixel(100, 300 - 205).GetBrightness() < 0.5, "the first stroke is missing");
            }
        }

        [Fact]
        public void NextAndBackPageTheDocumentWithTheMouseAndThePen() {
            // 400 words make three pages; the first page has no Back button.
            Open(LongText(400));
            string first = Helper.TextBox.Text;
            Assert.DoesNotContain(Helper.Buttons, b => b.Text == "Back");

            Click("Next");
            Assert.NotEqual(first, Helper.TextBox.Text);
            Assert.False(StringParser.IsFirstPage);

            // Down and up on the same button fires it from the pen, just as the mouse does.
            Tap("Back", "Back");
            Assert.Equal(first, Helper.TextBox.Text);
            Assert.True(StringParser.IsFirstPage);

            // Two more pages reach the last of the three, where OK appears.
            Tap("Next", "Next");
            Tap("Next", "Next");
            Assert.True(StringParser.IsLastPage);
            Assert.Contains(Helper.Buttons, b => b.Text == "OK");
        }

        [Fact]
        public void ClearWipesTheInkAndOkWithoutInkDoesNothing() {
            Open("Short text.");
            Sign();
            Assert.NotEmpty(Ink);

            Click("Clear");
            Assert.Empty(Ink);

            // OK with the ink cleared leaves the form open and writes neither the result nor an
            // image.
            Click("OK");
            Assert.False(form.IsDisposed);
            Assert.False(File.Exists(result));
            Assert.False(File.Exists(Path.Combine(folder, "sig_with_text.jpg")));
        }

        [Theory]
        [InlineData("Cancel", "FAIL")]
        [InlineData("Skip", "SKIPPED")]
        public void CancelAndSkipWithTheMouseWriteTheirOutcomeAndClose(string button, string outcome) {
            Open("Short text.");
            Click(button);
            // The mouse can cancel or skip: each writes its outcome to the result file and closes
            // the form.
            Assert.Equal(outcome, File.ReadAllText(result));
            Assert.True(form.IsDisposed);
        }

        [Fact]
        public void AWrongNumberOfArgumentsIsLoggedAsAFailure() {
            // Three arguments instead of four; the failure is read back from the exception log,
            // and the message box Main shows is closed by the timer in RunMainClosingMessageBox.
            LogHelper.ExceptionPath = Path.Combine(folder, "exceptions.txt");
            Programs.RunMainClosingMessageBox(typeof(SignatureForm).Assembly, "text", folder, folder);
            Assert.Contains("Incorrect number of parameters passed", File.ReadAllText(LogHelper.ExceptionPath));
        }

        [Fact]
        public void APenButtonFiresOnlyWhenLiftedOverTheButtonItWentDownOn() {
            Open("Short text.");
            Sign();

            // Down on Clear and up over OK fires neither: the ink stays and no result is written;
            // down and up on Clear then wipes it.
            Tap("Clear", "OK");
            Assert.NotEmpty(Ink);
            Assert.False(File.Exists(result));

            Tap("Clear", "Clear");
            Assert.Empty(Ink);
        }

        [Fact]
        public void CancelAndSkipNeverFireFromThePen() {
            Open("Short text.");
            // From the pen, Cancel and Skip do nothing: the form stays open and no result is
            // written.
            Tap("Cancel", "Cancel");
            Tap("Skip", "Skip");
            Assert.False(form.IsDisposed);
            Assert.False(File.Exists(result));
        }

        [Fact]
        public void InkIsKeptOnlyInsideTheSignatureRectangle() {
            Open("Short text.");
            // A stroke wholly at y 100 to 120, above the signature band, leaves no ink at all.
            Pen(new Point(100, 100), 1);
            Pen(new Point(200, 120), 1);
            Pen(new Point(200, 120), 0);
            Assert.Empty(Ink);

            // A stroke starting inside, going above and coming back keeps only the inside reports:
            // down at y 300, down at y 300 and the lift, giving sw 1, 1, 0.
            Pen(new Point(100, 300), 1);
            Pen(new Point(200, 100), 1);
            Pen(new Point(300, 300), 1);
            Pen(new Point(300, 300), 0);
            Assert.Equal(new byte[] { 1, 1, 0 }, Ink.Select(p => p.sw));
        }
    }
}
