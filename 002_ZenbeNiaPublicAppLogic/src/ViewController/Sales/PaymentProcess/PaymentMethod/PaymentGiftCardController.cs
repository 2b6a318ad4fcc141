/*
 * Takes gift card payments by sending the cashier to a scan screen that charges the card on the
 * server before anything is recorded in the sale. GiftCard_Clicked gets the amount from the
 * PaymentController and rejects amounts above the current split share or failing the overpayment
 * check. It then pushes GiftCardSpendController with that amount and an Accepted callback. The
 * nested controller looks up the scanned card, charges Amount against it, reports the new balance,
 * pops itself and calls Accepted. Accepted adds a GiftVoucher payment and moves on to the split or
 * received screen, while server errors only produce messages.
 */
using System;
using System.Net;
using System.Threading.Tasks;
using ZenbeNia.Public.AppLogic.Api;
using ZenbeNia.Public.AppLogic.Controls;
using ZenbeNia.Public.AppLogic.Hardware.BarcodeScanner;
using ZenbeNia.Public.AppLogic.Platform;
using ZenbeNia.Public.AppLogic.SaleManager;
using ZenbeNia.Public.AppLogic.Settings;
using ZenbeNia.Public.AppLogic.Sync;
using ZenbeNia.Public.AppLogic.UserSession;
using ZenbeNia.Public.AppLogic.View;
using ZenbeNia.Public.AppLogic.View.Sales.PaymentProcess;
using ZenbeNia.Public.Logic;
using ZenbeNia.Public.Model;
using Newtonsoft.Json;
using ZenbeNia.Public.AppLogic.Hardware.Printing;
using IPaymentView = ZenbeNia.Public.AppLogic.View.Sales.PaymentProcess.IPaymentView;

namespace ZenbeNia.Public.AppLogic.ViewController.Sales.PaymentProcess.PaymentMethod
{
	internal class PaymentGiftCardController : PaymentMethodControllerBase
	{
		private readonly PaymentController _paymentController;
		private readonly ISyncService _syncService;
		private readonly ISaleManager _saleManager;
		private readonly IViewService _viewService;

        private IPaymentView _view;

		internal PaymentGiftCardController(PaymentController paymentController, ISyncService syncService, ISaleManager saleManager, IViewService viewService)
		{
			_paymentController = paymentController;
			_syncService = syncService;
			_saleManager = saleManager;
			_viewService = viewService;
		}

		/// <summary>
		/// Must run before ViewWillShow and AmountChanged, which use _view without a null check.
		/// </summary>
		internal override void ViewLoaded(IPaymentView view)
		{
			_view = view;

		    _view.GiftCard.Text = "Gift Card";
		    _view.GiftCard.Clicked += GiftCard_Clicked;
		}

		internal override void ViewWillShow()
        {
			// Hidden while paying an account, so this controller has no account path. Comparing
			// with true also hides the button when the business profile is null.
			_view.GiftCard.Visible = _paymentController.PayAccount == null && _syncService.BusinessProfile?.HasSetting(BusinessSettings.GiftCards) == true;
		}

		/// <summary>
		/// The empty catch discards any exception from the amount prompt or the checks in this
		/// async void handler.
		/// </summary>
		private async void GiftCard_Clicked(object sender, EventArgs e)
		{
			try
			{
				var amount = await _paymentController.GetEnteredAmount();

				if (amount == null)
					return;

                if (_paymentController.SplitPaymentRemaining != null)
                {
                    await HandleSplitPayment(amount.Value);
                    return;
                }

                // Overpayment is checked only outside splits; HandleSplitPayment checks a split
                // share against the split remaining instead.
                if (await _paymentController.IsOverpayment(amount.Value, PaymentType.GiftVoucher))
                {
                    return;
                }

				ProcessPaymentPayment(amount.Value);
			}
			catch
			{
			}
		}

        /// <summary>
        /// Assumes SplitPaymentRemaining is set, which GiftCard_Clicked checks before calling.
        /// Example: with a share of 25, an amount of 30 goes to ShowPaymentTooMuch.
        /// </summary>
        private async Task HandleSplitPayment(decimal amount)
        {
            if (amount > _paymentController.SplitPaymentRemaining.Value)
            {
                await _paymentController.ShowPaymentTooMuch(PaymentType.GiftVoucher, amount);
                return;
            }

            ProcessPaymentPayment(amount);
        }

        private void ProcessPaymentPayment(decimal amount)
        {
            // Nothing is added to the sale here; the payment is created only inside Accepted,
            // after the card has been charged.
            _viewService.PushViewController<GiftCardSpendController>(vc =>
           {
               vc.Amount = amount;
               vc.Accepted = () =>
               {
                   var payment = Payment.Create(PaymentType.GiftVoucher, amount, null);

                   _saleManager.AddPayment(payment);
                   // Split state is read when Accepted runs, not when the screen was pushed.
                   if (_paymentController.SplitPaymentRemaining != null)
                       _paymentController.OnSplitPaymentAdded(new[] { payment });
                   else
                       _paymentController.ShowPaymentReceived(new[] { payment });
               };
           }, true);
        }

		internal override void AmountChanged(bool validAmount)
		{
			// validAmount toggles only the gift card button.
			_view.GiftCard.Enabled = validAmount;
		}

		internal override void SplitChanged()
		{
		}

