/*
 * Prints tokens for sale items and for single products, using settings stored as JSON under the
 * "TokenPrinting" extended setting. Process skips sale items already flagged as printed, has
 * TokenGenerator turn the rest into print items, passes each one to PrintItem and then flags its
 * sale item. PrintItem and Print both build a PrintDocument whose page handler draws the item with
 * TokenDrawer. PrintItem runs this through PrintTaskQueue, while Print runs it directly with a
 * copy count and an optional orientation. Both entry points log errors and show them in a message
 * box rather than rethrowing.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using System.Linq;
using ZenbeNia.BackgroundSync;
using ZenbeNia.Helpers;
using Newtonsoft.Json;
using ZenbeNia.Legacy.BusinessLogic.Settings;
using ZenbeNia.Legacy.BusinessLogic.Printing;
using ZenbeNia.Legacy.BusinessLogic.Logging;
using ZenbeNia.Legacy.BusinessLogic;
using ZenbeNia.TokenPrinting.Settings;
using System.Windows.Controls;

namespace ZenbeNia.TokenPrinting
{
    static class TokenPrintingProcessor
    {
        internal static void Process(Sale sale)
        {
            var value = ExtendedSettings.GetValue("TokenPrinting", string.Empty);
            // With no setting or no items there is nothing to print; the JSON is parsed only after
            // this check.
            if (string.IsNullOrEmpty(value) || sale.Items == null)
                return;

            try
            {
                var settings = JsonConvert.DeserializeObject<TokenSettings>(value);

                // The TokensPrinted flag stops a sale that is processed twice from printing the
                // same items again.
                var items = sale.Items.Where(si => !si.GetSetting(SaleItemSettings.TokensPrinted)).ToArray();

                var generator = new TokenGenerator(settings);
                var printItems = generator.Generate(sale.Notes, items, ProductSync.Products.AllItems.ToArray());

                foreach (var item in printItems)
                {
                    PrintItem(settings, item, LocalSettings.Values.TokenPrinter.Name);
                    // The flag is set as soon as PrintItem returns, which is once the job has been
                    // handed to the queue, not once it has printed. If PrintItem throws because
                    // the printer name is missing, the loop ends, leaving earlier items flagged
                    // and later ones unflagged.
                    item.SaleItem.SetSetting(SaleItemSettings.TokensPrinted, true);
                }
            }
            catch (Exception ex)
            {
                Log.Crititcal("Token print error", ex);
                ErrorMessageBox.ShowAsync("Print Error", ex.Message);
            }
        }

        /// <summary>
        /// Prints a token for a product outside any sale, using a blank SaleItem and numbering it 1
        /// of 1.
        /// </summary>
        internal static void Print(Product p, TokenSettings settings, string printerName, short copies)
        {
            TokenPrintItem item;
            try
            {
                item = new TokenPrintItem
                {
                    Product = p,
                    Quantity = 1,
                    SaleItem = new SaleItem(),
                    Number = 1,
                    NumberOf = 1,
                    SaleNotes = "",
                };

                // StandardPrintController prints without the progress dialog that PrintDocument
                // otherwise shows.
                var doc = new PrintDocument()
                {
                    PrintController = new StandardPrintController(),
                    PrinterSettings = new PrinterSettings()
                    {
                        PrinterName = printerName,
                        Copies = copies
                    },
                };

                doc.PrintPage += (ss, ee) =>
                {
                    var drawer = new TokenDrawer(settings, ee.Graphics);
                    drawer.Draw(item);
                };

                // Orientation changes only when a flag asks for it; if both flags are set,
                // Landscape wins.
                if (settings.Settings.HasFlag(TokenSettingsFlags.Portrait) || settings.Settings.HasFlag(TokenSettingsFlags.Landscape))
                {
                    doc.DefaultPageSettings.Landscape = settings.Settings.HasFlag(TokenSettingsFlags.Landscape);
                }

                doc.Print();
            }
            catch (Exception ex)
            {
                Log.Crititcal("Print error", ex);
                ErrorMessageBox.ShowAsync("Print Error", ex.Message);
            }
        }

        static void PrintItem(TokenSettings settings, TokenPrintItem item, string printerName)
        {
            // Thrown before anything is queued, so the exception reaches the caller's catch.
            if (string.IsNullOrEmpty(printerName))
                throw new Exception("Printer name not set up");

            PrintTaskQueue.Queue(() =>
            {
                var doc = new PrintDocument()
                {
                    PrintController = new StandardPrintController(),
                    PrinterSettings = new PrinterSettings()
                    {
                        PrinterName = printerName,
                    },
                };

                
                doc.PrintPage += (ss, ee) =>
                {
                    var drawer = new TokenDrawer(settings, ee.Graphics);
                    drawer.Draw(item);
                };

                doc.Print();
            });
        }
    }

    /// <summary>
    /// One token to draw: the product, its quantity, the sale item it came from, its position
    /// (Number of NumberOf) and the sale's notes.
    /// </summary>
    public class TokenPrintItem
    {
        public Product Product { get; set; }
        public decimal Quantity { get; set; }
        public SaleItem SaleItem { get; internal set; }
        public decimal Number { get; internal set; }
        public decimal NumberOf { get; internal set; }
        public string SaleNotes { get; internal set; }
    }
}
