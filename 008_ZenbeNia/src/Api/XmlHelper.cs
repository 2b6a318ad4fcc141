/*
 * Typed readers over the child elements of an API reply node. Inner fetches the text, and each
 * Safe method parses it with the invariant culture and falls back instead of throwing. A null
 * node, a missing child or unparsable text gives, by method, an empty string, 0 (or the given
 * default), null, false or DateTime.MinValue.
 */
using System;
using System.Globalization;
using System.Xml;

namespace ZenbeNia.Api
{
    /// <summary>
    /// Reads child elements of the XML API's replies; a missing or unreadable element gives the default.
    /// </summary>
    public static class XmlHelper
    {
        /// <summary>
        /// A null name reads the node's own text; a null node or a missing child gives null.
        /// </summary>
        private static string Inner(XmlNode node, string name) => (name == null ? node : node?[name])?.InnerText;

        public static string SafeInnerText(XmlNode node, string name) => Inner(node, name) ?? string.Empty;

        public static int SafeInnerInt(XmlNode node, string name, int defaultValue = 0) => SafeInnerNullableInt(node, name) ?? defaultValue;

        /// <summary>
        /// "12" gives 12, while "12.5" or an empty text gives null; NumberStyles.Integer allows a
        /// sign and surrounding spaces.
        /// </summary>
        public static int? SafeInnerNullableInt(XmlNode node, string name) =>
            int.TryParse(Inner(node, name), NumberStyles.Integer, CultureInfo.InvariantCulture, out var v) ? v : (int?)null;

        public static decimal SafeInnerDecimal(XmlNode node, string name) => SafeInnerNullableDecimal(node, name) ?? 0;

        /// <summary>
        /// NumberStyles.Number takes thousands separators and a point whatever the machine culture,
        /// so "1,234.50" reads as 1234.50.
        /// </summary>
        public static decimal? SafeInnerNullableDecimal(XmlNode node, string name) =>
            decimal.TryParse(Inner(node, name), NumberStyles.Number, CultureInfo.InvariantCulture, out var v) ? v : (decimal?)null;

        /// <summary>
        /// "1" and "true" (any case) are true.
        /// </summary>
        public static bool SafeInnerBool(XmlNode node, string name)
        {
            var text = Inner(node, name);
            // Any other text, such as "yes", "0" or empty, is false.
            return text == "1" || string.Equals(text, "true", StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>
        /// The name defaults to null so the node's own text can be read; failure gives
        /// DateTime.MinValue rather than throwing.
        /// </summary>
        public static DateTime SafeInnerDateTime(XmlNode node, string name = null) =>
            DateTime.TryParse(Inner(node, name), CultureInfo.InvariantCulture, DateTimeStyles.None, out var v) ? v : DateTime.MinValue;
    }
}