        /// <summary>
        /// Scan or entry screen that redeems the Amount against a card number. The card's expiry
        /// is checked before the balance is charged.
        /// </summary>
        internal class GiftCardSpendController : BarcodeEntryController
        {
            private readonly IApiFunctionsAsync _apiFunctionsAsync;
            private readonly IUserSession _userSession;
            private readonly IPrinterManager _printerManager;
            private readonly IExtendedSettingsHelper _extendedSettingsHelper;

            /// <summary>
            /// The pushing controller sets this before the screen is used; it is the sum charged to
            /// the card.
            /// </summary>
            public decimal Amount { get; internal set; }
            /// <summary>
            /// Invoked after a successful charge and pop; the error paths never invoke it.
            /// </summary>
            public Action Accepted { get; internal set; }

            public GiftCardSpendController(IViewService viewService, IMessageBox messageBox, IBarcodeScannerManager barcodeScanner, IApiFunctionsAsync apiFunctionsAsync, IUserSession userSession, IPrinterManager printerManager, IExtendedSettingsHelper extendedSettingsHelper)
                : base(viewService, messageBox, barcodeScanner)
            {
                _apiFunctionsAsync = apiFunctionsAsync;
                _userSession = userSession;
                _printerManager = printerManager;
                _extendedSettingsHelper = extendedSettingsHelper;
            }

            protected override void ViewLoaded()
            {
                base.ViewLoaded();

                View.Title = "Redeem Gift Card";
                View.ManualBarcode.Label = "Scan or Enter Card Number";
                View.Footer.Visible = false;
                View.TitleColor = Colors.Orange;
            }

            /// <summary>
            /// Runs the lookup, the expiry check and the charge inside RunAsyncUiTask, and sends
            /// every UI step through UpdateUi.
            /// </summary>
            protected override void OnBarcodeScanned(string barcode)
            {
                RunAsyncUiTask(async () =>
                {
                    try
                    {
                        // Get config
                        _extendedSettingsHelper.TryGetObject("GiftCardConfig", out GiftCardConfig giftCardConfig);
                        // When no config is stored, a default GiftCardConfig is used, so
                        // EnableGiftCardExpiry keeps its default value.
                        if (giftCardConfig == null)
                            giftCardConfig = new GiftCardConfig();

                        // The card is looked up and its expiry checked before it is charged, so an
                        // expired card is never charged.
                        var giftCard = await _apiFunctionsAsync.GiftCardBalanceExtended(_userSession.CurrentSession, barcode);
                        // The block is entered when the card has an expiry date or expiry is
                        // enabled in config. Only a non-null date earlier than now stops the
                        // payment, so an enabled config with no date on the card lets it through.
                        if (giftCard.ExpiryDate != null || giftCardConfig.EnableGiftCardExpiry)
                        {
                            // Show expired messages and return
                            if (giftCard.ExpiryDate != null && giftCard.ExpiryDate < DateTime.Now)
                            {
                                UpdateUi(() => MessageBox.ShowMessage("Gift Card Expired", "This gift card has expired on " + giftCard.ExpiryDate?.ToString("MMM dd, yyyy") + "."));
                                return;
                            }
                        }

                        // The returned card replaces the looked-up one, and its Balance is what
                        // the messages below show as the new balance.
                        giftCard = await _apiFunctionsAsync.GiftCardPaymentExtended(_userSession.CurrentSession, new GiftCardPayment { Amount = Amount, GiftCardNumber = barcode });

                        UpdateUi(async () =>
                        {
                            // Item1 of the tuple is the printer. Button2 is Print, so printing
                            // happens only when the cashier picks it.
                            var printer = _printerManager.GetPrinterSafe(TargetPrinter.Receipt);
                            if (printer.Item1.CanPrintGiftCard)
                            {
                                var answer = await MessageBox.ShowQuestion("Gift Card Accepted", "New balance: " + giftCard.Balance.Format() + Environment.NewLine + "Print gift card with updated balance?", "Don't Print", "Print");

                                if (answer == MessageBoxButton.Button2)
                                {
                                    printer.Item1.PrintGiftCard(TargetPrinter.Receipt, barcode, giftCard.Balance, giftCard.MessageOnGiftCard, giftCard.ExpiryDate, giftCard.DateSold);
                                }
                            }
                            else
                            {
                                await MessageBox.ShowMessage("Gift Card Accepted", "New balance: " + giftCard.Balance.Format());
                            }

                            // The screen pops before Accepted runs, so the payment is recorded
                            // after the spend screen has left the stack.
                            PopViewController();

                            Accepted?.Invoke();
                        });
                    }
                    catch (WebException ex)
                    {
                        // HTTP 410 Gone means the card is expired. Every other status is reported
                        // as not found or balance too low. A WebException with no response is
                        // reported as a connection problem.
                        if (ex.Response != null)
                        {
                            // The cast assumes the response is an HttpWebResponse.
                            if (((HttpWebResponse)ex.Response).StatusCode == HttpStatusCode.Gone)
                            {
                                UpdateUi(() => MessageBox.ShowMessage("Error", "The gift card is expired."));
                            }
                            else
                            {
                                UpdateUi(() => MessageBox.ShowMessage("Error", "Gift card not found or balance too low."));
                            }
                        }
                        else
                        {
                            UpdateUi(() => MessageBox.ShowMessage("Error", "Could not reach the server. Check the gift card balance before retrying."));
                        }
                    }
                    catch
                    {
                        // Any other exception gets the same message as a non-Gone HTTP error.
                        UpdateUi(() => MessageBox.ShowMessage("Error", "Gift card not found or balance too low."));
                    }
                }, "Checking barcode", "Failed to check barcode.");
            }
        }
	}
}
