/*
 * Prints HTML to a named Windows printer. Each copy gets a fresh PrintDocument with zero margins
 * and, when the driver offers one, a long narrow paper size, and its page is drawn with
 * HtmlRenderer inside the configured margins. Failures are logged and the user may retry.
 */
using System;
using System.Drawing.Printing;
using System.Threading.Tasks;
using ZenbeNia.Public.AppLogic;
using ZenbeNia.Public.AppLogic.Logging;
using ZenbeNia.Public.AppLogic.Platform;
using TheArtOfDev.HtmlRenderer.WinForms;

namespace ZenbeNia.Windows.Hardware.Printing.Image
{
    internal class PrinterHelper
    {
        internal static PrintDocument CreatePrintDocument(string printerName)
        {
            var printController = new StandardPrintController();
            var document = new PrintDocument()
            {
                PrintController = printController,
                PrinterSettings = { PrinterName = printerName },
                DefaultPageSettings = { Margins = new Margins(0, 0, 0, 0) }
            };
            GetPreferredPaper(document);
            return document;
        }

        internal static void GetPreferredPaper(PrintDocument document)
        {
            if (document?.PrinterSettings?.PaperSizes == null)
                return;

            foreach (PaperSize item in document.PrinterSettings.PaperSizes)
            {
                if (item == null)
                    return;

                // The first paper size exactly 283 wide and taller than 3000 (PaperSize units,
                // hundredths of an inch) is chosen. A null entry ends the search, and otherwise
                // the driver's default paper stays.
                if (item.Width == 283 && item.Height > 3000)
                {
                    document.DefaultPageSettings.PaperSize = item;
                    return;
                }
            }
        }

        internal static async Task PrintHtml(string printerName, ImagePrinterSettings settings, string html)
        {
            try
            {
                for (var i = 0; i < settings.Copies; i++)
                {
                    var document = CreatePrintDocument(printerName);
                    document.PrintPage += (s, e) =>
                    {
                        var g = e.Graphics;
                        var content = html;

                        // Appends one dotted paragraph per started 40 units of top margin. For
                        // example, TopMargin 100 gives ceil(2.5) = 3 paragraphs after the HTML.
                        for (var topMargin = 0; topMargin < Math.Ceiling((decimal) settings.TopMargin / 40); topMargin++)
                            content += "<p style=\"margin-top: 10px\">.</p>";
            
                        // Rendering width is the page width minus both side margins, and the HTML
                        // starts at the left and top margins.
                        var width = e.PageBounds.Width - settings.LeftMargin - settings.RightMargin;
                        var left = settings.LeftMargin;
                        var top = settings.TopMargin;
            
                        HtmlRender.RenderGdiPlus(g, content, left, top, width);
                    };

                    document.Print();
                }
            }
            catch (Exception e)
            {
                LogManager.Get<PrinterHelper>().Exception(nameof(PrintHtml), e);
                // Button2 is Retry. A retry restarts from the first copy, so copies printed before
                // the failure print again.
                var result = await IoC.Resolve<Public.AppLogic.Platform.IMessageBox>().ShowQuestion("Print Error", e.Message, "Cancel", "Retry", MessageBoxButtonStyle.Secondary);
                if (result == MessageBoxButton.Button2)
                    await PrintHtml(printerName, settings, html);
            }
        }
    }
}
