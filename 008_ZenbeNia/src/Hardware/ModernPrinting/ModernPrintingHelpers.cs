/*
 * Builds receipt markup in a StringBuilder through extension methods that encode text and wrap it
 * in paragraphs, tables and rules carrying CSS classes, then prints that markup on a named
 * printer. Every text path ends in AppendHtmlEncoded, which encodes the text and then turns its
 * line breaks into br tags. AppendBasicStyle defines the classes the other appenders emit:
 * receipt, center, right, bold, mt-10 and line. SendToPrinterAsync passes a job to PrintTaskQueue
 * that builds a PrintDocument through CreatePrintDocument and renders the HTML with HtmlRenderer
 * in the PrintPage handler, using margins from local settings. Errors in that job are logged and
 * shown in a message box rather than rethrown.
 */
using System;
using System.Collections.Generic;
using System.Drawing.Printing;
using System.Linq;
using System.Text;
using System.Web;
using ZenbeNia.Api;
using ZenbeNia.Legacy.BusinessLogic.Logging;
using ZenbeNia.Legacy.BusinessLogic.Printing;
using ZenbeNia.Legacy.BusinessLogic.Settings;

namespace ZenbeNia.Hardware.ModernPrinting
{
    public static class ModernPrintingHelpers
    {
        /// <summary>
        /// ToUpper uses the current culture, and a null text throws here before anything is
        /// appended.
        /// </summary>
        public static void AppendHtmlEncodedUpper(this StringBuilder sb, string text)
        {
            sb.AppendHtmlEncoded(text.ToUpper());
        }

        public static void AppendHtmlEncodedUpper(this StringBuilder sb, string text, bool upper)
        {
            if (upper)
                sb.AppendHtmlEncoded(text.ToUpper());
            else
                sb.AppendHtmlEncoded(text);
        }

        /// <summary>
        /// Null or empty text appends nothing, not even a break. Otherwise the added CRLF becomes a
        /// trailing br tag once encoded.
        /// </summary>
        public static void AppendHtmlEncodedLineUpper(this StringBuilder sb, string text, bool upper)
        {
            if (string.IsNullOrEmpty(text))
                return;

            if (upper)
                sb.AppendHtmlEncoded(text.ToUpper() + "\r\n");
            else
                sb.AppendHtmlEncoded(text + "\r\n");
        }

        public static void AppendHtmlEncoded(this StringBuilder sb, string text)
        {
            // Encoding runs before the replacements so the inserted br tags are not escaped. CRLF
            // is replaced before a lone LF so "A\r\nB" gives "A<br />B" and no stray CR is left
            // behind.
            sb.Append(HttpUtility.HtmlEncode(text).Replace("\r\n", "<br />").Replace("\n", "<br />"));
        }

        public static void AppendVerticalLine(this StringBuilder sb)
        {
            sb.Append("<hr class=\"line\" />");
        }

        /// <summary>
        /// Flags are checked one by one and padded with spaces. For example, Center|Bold gives
        /// class "receipt  center  bold ". Only Center, Bold and MarginTop10 have an effect here.
        /// </summary>
        public static void AppendParagraph(this StringBuilder sb, string text, ModernPrintingFormat format = ModernPrintingFormat.None)
        {
            string style = "";

            if (format.HasFlag(ModernPrintingFormat.Center))
                style += " center ";

            if (format.HasFlag(ModernPrintingFormat.Bold))
                style += " bold ";

            if (format.HasFlag(ModernPrintingFormat.MarginTop10))
                style += " mt-10 ";

            sb.Append($"<p class=\"receipt {style}\">");
            sb.AppendHtmlEncoded(text);
            sb.Append($"</p>");
        }

        /// <summary>
        /// Each inner array becomes one row and each string one encoded cell, with no per-cell
        /// classes.
        /// </summary>
        public static void AppendTable(this StringBuilder sb, string[][] text)
        {
            sb.Append("<table width=\"100%\">");

            sb.Append("<tbody>");
            foreach (var items in text)
            {
                sb.Append("<tr>");
                foreach (var item in items)
                {
                    sb.Append("<td>");
                    sb.AppendHtmlEncoded(item);
                    sb.Append("</td>");
                }
                sb.Append("</tr>");
            }
            sb.Append("</tbody>");
            sb.Append("</table>");
        }


