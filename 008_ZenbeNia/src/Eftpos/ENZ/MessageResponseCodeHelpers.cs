/*
 * Turns a response code's enum name into spaced words for display.
 */
using System.Text.RegularExpressions;

namespace ZenbeNia.Eftpos.ENZ
{
    public static class MessageResponseCodeHelpers
    {
        public static string ToStringDisplay(this MessageResponseCode code)
        {
            var s = code.ToString();
            // Splits at case and letter boundaries, so TerminalIdle becomes Terminal Idle.
            var r = new Regex(@"
                (?<=[A-Z])(?=[A-Z][a-z]) |
                 (?<=[^A-Z])(?=[A-Z]) |
                 (?<=[A-Za-z])(?=[^A-Za-z])", RegexOptions.IgnorePatternWhitespace);
            return r.Replace(s, " ");
        }
    }
}
