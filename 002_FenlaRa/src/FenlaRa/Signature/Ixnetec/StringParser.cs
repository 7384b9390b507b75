/*
 * Splits the text to be signed into pages for the pad and tracks which one is shown. Setting Text
 * paginates at once: GetCharacterMax measures up to 950 weighted characters of the remaining text,
 * GetAdjustedLength pushes the cut to the next space or '\r', and every page but the last ends
 * with "...". GetNextPage and GetPreviousPage then move _currentPage over the stored pages.
 */
namespace FenlaRa.Signature.Ixnetec {
    using System.Collections.Generic;

    public static class StringParser {
        private const int Maxcharacters = 950;
        /// <summary>
        /// Weight limit for the last page; above it SplitText adds an empty page, which then
        /// becomes the signature page.
        /// </summary>
        private const int MaxcharactersSignature = Maxcharacters - 450;
        private static string _text;
        public static List<string> _parsedStrings;

        private static int _currentPage;
        private static int _currentPosition;

        public static string Text {
            get {
                return _text;
            }

            set {
                _text = value;

                _currentPosition = 0;
                // -1 means no page shown yet; the first GetNextPage moves to page 0.
                _currentPage = -1;

                _parsedStrings = new List<string>();
                SplitText();
            }
        }

        private static void SplitText() {
            while (_currentPosition < Text.Length) {
                int startPosition = _currentPosition;
                string selectedString = "";
                bool isLastPage = false;

                // get an n length sub string
                selectedString = Text.Substring(startPosition);
                TextLength maxLength = GetCharacterMax(selectedString, Maxcharacters);

                // based on the length found, fix up the length with the selected string
                maxLength.Adjusted = GetAdjustedLength(maxLength.CurrentPosition);
                selectedString = Text.Substring(startPosition, maxLength.Adjusted);
                _currentPosition += maxLength.Adjusted;

                isLastPage = startPosition + maxLength.Adjusted == Text.Length; // update flag if this is the last page

                // Trim removes the space or line break that the previous cut leaves at the start
                // of a page.
                _parsedStrings.Add(string.Format("{0}{1}", selectedString.Trim(new char[] { '\r', '\n', ' ' }), isLastPage ? "" : "..."));
                if (isLastPage && maxLength.Modified > MaxcharactersSignature) {
                    // add an additional page for the signature if the last page is near maximum allowed characters
                    _parsedStrings.Add("");
                }
            }
        }

        private static int GetAdjustedLength(int length) {
            for (; _currentPosition + length < Text.Length && (Text[_currentPosition + length] != ' ' && Text[_currentPosition + length] != '\r'); length++) {
                // loop until we hit a full word
            }

            return length;
        }

        /// <summary>
        /// Weights toward the limit: a tab counts 4, a '\r' pads its line to the next multiple of
        /// 70, and anything else counts 1; a '\r' 100 characters after the last break adds 70 − 30
        /// = 40, so that line counts 140.
        /// </summary>
        private static TextLength GetCharacterMax(string value, int maxCharacters) {
            TextLength retVal = new TextLength() {
                Length = value.Length,
                Adjusted = 0,
                Modified = 0,
                CurrentPosition = 0
            };

            int lastIndexOfBreak = 0;

            while (retVal.Modified < maxCharacters && retVal.CurrentPosition < retVal.Length) {
                if (value[retVal.CurrentPosition] == '\r') {
                    // accounts for newline conversion
                    // last line changed to a set length after break
                    int difference = 70 - (retVal.CurrentPosition - lastIndexOfBreak) % 70;
                    lastIndexOfBreak = retVal.CurrentPosition;
                    retVal.Modified += difference;
                } else if (value[retVal.CurrentPosition] == '\t') {
                    retVal.Modified += 4;
                } else {
                    retVal.Modified++;
                }

                retVal.CurrentPosition++;
            }

            // accounts for last line intervals with breaks
            if ((retVal.CurrentPosition - lastIndexOfBreak) < 25) {
                int temp = 0;
                while (temp < 30 && retVal.CurrentPosition + temp < value.Length && value[retVal.CurrentPosition] != '\r') {
                    // move forward until a '\r' is reached
                    temp++;
                    retVal.CurrentPosition++;
                }
            }

            return retVal;
        }

        public static bool LengthExceedsMax {
            get {
                return Maxcharacters < Text.Length;
            }
        }

        /// <summary>
        /// With no pages, as for empty Text, this is true while _currentPage is -1, so the form
        /// opens on the signature layout.
        /// </summary>
        public static bool IsLastPage {
            get {
                return _currentPage == _parsedStrings.Count - 1;
            }
        }

        public static bool HasPreviousPage {
            get {
                return _currentPage > 0;
            }
        }

        public static bool IsFirstPage {
            get {
                return _currentPage == 0;
            }
        }

        /// <summary>
        /// On the last page this returns an empty string and stays put.
        /// </summary>
        public static string GetNextPage() {
            if (_currentPage < _parsedStrings.Count - 1) {
                _currentPage++;

                return _parsedStrings[_currentPage];
            } else {
                return "";
            }
        }

        /// <summary>
        /// Needs _currentPage to be at least 1; at page 0 the index below is -1.
        /// </summary>
        public static string GetPreviousPage() {
            _currentPosition -= _parsedStrings[_currentPage].Length;

            var page = _parsedStrings[_currentPage - 1];
            _currentPage--;

            return page;
        }
    }

    // these needed to be in a struct
    public struct TextLength {
        public int Length {
            get;
            set;
        }

        public int Adjusted {
            get;
            set;
        }

        /// <summary>
        /// Weighted count from GetCharacterMax, compared with 950 and, for the last page, with 500.
        /// </summary>
        public int Modified {
            get;
            set;
        }

        /// <summary>
        /// Raw character count of the cut within the remainder, before GetAdjustedLength extends it
        /// into Adjusted.
        /// </summary>
        public int CurrentPosition {
            get;
            set;
        }
    }
}
