/*
 * Turns receipt HTML into compact monospace HTML for receipt printers, and prints settlement
 * receipts as text or HTML according to the receipt type in the response. PrintSettlementReceipt
 * sends HTML receipts through CleanHtmlForPrinter and text receipts straight to the printer.
 */
using System;
using System.Net;
using System.Text.RegularExpressions;
using ZenbeNia.Eftpos.Jalrera.Model.Response;
using ZenbeNia.Public.AppLogic.Hardware.Printing;

namespace ZenbeNia.Eftpos.Jalrera
{
    internal static class JalreraPrintHelper
    {
        public static string CleanHtmlForPrinter(string html)
        {
            // Null, empty or whitespace input comes back unchanged, without the body wrapper.
            if (string.IsNullOrWhiteSpace(html))
            {
                return html;
            }

            try
            {
                // Entities are decoded before the tag patterns run, so encoded markup such as
                // "&lt;style&gt;" is also stripped.
                string output = WebUtility.HtmlDecode(html);

                // Lazy matches remove each head, style and script block separately, so text
                // between two style blocks survives. Attribute removal matches only double-quoted
                // values: class="x" is removed but class='x' stays.
                output = Regex.Replace(output, "<head[\\s\\S]*?>[\\s\\S]*?<\\/head>", string.Empty, RegexOptions.IgnoreCase);
                output = Regex.Replace(output, "<style[\\s\\S]*?>[\\s\\S]*?<\\/style>", string.Empty, RegexOptions.IgnoreCase);
                output = Regex.Replace(output, "<script[\\s\\S]*?>[\\s\\S]*?<\\/script>", string.Empty, RegexOptions.IgnoreCase);
                output = Regex.Replace(output, "\\s+(?:class|id)\\s*=\\s*\"[^\"]*\"", string.Empty, RegexOptions.IgnoreCase);
                output = Regex.Replace(output, "\\s+style\\s*=\\s*\"[^\"]*\"", string.Empty, RegexOptions.IgnoreCase);
                output = Regex.Replace(output, "<!--([\\s\\S]*?)-->", string.Empty, RegexOptions.IgnoreCase);

                // Normalize common unicode spaces and remove repeated inline spaces, but preserve line breaks.
                output = output.Replace('\u00A0'.ToString(), " ");
                output = output.Replace('\u2002'.ToString(), " ");
                output = output.Replace('\u2003'.ToString(), " ");
                output = Regex.Replace(output, "[ \t\u000B\u000C]{2,}", " ");
                // Whitespace between adjacent tags is dropped, newlines included, so "</p>\n  <p>"
                // becomes "</p><p>".
                output = Regex.Replace(output, ">\\s+<", "><", RegexOptions.Singleline);

                // Collapse repeated newlines.
                output = Regex.Replace(output, "(\\r?\\n){2,}", "\n", RegexOptions.Singleline);

                // Always apply monospace printer-friendly styling.
                return $"<html><body style=\"font-size:11px; font-weight:bold; line-height:1.0; font-family:monospace, 'Courier New', monospace;\">{output}</body></html>";
            }
            catch
            {
                // Any exception falls back to the original input, not to the partly cleaned text.
                return html;
            }
        }

        /// <summary>
        /// Returns silently when either argument is null, when no printer is set for the target, or
        /// when that printer cannot print text. A ReceiptType other than 1 or 2 prints nothing.
        /// </summary>
        public static void PrintSettlementReceipt(IPrinterManager printerManager, TargetPrinter target, MerchantResponseData response)
        {
            if (printerManager == null || response == null)
            {
                return;
            }

            var printer = printerManager.GetPrinterOrNone(target);
            if (printer == null || !printer.CanPrintText)
            {
                return;
            }

            // ReceiptType == 2 indicates text receipt.
            if (response.ReceiptType == 2)
            {
                // Text receipts are sent as received, without cleaning.
                printer.PrintText(target, response.ReceiptData);
                return;
            }

            // ReceiptType == 1 indicates HTML receipt.
            if (response.ReceiptType == 1)
            {
                var html = CleanHtmlForPrinter(response.ReceiptData);
                printer.PrintHtml(target, html);
            }
        }
    }
}
