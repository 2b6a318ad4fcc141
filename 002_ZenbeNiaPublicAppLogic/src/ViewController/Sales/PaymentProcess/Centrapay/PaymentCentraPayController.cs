/*
 * Adds a Centrapay button to the payment screen and records a Centrapay payment on the sale when a
 * Centrapay screen reports acceptance. The button is shown only when no pay account is set and a
 * Centrapay config with a non-empty ConfigId was loaded from extended settings. A click reads the
 * entered amount and pushes either the QR or the barcode Centrapay screen, chosen by a flag kept
 * in settings. Either screen can switch to the other mode, which saves the flag and re-runs the
 * click handler. Acceptance from either screen goes through one shared handler.
 */
using System;
using System.Linq;
using ZenbeNia.Public.AppLogic.SaleManager;
using ZenbeNia.Public.AppLogic.Settings;
using ZenbeNia.Public.AppLogic.View.Sales.PaymentProcess;
using ZenbeNia.Public.AppLogic.ViewController.Sales.PaymentProcess.PaymentMethod;
using ZenbeNia.Public.AppLogic.Platform;
using ZenbeNia.Public.AppLogic.Sync;
using ZenbeNia.Public.Model;
using ZenbeNia.Public.Model.Settings.Model;

namespace ZenbeNia.Public.AppLogic.ViewController.Sales.PaymentProcess.Centrapay
{
	internal class PaymentCentraPayController : PaymentMethodControllerBase
	{
		/// <summary>
		/// Backed by the "CentraPayQr" settings key with a default of false, so the chosen mode
		/// persists between payments.
		/// </summary>
		private bool QrMode
		{
			get
			{
				return _settings.GetBool("CentraPayQr", false);
			}
			set
			{
				_settings.Save("CentraPayQr", value);
			}
		}

		private readonly PaymentController _paymentController;
		private readonly ISaleManager _saleManager;
		private readonly ISettings _settings;
		private readonly IViewService _viewService;
		/// <summary>
		/// Stays null when extended settings hold no "Centrapay" object, which keeps the button
		/// hidden in ViewWillShow.
		/// </summary>
		private readonly CentrapayConfig _centraPayConfig;

		private IPaymentView _view;

		internal PaymentCentraPayController(PaymentController paymentController, ISaleManager saleManager, ISettings settings, IViewService viewService, ISyncService syncService)
		{
			_paymentController = paymentController;
			_saleManager = saleManager;
			_settings = settings;
			_viewService = viewService;

			var extendedSettingsHelper = new ExtendedSettingsHelper(syncService);

			if (extendedSettingsHelper.TryGetObject<CentrapayConfig>("Centrapay", out var centrapayConfig))
			{
				_centraPayConfig = centrapayConfig;
			}
		}

		internal override void ViewLoaded(IPaymentView view)
		{
			_view = view;
			_view.Centrapay.Clicked += Centrapay_Clicked;
		}

		internal override void ViewWillShow()
		{
			// ViewLoaded sets the view, so no view exists to update before it has run.
			if (_view == null)
			{
				return;
			}

			_view.Centrapay.Text = "Centrapay";
			// The button is hidden while PayAccount is set, and also when the config is missing or
			// its ConfigId is empty.
			_view.Centrapay.Visible = _paymentController.PayAccount == null && _centraPayConfig != null && !string.IsNullOrEmpty(_centraPayConfig.ConfigId);
		}

		internal override void AmountChanged(bool validAmount)
		{
			if (_view == null)
			{
				return;
			}

			_view.Centrapay.Enabled = validAmount;
		}

		internal override void SplitChanged()
		{
		}

		private async void Centrapay_Clicked(object sender, EventArgs e)
		{
			var amount = await _paymentController.GetEnteredAmount();

			// With no usable amount, no Centrapay screen is pushed.
			if (!amount.HasValue)
			{
				return;
			}

			if (QrMode)
			{
				_viewService.PushViewController<CentrapayQrController>(c => {
					c.Amount = amount.Value;
					c.SplitItems = _paymentController.SplitItems?.Select(i => i.Model)
						.ToArray();
					c.Accepted = HandleCentraPayAccepted;
					// Saves the barcode mode and then re-enters the click handler, which reads the
					// amount again and pushes the barcode screen because QrMode is now false.
					c.ChangeToBarcodeMode = () => {
						QrMode = false;
						Centrapay_Clicked(sender, e);
					};
				}, true);
			}
			else
			{
				_viewService.PushViewController<CentrapayBarcodeController>(c => {
					c.Amount = amount.Value;
					c.Accepted = HandleCentraPayAccepted;
					c.SplitItems = _paymentController.SplitItems?.Select(i => i.Model)
						.ToArray();
					c.ChangeToQrMode = () => {
						QrMode = true;
						Centrapay_Clicked(sender, e);
					};
				},true);						
			}
		}

		/// <summary>
		/// The amount comes from the Centrapay screen's callback, not from the amount read at click
		/// time.
		/// </summary>
		private void HandleCentraPayAccepted(decimal amount)
		{
			Payment paymentInfo = Payment.Create(PaymentType.Centrapay, amount);
			_saleManager.AddPayment(paymentInfo);
			_paymentController.ShowPaymentReceived(new[] { paymentInfo });
		}
	}
}
