/*
 * Converts between hex color strings such as "#FF8000" and their integer value, in both
 * directions.
 */
using System;
using System.Linq;
using System.Net.Http;
using ZenbeNia.Public.Model;

namespace ZenbeNia.Public.Logic
{
    public class WebColorToIntColorConverter : IConverter<string, int>
    {
        public int Convert(string input)
        {
            if (string.IsNullOrEmpty(input))
            {
                return default(int);
            }

            // remove any "#" from the color, as it could come in #000000 format.
            if (input.StartsWith("#"))
            {
                input = input.Substring(1);
            }

            if (input.Length != 6)
            {
                throw new ArgumentException("Must be in format #000000", "input");
            }

            // Parsed as base-16, e.g. "FF8000" gives 16744448; non-hex characters make
            // Convert.ToInt32 throw FormatException.
            return System.Convert.ToInt32(input, 16);
        }

        public string Convert(int input)
        {
            // X6 pads to at least six uppercase digits, so 255 gives "#0000FF".
            return "#" + input.ToString("X6");
        }
    }
}
