/*
 * Handles number entry for a gift card item on top of BarcodeEntryController. A scanned or typed
 * number is checked against the gift card balance API. When the number is accepted, it is stored
 * in Item.Notes, a card is printed if the receipt printer supports it, the screen pops and Done
 * runs. The footer swaps this screen for ItemGiftCardPrintAndEmailController and passes the same
 * Item and Done. Cancelling asks for confirmation before removing the item from the sale.
 */
using ZenbeNia.Public.AppLogic.Api;
using ZenbeNia.Public.AppLogic.Hardware.BarcodeScanner;
using ZenbeNia.Public.AppLogic.Hardware.Printing;
using ZenbeNia.Public.AppLogic.Platform;
using ZenbeNia.Public.AppLogic.SaleManager;
using ZenbeNia.Public.AppLogic.Settings;
using ZenbeNia.Public.AppLogic.UserSession;
using ZenbeNia.Public.AppLogic.View;
using ZenbeNia.Public.Model;
using System;
using System.Net;

namespace ZenbeNia.Public.AppLogic.ViewController.Sales
{
    /// <summary>
    /// Takes a scanned or typed number for a new gift card and accepts it only when the balance
    /// lookup finds no card with that number.
    /// </summary>
    public class ItemGiftCardNumberController : BarcodeEntryController
    {
        private readonly IPrinterManager _printerManager;
        private readonly IApiFunctionsAsync _apiFunctionsAsync;
        private readonly ISaleManager _saleManager;
        private readonly ISettings _settings;
        private readonly IUserSession _userSession;

        public ItemGiftCardNumberController(
            IViewService viewService,
            IMessageBox messageBox,
            IBarcodeScannerManager barcodeScanner,
            IPrinterManager printerManager,
            IApiFunctionsAsync apiFunctionsAsync,
            ISaleManager saleManager,
            IUserSession userSession,
            ISettings settings) : base(viewService, messageBox, barcodeScanner)
        {
            _printerManager = printerManager;
            _apiFunctionsAsync = apiFunctionsAsync;
            _saleManager = saleManager;
            _settings = settings;
            _userSession = userSession;
        }

        public SaleItem Item { get; set; }

        public Action Done { get; set; }

        protected override void ViewLoaded()
        {
            base.ViewLoaded();

            View.Title = "Enter Gift Card Number";
            View.TitleColor = Colors.Orange;
            View.Footer.Text = "Print & Email Gift Card";
            View.Footer.Clicked += Footer_Clicked;
            View.ManualBarcode.Label = "Scan or Enter Gift Card Number";
            // Saves 1 under "GiftCard.Operation"; the print-and-email screen saves 2 under the
            // same key, so the value follows whichever screen loaded last.
            _settings.Save("GiftCard.Operation", 1);
        }

        protected override async void OnBarcodeScanned(string barcode)
        {
            try
            {
                // Spaces are stripped before the empty check, so a barcode made only of spaces
                // counts as empty.
                barcode = barcode.Replace(" ", string.Empty);

                if (string.IsNullOrEmpty(barcode))
                {
                    await MessageBox.ShowMessage("Error", "Please enter a barcode.");
                    return;
                }

                RunAsyncUiTask(async () =>
                {
                    try
                    {
                        // A successful lookup means a card with this number already exists, so the
                        // number is refused.
                        await _apiFunctionsAsync.GiftCardBalanceExtended(_userSession.CurrentSession, barcode);
                        UpdateUi(() =>
                        {
                            MessageBox.ShowMessage("Error", "Gift card number already in use.");
                        });
                    }
                    catch (Exception e) when ((e as ApiException)?.Type == ApiErrorTypes.NotFound || ((e as WebException)?.Response as HttpWebResponse)?.StatusCode == HttpStatusCode.NotFound)
                    {
                        // Only a not-found result accepts the number: an ApiException of type
                        // NotFound or a WebException carrying HTTP 404. Other failures propagate
                        // to RunAsyncUiTask, which is given the failure text.
                        UpdateUi(() =>
                        {
                            if (_printerManager.GetPrinter(TargetPrinter.Receipt)?.CanPrintGiftCard ?? false)
                            {
                                // The card prints with the new number and the item's price and
                                // message.
                                _printerManager.GetPrinter(TargetPrinter.Receipt).PrintGiftCard(TargetPrinter.Receipt, barcode, Item.Price, Item.MessageOnGiftCard);
                            }

                            Item.Notes = barcode;
                            PopViewController();
                            Done?.Invoke();
                        });
                    }
                }, "Checking barcode number", "Failed to check barcode number");
            }
            catch { }
        }

        private void Footer_Clicked(object sender, EventArgs e)
        {
            // The current screen is popped first, so the print-and-email screen replaces it rather
            // than stacking above it.
            PopViewController();
            PushViewController<ItemGiftCardPrintAndEmailController>(vc =>
            {
                vc.Item = Item;
                vc.Done = Done;
            });
        }

        protected override async void Cancel()
        {
            try
            {
                // A result of 0, paired here with "Keep", leaves both the item and the screen in
                // place.
                if (await MessageBox.ShowQuestion(
                    "Remove Gift Card", "Are you sure you want to remove this item?",
                    "Keep", "Remove", null, MessageBoxButtonStyle.Destructive) == 0)
                {
                    return;
                }

                // The item is removed from the sale before the base cancel closes the screen.
                _saleManager.RemoveItem(Item);
                base.Cancel();
            }
            catch { }
        }
    }
}
