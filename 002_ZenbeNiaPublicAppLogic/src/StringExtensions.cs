/*
 * Extension helpers for strings: matching against any of several characters, trimming to a length
 * or to the first line, parsing decimals, removing HTML tags and detecting emoji-like characters.
 */
using System;
using System.Linq;
using System.Text.RegularExpressions;

namespace ZenbeNia.Public.AppLogic
{
    public static class StringExtensions
    {
        /// <summary>
        /// True when the string starts with any character in prefix; an empty array gives false.
        /// </summary>
        public static bool StartsWith(this string value, char[] prefix)
        {
            return prefix.Any(p => value.StartsWith(p.ToString()));
        }

        public static bool EndsWith(this string value, char[] prefix)
        {
            return prefix.Any(p => value.EndsWith(p.ToString()));
        }

        /// <summary>
        /// A string whose length is at least length is cut to exactly length characters; null,
        /// empty and shorter strings come back unchanged.
        /// </summary>
        public static string LimitLength(this string str, int length)
        {
            if(!String.IsNullOrEmpty(str) && str.Length >= length)
            {
                return str.Substring(0, length);
            }
            return str;
        }

        /// <summary>
        /// Returns null for null or unparsable text; decimal.TryParse here uses the current
        /// culture.
        /// </summary>
        public static decimal? ToDecimal(this string text)
        {
            if (text == null)
            {
                return null;
            }

            decimal value;

            if (decimal.TryParse(text, out value))
            {
                return value;
            }

            return null;
        }

        public static string UntilNewLine(this string text)
        {
            if (string.IsNullOrEmpty(text))
            {
                return text;
            }

            // Tries CRLF, then CR, then LF, and uses the first kind found, not the earliest break
            // overall; for example, "ab\ncd\r\nx" gives "ab\ncd".
            var newLine = text.IndexOf("\r\n", StringComparison.Ordinal);

            if (newLine == -1)
            {
                newLine = text.IndexOf("\r", StringComparison.Ordinal);
            }

            if (newLine == -1)
            {
                newLine = text.IndexOf("\n", StringComparison.Ordinal);
            }

            if (newLine != -1)
            {
                return text.Substring(0, newLine);
            }

            return text;
        }

        public static string StripHtml(this string input, bool replaceNewlines)
        {
            if (replaceNewlines)
            {
                input = input.Replace("<br />", Environment.NewLine).Replace("<br>", Environment.NewLine);
            }

            // Removes everything from each < to the nearest following >, so "<b>hi</b>" becomes
            // "hi"; br tags are turned into line breaks first only when replaceNewlines is true.
            return Regex.Replace(input, "<.*?>", string.Empty);
        }

        public static bool ContainsEmoji(this string text)
        {
            if (string.IsNullOrEmpty(text))
            {
                return false;
            }
            foreach (var c in text)
            {
                // Any surrogate char, which is part of a character above U+FFFF, counts as emoji
                // and returns true at once.
                if (char.IsSurrogate(c))
                {
                    return true;
                }

                var code = char.ConvertToUtf32(text, text.IndexOf(c));
                if ((code >= 0x1F600 && code <= 0x1F64F) || // Emoticons
                    (code >= 0x1F300 && code <= 0x1F5FF) || // Misc Symbols and Pictographs
                    (code >= 0x1F680 && code <= 0x1F6FF) || // Transport and Map
                    (code >= 0x02600 && code <= 0x026FF) || // Misc symbols
                    (code >= 0x02700 && code <= 0x027BF) || // Dingbats
                    (code >= 0x0FE00 && code <= 0x0FE0F) ||
                    (code >= 0x1F900 && code <= 0x1F9FF) ||
                    (code >= 0x1FA70 && code <= 0x1FAFF))
                {
                    return true;
                }
            }

            return false;
        }

    }
}
