/*
 * Runs a Centrapay payment from a scanned barcode. Each scan has its spaces removed, cancels any
 * payment already running and starts a new BarcodePayment for Amount, using the configured
 * Centrapay settings and the API client. When that payment reports acceptance, the view is popped
 * and Accepted receives the paid amount and reference. The footer switches to QR mode by popping
 * this view and calling ChangeToQrMode. Closing the view cancels and drops the current payment, so
 * any later result from it is ignored.
 */
using ZenbeNia.Public.AppLogic.Api;
using ZenbeNia.Public.AppLogic.Hardware;
using ZenbeNia.Public.AppLogic.Hardware.BarcodeScanner;
using ZenbeNia.Public.AppLogic.Payments.Centrapay;
using ZenbeNia.Public.AppLogic.Payments.Centrapay.Payment;
using ZenbeNia.Public.AppLogic.Platform;
using ZenbeNia.Public.AppLogic.SaleManager;
using ZenbeNia.Public.AppLogic.Settings;
using ZenbeNia.Public.AppLogic.Sync;
using ZenbeNia.Public.AppLogic.ViewModel;
using ZenbeNia.Public.Model;
using ZenbeNia.Public.Model.Service;
using ZenbeNia.Public.Model.Settings.Model;
using System;

namespace ZenbeNia.Public.AppLogic.ViewController.Sales.PaymentProcess.Centrapay
{
	public class CentrapayBarcodeController : BarcodeEntryController
	{
		private readonly ISyncService _syncService;
		private readonly ISaleManager _saleManager;
		private readonly ILookupService _lookupService;
		private readonly IEftposPrompt _eftposPrompt;
		private readonly ISystemSettings _systemSettings;
		private readonly IApiFunctionsAsync _apiFunctionsAsync;
		private readonly UserSession.IUserSession _userSession;
		/// <summary>
		/// Read once at construction from the extended settings under the "Centrapay" key; it stays
		/// null if that object is absent.
		/// </summary>
		private readonly CentrapayConfig? _centraPayConfig;


		/// <summary>
		/// Amount, IsPayAccountTransaction and SplitItems are set by the pushing controller and are
		/// handed to every new payment started by a scan.
		/// </summary>
		public decimal Amount { get; set; }
		public bool IsPayAccountTransaction { get; set; }
		public Action<decimal, string>? Accepted { get; set; }
		public Action? ChangeToQrMode { get; set; }

		private BarcodePayment? _payment;
		private CentrapayApiClient _api;

		public Public.Model.SaleItem[]? SplitItems { get; internal set; }

		public CentrapayBarcodeController(IViewService viewService, IMessageBox messageBox, IBarcodeScannerManager barcodeScanner,
			ISyncService syncService, ISaleManager saleManager, ILookupService lookupService, IEftposPrompt eftposPrompt, ISystemSettings systemSettings, IApiFunctionsAsync apiFunctionsAsync, UserSession.IUserSession userSession) : base(viewService, messageBox, barcodeScanner)
		{
			_syncService = syncService;
			_saleManager = saleManager;
			_lookupService = lookupService;
			_eftposPrompt = eftposPrompt;
			_systemSettings = systemSettings;
			_apiFunctionsAsync = apiFunctionsAsync;
			_userSession = userSession;

			var ext = new ExtendedSettingsHelper(syncService);

			if (ext.TryGetObject<CentrapayConfig>("Centrapay", out var config)) _centraPayConfig = config;

			_api = new CentrapayApiClient(_apiFunctionsAsync, _userSession);
		}

		protected override void ViewLoaded()
		{
			base.ViewLoaded();

			View.Title = "Centrapay";

			View.Footer.Visible = true;
			View.Footer.Text = "Change To QR";
			View.Footer.Clicked += (s, e) =>
			{
				PopViewController();
				ChangeToQrMode?.Invoke();
			};

			// A zero amount leaves nothing to charge, so the view is popped straight after
			// loading.
			if (Amount == decimal.Zero) PopViewController();
		}

		public override void ViewClosed()
		{
			base.ViewClosed();
			// Clearing _payment here makes OnAccepted drop any result that arrives from the
			// cancelled payment.
			_payment?.Cancel();
			_payment = null;
		}

		protected override void OnBarcodeScanned(string barcode)
		{
			// Scanner input may carry spaces, so "12 34 56" becomes "123456"; a null or empty
			// result is ignored.
			barcode = barcode?.Replace(" ", "").Trim();
			if (string.IsNullOrEmpty(barcode)) return;
			// Only one payment runs at a time: a rescan cancels the previous payment before
			// starting a new one.
			_payment?.Cancel();
			_payment = new BarcodePayment(_eftposPrompt, _saleManager, _lookupService, _systemSettings, _syncService,_api, _centraPayConfig!, barcode, Amount, SplitItems, OnUrlAvailable, OnAccepted, OnCancelled, IsPayAccountTransaction);
			_payment.Start();
		}

		private void OnCancelled()
		{
		}

		private void OnUrlAvailable(string url)
		{
		}

		private void OnAccepted(decimal paidAmount, string reference)
		{
			// The result can arrive after the view closed or the payment was cleared; in that case
			// nothing is popped or reported.
			if (ViewIsClosed || _payment == null) return;

			// The view is popped before the caller is told, and both happen inside UpdateUi.
			UpdateUi(() =>
			{
				PopViewController();
				Accepted?.Invoke(paidAmount, reference);
			});

		}
	}
}
