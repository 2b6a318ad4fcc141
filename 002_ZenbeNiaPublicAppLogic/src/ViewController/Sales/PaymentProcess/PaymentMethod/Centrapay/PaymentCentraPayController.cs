/*
 * Adds a Centrapay button to the payment screen. The button is visible only when a Centrapay
 * config with a ConfigId exists, and enabled only while the entered amount is valid. Clicking it
 * reads the entered amount, asks for confirmation when paying an account, then pushes the QR or
 * the barcode controller according to the saved "CentraPayQr" setting. Either controller can
 * switch to the other mode, which saves the new setting and runs the click handler again. An
 * accepted payment becomes a Centrapay payment, which is either paid to the account or added to
 * the sale.
 */
using ZenbeNia.Public.AppLogic.Payments.Centrapay;
using ZenbeNia.Public.AppLogic.Platform;
using ZenbeNia.Public.AppLogic.SaleManager;
using ZenbeNia.Public.AppLogic.Settings;
using ZenbeNia.Public.AppLogic.Sync;
using ZenbeNia.Public.AppLogic.View.Sales.PaymentProcess;
using ZenbeNia.Public.AppLogic.ViewController.Sales.PaymentProcess.Centrapay;
using ZenbeNia.Public.Logic;
using ZenbeNia.Public.Model;
using ZenbeNia.Public.Model.Settings.Model;
using System.Linq;

namespace ZenbeNia.Public.AppLogic.ViewController.Sales.PaymentProcess.PaymentMethod.Centrapay
{
	internal class PaymentCentraPayController : PaymentMethodControllerBase
	{
		private readonly PaymentController _paymentController;
		private readonly ISaleManager _saleManager;
		private readonly ISettings _settings;
		private readonly IViewService _viewService;
		private readonly CentrapayConfig? _centraPayConfig;

		private IPaymentView? _view;
		private readonly IMessageBox _messageBox;

		internal PaymentCentraPayController(PaymentController paymentController, ISaleManager saleManager, ISettings settings, IViewService viewService, ISyncService syncService, IMessageBox messageBox)
		{
			_paymentController = paymentController;
			_saleManager = saleManager;
			_settings = settings;
			_viewService = viewService;
			_messageBox = messageBox;

			var ext = new ExtendedSettingsHelper(syncService);

			if (ext.TryGetObject<CentrapayConfig>("Centrapay", out var config)) _centraPayConfig = config;
		}

		/// <summary>
		/// Saved in settings, so the last chosen mode is used again on the next click.
		/// </summary>
		private bool QrMode
		{
			get => _settings.GetBool("CentraPayQr");
			set => _settings.Save("CentraPayQr", value);
		}

		internal override void ViewLoaded(IPaymentView view)
		{
			_view = view;
			_view.Centrapay.Clicked += Centrapay_Clicked;
		}

		private async void Centrapay_Clicked(object? sender, System.EventArgs e)
		{
			try
			{
				var amount = await _paymentController.GetEnteredAmount();

				// With no entered amount, nothing is pushed.
				if (amount == null) return;

				// For an account payment, choosing the first button, "Cancel", stops here.
				if (_paymentController.PayAccount != null && await _messageBox.ShowQuestion("Pay Account", $"Are you sure you want to pay {Finance.Format(amount.Value)} to the account with Centrapay?", "Cancel", "Pay Account", MessageBoxButtonStyle.Secondary) == ZenbeNia.Public.AppLogic.Platform.MessageBoxButton.Button1) return;

				if (QrMode)
				{
					_viewService.PushViewController<CentrapayQrController>(c =>
					{
						c.Amount = amount.Value;
						// Only the models of the split items are passed; without a split,
						// SplitItems stays null.
						c.SplitItems = _paymentController.SplitItems?.Select(i => i.Model).ToArray();
						c.Accepted = HandleCentraPayAccepted;
						c.IsPayAccountTransaction = _paymentController.PayAccount != null;
						c.ChangeToBarcodeMode = () =>
						{
							// The new mode is saved first so that the rerun handler pushes the
							// barcode controller; the rerun asks for the amount and the account
							// confirmation again.
							QrMode = false;
							Centrapay_Clicked(sender, e);
						};
					});
					return;
				}

				// barcode
				_viewService.PushViewController<CentrapayBarcodeController>(c =>
				{
					c.Amount = amount.Value;
					c.Accepted = HandleCentraPayAccepted;
					c.IsPayAccountTransaction = _paymentController.PayAccount != null;
					c.SplitItems = _paymentController.SplitItems?.Select(i => i.Model).ToArray();
					c.ChangeToQrMode = () =>
					{
						// Same switch in reverse: saving QR mode first makes the rerun push the QR
						// controller.
						QrMode = true;
						Centrapay_Clicked(sender, e);
					};
				});
			}
			catch
			{
			}
		}

		internal override void ViewWillShow()
		{
			if (_view == null) return;

			_view.Centrapay.Text = "Centrapay";
			// The button stays hidden when the config is missing or its ConfigId is null or empty.
			_view.Centrapay.Visible = _centraPayConfig != null && !string.IsNullOrEmpty(_centraPayConfig.ConfigId);
		}

		private void HandleCentraPayAccepted(decimal amount, string Id)
		{
			var payment = Public.Model.Payment.Create(PaymentType.Centrapay, amount, Id);

			// For an account payment, the payment goes to AccountPaid and is not added to the
			// sale.
			if (_paymentController.PayAccount != null)
			{
				// The amount reported by Centrapay is replaced by the currently entered amount,
				// which is awaited synchronously.
				payment.Amount = _paymentController.GetEnteredAmount().GetAwaiter().GetResult().Value; //we are just doing this for the check
				_paymentController.AccountPaid(payment);
				return;
			}

			// Otherwise the payment joins the sale, and the received screen is shown for this
			// payment alone.
			_saleManager.AddPayment(payment);
			_paymentController.ShowPaymentReceived(new[] { payment });
		}

		internal override void AmountChanged(bool validAmount)
		{
			if (_view == null) return;

			_view.Centrapay.Enabled = validAmount;
		}

		internal override void SplitChanged()
		{
		}
	}
}
