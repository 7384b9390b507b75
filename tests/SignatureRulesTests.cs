/*
 * Checks StringParser's paging and LogHelper's files directly, with no form. StringParser is
 * static: setting Text starts a new document, GetNextPage and GetPreviousPage move through it, and
 * IsFirstPage, IsLastPage and HasPreviousPage report where it stands. LogHelper writes the outcome
 * to FilePath and failures to ExceptionPath, both set by the test to a new temporary folder.
 */
using System;
using System.IO;
using System.Linq;
using FenlaRa.Signature.Ixnetec;
using Xunit;

namespace Tests {
    /// <summary>
    /// The rules the pad signature program's jobs rest on: paging the document, and the logs.
    /// </summary>
    public class SignatureRulesTests {
        /// <summary>
        /// Loops until IsLastPage, so it depends on GetNextPage setting IsLastPage once the final
        /// page has been returned; a 400-word text gives three pages.
        /// </summary>
        private static string[] Pages(string text) {
            StringParser.Text = text;
            var pages = new System.Collections.Generic.List<string>();
            while (!StringParser.IsLastPage) {
                pages.Add(StringParser.GetNextPage());
            }
            return pages.ToArray();
        }

        [Fact]
        public void AShortTextIsOnePageThatIsBothFirstAndLast() {
            StringParser.Text = "Hello world.";
            Assert.Equal("Hello world.", StringParser.GetNextPage());
            Assert.True(StringParser.IsFirstPage);
            Assert.True(StringParser.IsLastPage);
            Assert.False(StringParser.LengthExceedsMax);
        }

        [Fact]
        public void ALongTextIsCutAtSpacesWithDotsOnEveryPageButTheLast() {
            // Every page but the last ends in a whole word followed by "...", and removing the
            // dots and joining the pages with spaces gives the text back, so no word is split or
            // lost.
            string text = string.Join(" ", Enumerable.Repeat("word", 400));
            string[] pages = Pages(text);

            Assert.Equal(3, pages.Length);
            Assert.True(StringParser.LengthExceedsMax);
            Assert.All(pages.Take(2), page => Assert.EndsWith(" word...", page));
            Assert.DoesNotContain("...", pages[2]);
            Assert.Equal(text, string.Join(" ", pages.Select(page => page.Replace("...", ""))));
        }

        [Fact]
        public void ATextWithoutSpacesIsCutAtLineBreaks() {
            // Forty lines of 69 x's with no space to cut at; every non-empty page, without its
            // dots, splits into whole lines only.
            string line = new string('x', 69);
            string[] pages = Pages(string.Join("\r\n", Enumerable.Repeat(line, 40)));

            Assert.True(pages.Length > 1);
            Assert.All(pages.Where(page => page != ""), page => Assert.All(page.Replace("...", "").Split(new[] { "\r\n" }, StringSplitOptions.None), l => Assert.Equal(line, l)));
        }

        [Fact]
        public void ALongLastPageIsFollowedByAnEmptySignaturePage() {
            // A 140-word text comes back whole as one page, yet IsLastPage stays false after it
            // until an empty page has also been returned.
            string text = string.Join(" ", Enumerable.Repeat("word", 140));
            StringParser.Text = text;

            Assert.Equal(text, StringParser.GetNextPage());
            Assert.False(StringParser.IsLastPage);
            Assert.Equal("", StringParser.GetNextPage());
            Assert.True(StringParser.IsLastPage);
        }

        [Fact]
        public void GoingBackReturnsThePreviousPageUntilTheFirst() {
            // After three GetNextPage calls, going back gives the second page and then the first,
            // where IsFirstPage becomes true and HasPreviousPage false.
            StringParser.Text = string.Join(" ", Enumerable.Repeat("word", 400));
            string first = StringParser.GetNextPage();
            string second = StringParser.GetNextPage();
            StringParser.GetNextPage();

            Assert.Equal(second, StringParser.GetPreviousPage());
            Assert.False(StringParser.IsFirstPage);
            Assert.True(StringParser.HasPreviousPage);
            Assert.Equal(first, StringParser.GetPreviousPage());
            Assert.True(StringParser.IsFirstPage);
            Assert.False(StringParser.HasPreviousPage);
        }

        [Fact]
        public void TheOutcomeIsOverwrittenAndExceptionsAreAppended() {
            string folder = Programs.NewFolder();
            LogHelper.FilePath = Path.Combine(folder, "result.txt");
            LogHelper.ExceptionPath = Path.Combine(folder, "exceptions.txt");

            // WriteFailure replaces the earlier SUCCESS with Fail in the result file, while each
            // exception is added to the exception file, so both failures remain.
            LogHelper.WriteToFile("SUCCESS");
            LogHelper.WriteFailure(new Exception("first failure"));
            LogHelper.WriteFailure(new Exception("second failure"));

            Assert.Equal("Fail", File.ReadAllText(LogHelper.FilePath));
            string exceptions = File.ReadAllText(LogHelper.ExceptionPath);
            Assert.Contains("first failure", exceptions);
            Assert.Contains("second failure", exceptions);
        }
    }
}
