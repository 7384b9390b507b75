/*
 * Splits the text into pages for the pad. Each page holds about 800 weighted characters, is
 * extended so it ends on a space or carriage return, and gets "..." unless it is the last. A
 * static page index is walked by GetNextPage and GetPreviousPage.
 */
using System.Collections.Generic;

namespace FenlaRa.Signature.TopazSystems
{
	public static class StringParser
	{
		private const int Maxcharacters = 800;
		private const int MaxcharactersSignature = 400;
		private static string _text;
		public static List<string> _parsedStrings;

		private static int _currentPage = 0;
		private static int _currentPosition = 0;

		public static string Text
		{
			get { return _text; }
			set
			{
				_text = value;

				_currentPosition = 0;
				// Starts at -1 so the first GetNextPage returns page 0. For empty text the list
				// stays empty, and page -1 counts as the last page.
				_currentPage = -1;
				_parsedStrings = new List<string>();

				SplitText();
			}
		}

		private static void SplitText()
		{
			while (_currentPosition < Text.Length)
			{
				var previousPosition = _currentPosition;
				var str = "";
				var isLastPosition = false;

				str = Text.Substring(previousPosition);
				// The cut point is measured on the remaining text. _currentPosition still equals
				// previousPosition until after GetAdjustedLength, which relies on that.
				var maxLength = GetCharacterMax(str, Maxcharacters);
				maxLength.Adjusted = GetAdjustedLength(maxLength.CurrentPosition);

				str = Text.Substring(previousPosition, maxLength.Adjusted);

				_currentPosition += maxLength.Adjusted;
				isLastPosition = (previousPosition + maxLength.Adjusted) == Text.Length;

				_parsedStrings.Add(string.Format("{0}{1}", str.Trim(new char[] { '\r', '\n', ' ' }), isLastPosition ? "" : "..."));
				// If the final chunk weighs over 400, an empty page is appended and becomes the
				// last page. The signature page's text area is only 3/7 of the height, so this
				// keeps its text short.
				if (isLastPosition && maxLength.Modified > MaxcharactersSignature)
				{
					_parsedStrings.Add("");
				}
			}
		}

		private static int GetAdjustedLength(int length)
		{
			// Grows the cut until it reaches a space or carriage return. With "abc def" and length
			// 2, it stops at 3, the space, so no word is split.
			while (_currentPosition + length < Text.Length && !(Text[_currentPosition + length] == ' ' || Text[_currentPosition + length] == '\r'))
			{
				length += 1;
			}

			return length;
		}

		private static TextLength GetCharacterMax(string value, int maxCharacters)
		{
			TextLength tl = new TextLength() { Length = value.Length, Adjusted = 0, Modified = 0, CurrentPosition = 0 };
			var last = 0;
			while (tl.Modified < maxCharacters && tl.CurrentPosition < tl.Length)
			{
				if (value[tl.CurrentPosition] == '\r')
				{
					// A carriage return counts as the rest of a 70-wide line since the previous
					// one. At 30 characters past the last, 70 - 30 = 40 is added.
					var difference = 70 - ((tl.CurrentPosition - last) % 70);
					last = tl.CurrentPosition;
					tl.Modified += difference;
				}
				else if (value[tl.CurrentPosition] == '\t')
				{
					tl.Modified += 4;
				}
				else
				{
					tl.Modified += 1;
				}
				tl.CurrentPosition += 1;
			}

			// If the cut falls fewer than 25 characters after the last carriage return, it
			// advances up to 30 more characters, stopping at a carriage return.
			if (tl.CurrentPosition - last < 25)
			{
				var x = 0;
				while (x < 30 && (tl.CurrentPosition + x < value.Length && value[tl.CurrentPosition] != '\r'))
				{
					x++;
					tl.CurrentPosition += 1;
				}
			}
			return tl;
		}

		public static bool LengthExceedsMax
		{
			get
			{
				return Maxcharacters < Text.Length;
			}
		}

		public static bool IsLastPage
		{
			get
			{
				return _currentPage == _parsedStrings.Count - 1;
			}
		}

		public static bool HasPreviousPage
		{
			get
			{
				return _currentPage > 0;
			}
		}

		public static bool IsFirstPage
		{
			get
			{
				return _currentPage == 0;
			}
		}

		public static string GetNextPage()
		{
			if (_currentPage < _parsedStrings.Count - 1)
			{
				_currentPage += 1;
				return _parsedStrings[_currentPage];
			}
			return "";
		}

		public static string GetPreviousPage()
		{
			// Needs _currentPage above 0. Back is only offered when IsFirstPage is false.
			_currentPosition -= _parsedStrings[_currentPage].Length;
			var str = _parsedStrings[_currentPage - 1];
			_currentPage -= 1;
			return str;
		}
	}

	public struct TextLength
	{
		public int Length { get; set; }
		public int Adjusted { get; set; }
		public int Modified { get; set; }
		public int CurrentPosition { get; set; }
	}
}
