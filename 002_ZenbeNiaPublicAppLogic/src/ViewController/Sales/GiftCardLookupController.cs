/*
 * Looks up a gift card from a scanned or typed number and shows either its transaction history or
 * its balance, depending on the History flag. Each scan goes through OnBarcodeScanned, which runs
 * the chosen lookup as an async UI task. Each lookup calls the API with the current user session
 * and reports any failure as a not-found message. For a balance, the receipt printer is checked,
 * and if it can print gift cards the user is offered a reprint.
 */
using System;
using System.Linq;
using ZenbeNia.Public.AppLogic.View;
using ZenbeNia.Public.AppLogic.Api;
using System.Threading.Tasks;
using ZenbeNia.Public.AppLogic.Helpers;
using ZenbeNia.Public.AppLogic.Platform;
using ZenbeNia.Public.AppLogic.UserSession;
using ZenbeNia.Public.AppLogic.Hardware.BarcodeScanner;
using ZenbeNia.Public.AppLogic.Hardware.Printing;

namespace ZenbeNia.Public.AppLogic.ViewController.Sales
{
  public class GiftCardLookupController : BarcodeEntryController
  {
		private readonly IApiFunctionsAsync _apiFunctionsAsync;
    private readonly IUserSession _userSession;
    private readonly IPrinterManager _printerManager;

    /// <summary>
    /// The caller sets this before the view loads: ViewLoaded reads it for the title, and every
    /// scan reads it to choose which lookup runs.
    /// </summary>
    public bool History
    {
      get;
      internal set;
    }

    public GiftCardLookupController(
			IViewService viewService, 
			IMessageBox messageBox, 
			IBarcodeScannerManager barcodeScanner, 
			IApiFunctionsAsync apiFunctionsAsync,
      IUserSession userSession,
      IPrinterManager printerManager)
			: base(viewService, messageBox, barcodeScanner)
		{
			_apiFunctionsAsync = apiFunctionsAsync;
      _userSession = userSession;
      _printerManager = printerManager;
		}

		protected override void ViewLoaded()
		{
			base.ViewLoaded();

      View.Title = History ? "Gift Card History Lookup" : "Gift Card Balance Lookup";
			View.ManualBarcode.Label = "Scan or Enter Card Number";
			View.Footer.Visible = false;
			View.TitleColor = Colors.Orange;
		}

		protected override void OnBarcodeScanned(string barcode)
		{
			try
			{
        RunAsyncUiTask(async () =>
				{
          if (History)
          {
            await LookupHistory(barcode);
          }
          else
          {
            await LookupValue(barcode);
          }
				}, "Checking barcode", "Failed to check barcode", null, null, false);
			}
			catch { }
		}

    private async Task LookupHistory(string barcode)
    {
      try
      {
        var history = await _apiFunctionsAsync.GiftCardHistory(_userSession.CurrentSession, barcode);
        // Builds one line per entry, such as local time - action - formatted amount, and the lines
        // are joined with newlines into a single message.
        var entries = history.Select(h => $"{h.DateUtc.ToLocalTimeUnsafe()} - {h.Action} - {Logic.Finance.Format(h.Amount)}");

        await MessageBox.ShowMessage("Gift Card History", string.Join(Environment.NewLine, entries));
      }
      catch
      {
        // Any exception from the API call or the message ends here, so the same not-found text
        // appears whatever the cause.
        UpdateUi(() => MessageBox.ShowMessage("Error", "Gift card not found"));
      }
    }

    private async Task LookupValue(string barcode)
    {
      Model.GiftCard value;

      try
      {
        value = await _apiFunctionsAsync.GiftCardBalanceExtended(_userSession.CurrentSession, barcode);

        // Runs the printer check and the dialogs through UpdateUi once the balance has arrived, so
        // value is already assigned when the lambda reads it.
        UpdateUi(async () =>
        {
          var printer = _printerManager.GetPrinterSafe(TargetPrinter.Receipt);

          if (printer.Item1.CanPrintGiftCard)
          {
            var b = await MessageBox.ShowQuestion("Gift Card Balance", Logic.Finance.Format(value.Balance), "Ok", "Reprint");

            // Button2 is the Reprint choice, which prints the card again on the receipt printer
            // with its stored message, expiry and sale date.
            if (b == MessageBoxButton.Button2)
            {
              printer.Item1.PrintGiftCard(TargetPrinter.Receipt, barcode, value.Balance, value.MessageOnGiftCard, value.ExpiryDate, value.DateSold);
            }
          }
          else
          {
            await MessageBox.ShowMessage("Gift Card Balance", Logic.Finance.Format(value.Balance));
          }
        });
      }
      catch
      {
        UpdateUi(() => MessageBox.ShowMessage("Error", "Gift card not found"));
      }
    }
  }
}
