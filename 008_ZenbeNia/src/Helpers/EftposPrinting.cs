/*
 * Prints plain-text receipts to the printer named in the modern receipt engine settings, and
 * reports whether that printer's queue can be used. IsReady asks the local print server for the
 * named queue. It treats a missing name, or any exception during the lookup, as not ready. Print
 * hands PrintTaskQueue a job that builds a print document for the same printer and draws the whole
 * receipt string into one page rectangle.
 */
using System;
using System.Printing;
using ZenbeNia.Hardware.ModernPrinting;
using ZenbeNia.Legacy.BusinessLogic.Printing;
using ZenbeNia.Legacy.BusinessLogic.Settings;

namespace ZenbeNia.Helpers
{
    public static class EftposPrinting
    {
        public static bool IsReady()
        {
            if (String.IsNullOrEmpty(LocalSettings.Values.ModernReceiptEngineSettings.PrinterName))
                return false;

            try
            {
                LocalPrintServer printServer = new LocalPrintServer();
                PrintQueue printQueue = printServer.GetPrintQueue(LocalSettings.Values.ModernReceiptEngineSettings.PrinterName);

                bool isOffline = printQueue.IsOffline;
                bool isPaperJammed = printQueue.IsPaperJammed;
                bool userInterventionRequired = printQueue.NeedUserIntervention;
                bool hasPaperProblem = printQueue.HasPaperProblem;
                bool isBusy = printQueue.IsBusy;
                bool isInError = printQueue.IsInError;
                // Of the status flags read above, only IsInError decides the result, so an offline
                // or jammed queue still counts as ready if it is not in error.
                return !isInError;
            }
            catch 
            {
                return false;
            }
        }

        public static bool Print(String receipt)
        {
            try
            {
                PrintTaskQueue.Queue(() =>
                {
                    var doc = ModernPrintingHelpers.CreatePrintDocument(LocalSettings.Values.ModernReceiptEngineSettings.PrinterName);

                    doc.PrintPage += (s, e) =>
                    {
                        // Text starts at the left and top margins and its width is the printable
                        // width less the right margin; DrawString wraps lines to this width.
                        var rect = new System.Drawing.RectangleF
                        {
                            X = LocalSettings.Values.ModernReceiptEngineSettings.LeftMargin,
                            Y = LocalSettings.Values.ModernReceiptEngineSettings.TopMargin,
                            Width = doc.DefaultPageSettings.PrintableArea.Width - LocalSettings.Values.ModernReceiptEngineSettings.RightMargin,
                            Height = doc.DefaultPageSettings.PrintableArea.Height,
                        };

                        var font = new System.Drawing.Font(System.Drawing.FontFamily.GenericMonospace, 7);
                        e.Graphics.DrawString(receipt, font, new System.Drawing.SolidBrush(System.Drawing.Color.Black), rect);
                    };
                    doc.Print();
                });
                // True means only that queuing did not throw; errors raised later inside the
                // queued job never reach this return value.
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }
    }
}
