/*
 * Prints tokens for a single product to a named printer using System.Drawing printing.
 */
using ZenbeNia.Public.AppLogic.Platform;
using IoC = ZenbeNia.Public.AppLogic.IoC;
using ZenbeNia.Public.Model;
using ZenbeNia.TokenPrinting.Settings;
using System;
using System.Drawing.Printing;

namespace ZenbeNia.TokenPrinting
{
    internal static class TokenPrintingProcessor
    {
        internal static void Process(Sale sale)
        {
        }

        internal static void Print(Product p, ProductCategory productCategory, TokenSettings settings, string printerName, short copies)
        {
            try
            {
                // Outside a sale this placeholder item supplies the values: it is numbered 1 of 1,
                // and it has an empty sale line and empty sale notes.
                TokenPrintItem item = new TokenPrintItem
                {
                    Product = p,
                    Quantity = decimal.One,
                    SaleItem = new SaleItem(),
                    Number = decimal.One,
                    NumberOf = decimal.One,
                    SaleNotes = "",
                    Category = productCategory,
                };

                PrintDocument pd = new PrintDocument();
                // StandardPrintController prints without showing a progress dialog.
                pd.PrintController = new StandardPrintController();
                pd.PrinterSettings = new PrinterSettings { PrinterName = printerName, Copies = copies };
                // Every page draws the same item. HasMorePages is never set, so each copy is a
                // single page.
                pd.PrintPage += (ss, ee) =>
                {
                    TokenDrawer drawer = new TokenDrawer(settings, ee.Graphics);
                    drawer.Draw(item);
                };

                // The page orientation changes only when one of the two flags is set, and
                // Landscape takes precedence if both are set.
                if (settings.Settings.HasFlag(TokenSettingsFlags.Portrait) ||
                    settings.Settings.HasFlag(TokenSettingsFlags.Landscape))
                {
                    pd.DefaultPageSettings.Landscape = settings.Settings.HasFlag(TokenSettingsFlags.Landscape);
                }

                pd.Print();
            }
            catch (Exception e)
            {
                IoC.Resolve<IMessageBox>().ShowMessage("Print Error", e.Message);
            }
        }
    }
}
