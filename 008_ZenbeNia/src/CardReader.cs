/*
 * Cleans a raw card-reader string by dropping one leading character when the data starts with the
 * configured prefix, then one trailing "\n", one trailing "\r", and one trailing character when
 * the data ends with the configured suffix.
 */
using System;

namespace ZenbeNia
{
    internal static class CardReader
    {
        public static string TrimRawData(string data)
        {
            if (string.IsNullOrEmpty(data))
                return data;
            if (!string.IsNullOrEmpty(Properties.Settings.Default.CardReaderPrefix) && data.StartsWith(Properties.Settings.Default.CardReaderPrefix)) data = data.Substring(1);
            // The newline is removed before the carriage return, so an input ending in "\r\n"
            // loses both. Only then can the suffix check see the real last character, e.g.
            // ";1234?\r\n" with prefix ";" and suffix "?" becomes "1234".
            if (data.EndsWith("\n")) data = data.Substring(0, data.Length - 1);
            if (data.EndsWith("\r")) data = data.Substring(0, data.Length - 1);
            if (!string.IsNullOrEmpty(Properties.Settings.Default.CardReaderSuffix) && data.EndsWith(Properties.Settings.Default.CardReaderSuffix)) data = data.Substring(0, data.Length - 1);
            return data;
        }
    }
}
