/*
 * Runs the payment screen for the current sale. It sets up the view and sends amount entry and
 * button presses either to the EFTPOS handling in this class or to the six payment-method
 * controllers it creates. It also tracks split payments by people or by items. Split state is held
 * in SplitPaymentRemaining, the two people-split lists and _splitItems. While
 * SplitPaymentRemaining is non-null, each payment goes through OnSplitPaymentAdded, which reduces
 * it and decides whether to finish, move to the next person or cancel the split. Setting
 * PayAccount switches the screen to paying a customer's charge account, so EFTPOS results go to
 * AccountPaid instead of the sale.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Newtonsoft.Json;
using ZenbeNia.Public.AppLogic.Api;
using ZenbeNia.Public.AppLogic.CashDrawerBalance;
using ZenbeNia.Public.AppLogic.Controls;
using ZenbeNia.Public.AppLogic.Helpers;
using ZenbeNia.Public.AppLogic.Hardware;
using ZenbeNia.Public.AppLogic.Hardware.CashDrawer;
using ZenbeNia.Public.AppLogic.Hardware.EftposContracts;
using ZenbeNia.Public.AppLogic.Hardware.Printing;
using ZenbeNia.Public.AppLogic.Logging;
using ZenbeNia.Public.AppLogic.Payments;
using ZenbeNia.Public.AppLogic.Payments.Centrapay;
using ZenbeNia.Public.AppLogic.Platform;
using ZenbeNia.Public.AppLogic.SaleManager;
using ZenbeNia.Public.AppLogic.Settings;
using ZenbeNia.Public.AppLogic.Sync;
using ZenbeNia.Public.AppLogic.UserSession;
using ZenbeNia.Public.AppLogic.View.Sales.PaymentProcess;
using ZenbeNia.Public.AppLogic.ViewController.Sales.PaymentProcess.PaymentMethod;
using ZenbeNia.Public.AppLogic.ViewController.Sales.PaymentProcess.PaymentMethod.Centrapay;
using ZenbeNia.Public.AppLogic.ViewModel;
using ZenbeNia.Public.Logic;
using ZenbeNia.Public.Model;
using ZenbeNia.Public.Model.Service;
using PaymentType = ZenbeNia.Public.Model.PaymentType;

namespace ZenbeNia.Public.AppLogic.ViewController.Sales.PaymentProcess
{
	public class PaymentController : ViewControllerBase<IPaymentView>
	{
		/// <summary>
		/// Only read when handed to PaymentReceivedController in the Payment[] overload of
		/// ShowPaymentReceived.
		/// </summary>
		public XchangeITHelper XchangeITHelper { private get; set; }
		/// <summary>
		/// Set in ViewClosed and checked by the customer-changed handler, so a closed screen is not
		/// redrawn.
		/// </summary>
		internal bool ViewIsClosed { get; private set; }
		private readonly ISaleManager _saleManager;
		private readonly IMessageBox _messageBox;
		private readonly ICashDrawerManager _cashDrawer;
		private readonly ISyncService _syncService;
		private readonly IEftposService _eftposService;
		private readonly IDeviceInfo _deviceInfo;
		private readonly IApiFunctionsAsync _apiFunctionsAsync;
		private readonly IUserSession _userSession;
		private readonly IPrinterManager _printerManager;
		private readonly ICashDrawerBalancer _cashDrawerBalancer;
		private readonly ILookupService _lookupService;
		/// <summary>
		/// Each controller receives ViewLoaded, ViewWillShow, AmountChanged and SplitChanged calls
		/// in list order. HandlePayAllParameter finds the cash and account controllers here by
		/// type.
		/// </summary>
		private readonly List<PaymentMethodControllerBase> _paymentMethods;
		private readonly CentrapayApiClient _centrapayApiClient;
		/// <summary>
		/// Computed once at construction. It needs both the Eftpos and EftposWithCash payment
		/// methods in the business profile and cash-out support from the EFTPOS service.
		/// </summary>
		private readonly bool _allowCashOut;
		/// <summary>
		/// Built from the Sale object held by the sale manager at construction. It decides whether
		/// EFTPOS is blocked for some products.
		/// </summary>
		private readonly PaymentDisabledProcess _eftposDisabled;

		/// <summary>
		/// Queue of per-person amounts. The first entry is the person now paying, and it moves to
		/// _peopleSplitPaymentsCompleted once that person is done.
		/// </summary>
		public readonly List<decimal> PeopleSplitPaymentsRemaining = new List<decimal>();
		private readonly List<decimal> _peopleSplitPaymentsCompleted = new List<decimal>();
		/// <summary>
		/// Null when no item split is active. A non-null list marks an item split in
		/// RefreshSplitUi, UpdatePaidAmount and OnSplitPaymentAdded.
		/// </summary>
		private List<ItemSplitItemViewModel> _splitItems;
		private readonly ILogger _logger = LogManager.Get<PaymentController>();

		/// <summary>
		/// Null means no split is active. Otherwise it holds the amount still owed for the current
		/// person or item selection.
		/// </summary>
		public decimal? SplitPaymentRemaining { get; private set; }
		public CustomerDetails CustomerAccountDetails { get; private set; }
		/// <summary>
		/// When non-empty, ViewWillShow shows this text in the split message area and hides the
		/// cancel-split button.
		/// </summary>
		public string Message { get; set; }
		private CurrencyInput _priceCurrencyInput;

		private bool _loadingCustomerDetails;

		public event EventHandler LoadingCustomerDetailsChanged;

		public bool LoadingCustomerDetails
		{
			get => _loadingCustomerDetails;
			// Raises the event on every assignment, even when the value does not change.
			private set
			{
				_loadingCustomerDetails = value;
				LoadingCustomerDetailsChanged?.Invoke(this, EventArgs.Empty);
			}
		}

		/// <summary>
		/// Returns a new list holding the same view models, so callers cannot add or remove entries
		/// in the controller's own list.
		/// </summary>
		public List<ItemSplitItemViewModel> SplitItems => _splitItems?.ToList();

		/// <summary>
		/// Null when no item split is active. It is passed to the EFTPOS disabled-product check.
		/// </summary>
		public List<SaleItem> SplitItemsModel => _splitItems?.Select(i => i.Model).ToList();

		public Customer PayAccount { get; internal set; }

		public PaymentType? PayAll { get; internal set; }

		public PaymentController
		(
			ISaleManager saleManager,
			IMessageBox messageBox,
			ICashDrawerManager cashDrawer,
			ISyncService syncService,
			IViewService viewService,
			IEftposService eftposService,
			IDeviceInfo deviceInfo,
			ISettings settings,
			IApiFunctionsAsync apiFunctionsAsync,
			IUserSession userSession,
			IPrinterManager printerManager,
			ICashDrawerBalancer cashDrawerBalancer,
			ILookupService lookupService,
			CentrapayApiClient centrapayApiClient
		) : base(viewService, messageBox)
		{
			_saleManager = saleManager;
			_messageBox = messageBox;
			_cashDrawer = cashDrawer;
			_syncService = syncService;
			_eftposService = eftposService;
			_deviceInfo = deviceInfo;
			_apiFunctionsAsync = apiFunctionsAsync;
			_userSession = userSession;
			_printerManager = printerManager;
			_cashDrawerBalancer = cashDrawerBalancer;
			_lookupService = lookupService;

			// Every method controller receives this controller so it can call back into
			// GetEnteredAmount, IsOverpayment, OnSplitPaymentAdded and the other internal members.
			_paymentMethods = new List<PaymentMethodControllerBase>
			{
				new PaymentCashController(this, syncService, saleManager, messageBox, cashDrawer, lookupService),
				new PaymentCustomController(this, syncService, saleManager, messageBox),
				new PaymentGiftCardController(this, syncService, saleManager, viewService),
				new PaymentCentraPayController(this, saleManager, settings, viewService, syncService, messageBox),
				new PaymentAccountController(this, saleManager, messageBox, syncService, viewService, lookupService),
				new PaymentLoyaltyController(this, saleManager, messageBox, syncService)
			};
			_centrapayApiClient = centrapayApiClient;
			_allowCashOut = _syncService.BusinessProfile.HasPaymentMethod(PaymentMethods.Eftpos)
				&& _syncService.BusinessProfile.HasPaymentMethod(PaymentMethods.EftposWithCash)
				&& _eftposService.AllowsCashOut;

			_eftposDisabled = new PaymentDisabledProcess(saleManager.Sale, lookupService, PaymentType.Eftpos);
		}

		/// <summary>
		/// The method is async void, and the empty catch swallows any exception so it does not
		/// escape into the view's event loop.
		/// </summary>
		public override async void ViewWillShow()
		{
			try
			{
				base.ViewWillShow();
				View.Amount.Label = "Amount";
				View.Amount.KeyboardType = TextBoxKeyboard.Decimal;
				View.Amount.Hint = Finance.FormatWithoutCurrency(0.00M);
				View.Eftpos.Text = "EFTPOS";
				View.Eftpos.Visible = _syncService.BusinessProfile.HasPaymentMethod(PaymentMethods.Eftpos);
				var eftposOptions = new List<ContextMenuItem>();
				// The Secondary option needs both a visible EFTPOS button and a secondary
				// terminal. The MOTO option depends only on the current terminal. The context menu
				// is attached only if at least one option exists.
				if (View.Eftpos.Visible && _eftposService.Secondary != null)
				{
					eftposOptions.Add(new ContextMenuItem("Secondary", () => EftposSelected(false, true)));
				}

				if (_eftposService.Current.AllowsMoto)
				{
					eftposOptions.Add(new ContextMenuItem("MOTO", EftposMoto));
				}

				if (eftposOptions.Count > 0)
				{
					View.Eftpos.AllowClicked = true;
					View.Eftpos.ContextMenu = eftposOptions;
				}

				View.EftposWithCash.Text = "EFTPOS + Cash";
				View.EftposWithCash.Visible = _allowCashOut && PayAccount == null;
				// Resumes an active split when the screen reappears. A people split takes
				// precedence over an item split.
				if (PeopleSplitPaymentsRemaining.Count > 0)
				{
					GetNextPeopleSplitAmount();
				}
				else if (_splitItems != null)
				{
					RefreshSplitUi();
				}

				foreach (var method in _paymentMethods)
				{
					method.ViewWillShow();
				}

				// Awaited before UpdatePaidAmount so that customer details, if fetched, arrive
				// before the amount and buttons are refreshed.
				await LoadAccountLoyaltyValues();

				UpdatePaidAmount();

				if (PayAccount != null)
				{
					View.Title = PayAccount.Name + " Account Payment";
					View.Amount.Label = "Amount";
				}

				if (!string.IsNullOrEmpty(Message))
				{
					View.SplitMessage.Visible = true;
					View.SplitMessage.Text = Message;
					View.CancelSplit.Visible = false;
				}

				// This is a one-shot request from the sale manager. The flag is cleared before
				// EFTPOS starts so it fires only once.
				if (_saleManager.PayWithEftpos)
				{
					_saleManager.PayWithEftpos = false;
					DoSafe(() => EftposSelected(false, false));
				}
			}
			catch
			{ }
		}

		/// <summary>
		/// Collects a card number and then a four-character expiry through two chained prompts. It
		/// then reads the entered amount and runs the normal EFTPOS path with zero cash out on the
		/// primary terminal. The card number is only checked for being non-empty.
		/// </summary>
		private void EftposMoto()
		{
			var textEntry = new TextEntryFlags
			{
				Title = "Enter Card Number",
				SubTitle = "MOTO Payment",
				Keyboard = TextBoxKeyboard.Integer,
				Hint = "0000 0000 0000 0000",
				CanCancel = true,
				AllowBlank = false,
			};

			ViewService.ShowTextEntry(textEntry, async cardNumber =>
			{
				if (string.IsNullOrEmpty(cardNumber))
				{
					await MessageBox.ShowMessage("Error", "Card number invalid, plase try again.");
					return;
				}

				var textEntry2 = new TextEntryFlags
				{
					Title = "Enter Expiry Date",
					SubTitle = "MOTO Payment",
					Keyboard = TextBoxKeyboard.Integer,
					Hint = "MMYY",
					CanCancel = true,
					AllowBlank = false,
				};

				ViewService.ShowTextEntry(textEntry2, async expiryDate =>
				{
					if (string.IsNullOrEmpty(expiryDate) || expiryDate.Length != 4)
					{
						await MessageBox.ShowMessage("Error", "Date invalid, plase try again.");
						return;
					}

					var amount = await GetEnteredAmount();
					if (amount == null)
					{
						return;
					}

					await EftposSelected_AfterCashOut(amount.Value, 0.00M, false, cardNumber, expiryDate);
				});
			});
		}

		/// <summary>
		/// Fetches charge and loyalty details for the sale's customer at most once, because a
		/// non-null CustomerAccountDetails stops any refetch. Nothing is fetched for account
		/// payments, when neither the loyalty nor the account button is visible, or when the
		/// customer cannot be found.
		/// </summary>
		private async Task LoadAccountLoyaltyValues()
		{
			if (PayAccount != null)
			{
				return;
			}

			if (!View.Loyalty.Visible && !View.Account.Visible)
			{
				return;
			}

			if (!_saleManager.Sale.CustomerId.HasValue)
			{
				return;
			}

			if (CustomerAccountDetails != null)
			{
				return;
			}

			var customer = _lookupService.LookupCustomer(_saleManager.Sale.CustomerId.Value);

			if (customer == null)
			{
				return;
			}

			try
			{
				LoadingCustomerDetails = true;
				CustomerAccountDetails = await _apiFunctionsAsync.CustomerDetails(_userSession.CurrentSession, customer.Id, false, customer.ChargeAccountTimeLimitType);

				// Stores the fetched balances locally for the sale's customer.
				_syncService.UpdateLoyaltyAccountBalances(_saleManager.Sale.CustomerId.Value, CustomerAccountDetails);

				_onCustomerLoad?.Invoke();
				return;
			}
			catch
			{
				// Any failure of the fetch or the local update runs the failure callback, and the
				// finally block clears the loading flag in both cases.
				_onCustomerLoadFail?.Invoke();
			}
			finally
			{
				LoadingCustomerDetails = false;
			}
		}

		public override void ViewClosed()
		{
			base.ViewClosed();
			ViewIsClosed = true;
		}

		/// <summary>
		/// Amount buttons are built from the split remainder if a split is active, otherwise from
		/// the sale remainder, after cash rounding. They appear only when the profile enables smart
		/// cash amounts, at least one amount exists and the sale itself still has a positive
		/// remainder.
		/// </summary>
		private void RefreshSmartCashButtons()
		{
			var remaining = _saleManager.Sale.RemainingAmount();

			var amounts = PaymentDisplay.GetAmounts(Finance.CashRound(SplitPaymentRemaining ?? remaining, _syncService.BusinessProfile));

			if (PayAccount != null)
			{
				View.HideAmountButtons();
			}
			else if (_syncService.BusinessProfile.HasPaymentMethod(PaymentMethods.CashSmartAmounts) && amounts.Length > 0 && remaining > 0)
			{
				View.ShowAmountButtons(amounts);
			}
			else
			{
				View.HideAmountButtons();
			}
		}

		/// <summary>
		/// Wires the view events. F2 does the same as the EFTPOS button. The item and people split
		/// labels are shorter on Android.
		/// </summary>
		protected override void ViewLoaded()
		{
			View.Title = "Pay";

			View.Amount.Changed += (s, e) => AmountChanged();

			View.Eftpos.Clicked += (s, e) => DoSafe(() => EftposSelected(false));
			View.EftposWithCash.Clicked += (s, e) => DoSafe(() => EftposSelected(true));
			View.F2Pressed += (s, e) => DoSafe(() => EftposSelected(false));
			View.Cancel.Clicked += (s, e) => Cancel();
			View.EscapePressed += (s, e) => Cancel();
			View.ItemSplit.Text = _deviceInfo.Platform == Platforms.Android ? "Item Split" : "Items";
			View.ItemSplit.Clicked += (s, e) => ItemSplit();
			View.PeopleSplit.Text = _deviceInfo.Platform == Platforms.Android ? "Split" : "People";
			View.PeopleSplit.Clicked += (s, e) => PeopleSplit();
			View.CancelSplit.Clicked += (s, e) => CancelSplit();
			View.CancelSplit.Text = "Cancel";

			foreach (var method in _paymentMethods)
			{
				method.ViewLoaded(View);
			}

			View.SplitMessage.Visible = false;
			View.CancelSplit.Visible = false;
			View.PeopleSplit.Visible = View.ItemSplit.Visible = true;

			_saleManager.CustomerChanged += _saleManager_CustomerChanged;

			_priceCurrencyInput = CurrencyInput.AttachIfEnabled(View.Amount);
			// Runs last, after every payment method has had ViewLoaded with this view.
			HandlePayAllParameter();
		}

		/// <summary>
		/// Set only by HandlePayAllParameter for account payments. They are invoked from
		/// LoadAccountLoyaltyValues once the customer fetch succeeds or fails.
		/// </summary>
		private Action
			_onCustomerLoad,
			_onCustomerLoadFail;

		/// <summary>
		/// For Cash, fills in the full remaining amount and selects cash at once. For Account,
		/// defers selection until customer details arrive and shows a busy message until then. Any
		/// other value shows an error without awaiting it.
		/// </summary>
		private void HandlePayAllParameter()
		{
			if (PayAll == null)
			{
				return;
			}

			if (PayAll == PaymentType.Cash)
			{
				View.Amount.Text = Finance.FormatWithoutCurrency(_saleManager.Sale.RemainingAmount());
				_paymentMethods.OfType<PaymentCashController>().FirstOrDefault()?.CashSelected();
				return;
			}

			if (PayAll == PaymentType.Account)
			{
				_onCustomerLoad = () =>
				{
					UpdateUi(() => {
						View.Amount.Text = Finance.FormatWithoutCurrency(_saleManager.Sale.RemainingAmount());
						_paymentMethods.OfType<PaymentAccountController>().FirstOrDefault()?.AccountSelected();
						View.HideBusyMessage();
					});
				};
				_onCustomerLoadFail = () =>
				{
					UpdateUi(View.HideBusyMessage);
				};

				View.ShowBusyMessage("Waiting For Customer Details");
				return;
			}

			MessageBox.ShowMessage("Error", $"Unknown PayAll value ({PayAll})");
		}

		public override void ViewUnloaded()
		{
			// Unsubscribing means the sale manager's event no longer references this controller
			// after unload.
			_saleManager.CustomerChanged -= _saleManager_CustomerChanged;
			base.ViewUnloaded();
		}

		private void _saleManager_CustomerChanged(object sender, EventArgs e)
		{
			if (ViewIsClosed)
			{
				return;
			}

			UpdateUi(UpdatePaidAmount);
		}

		/// <summary>
		/// The quantity screen calls StartPeopleSplit with the chosen number of people.
		/// </summary>
		private void PeopleSplit()
		{
			PushViewController<PeopleSplitQuantityController>(vc =>
			{
				vc.Complete = StartPeopleSplit;
			}, animated: true);
		}

		private void ItemSplit()
		{
			PushViewController<ItemSplitController>(vc =>
			{
				vc.ItemsAccepted = SetSplitItems;
			}, animated: true);
		}

		/// <summary>
		/// The split amount is the sum of each item's PayTotal. For example, items of 12.50 and
		/// 7.50 give 20.00. The method controllers are then notified before the UI is refreshed.
		/// </summary>
		private void SetSplitItems(List<ItemSplitItemViewModel> si)
		{
			_splitItems = si;
			SplitPaymentRemaining = _splitItems.Sum(i => i.PayTotal);

			foreach (var method in _paymentMethods)
			{
				method.SplitChanged();
			}

			RefreshSplitUi();

			UpdatePaidAmount();
		}

		/// <summary>
		/// Text that does not parse gives null, and the lifted comparisons are then false. The
		/// EFTPOS buttons are enabled only for amounts from just above zero up to 99,999,999.99.
		/// </summary>
		private void AmountChanged()
		{
			var amount = this.View.Amount.Text.ToDecimal();
			var enable = amount > 0.00M && amount <= 99999999.99M;
			View.Eftpos.Enabled = enable;
			View.EftposWithCash.Enabled = enable;

			foreach (var method in _paymentMethods)
			{
				method.AmountChanged(enable);
			}
		}

		/// <summary>
		/// Returns null after showing an error when the text does not parse or is zero or negative.
		/// Callers stop on null.
		/// </summary>
		internal async Task<decimal?> GetEnteredAmount()
		{
			var amount = this.View.Amount.Text.ToDecimal();

			if (!amount.HasValue || amount <= 0.00M)
			{
				await MessageBox.ShowMessage("Error", "Please enter an amount greater than zero.");
				return null;
			}

			return amount.Value;
		}

		/// <summary>
		/// The cash-out screen is used only when it is requested and allowed. Otherwise the
		/// purchase goes ahead with zero cash out. The secondary flag is forwarded as the backup
		/// argument.
		/// </summary>
		private async void EftposSelected(bool showCashOut, bool secondary = false)
		{
			try
			{
				var amount = await GetEnteredAmount();

				if (amount == null)
				{
					return;
				}

				if (showCashOut && _allowCashOut)
				{
					PushViewController<CashOutController>(vc => vc.Accepted = async cashOut => await EftposSelected_AfterCashOut(amount.Value, cashOut, secondary), true);
				}
				else
				{
					await EftposSelected_AfterCashOut(amount.Value, 0.00m, secondary);
				}
			}
			catch
			{
			}
		}

		/// <summary>
		/// The checks run in a fixed order: disabled products, then split payment, then
		/// overpayment, then the terminal call. The disabled-product retry re-enters this method
		/// after HandleDisabledPayment has set split items, so the second pass takes the split
		/// branch.
		/// </summary>
		private async Task EftposSelected_AfterCashOut(decimal amount, decimal cashOut, bool backup, string cardNumber = null, string cardExpiry = null)
		{
			if (_eftposDisabled.IsDisabled(SplitItemsModel))
			{
				await HandleDisabledPayment(_eftposDisabled, async () => await EftposSelected_AfterCashOut(amount, cashOut, backup, cardNumber, cardExpiry));
				return;
			}

			if (SplitPaymentRemaining != null)
			{
				await HandleEftposSplitPayment(amount, cashOut, cardNumber, cardExpiry);
				return;
			}

			if (await IsOverpayment(amount, PaymentType.Eftpos))
			{
				return;
			}

			// MOTO is used only when both card fields are present and the terminal allows it. In
			// every other case a normal purchase is made.
			if (!string.IsNullOrEmpty(cardNumber) && !string.IsNullOrEmpty(cardExpiry) && _eftposService.Current.AllowsMoto)
			{
				DoSafe(() => _eftposService.Current.Moto(amount, cardNumber, cardExpiry, HandleEftposAccepted));

			}
			else
			{
				DoSafe(() => _eftposService.Purchase(amount, cashOut, HandleEftposAccepted, backup));
			}
		}

		/// <summary>
		/// In account mode the EFTPOS total is recorded against the account. Otherwise the customer
		/// is told any cash out to hand over, and the payment is added to the sale before the
		/// received screen opens.
		/// </summary>
		private void HandleEftposAccepted(EftposAmount a)
		{
			View.UpdateUi(async () => {
				if (PayAccount != null)
				{
					AccountPaid(Payment.Eftpos(a.Total, a.Reference));
					return;
				}

				if (a.CashOut > 0.00M)
				{
					await MessageBox.ShowMessage($"Give Cash Out", $"Please give customer {Finance.Format(a.CashOut)}.");
				}

				ShowPaymentReceived(_saleManager.AddEftposPayment(a));
			});
		}

		/// <summary>
		/// The amount may not exceed the split remainder. For example, with 20.00 remaining and
		/// 25.00 entered, the field is reset to 20.00 and an error is shown. Results return through
		/// OnSplitPaymentAdded. Purchases here pass false for the backup flag.
		/// </summary>
		private async Task HandleEftposSplitPayment(decimal amount, decimal cashOut, string cardNumber = null, string cardExpiry = null)
		{
			if (SplitPaymentRemaining != null && amount > SplitPaymentRemaining.GetValueOrDefault())
			{
				View.Amount.Text = Finance.FormatWithoutCurrency(SplitPaymentRemaining.Value);
				await _messageBox.ShowMessage("Error", $"Amount cannot exceed split payment of {Finance.Format(SplitPaymentRemaining.Value)}.");
				return;
			}

			if (!string.IsNullOrEmpty(cardNumber) && !string.IsNullOrEmpty(cardExpiry) && _eftposService.Current.AllowsMoto)
			{
				DoSafe(() => _eftposService.Current.Moto(amount, cardNumber, cardExpiry, (EftposAmount r) =>
					{
						View.UpdateUi(() => OnSplitPaymentAdded(_saleManager.AddEftposPayment(r)));
					}));
			}
			else
			{
				DoSafe(() => _eftposService.Purchase(amount, cashOut, r => View.UpdateUi(() => OnSplitPaymentAdded(_saleManager.AddEftposPayment(r))), false));
			}
		}

		public void OnSplitPaymentAdded(Tuple<Payment[], SaleItem> payment)
		{
			OnSplitPaymentAdded(payment.Item1, null, payment.Item2);
		}

		/// <summary>
		/// Subtracts the payments and any rounding payment from the split remainder. A rounding
		/// payment of any type other than CashRounding throws. A fully paid sale always ends the
		/// flow. Otherwise a positive split remainder keeps the current split open, and a zero or
		/// negative one either advances people, settles the items or cancels the split.
		/// </summary>
		public void OnSplitPaymentAdded(Payment[] payment, Payment roundingPayment = null, SaleItem paymentItem = null)
		{
			SplitPaymentRemaining -= payment.Sum(p => p.Amount);

			if (roundingPayment != null)
			{
				if (roundingPayment.Type != PaymentType.CashRounding)
				{
					throw new ArgumentException(nameof(roundingPayment));
				}

				SplitPaymentRemaining -= roundingPayment.Amount;
			}

			if (_saleManager.Sale.RemainingAmount() == 0.00M)
			{
				// No more payments
				if (_splitItems != null)
				{
					ShowSplitPaymentReceived(payment, paymentItem, _splitItems);
				}
				else if (PeopleSplitPaymentsRemaining.Count > 0)
				{
					_peopleSplitPaymentsCompleted.Add(PeopleSplitPaymentsRemaining.First());
					PeopleSplitPaymentsRemaining.RemoveAt(0);
					ShowSplitPaymentReceived(payment, paymentItem);
				}
				else
				{
					View.UpdateUi(() => ShowPaymentReceived(payment, paymentItem));
				}

				return;
			}

			if (SplitPaymentRemaining > 0.00M)
			{
				// With cash rounding to 0.05, a small leftover on a person's share counts as paid.
				// For example, a share of 3.33 paid with 3.30 cash leaves 0.03, which is below
				// 0.9, so the next person starts.
				if (payment.Any(p => p.Type == PaymentType.Cash) && _syncService.BusinessProfile.HasPaymentMethod(PaymentMethods.CashRoundTo05) && SplitPaymentRemaining < 0.9M && PeopleSplitPaymentsRemaining.Count > 0)
				{
					ShowSplitPaymentReceived(payment);
					MoveToNextPersonSplit();
				}
				else
				{
					RefreshSplitUi();
					UpdatePaidAmount();
				}
				return;
			}

			if (PeopleSplitPaymentsRemaining.Count > 0)
			{
				ShowSplitPaymentReceived(payment);
				MoveToNextPersonSplit();
				return;
			}

			// Split item paid for
			if (_splitItems != null)
			{
				// Adds each item's PayingFor quantity to its paid count and saves, so later item
				// splits see what has already been paid.
				foreach (var payingItem in _splitItems)
				{
					payingItem.Model.SetPaid(payingItem.Model.GetPaid() + payingItem.PayingFor);
				}

				_saleManager.SaveProgress();

				ShowSplitPaymentReceived(payment, paymentItem, _splitItems);
				CancelSplit();
				return;
			}

			// Cancel split
			CancelSplit();
		}

		/// <summary>
		/// Moves the current person's amount to the completed list, then loads the next amount, or
		/// cancels the split if none remain.
		/// </summary>
		private void MoveToNextPersonSplit()
		{
			_peopleSplitPaymentsCompleted.Add(PeopleSplitPaymentsRemaining.First());
			PeopleSplitPaymentsRemaining.RemoveAt(0);

			GetNextPeopleSplitAmount();
			RefreshSplitUi();
		}

		/// <summary>
		/// Account payments skip this check. For sales, an amount above the sale's remainder resets
		/// the field to that remainder and shows an error.
		/// </summary>
		internal async Task<bool> IsOverpayment(decimal amount, PaymentType paymentType)
		{
			if (PayAccount == null && amount > _saleManager.Sale.RemainingAmount())
			{
				await ShowPaymentTooMuch(paymentType, _saleManager.Sale.RemainingAmount());
				return true;
			}

			return false;
		}

		public async Task ShowPaymentTooMuch(PaymentType paymentType, decimal amount)
		{
			View.Amount.Text = Finance.FormatWithoutCurrency(amount);
			await _messageBox.ShowMessage("Error", $"{PaymentDisplay.TypeToString(paymentType, _syncService.BusinessProfile)} amount cannot be more than sale.");
		}

		/// <summary>
		/// Clears any split before opening the received screen.
		/// </summary>
		internal async Task ShowPaymentReceived(Payment[] payment, SaleItem paymentItem = null)
		{
			CancelSplit();
			PushViewController<PaymentReceivedController>(vc =>
			{
				vc.Payment = payment;
				vc.PaymentItem = paymentItem;
				vc.XchangeITHelper = XchangeITHelper;
			}, animated: true);
		}

		internal void ShowPaymentReceived(Tuple<Payment[], SaleItem> payment)
		{
			CancelSplit();
			PushViewController<PaymentReceivedController>(vc =>
			{
				vc.Payment = payment.Item1;
				vc.PaymentItem = payment.Item2;
			}, animated: true);
		}

		/// <summary>
		/// Only items with a positive PayingFor are listed, priced at the product's retail value.
		/// The people-split lists are passed as the list objects themselves, not copies.
		/// </summary>
		internal void ShowSplitPaymentReceived(Payment[] payment, SaleItem paymentItem = null, List<ItemSplitItemViewModel> splitItems = null)
		{
			PushViewController<PaymentReceivedController>(vc =>
			{
				vc.Payment = payment;
				vc.PaymentItem = paymentItem;

				if (splitItems != null)
				{
					vc.SplitItems = splitItems.Where(x => x.PayingFor > 0).Select(x => new SplitItem
					{
						Item = x.Model,
						SplitQuantity = x.PayingFor,
						SplitPrice = _lookupService.LookupProduct(x.Model.ProductId).Retail
					}).ToArray();
					_logger.Info($"ShowSplitPaymentReceived : SplitItems Count : {vc.SplitItems.Count()}");
				}
				if (PeopleSplitPaymentsRemaining.Count > 0 || _peopleSplitPaymentsCompleted.Count > 0)
				{
					vc.PeopleSplitPayments = new PeopleSplitPayment
					{
						Completed = _peopleSplitPaymentsCompleted,
						Remaining = PeopleSplitPaymentsRemaining,
					};
				}
			}, animated: true);
		}

		internal void ShowPaymentGiveChange(Action<PaymentGiveChangeController> controllerCreated)
		{
			PushViewController(controllerCreated, animated: true);
		}

		private void Cancel()
		{
			PopViewController();
		}

		/// <summary>
		/// With four people and one completed, the message reads "Paying for 2 of 4 people".
		/// Account mode hides every split control.
		/// </summary>
		private void RefreshSplitUi()
		{
			if (PayAccount != null)
			{
				View.ItemSplit.Visible = View.PeopleSplit.Visible = View.CancelSplit.Visible = View.SplitMessage.Visible = false;
			}
			else if (PeopleSplitPaymentsRemaining.Count > 0)
			{
				View.PeopleSplit.Visible = View.ItemSplit.Visible = false;
				View.CancelSplit.Visible = true;
				View.SplitMessage.Visible = true;
				View.SplitMessage.Text = $"Paying for {_peopleSplitPaymentsCompleted.Count + 1} of {PeopleSplitPaymentsRemaining.Count + _peopleSplitPaymentsCompleted.Count} people";
			}
			else if (_splitItems != null)
			{
				View.PeopleSplit.Visible = View.ItemSplit.Visible = false;
				View.CancelSplit.Visible = true;
				View.SplitMessage.Visible = true;
				View.SplitMessage.Text = $"Paying for {_splitItems.Count.Pluralise("item")}";
			}
			else
			{
				View.SplitMessage.Visible = false;
				View.CancelSplit.Visible = false;
				View.PeopleSplit.Visible = View.ItemSplit.Visible = true;
			}
		}

		/// <summary>
		/// When only one person remains in a people split, the amount shown is the sale's actual
		/// remainder rather than the queued share, so the last person covers whatever earlier
		/// payments left.
		/// </summary>
		private void UpdatePaidAmount()
		{
			if (PayAccount != null)
			{
				View.Amount.Text = string.Empty;
			}
			else if (SplitPaymentRemaining != null && PeopleSplitPaymentsRemaining != null && PeopleSplitPaymentsRemaining.Count == 1)
			{
				View.Amount.Text = Finance.FormatWithoutCurrency(_saleManager.Sale.RemainingAmount());
			}
			else if (SplitPaymentRemaining != null)
			{
				View.Amount.Text = Finance.FormatWithoutCurrency(SplitPaymentRemaining.Value);
			}
			else
			{
				View.Amount.Text = Finance.FormatWithoutCurrency(_saleManager.Sale.RemainingAmount());
			}

			RefreshSmartCashButtons();
		}

		#region People Split

		/// <summary>
		/// The value -1 marks an empty queue, and the split is then cancelled. Otherwise the next
		/// person's amount becomes the split remainder and the method controllers are notified.
		/// </summary>
		private void GetNextPeopleSplitAmount()
		{
			const int finished = -1;
			SplitPaymentRemaining = PeopleSplitPaymentsRemaining.Any() ? PeopleSplitPaymentsRemaining.First() : finished;
			if (SplitPaymentRemaining == finished)
			{
				CancelSplit();
				return;
			}

			foreach (var method in _paymentMethods)
			{
				method.SplitChanged();
			}

			UpdatePaidAmount();
			RefreshSmartCashButtons();
		}

		/// <summary>
		/// Every person except the last gets the rounded equal share, and the last gets whatever is
		/// left. For example, 100.00 over 3 where the share rounds to 33.33 gives 33.33, 33.33 and
		/// 34.34 minus 1.01, that is 33.34.
		/// </summary>
		private void StartPeopleSplit(int people)
		{
			PeopleSplitPaymentsRemaining.Clear();
			_peopleSplitPaymentsCompleted.Clear();

			var remaining = _saleManager.Sale.RemainingAmount();
			var amountEach = Finance.Round(remaining / people);
			for (int i = 0; i < people; i++)
			{
				if (i == people - 1)
				{
					// Last person
					PeopleSplitPaymentsRemaining.Add(remaining);
				}
				else
				{
					PeopleSplitPaymentsRemaining.Add(amountEach);
					remaining -= amountEach;
				}
			}

			GetNextPeopleSplitAmount();
			RefreshSplitUi();
		}

		/// <summary>
		/// Resets all split state, notifies the method controllers and redraws, so the amount
		/// returns to the sale's full remainder.
		/// </summary>
		private void CancelSplit()
		{
			PeopleSplitPaymentsRemaining.Clear();
			_peopleSplitPaymentsCompleted.Clear();
			SplitPaymentRemaining = null;
			_splitItems = null;

			foreach (var method in _paymentMethods)
			{
				method.SplitChanged();
			}

			RefreshSplitUi();

			UpdatePaidAmount();
		}
		#endregion

		/// <summary>
		/// The new balance is the charge balance minus the payment. For example, 150.00 owing less
		/// a 50.00 payment leaves 100.00. The payment is recorded in the drawer balancer, printed
		/// if a receipt printer exists, stored locally with the loyalty balance unchanged and
		/// queued for sync. The screen is popped without waiting for the background sync.
		/// </summary>
		internal void AccountPaid(Payment payment)
		{
			StaffEventHelper.PostEvent(_userSession, _syncService, StaffEventType.PayChargeAccount, $"{PayAccount.Id} - {PayAccount.GetFullName()} {Finance.Format(payment.Amount)}");

			var newBalance = PayAccount.ChargeBalance - payment.Amount;
			_cashDrawerBalancer.AddPayment(payment);

			var ticketPrinter = _printerManager.GetPrinter(TargetPrinter.Receipt);
			ticketPrinter?.PrintAccountPaid(TargetPrinter.Receipt, PayAccount, payment, newBalance);

			_syncService.UpdateLoyaltyAccountBalances(PayAccount.Id, new CustomerDetails {
				ChargeBalance = newBalance,
				LoyaltyBalance = PayAccount.Loyalty
			});

			_syncService.SyncItem(new CustomerAccountPayment
			{
				Amount = payment.Amount,
				CustomerId = PayAccount.Id,
				Date = Model.Time.UtcDateTime.Now,
				PaymentType = payment.Type
			});

			if (_syncService.SyncQueueCount > 0)
			{
				RunAsyncUiTask(async () =>
				{
					await _syncService.SyncNow(true);
					await _messageBox.ShowMessage("Account Payment Sync Successful", "Please close the Customer Info Page and open it again to update the customer's account details.");
				}, "Syncing Account Payment", "Failed to Sync Account Payment");
			}

			PopViewController();
		}

		/// <summary>
		/// Up to four blocked product names are listed, and more than four are given as a count. If
		/// nothing is payable, or the payable count equals the blocked count, only the error is
		/// shown. Otherwise Button1 means Cancel. Confirming turns the payable items into an item
		/// split that pays each one's full remaining quantity, then runs the retry callback.
		/// </summary>
		internal async Task HandleDisabledPayment(PaymentDisabledProcess paymentDisabled, Action paySelected)
		{
			var enabled = paymentDisabled.GetEnabledForPayment().ToArray();
			var disabled = paymentDisabled.SaleGetDisabledProducts().ToArray();

			var message = $"{PaymentDisplay.TypeToString(paymentDisabled.PaymentType, _syncService.BusinessProfile)} cannot be used to pay for: ";

			if (disabled.Count() > 4)
			{
				message += disabled.Count().ToString() + " items.";
			}
			else
			{
				message += Environment.NewLine;
				message += string.Join(Environment.NewLine, disabled.Select(i => " - " + i.Item2.Name));
			}

			if (!enabled.Any() || enabled.Count() == disabled.Count())
			{
				await _messageBox.ShowMessage("Error", message);
				return;
			}

			message += Environment.NewLine;
			message += Environment.NewLine;
			message += "Pay For Applicable Items?";
			if (await _messageBox.ShowQuestion("Error", message, "Cancel", "Pay For Applicable Items") == MessageBoxButton.Button1)
			{
				return;
			}

			var splitV = enabled.Select(i => new ItemSplitItemViewModel(_saleManager, _lookupService, i) { PayingFor = i.Quantity, IsChecked = true }).ToList();
			foreach (var item in splitV)
			{
				item.PayingFor = item.Remaining;
			}

			SetSplitItems(splitV);
			paySelected();
		}
	}
}
