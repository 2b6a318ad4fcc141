/*
 * Shows a Centrapay QR code for Amount and waits for the customer to pay it. Each time the view is
 * shown, any running QrPayment is cancelled and a new one is started. Its URL callback puts the QR
 * on the view and, when enabled, on the customer display. Its accepted callback clears that
 * display, pops the view and passes the amount and reference to Accepted. Cancel and the footer
 * both pop the view, and the footer then calls ChangeToBarcodeMode. Unloading cancels and drops
 * the payment, and _closed stops busy-indicator updates after the view has closed.
 */
using System;
using ZenbeNia.Public.AppLogic.Api;
using ZenbeNia.Public.AppLogic.Hardware;
using ZenbeNia.Public.AppLogic.Hardware.CustomerDisplay;
using ZenbeNia.Public.AppLogic.Payments.Centrapay;
using ZenbeNia.Public.AppLogic.Payments.Centrapay.Payment;
using ZenbeNia.Public.AppLogic.Platform;
using ZenbeNia.Public.AppLogic.SaleManager;
using ZenbeNia.Public.AppLogic.Settings;
using ZenbeNia.Public.AppLogic.Sync;
using ZenbeNia.Public.AppLogic.View;
using ZenbeNia.Public.Model;
using ZenbeNia.Public.Model.Service;
using ZenbeNia.Public.Model.Settings.Model;

namespace ZenbeNia.Public.AppLogic.ViewController.Sales.PaymentProcess.Centrapay
{
	internal class CentrapayQrController : ViewControllerBase<IQrView>
	{
		private readonly ISyncService _syncService;
		private readonly ISaleManager _saleManager;
		private readonly ILookupService _lookupService;
		private readonly IEftposPrompt _eftposPrompt;
		private readonly ISystemSettings _systemSettings;
		private readonly ICustomerDisplayManager _customerDisplayManager;
		private readonly IApiFunctionsAsync _apiFunctionsAsync;
		private readonly UserSession.IUserSession _userSession;
		private readonly CentrapayConfig? _centraPayConfig;
		
		public bool IsPayAccountTransaction { get; set; }

		/// <summary>
		/// Set in ViewClosed; OnCancelled and OnIsBusyChanged check it so they do not change the
		/// busy indicator of a closed view.
		/// </summary>
		private bool _closed;
		private CentrapayApiClient _api;
		private QrPayment? _payment;

		public decimal Amount { get; set; }

		public Action<decimal, string>? Accepted { get; set; }
		public Action? ChangeToBarcodeMode { get; set; }

		public Public.Model.SaleItem[]? SplitItems { get; internal set; }

		public CentrapayQrController(IViewService viewService, IMessageBox messageBox, ISyncService syncService, ISaleManager saleManager, ILookupService lookupService, IEftposPrompt eftposPrompt, ISystemSettings systemSettings, ICustomerDisplayManager customerDisplayManager, IApiFunctionsAsync apiFunctionsAsync, UserSession.IUserSession userSession) : base(viewService, messageBox)
		{
			_syncService = syncService;
			_saleManager = saleManager;
			_lookupService = lookupService;
			_eftposPrompt = eftposPrompt;
			_systemSettings = systemSettings;
			_customerDisplayManager = customerDisplayManager;
			_apiFunctionsAsync = apiFunctionsAsync;
			_userSession = userSession;

			var ext = new ExtendedSettingsHelper(syncService);

			if (ext.TryGetObject<CentrapayConfig>("Centrapay", out var config)) _centraPayConfig = config;

			_api = new CentrapayApiClient(_apiFunctionsAsync, _userSession);
		}

		protected override void ViewLoaded()
		{

			View.Cancel.Clicked += (s, e) =>
			{
				PopViewController();
				// The QR on the customer display is cleared separately from popping this view.
				HideCduQr();
			};
			View.Footer.Text = "Change To Barcode";
			View.Footer.Clicked += (s, e) =>
			{
				PopViewController();
				ChangeToBarcodeMode?.Invoke();
			};
		}

		public override void ViewDidShow()
		{
			base.ViewDidShow();

			// The payment starts on every ViewDidShow, so showing the view again replaces the
			// running payment with a new one and a new QR.
			SetViewLabel("Generating QR");
            _payment?.Cancel();
            _payment = new QrPayment(_eftposPrompt, _saleManager, _lookupService, _systemSettings, _syncService, _api, _centraPayConfig!, Amount, SplitItems, OnUrlAvailable, OnAccepted, OnCancelled, IsPayAccountTransaction);
			_payment.Start();
		}

		private void OnCancelled()
		{
			UpdateUi(() =>
			{
				// The customer display is cleared even when the view has closed; only the
				// busy-indicator change is skipped.
				HideCduQr();
				if (_closed) return;
				View.Busy.Visible = false;
			});
		}

		public override void ViewUnloaded()
		{
			base.ViewUnloaded();

			// Clearing _payment makes OnAccepted and OnUrlAvailable ignore callbacks from the
			// cancelled payment.
			_payment?.Cancel();
			_payment = null;
		}

		private void OnAccepted(decimal paidAmount, string reference)
		{
			// _payment is null once the view has unloaded, so an acceptance arriving after that is
			// dropped.
			if (_payment == null) return;

			UpdateUi(() =>
			{
				HideCduQr();
				PopViewController();
				Accepted?.Invoke(paidAmount, reference);
			});
		}

		private void HideCduQr()
		{
			if (_customerDisplayManager.IsEnabled) _customerDisplayManager.Selected.ClearQr();
		}

		private void OnUrlAvailable(string url)
		{
			if (_payment == null) return;

			// The label goes through its own UpdateUi call, separate from the QR update below.
			SetViewLabel("Waiting For Customer...");
			UpdateUi(() =>
			{
				View.ShowQr(url);
				// The same URL is shown on the customer display with a scan prompt, but only when
				// a display is enabled.
				if (_customerDisplayManager.IsEnabled) _customerDisplayManager.Selected.ShowQr(url, "Please Scan To Complete Payment");
			});
		}

		private void SetViewLabel(string label)
		{
			UpdateUi(() =>
			{
				View.Label.Text = label;
			});
		}

		protected override void OnIsBusyChanged()
		{
			base.OnIsBusyChanged();
			if (_closed) return;
			UpdateUi(() =>
			{
				View.Busy.Visible = IsBusy;
			});
		}

		public override void ViewClosed()
		{
			_closed = true;
			base.ViewClosed();
		}

		public override void ViewWillShow()
		{
			base.ViewWillShow();

			View.Title = "Centrapay";
		}
	}
}