        /// <summary>
        /// The cast makes the call resolve to the IEnumerable overload below instead of to this
        /// params overload itself.
        /// </summary>
        public static IEnumerable<PrintTable[]> RemoveZeroes(params PrintTable[][] table) => RemoveZeroes((IEnumerable<PrintTable[]>)table);

        public static IEnumerable<PrintTable[]> RemoveZeroes(this IEnumerable<PrintTable[]> table)
        {
            // Where is deferred, so rows are tested only when the result is enumerated, and again
            // on each enumeration.
            return table.Where(t => !HasZeroes(t));
        }
        

        /// <summary>
        /// A row counts as zero when its last cell's text is exactly Finance.Format(0). This is a
        /// string comparison, so an amount formatted any other way is kept. An empty row is always
        /// kept.
        /// </summary>
        private static bool HasZeroes(PrintTable[] t)
        {
            if (t.Length == 0) return false;
            return t.Last().Text == Finance.Format(0);
        }
        /// <summary>
        /// The cast selects the IEnumerable overload so this overload does not call itself.
        /// </summary>
        public static bool AppendTable(this StringBuilder sb, params PrintTable[][] text) => sb.AppendTable((IEnumerable<PrintTable[]>)text);

        public static bool AppendTable(this StringBuilder sb, IEnumerable<PrintTable[]> text)
        {
            // With no rows, this returns false without writing any markup; otherwise it writes the
            // table and returns true.
            if (!text.Any()) return false;

            sb.Append("<table width=\"100%\">");

            sb.Append("<tbody>");
            foreach (var items in text)
            {
                sb.Append("<tr>");
                foreach (var item in items)
                {
                    // Classes are built per cell from that cell's own Format. Right is honoured
                    // here, unlike in AppendParagraph.
                    string style = "";

                    if (item.Format.HasFlag(ModernPrintingFormat.Center))
                        style += " center ";

                    if (item.Format.HasFlag(ModernPrintingFormat.Right))
                        style += " right ";

                    if (item.Format.HasFlag(ModernPrintingFormat.Bold))
                        style += " bold ";

                    sb.Append($"<td class=\"{style}\">");
                    sb.AppendHtmlEncoded(item.Text);
                    sb.Append("</td>");
                }
                sb.Append("</tr>");
            }
            sb.Append("</tbody>");
            sb.Append("</table>");

            return true;
        }

        public static void AppendHtmlNewLine(this StringBuilder sb)
        {
            sb.Append("<br />");
        }

        public static void AppendBasicStyle(this StringBuilder sb)
        {
            sb.AppendLine("<style>");
            // These rules define the class names the appenders in this class put on p, td and hr
            // elements.
            sb.AppendLine("\r\n\r\n* {\r\n                        font-family: \"Segoe UI\", Verdana, Helvetica, Sans-Serif;\r\n                    }\r\n\r\n        p.receipt {\r\n                        margin: 0 0 0 10px;\r\n                    }\r\n\r\n    div.line {\r\n                        margin-top: 10px;\r\n                        margin-bottom: 10px;\r\n                        border-bottom: 1px solid black;\r\n                        width: 100%;\r\n                    }\r\n\r\n                    .lm {\r\n                        margin-top: 5px;\r\n                        margin-bottom: 5px;\r\n                    }\r\n\r\n                    .mt-10 {\r\n                        margin-top: 20px;                        \r\n                    }\r\n\r\n\r\n                    .row-border{\r\n                        border-bottom: 1px solid black\r\n                    }\r\n\r\n                    td {\r\n                         padding: 3px 0 1px 0;\r\n                    }\r\n\r\n\r\n                    .center { \r\n                        text-align: center;\r\n                    }\r\n\r\n                    .right { \r\n                        text-align: right;\r\n                    }\r\n\r\n                    .bold { \r\n                        font-weight: bold;\r\n                    }\r\n\r\n.logo {\r\n    max-width: 80%;\r\n    max-height: 200px;\r\n}\r\n\r\nhr.line {\r\n  border: 1px solid #000;\r\n    margin: 10px 0;\r\n}\r\n\r\n\r\n");
            sb.AppendLine("</style>");
        }

