/*
 * Cuts text into pieces that each end at the next closing Message tag, matching lazily and across
 * line breaks; text between messages starts the next piece, and text after the last tag yields
 * none.
 */
using System.Text.RegularExpressions;

namespace ZenbeNia.Eftpos.DPS
{
    internal class XmlMessageSplitter
    {
        private static Regex regexDpsXmlMessage = new Regex(@".*?\</Message\>", RegexOptions.Singleline | RegexOptions.Compiled);

        public XmlMessageSplitter()
        {

        }

        public static string[] Split(string xmlMessage)
        {
            var matches = regexDpsXmlMessage.Matches(xmlMessage);

            var messages = new string[matches.Count];

            int i = 0;
            foreach(Match m in matches)
            {
                messages[i++] = m.Value;
            }

            return messages;
        }
    }
}
