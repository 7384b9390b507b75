/*
 * Drives the Topaz signature program's form in this process through TopazHelper, its SigPlusNet
 * control, StringParser and LogHelper, plus one run of the built exe under mono. Mouse clicks go
 * to the control at pad coordinates unchanged, and pen reports go through the control's non-public
 * OnPenReport by reflection. AssertLayout checks each page's buttons both by their bounds and by
 * the control's keypad hotspots, under the key codes the layout tests give: 0 Next, 1 Back, 2
 * Cancel, 3 Skip, 4 Clear, 5 OK. TopazHelper's members are static, so Open sets the text and paths
 * before each form is built.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using FenlaRa.Signature.TopazSystems;
using Xunit;

namespace Tests {
    /// <summary>
    /// The signature program for the other vendor's pad control: its 320x240 pad is the control,
    /// so pad pixels and control pixels are the same.
    /// </summary>
    public class TopazSignatureProgramTests : IDisposable {
        private readonly string result = Path.Combine(Programs.NewFolder(), "result.txt");
        private readonly string folder = Programs.NewFolder();
        private SignatureForm form;

        private void Open(string text) {
            StringParser.Text = text;
            LogHelper.FilePath = result;
            TopazHelper.SavePath = folder;
            TopazHelper.SavePathJpegger = folder;
            form = new SignatureForm();
            form.Show();
        }

        /// <summary>
        /// Cancel and Skip by mouse dispose the form themselves, so it is disposed here only if it
        /// is still open.
        /// </summary>
        public void Dispose() {
            if (form != null && !form.IsDisposed) {
                form.Dispose();
            }
        }

        private static Point Centre(string button) {
            Rectangle bounds = TopazHelper.Buttons.First(b => b.Text == button).Bounds;
            return new Point(bounds.X + bounds.Width / 2, bounds.Y + bounds.Height / 2);
        }

        /// <summary>
        /// No scaling is needed, since the control is the pad and its pixels are pad pixels.
        /// </summary>
        private static void Click(string button) {
            Programs.Click(TopazHelper.SigPlusNet, Centre(button));
        }

        // A pen report as the pad control raises it from the pad.
        private static void Pen(Point point, bool down) {
            // true is a pen-down report and false a lift, both at the given pad point.
            typeof(Topaz.SigPlusNET).GetMethod("OnPenReport", BindingFlags.Instance | BindingFlags.NonPublic)
                .Invoke(TopazHelper.SigPlusNet, new object[] { point, down });
        }

        private static void Tap(string button) {
            Pen(Centre(button), true);
            Pen(Centre(button), false);
        }

        /// <summary>
        /// Fifteen pen-down points from x 20 to 300 in steps of 20, with y 140 or 160 since x % 40
        /// is 0 or 20, then a lift at (300, 150); all lie in the signature rectangle (0, 102, 320,
        /// 102).
        /// </summary>
        private static void Sign() {
            for (int x = 20; x <= 300; x += 20) {
                Pen(new Point(x, 140 + x % 40), true);
            }
            Pen(new Point(300, 150), false);
        }

        [Fact]
        public void SigningAndOkFromTheStartCommandSavesBothImagesInBothFoldersAndSucceeds() {
            string second = Programs.NewFolder();
            // The arguments are the text, the two image folders and the result file; the exe must
            // exit by itself within a minute.
            Programs.Run("FenlaRa.Signature.TopazSystems.exe", "stubs/Topaz/sign-and-ok.pen", "Please sign this short document.", folder, second, result);

            Programs.AssertSigned(result, folder, second);
        }

        [Fact]
        public void NextAndBackPageTheDocumentWithThePenAndTheMouse() {
            Open(string.Join(" ", Enumerable.Repeat("word", 400)));
            string first = TopazHelper.TextBox.Text;

            // 400 words make three pages; pen and mouse page the same way, so they are mixed here.
            Tap("Next");
            Assert.NotEqual(first, TopazHelper.TextBox.Text);
            Assert.False(StringParser.IsFirstPage);

            Click("Back");
            Assert.Equal(first, TopazHelper.TextBox.Text);
            Assert.True(StringParser.IsFirstPage);

            Click("Next");
            Tap("Next");
            Assert.True(StringParser.IsLastPage);
            Assert.Contains(TopazHelper.Buttons, b => b.Text == "OK");
        }

        [Fact]
        public void OkWithoutInkAsksForASignatureAndClearWipesTheInk() {
            Open("Short text.");
            // OK with no ink shows a request on the pad's screen, keeps the form open and writes
            // neither result nor image.
            Click("OK");
            Assert.Equal("Please Sign Before Continuing...", TopazHelper.SigPlusNet.LcdText);
            Assert.False(form.IsDisposed);
            Assert.False(File.Exists(result));
            Assert.Empty(Directory.GetFiles(folder));

            Sign();
            Assert.NotEqual(0, TopazHelper.SigPlusNet.NumberOfTabletPoints());
            Tap("Clear");
            Assert.Equal(0, TopazHelper.SigPlusNet.NumberOfTabletPoints());
        }

        [Theory]
        [InlineData("Cancel", "User May Not Cancel.")]
        [InlineData("Skip", "User May Not Skip.")]
        public void CancelAndSkipWithThePenOnlyShowTheirRefusalAndKeepTheInk(string button, string refusal) {
            Open("Short text.");
            Sign();
            int ink = TopazHelper.SigPlusNet.NumberOfTabletPoints();

            // From the pen, Cancel and Skip only show a refusal on the pad: the form stays open,
            // no result is written, the ink count is unchanged and that button's hotspot, key 2 or
            // 3, reports 0 points.
            Tap(button);
            Assert.Equal(refusal, TopazHelper.SigPlusNet.LcdText);
            Assert.False(form.IsDisposed);
            Assert.False(File.Exists(result));
            Assert.Equal(ink, TopazHelper.SigPlusNet.NumberOfTabletPoints());
            Assert.Equal(0, TopazHelper.SigPlusNet.KeyPadQueryHotSpot(button == "Cancel" ? (short)2 : (short)3));
        }

        [Theory]
        [InlineData("Cancel", "FAIL")]
        [InlineData("Skip", "SKIPPED")]
        public void CancelAndSkipWithTheMouseWriteTheirOutcomeAndClose(string button, string outcome) {
            Open("Short text.");
            // The mouse can cancel or skip: each writes its outcome to the result file and closes
            // the form.
            Click(button);
            Assert.Equal(outcome, File.ReadAllText(result));
            Assert.True(form.IsDisposed);
        }

        [Fact]
        public void AWrongNumberOfArgumentsIsLoggedAsAFailure() {
            LogHelper.ExceptionPath = Path.Combine(folder, "exceptions.txt");
            Programs.RunMainClosingMessageBox(typeof(SignatureForm).Assembly, "text", folder, folder);
            Assert.Contains("Incorrect number of parameters passed", File.ReadAllText(LogHelper.ExceptionPath));
        }

        [Fact]
        public void TheFirstPageHasNextOnlyInTheRightHalf() {
            Open(string.Join(" ", Enumerable.Repeat("word", 400)));
            // On the first page Next takes the right half, x 160 to 320, of the strip from y 205
            // to 240, and there is no Back.
            AssertLayout(("Next", new Rectangle(160, 205, 160, 35), 0));
        }

        [Fact]
        public void ALaterPageHasBackAndNextInHalves() {
            Open(string.Join(" ", Enumerable.Repeat("word", 400)));
            Click("Next");
            // On a middle page Back and Next split the strip in halves of 160.
            AssertLayout(("Back", new Rectangle(0, 205, 160, 35), 1), ("Next", new Rectangle(160, 205, 160, 35), 0));
        }

        [Fact]
        public void TheSignaturePageAfterOthersHasBackThenCancelSkipClearAndAWideOk() {
            Open(string.Join(" ", Enumerable.Repeat("word", 400)));
            Click("Next");
            Click("Next");
            Assert.True(StringParser.IsLastPage);
            // The signature page uses slots of 53 pixels (320 / 6 in integers): Back 0, Cancel 53,
            // Skip 106, Clear 159, and OK from 212 to the edge, 108 wide, as 212 + 108 = 320. Back
            // is listed last.
            AssertLayout(
                ("Cancel", new Rectangle(53, 205, 53, 35), 2),
                ("Skip", new Rectangle(106, 205, 53, 35), 3),
                ("Clear", new Rectangle(159, 205, 53, 35), 4),
                ("OK", new Rectangle(212, 205, 108, 35), 5),
                ("Back", new Rectangle(0, 205, 53, 35), 1));
            // The signature area is the 102 rows from y 102 to 204, just above the buttons at 205.
            Assert.Equal(new Rectangle(0, 102, 320, 102), TopazHelper.SignatureRectangle);
        }

        /// <summary>
        /// Each button has its bounds and a hotspot of the same place under its key code.
        /// </summary>
        private static void AssertLayout(params (string Text, Rectangle Bounds, short HotSpot)[] layout) {
            // Text and bounds must match in the listed order, not only as sets.
            Assert.Equal(layout.Select(b => b.Text), TopazHelper.Buttons.Select(b => b.Text));
            Assert.Equal(layout.Select(b => b.Bounds), TopazHelper.Buttons.Select(b => b.Bounds));
            foreach (var button in layout) {
                // Clearing first makes each hotspot count start at 0; the corners (Left, Top) and
                // (Right - 1, Bottom - 1), Right and Bottom being exclusive, must both land in the
                // button's hotspot, giving 2, while every other hotspot stays at 0.
                TopazHelper.SigPlusNet.ClearTablet();
                Pen(new Point(button.Bounds.Left, button.Bounds.Top), true);
                Pen(new Point(button.Bounds.Right - 1, button.Bounds.Bottom - 1), true);
                Assert.Equal(2, TopazHelper.SigPlusNet.KeyPadQueryHotSpot(button.HotSpot));
                Assert.All(layout.Where(other => other.HotSpot != button.HotSpot), other => Assert.Equal(0, TopazHelper.SigPlusNet.KeyPadQueryHotSpot(other.HotSpot)));
            }
        }
    }
}