        public static void SendToPrinterAsync(string printerName, string html)
        {
            // With no printer name the call returns quietly and nothing is queued or printed.
            if (string.IsNullOrEmpty(printerName))
                return;

            PrintTaskQueue.Queue(() =>
            {
                try
                {
                    var document = CreatePrintDocument(printerName);

                    document.PrintPage += (o, e) =>
                    {
                        var graphics = e.Graphics;

                        // Usable width is the page width less both configured margins. For
                        // example, 283 - 10 - 10 gives 263.
                        var pageWidth = e.PageBounds.Width - LocalSettings.Values.ModernReceiptEngineSettings.LeftMargin -
                                        LocalSettings.Values.ModernReceiptEngineSettings.RightMargin;
                        var marginX = LocalSettings.Values.ModernReceiptEngineSettings.LeftMargin;
                        var marginY = LocalSettings.Values.ModernReceiptEngineSettings.TopMargin;

                        // One dot paragraph is added for each started 40 units of BottomMargin, to
                        // pad the end of the receipt. For example, 90 gives ceil(2.25) = 3
                        // paragraphs, and 0 gives none.
                        for (int i = 0; i < Math.Ceiling((decimal)LocalSettings.Values.ModernReceiptEngineSettings.BottomMargin / 40); i++)
                        {
                            html += "<p style=\"margin-top: 10px\">.</p>";
                        }

                        // HasMorePages is never set, so everything is drawn onto a single page
                        // starting at the configured left and top margins.
                        TheArtOfDev.HtmlRenderer.WinForms.HtmlRender.RenderGdiPlus(graphics, html, marginX, marginY, pageWidth);
                    };

                    document.Print();
                }
                catch (Exception e)
                {
                    // Exceptions are caught inside the queued action, so they do not propagate out
                    // of it.
                    Log.Crititcal("Receipt error", e);
                    ErrorMessageBox.ShowAsync("Receipt Error", e.Message);
                }
            });
        }

        public static void SendToPrinterAsync(this StringBuilder sb)
        {
            // Prints the builder's current contents on the printer named in
            // ModernReceiptEngineSettings.
            SendToPrinterAsync(LocalSettings.Values.ModernReceiptEngineSettings.PrinterName, sb.ToString());
        }

        /// <summary>
        /// Picks the first paper size 283 wide and taller than 3000, in hundredths of an inch. If
        /// none matches, the printer's default paper is kept. A null entry stops the search.
        /// </summary>
        public static void GetPreferredPaper(this PrintDocument document)
        {
            if (document?.PrinterSettings?.PaperSizes == null)
                return;

            foreach (PaperSize paperSize in document.PrinterSettings.PaperSizes)
            {
                if (paperSize == null)
                    return;

                if (paperSize.Width == 283 && paperSize.Height > 3000)
                {
                    document.DefaultPageSettings.PaperSize = paperSize;
                    return;
                }
            }
        }

        /// <summary>
        /// StandardPrintController prints without the status dialog. Page margins are zeroed here
        /// because the PrintPage handler applies the configured offsets itself.
        /// </summary>
        internal static PrintDocument CreatePrintDocument(string printerName)
        {
            StandardPrintController standardPrintController = new StandardPrintController();
            PrintDocument document = new PrintDocument
            {
                PrintController = standardPrintController,
                PrinterSettings =
                {
                    PrinterName = printerName
                },
                DefaultPageSettings =
                {
                    Margins = new Margins(0,0,0,0)
                }
            };
            document.GetPreferredPaper();
            return document;
        }
    }
}
