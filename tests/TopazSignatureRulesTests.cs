/*
 * Tests drive the static StringParser by setting Text, then stepping with GetNextPage and
 * GetPreviousPage while checking its page flags. Each test sets Text before paging.
 */
using System.Linq;
using FenlaRa.Signature.TopazSystems;
using Xunit;

namespace Tests {
    /// <summary>
    /// The Topaz program pages with its own limits: about 800 weighted characters a page, and an
    /// empty signature page after a last page over 400.
    /// </summary>
    public class TopazSignatureRulesTests {
        [Fact]
        public void ALongTextIsCutAtSpacesNearEightHundredCharactersWithDotsOnEveryPageButTheLast() {
            // 400 four-letter words with 399 spaces make 1999 characters, so the text needs
            // several pages.
            string text = string.Join(" ", Enumerable.Repeat("word", 400));
            StringParser.Text = text;
            Assert.True(StringParser.LengthExceedsMax);
            string first = StringParser.GetNextPage();

            Assert.EndsWith(" word...", first);
            Assert.InRange(first.Length, 800, 810);
            string rest = StringParser.GetNextPage();
            while (!StringParser.IsLastPage) {
                rest += " " + StringParser.GetNextPage();
            }
            Assert.DoesNotContain("...", rest.Substring(rest.Length - 3));
            // Rejoining the pages with single spaces and stripping the dots must give back the
            // exact input, so no word is lost or repeated at a cut.
            Assert.Equal(text, (first + " " + rest).Replace("...", ""));
        }

        [Fact]
        public void ALastPageOverFourHundredIsFollowedByAnEmptySignaturePage() {
            // 90 words give 449 characters: one page, but over 400.
            string text = string.Join(" ", Enumerable.Repeat("word", 90));
            StringParser.Text = text;

            Assert.Equal(text, StringParser.GetNextPage());
            Assert.True(StringParser.IsFirstPage);
            Assert.False(StringParser.IsLastPage);
            Assert.Equal("", StringParser.GetNextPage());
            Assert.True(StringParser.IsLastPage);
            // Stepping back from the empty signature page returns the text page.
            Assert.Equal(text, StringParser.GetPreviousPage());
        }
    }
}
