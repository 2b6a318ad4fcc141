/*
 * Prints tokens to a named Windows printer through a System.Drawing PrintDocument, with
 * TokenDrawer drawing each page. Print makes a standalone token for a single product, numbered 1
 * of 1 with an empty sale line, and prints it at once, showing any error in a message box.
 * PrintItem queues an already built item on PrintTaskQueue. It throws straight away when no
 * printer name is set. Both use StandardPrintController, which prints without the progress dialog
 * that the default controller shows.
 */
using System;
using System.Drawing.Printing;
using System.Windows.Controls;
using ZenbeNia.Public.AppLogic;
using ZenbeNia.Public.AppLogic.Hardware.Printing;
using ZenbeNia.Public.AppLogic.Platform;
using ZenbeNia.Public.Model;
using ZenbeNia.TokenPrinting;
using ZenbeNia.Public.Model.Settings.TokenPrinting;

namespace ZenbeNia.Windows.Hardware.Printing.TokenPrinting;

internal static class TokenPrintingProcessor
{
	internal static void Print(Product p, ProductCategory productCategory, TokenSettings settings, string printerName, short copies)
	{
		try
		{
			TokenPrintItem item = new()
			{
				Product = p,
				Quantity = 1,
				SaleItem = new SaleItem(),
				Number = 1,
				NumberOf = 1,
				SaleNotes = "",
				Category = productCategory
			};

			PrintDocument pd = new()
			{
				PrintController = new StandardPrintController()
			};

			pd.PrinterSettings = new PrinterSettings()
			{
				PrinterName = printerName,
				Copies = copies,
			};

			// HasMorePages is never set, so each copy is a single page.
			pd.PrintPage += (ss, ee) =>
			{
				TokenDrawer drawer = new(settings, ee.Graphics);
				drawer.Draw(item);
			};
			
			// Orientation changes only when one of the flags is set; otherwise the printer's
			// default stays. If both flags are set, Landscape wins.
			if (settings.Settings.HasFlag(TokenSettingsFlags.Portrait) || settings.Settings.HasFlag(TokenSettingsFlags.Landscape))
			{
				pd.DefaultPageSettings.Landscape = settings.Settings.HasFlag(TokenSettingsFlags.Landscape);
			}
			
			// Printing runs on the calling thread, and errors from it or from the drawer are
			// caught below.
			pd.Print();
		}
		catch (Exception ex)
		{
			IoC.Resolve<IMessageBox>().ShowMessage("Print Error", ex.Message);
		}
	}

	internal static void PrintItem(TokenSettings settings, TokenPrintItem item, string printerName)
	{
		if (string.IsNullOrEmpty(printerName))
		{
			// The throw happens before anything is queued, so the caller gets it directly.
			throw new Exception("Printer name not set up");
		}

		// No copies or orientation are set here, unlike Print, and exceptions raised inside the
		// queued action are not caught in this method.
		PrintTaskQueue.Queue(() =>
		{
			PrintDocument pd = new()
			{
				PrintController = new StandardPrintController()
			};

			pd.PrinterSettings = new PrinterSettings()
			{
				PrinterName = printerName
			};

			pd.PrintPage += (ss, ee) =>
			{
				TokenDrawer drawer = new(settings, ee.Graphics);
				drawer.Draw(item);
			};

			pd.Print();
		});
	}
}
