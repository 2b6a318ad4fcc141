/*
 * Keeps one current sale in memory, changes it through item, payment, customer, discount and table
 * operations, and writes it to ISettings after changes so that Initialize can restore it on the
 * next start. Completing or parking a sale stamps it, hands it to the sync service, moves it into
 * a recent or parked list capped at 20 entries, and then starts a fresh sale. When sync later
 * reports a numeric server id, the matching in-memory list entry takes that id. Content changes
 * raise events and set SaleHasChanges; together with SaleIsRecall and Table, this flag decides
 * whether the sale can be parked, closed or discarded. A connect-flow section opens a remote
 * connection, creates a payment request from the sale's lines, polls its status and adds an Adjust
 * payment when the remote remaining amount differs from the sale total.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using ZenbeNia.Public.AppLogic.Api;
using ZenbeNia.Public.AppLogic.Controls;
using ZenbeNia.Public.AppLogic.Hardware;
using ZenbeNia.Public.AppLogic.Hardware.EftposContracts;
using ZenbeNia.Public.AppLogic.Logging;
using ZenbeNia.Public.AppLogic.Payments.Centrapay;
using ZenbeNia.Public.AppLogic.Payments.Centrapay.Model;
using ZenbeNia.Public.AppLogic.Platform;
using ZenbeNia.Public.AppLogic.Settings;
using ZenbeNia.Public.AppLogic.Stores;
using ZenbeNia.Public.AppLogic.Sync;
using ZenbeNia.Public.AppLogic.UserSession;
using ZenbeNia.Public.Logic;
using ZenbeNia.Public.Model;
using ZenbeNia.Public.Model.Service;
using ZenbeNia.Public.Model.Settings.Model;
using ZenbeNia.Public.Model.Time;
using Newtonsoft.Json;
using ZenbeNia.Public.Model.Refund;

namespace ZenbeNia.Public.AppLogic.SaleManager
{
    public class SaleManager : ISaleManager, IForgets, IInitializable
	{
		/// <summary>
		/// Initialize reads the current sale, its flags, the table and both lists back under these
		/// same keys, so renaming any key loses the saved state across restarts.
		/// </summary>
		private const string LastCompletedSettingsKey = "LastCompletedSale";
		private const string CurrentSaleSettingsKey = "CurrentSale";
		private const string CurrentTableKey = "CurrentTable";
		private const string CurrentTableLimitKey = "CurrentTableLimit";
		private const string SaleIsRecallSettingsKey = "SaleIsRecall";
		private const string RecentSalesSettingsKey = "RecentSales";
		private const string RecentParkedSalesSettingsKey = "RecentParkedSales";
		private const string SaleHasChangesSettingsKey = "CurrentSaleHasChanges";
		/// <summary>
		/// Written under CurrentTableKey whenever Table is null, and used as the default value when
		/// that key is read back.
		/// </summary>
		private const int NoTableId = -1;

		/// <summary>
		/// Completed or committed sales in the order they were added. UpdateLists removes from the
		/// front once the count passes 20.
		/// </summary>
		private readonly List<Sale> _recentSales = new List<Sale>();
		/// <summary>
		/// Parked sales, matched by RecallId so that parking the same sale again replaces its entry
		/// instead of adding a second one. Park trims this list to 20.
		/// </summary>
		private readonly List<Sale> _parkedSales = new List<Sale>();
		private readonly ISettings _settings;
		private readonly ISyncService _syncService;
		private readonly IUserSession _userSession;
		private readonly IMessageBox _messageBox;
		private readonly ILogger _log = LogManager.Get<SaleManager>();
		private readonly ILookupService _lookupService;
		private readonly ISystemSettings _systemSettings;
		private readonly IApiFunctionsAsync _apiFunctionsAsync;
		private readonly IStoreManager _storeManager;
		private readonly IExtendedSettingsHelper _extendedSettingsHelper;
		private readonly CentrapayApiClient _centrapayApiClient;
		private CentrapayConfig _centrapayConfig;
		private Table _table;
		/// <summary>
		/// Initialize assigns this field directly so that the value it has just read is not written
		/// straight back through the SaleHasChanges setter.
		/// </summary>
		private bool _saleHasChanges;
		
		public Sale Sale { get; private set; }

		
		/// <summary>
		/// Orders by Completed descending, so the newest completion comes first and sales with no
		/// Completed value sort after all others. Returns null when the list is empty.
		/// </summary>
		public Sale LastCompleted => _recentSales?.OrderByDescending(s=>s.Completed?.Value).FirstOrDefault();

		private bool SaleIsRecall { get; set; }

		/// <summary>
		/// Recomputed from SaleCalculator on every read and never cached, so it always reflects the
		/// sale's current payments and items.
		/// </summary>
		public SaleState State => GetSaleState();

		/// <summary>
		/// Returns copies, so callers cannot add to or remove from the internal lists.
		/// </summary>
		public Sale[] RecentSales => _recentSales.ToArray();

		public Sale[] RecentParkedSales => _parkedSales.ToArray();

		public bool SaleHasChanges
		{
			get
			{
				return _saleHasChanges;
			}
			private set
			{
				_saleHasChanges = value;
				// Every assignment is written through to settings, which lets the flag survive a
				// restart.
				_settings.Save(SaleHasChangesSettingsKey, _saleHasChanges);
			}
		}

		private bool _initialized;

		/// <summary>
		/// Runs its body once. Exceptions are logged and swallowed, which leaves _initialized
		/// false, so a later call runs the whole sequence again. Sale stays null until this method,
		/// NewSale or a recall sets it.
		/// </summary>
		public void Initialize()
		{
			try
			{
				if (_initialized) return;

				var saleInProgress = _settings.GetObject<Sale>(CurrentSaleSettingsKey);
				// CreateNewSaleModel also resets the recall flag, Table and TableLimit, and their
				// setters save those values. A missing sale therefore also clears the stored
				// table.
				if (saleInProgress == null) CreateNewSaleModel();
				else
				{
					Sale = saleInProgress;
					// The recall flag is restored only for a stored sale. A fresh sale gets false
					// from CreateNewSaleModel.
					SaleIsRecall = _settings.GetBool(SaleIsRecallSettingsKey);
				}

				_saleHasChanges = _settings.GetBool(SaleHasChangesSettingsKey);

				var recentSalesInProgress = _settings.GetObject<List<Sale>>(RecentSalesSettingsKey);
				var recentParkedSalesInProgress = _settings.GetObject<List<Sale>>(RecentParkedSalesSettingsKey);

				if (recentSalesInProgress != null) _recentSales.AddRange(recentSalesInProgress);
				if (recentParkedSalesInProgress != null) _parkedSales.AddRange(recentParkedSalesInProgress);

                int tableId = _settings.GetInt(CurrentTableKey, NoTableId);
                // The stored id is resolved against the synced tables. If no table matches, _table
                // stays null. The field is assigned rather than the property, so nothing is
                // written back.
                _table = _syncService.GetTables().FirstOrDefault(t => t.Id == tableId);
                // The limit is restored only when a table was found. Table reads the _table field
                // that was set on the line above.
                _tableLimit = Table == null ? default(decimal?) : _settings.GetNullableDecimal(CurrentTableLimitKey);

                _initialized = true;
			}
			catch (Exception ex)
			{
				_log.Exception("Initialize", ex);
			}
		}

        /// <summary>
        /// Subscribes to sync results and store changes here, before Initialize has run, so both
        /// handlers check for or depend on an existing Sale.
        /// </summary>
        public SaleManager(ISettings settings, ISyncService syncService, IUserSession userSession, IMessageBox messageBox, ILookupService lookupService,
            ISystemSettings systemSettings, IApiFunctionsAsync apiFunctionsAsync, IStoreManager storeManager, IExtendedSettingsHelper extendedSettingsHelper, CentrapayApiClient centrapayApiClient)
		{
			_settings = settings;
			
			_syncService = syncService;
			_syncService.ItemSynced += syncService_ItemSynced;

			_userSession = userSession;
			_messageBox = messageBox;
			_lookupService = lookupService;
			_systemSettings = systemSettings;
			_apiFunctionsAsync = apiFunctionsAsync;
			_storeManager = storeManager;
			_extendedSettingsHelper = extendedSettingsHelper;

			_storeManager.CurrentStoreChanged += _storeManager_StoreChanged;
			_centrapayApiClient = centrapayApiClient;
		}

        public bool PayWithEftpos { get; set; }

        public bool IsPayPaymentRequested { get; set; }

        private void _storeManager_StoreChanged(object sender, EventArgs e)
        {
            // Only an uncompleted sale moves to the newly selected store. A completed sale keeps
            // the store it was recorded under.
            if (Sale != null && Sale.Completed == null)
            {
                Sale.StoreId = _storeManager.CurrentStoreId;
                SaveProgress();
            }
        }

        /// <summary>
        /// Acts only on Sale sync items whose result text parses as an int, and takes that int as
        /// the server id. For example, "1234" sets Id = 1234, while an empty or non-numeric result
        /// is ignored. The id is copied onto the in-memory list entry and saved, which is what lets
        /// Refund pass its Id check and lets the Remove methods match by Id.
        /// </summary>
        private void syncService_ItemSynced(SyncItem syncItem, string jsonResult)
		{
			int saleId;
			if (syncItem.Type != typeof (Sale).ToString()) return;
			if (string.IsNullOrEmpty(jsonResult)) return;
			if (!int.TryParse(jsonResult, out saleId)) return;

			var resultSale = _syncService.GetItem<Sale>(syncItem);

			// The recent list is searched first, so a RecallId found there is never looked up
			// among the parked sales.
			var inMemorySale = _recentSales?.FirstOrDefault(s => s.RecallId == resultSale.RecallId)
			                   ?? _parkedSales?.FirstOrDefault(s => s.RecallId == resultSale.RecallId);
			if (inMemorySale == null) return;


			inMemorySale.Id = saleId;
            
			SaveLists();
		}

		/// <summary>
		/// Replaces the current sale, empties both lists and deletes the stored last-completed
		/// snapshot. All of these are persisted.
		/// </summary>
		public void Forget()
		{
			NewSale();
			_recentSales.Clear();
			_parkedSales.Clear();
			SaveLists();
			_settings.DeleteObject(LastCompletedSettingsKey);
			
		}

		public void AddPayment(Payment payment)
		{
			_log.Info($"Adding Payment {PaymentDisplay.TypeToString(payment)} - {payment.Amount}");
			// Ensures a RecallId exists before the first payment, so that a paid sale can later be
			// matched in the lists and in sync results.
			Sale.EnsureRecallId();
			Sale.AddPayment(payment);
			SaveProgress();
			
			OnSaleUpdated();
		}

		/// <summary>
		/// Builds the payments for one terminal result. The surcharge is added both as a sale line
		/// and onto the EFTPOS payment. Cash out raises the EFTPOS amount and adds an equal
		/// negative CashOut payment. Example: with a payment created for Purchase 50, Surcharge 1
		/// and CashOut 20, the EFTPOS payment becomes 71, a CashOut payment of -20 is added, and a
		/// surcharge line priced 1 is added. Net payments are 51, which matches purchase plus
		/// surcharge.
		/// </summary>
		public Tuple<Payment[], SaleItem> AddEftposPayment(EftposAmount amount)
		{
			var payment = Payment.Eftpos(amount.Purchase, amount.Reference);
			var payments = new List<Payment> { payment };
			SaleItem surcharge = null;
			if (amount.Surcharge != 0m)
			{
				// When no CardSurcharge product exists, the surcharge is dropped entirely: no line
				// is added and the payment is not increased.
				var surchargeProduct = _syncService.GetAllProducts(ProductType.CardSurcharge).FirstOrDefault();
				if (surchargeProduct != null)
				{
					surcharge = SaleItem.FromProduct(surchargeProduct);
					surcharge.Price = amount.Surcharge;
					surcharge.Notes = amount.Reference;
					// IgnoreSaleDiscount keeps a sale-wide discount percentage from reducing the
					// surcharge line.
					surcharge.SetSetting(SaleItemSettings.IgnoreSaleDiscount, true);
					AddSaleItem(surcharge, false);
					payment.Amount += amount.Surcharge;
				}
			}

			if (amount.CashOut > 0)
			{
				payments.Add(Payment.Create(PaymentType.CashOut, -amount.CashOut, amount.Reference));
				payment.Amount += amount.CashOut;
			}

			// Payments are added only after their amounts are final, because each AddPayment call
			// saves progress and raises SaleUpdated.
			foreach (var p in payments)
			{
				AddPayment(p);
			}

			return new Tuple<Payment[], SaleItem>(payments.ToArray(), surcharge);
		}

		public void NewSale()
		{
			_log.Info($"Creating New Sale");

            // All writes made while building the new sale are batched between BeginChanges and
            // CommitChanges.
            _settings.BeginChanges();
            CreateNewSaleModel();
            LoadDefaultCustomer();
            OnCustomerChanged();
            // OnCustomerChanged has just set SaleHasChanges through OnSaleUpdated. Resetting it
            // here means an untouched sale that only carries the default customer does not count
            // as changed.
            SaleHasChanges = false;
			OnSaleChanged();
			OnNewSaleCreated();
			SaveProgress();
            _settings.CommitChanges();

            // Cleared for the new sale, so HandlePayPaymentRequest can fire once again.
            IsPayPaymentRequested = false;
        }

        /// <summary>
        /// A missing setting or an unknown customer id leaves the sale without a customer. On a
        /// fresh sale, SetCustomer reaches no await, so it finishes before this method resets the
        /// flag.
        /// </summary>
        private void LoadDefaultCustomer()
        {
            if (!_extendedSettingsHelper.TryGetInt("SaleDefaultCustomerId", out var customerId)) return;
            var customer = _lookupService.LookupCustomer(customerId);
            if (customer == null) return;
            SetCustomer(customer);
            SaleHasChanges = false;
        }

        private void CreateNewSaleModel()
		{
			// The new sale is stamped with the point name, current store, staff and device.
			// Assigning Table and TableLimit afterwards saves their cleared values.
			Sale = Sale.CreateNew(_systemSettings.Values.PointName, _storeManager.CurrentStoreId, _userSession.StaffId, _systemSettings.DeviceId);
			SaleHasChanges = false;
			SaleIsRecall = false;
			Table = null;
			TableLimit = null;
		}

		public void SetOrderNumber(byte? orderNumber)
		{
			// The comparison is done as int?, and the method returns early when no sale exists or
			// the number is unchanged. It passes false so that an order number alone does not mark
			// the sale as changed.
			if (Sale == null || (int?)Sale.OrderNumber == (int?)orderNumber) return;
			Sale.OrderNumber = orderNumber;
			OnSaleUpdated(false);
		}

		public bool CanPark
		{
			get
			{
				// A recalled sale can be parked only when it is not completed and has been edited.
				// A new sale needs real data, as judged by NewSaleHasData.
				if (SaleIsRecall)
				{
					if (SaleCalculator.IsCompleted(Sale)) return false;
					return SaleHasChanges;
				}

				// new sale cannot be parked if there's no data changes.
				return NewSaleHasData();
			}
		}

		private string CantParkReason
		{
			get
			{
				if (SaleIsRecall)
				{
					if (SaleCalculator.IsCompleted(Sale)) return "Sale is completed";
					return "Sale has no changes";
				}

				return "New sale has no data";
			}
		}

		/// <summary>
		/// True exactly when parking is not possible, meaning a recall would not displace anything
		/// worth keeping.
		/// </summary>
		public bool CanRecall => !CanPark;

		public bool CanClose
		{
			get
			{
				// A recalled sale closes if it is completed or unedited. A new sale closes only
				// when a table is set and nothing has changed since then.
				if (SaleIsRecall)
				{
					if (SaleCalculator.IsCompleted(Sale)) return true;
					return !SaleHasChanges;
				}

				if (Table != null && !SaleHasChanges) return true;
				return false;
			}
		}

		private string CantCloseReason
		{
			// Follows the same branch order as CanClose and supplies the text for Close's
			// exception message.
			get
			{
				if (SaleIsRecall)
				{
					if (SaleCalculator.IsCompleted(Sale)) return "Sale Is Completed";
					return $"SaleHasChanges {SaleHasChanges}";
				}

				if (Table != null && !SaleHasChanges) return "Table Is Open And Sale Doesn't Have Changes";
				return string.Empty;
			}
		}

		public decimal OverpaidAmount
		{
			get
			{
				// Returns zero unless the state is exactly Overpaid.
				if (SaleCalculator.GetState(Sale) != SaleState.Overpaid) return 0;
				return SaleCalculator.GetOverpaidAmount(Sale);
			}
		}

		public void RefundOverpaid(Payment payment)
		{
			// Checks only that the sale is overpaid. The supplied payment is then added as it is.
			if (OverpaidAmount <= 0m) throw new Exception($"Cannot refund overpaid amount {payment.Amount} when OverpaidAmount is {OverpaidAmount}");

			AddPayment(payment);
		}

		public bool CanDiscard
		{
			get
			{
				if (SaleIsRecall)
				{
					if (SaleCalculator.IsCompleted(Sale)) return false;
					return SaleHasChanges;
				}

				return NewSaleHasData();
			}
		}

        public bool IsEditable
        {
            get
            {
                return !SaleCalculator.IsCompleted(Sale) && !Sale.IsRefunded;
            }
        }
		/// <summary>
		/// Throws for recalled sales, so callers check SaleIsRecall first, as CanPark and
		/// CanDiscard do. Returns false when nothing has changed, or when every field is still
		/// empty. A customer equal to the configured default customer counts as empty.
		/// </summary>
		private bool NewSaleHasData()
		{
			if (SaleIsRecall) throw new Exception("This is not a new sale");

			_extendedSettingsHelper.TryGetInt("SaleDefaultCustomerId", out var defaultCustomerId);

			if (!SaleHasChanges) return false;

			if (Sale.Items.Length == 0 && Sale.Payments.Length == 0 &&
			    (Sale.CustomerId == null || Sale.CustomerId == defaultCustomerId) &&
			    string.IsNullOrEmpty(Sale.Notes) &&
			    Sale.DiscountPercent == 0 &&
			    Table == null &&
			    Sale.Guests == null) return false;

			return true;
		}

		/// <summary>
		/// Asks for confirmation with wording that depends on recall. A partly paid sale gets a
		/// second warning whose answer replaces the first. An overpaid sale is refused outright. A
		/// paid sale gets a final warning whose answer replaces any earlier one. Only Button2 on
		/// the last prompt shown discards the sale.
		/// </summary>
		public async Task<bool> Discard()
		{
			if (!CanDiscard) throw new Exception("Cannot discard this sale");
			var button = SaleIsRecall
				? await _messageBox.ShowQuestion("Discard Changes?", "Changes made to this sale will be lost.", "Keep Sale", "Discard Changes", MessageBoxButtonStyle.Secondary, MessageBoxButtonStyle.Destructive, ButtonIcon.Trash)
				: await _messageBox.ShowQuestion("Discard Sale?", "All items will be removed.", "Keep Sale", "Discard Sale", MessageBoxButtonStyle.Secondary, MessageBoxButtonStyle.Destructive, ButtonIcon.Trash);

			if (button == MessageBoxButton.Button2 && Sale.Payments != null && Sale.Payments.Length > 0 && !SaleCalculator.IsPaid(Sale))
			{
				button = await _messageBox.ShowQuestion("WARNING", "This sale is partially paid.\r\n\r\nAre you sure you want to discard this sale?", "Keep Sale", "Discard Sale", MessageBoxButtonStyle.Secondary, MessageBoxButtonStyle.Destructive, ButtonIcon.Trash);
			}

			if (State == SaleState.Overpaid)
			{
				await _messageBox.ShowMessage("Error", "Cannot discard overpaid sale. Please select refund.");
				return false;
			}

			if (Sale.Payments != null && Sale.Payments.Length > 0 && SaleCalculator.IsPaid(Sale))
			{
				button = await _messageBox.ShowQuestion("WARNING", "This sale is paid, you are removing a payment record.\r\n\r\nIt is better to complete this sale.\r\n\r\nAre you SURE you want to proceed?", "Keep", "Discard Paid Sale", null, MessageBoxButtonStyle.Destructive, ButtonIcon.Trash);
			}

			if (button == MessageBoxButton.Button2)
			{
				// The cancel event is posted only for new sales in POS mode, and it is posted
				// before NewSale replaces Sale.
				if (!SaleIsRecall && _systemSettings.Mode == SalesMode.Pos)
				{
					PostDiscardStaffEvent();
				}

                // Both of these calls act on the current Sale, so they must run before NewSale
                // swaps it out.
                await CancelPaymentRequest();
                EmptyConnectFlowDetailsFromSale();

                NewSale();
				return true;
			}

			return false;
		}

		private void PostDiscardStaffEvent()
		{
			// A sale with no items posts no event. When anything has been paid, the description
			// adds the paid total to the item count and the discounted total.
			if (Sale.Items.Length == 0)
				return;

			if (SaleCalculator.IsPaid(Sale) || SaleCalculator.PaymentsTotal(Sale) > 0)
				StaffEventHelper.PostEvent(_userSession, _syncService, StaffEventType.CancelSale, $"{Sale.Items.Length.Pluralise("item")} ({Finance.Format(SaleCalculator.TotalAmountWithDiscount(Sale))}), Paid ({Finance.Format(SaleCalculator.PaymentsTotal(Sale))})");
			else
				StaffEventHelper.PostEvent(_userSession, _syncService, StaffEventType.CancelSale, $"{Sale.Items.Length.Pluralise("item")} ({Finance.Format(SaleCalculator.TotalAmountWithDiscount(Sale))})");

		}

		public void Close()
		{
			// Throws with the reason text from CantCloseReason. Otherwise it simply starts a new
			// sale.
			if (!CanClose) throw new Exception($"Cannot close this sale: {CantCloseReason}");

			NewSale();
		}

		/// <summary>
		/// The server call comes first. Only after it succeeds is the event raised and the payment
		/// recorded locally, so an API exception leaves the local sale unchanged.
		/// </summary>
		public async Task Refund(RefundItem[] items, Payment payment, Customer customer)
		{
			// Only completed or partly refunded sales that already have a server Id can be refunded.
			// Refund payments must not be positive.
			if (State != SaleState.Completed && State != SaleState.PartiallyRefunded) throw new Exception($"{State} Sale cannot be refunded");
			if (!Sale.Id.HasValue) throw new Exception("Cannot refund unsynced sale");
			if (payment.Amount > 0) throw new Exception($"Cannot refund a positive amount");
			if (payment.Type == PaymentType.Account && customer == null) throw new Exception("Cannot refund to account without a customer.");
			
			await _apiFunctionsAsync.RefundItems(_userSession.CurrentSession, Sale, items, payment, customer?.Id);
			SaleRefunded?.Invoke(items, payment);
			Sale.AddPayment(payment);
			SaveProgress();
			// The lists are saved too, so if this sale is the same object as a list entry, that
			// entry is stored with the refund payment.
			SaveLists();
			OnSaleUpdated();
		}

		/// <summary>
		/// Positive amounts are allowed only for PaymentType.Coke. The SaleRefunded event receives
		/// the first non-Coke payment, or the first payment when all of them are Coke.
		/// </summary>
		public async Task RefundWithPayments(RefundItem[] items, Payment[] payments, Customer customer)
		{
			if (State != SaleState.Completed && State != SaleState.PartiallyRefunded) throw new Exception($"{State} Sale cannot be refunded");
			if (!Sale.Id.HasValue) throw new Exception("Cannot refund unsynced sale");
			if (payments == null || payments.Length == 0) throw new Exception("At least one payment is required");
			foreach (var p in payments)
			{
				if (p.Amount > 0 && p.Type != PaymentType.Coke)
					throw new Exception($"Cannot refund a positive amount for {p.Type}");
			}

			if (payments.Any(p => p.Type == PaymentType.Account) && customer == null) throw new Exception("Cannot refund to account without a customer.");
		
			await _apiFunctionsAsync.RefundItemsWithPayments(_userSession.CurrentSession, Sale, items, payments, customer?.Id);
			var payment = payments.FirstOrDefault(p => p.Type != PaymentType.Coke) ?? payments[0];
			SaleRefunded?.Invoke(items, payment);
			foreach (var p in payments)
				Sale.AddPayment(p);
			SaveProgress();
			SaveLists();
			OnSaleUpdated();
		}

		/// <summary>
		/// Makes only the server call. Unlike Refund, it has no state checks, adds no local
		/// payment, raises no event and saves nothing.
		/// </summary>
		public async Task RefundItems_ApiCall(RefundItem[] items, Payment payment, Customer customer)
		{
			await _apiFunctionsAsync.RefundItems(_userSession.CurrentSession, Sale, items, payment, customer?.Id);
		}

		/// <summary>
		/// SaleUpdated follows content edits. SaleChanged follows Sale being replaced through
		/// NewSale, a recall, SetTable or RecreateSale. ItemAdded's bool is the allowPrompts value.
		/// </summary>
		public event EventHandler SaleUpdated;
		public event EventHandler SaleChanged;
		public event EventHandler NewSaleCreated;
		public event Action<SaleItem, bool> ItemAdded;
		public event Action<SaleItem> ItemChanged;
		public event Action<SaleItem> ItemCombined;
		public event Action<SaleItem> ItemRemoved;
		public event Action<RefundItem[], Payment> SaleRefunded;
		public event Action<Sale> SaleCompleted;

		public void SetSaleDiscount(decimal percent)
		{
			// Rejected only in the Paid or Refunded states. All other states accept the new
			// percentage.
			if (State == SaleState.Paid || State == SaleState.Refunded) throw new Exception("Cannot set discount on completed or refunded sale");
			Sale.DiscountPercent = percent;
			SaveProgress();
			OnSaleUpdated();
		}

		public void SetGuests(byte? guests)
		{
			if (State == SaleState.Paid || State == SaleState.Refunded) throw new Exception("Cannot set guests on completed or refunded sale");
			Sale.Guests = guests;
			SaveProgress();
			OnSaleUpdated();
		}

		public void Park()
		{
			// Throws with CantParkReason when CanPark is false. A completed sale is not stored in
			// the parked list; it is only replaced.
			if (!CanPark) throw new Exception($"Cannot park this sale, {CantParkReason}");

			if (SaleCalculator.IsCompleted(Sale))
			{
				NewSale();
				return;
			}

			EnsureSaleData();
			// Opened is reset to the current time each time the sale is parked.
			Sale.Opened = UtcDateTime.Now;
            CombineItems();
			_syncService.SyncItem(Sale);

			// A sale being parked is removed from the recent list, so it sits in only one list at
			// a time.
			_recentSales.Remove(Sale);
			_parkedSales.RemoveAll(s => s.RecallId == Sale.RecallId);
			_parkedSales.Add(Sale);
            
            // The parked sale's request id is captured and its details are cleared before NewSale
            // replaces Sale. The connected-flow cancel then runs in the background and is not
            // awaited.
            var parkedPaymentRequestId = Sale.PaymentRequestId;
            // The remote cancel runs only for a request that exists and is authorised. Its id is
            // copied into a local first, because the line below wipes it from the sale.
            var cancelParkedRequest = !string.IsNullOrEmpty(parkedPaymentRequestId) && Sale.isConnectionAuthorized;
            EmptyConnectFlowDetailsFromSale();
            if (cancelParkedRequest)
            {
                Task.Run(async () =>
                {
                    try
                    {
                        await _centrapayApiClient.CentraPayCancelPaymentRequest(parkedPaymentRequestId);
                    }
                    catch (CentrapayApiException ex)
                    {
                        _log.Exception("Connect Flow - Cancel Payment Request is not successful.", ex);
                    }
                });
            }
            
			while (_parkedSales.Count > 20) _parkedSales.RemoveAt(0);
			
			// Saved after trimming, so the stored parked list never holds more than 20 sales.
			SaveLists();
			NewSale();
		}

		/// <summary>
		/// Stamps the recall id, point name and device onto the sale before it is synced.
		/// </summary>
		private void EnsureSaleData()
		{
			Sale.EnsureRecallId(); 
			Sale.MachineName = _systemSettings.Values.PointName;
			Sale.PointId = _systemSettings.DeviceId;
		}

		/// <summary>
		/// The order of checks matters. A completed sale offers a new sale and retries with only
		/// the product and price. The table limit compares the current total plus one unit price:
		/// with a limit of 100, a total of 95 and a price of 10, 105 is over the limit and is
		/// refused. Category availability is checked next, then merging into an existing line, and
		/// otherwise a new line is added.
		/// </summary>
		public async Task<SaleItem> AddProduct(Product product, decimal price, string notes = null, bool forceNewLine = false, bool allowPrompts = true)
        {
            if (SaleCalculator.IsCompleted(Sale))
            {
                var btn = await _messageBox.ShowQuestion($"Sale Is {(State == SaleState.Refunded ? "Refunded" : "Complete")}", "Would you like to start a new sale?", "Cancel", "New Sale");
                if (btn == MessageBoxButton.Button2)
                {
                    NewSale();
                    var item = await AddProduct(product, price);
                    return item;
                }
                return null;
            }

			if (TableLimit != null && SaleCalculator.TotalAmount(Sale) + price > TableLimit)
			{
				await _messageBox.ShowMessage("Table Limit Reached",
					$"This table has reached its limit ({Finance.Format(TableLimit.Value)}) so no more items can be added.");
				return null;
			}

			var productCategory = _lookupService.LookupProductCategorySafe(product);
			if (!productCategory.IsAvailable())
			{
				var msg = $"{product.Name} is only available ";

				if (productCategory.AvailableFrom != null && productCategory.AvailableTo != null)
					msg += $"from {productCategory.AvailableFrom.Value:hh\\:mm} to {productCategory.AvailableTo.Value:hh\\:mm}.";
				else if (productCategory.AvailableFrom != null)
					msg += $"from {productCategory.AvailableFrom.Value:hh\\:mm}.";
				else if (productCategory.AvailableTo != null)
					msg += $"until {productCategory.AvailableTo.Value:hh\\:mm}.";

				await _messageBox.ShowMessage("Product Unavailable", msg);
				return null;
			}

			// lastItem is the last undiscounted line with the same product and price. The
			// discounted twin's quantity is recorded beforehand, so that a change made to it by
			// ItemChanged or SaleUpdated handlers is also reported as combined.
			var lastItem = Sale?.Items?.LastOrDefault(item => !item.DiscountId.HasValue && item.ProductId == product.Id && item.Price == price && item.CanCombine(product));
			var originalQty = lastItem?.Quantity ?? -1;
			var lastItemDiscount = Sale?.Items?.LastOrDefault(item => item.DiscountId.HasValue && item.ProductId == product.Id && item.Price == price && item.CanCombine(product));
			var originalDiscountedQty = lastItemDiscount?.Quantity ?? -1;
			// Merging needs the CombineItems business setting, a product without Options2, and no
			// forceNewLine. For example, a matching line with Quantity 2 becomes 3 instead of a
			// new line being added.
			if (lastItem != null && (_syncService.BusinessProfile?.HasSetting(BusinessSettings.CombineItems) ?? false) && !_syncService.Options2Holder.HasOptions2(product) && !forceNewLine)
			{
				lastItem.Quantity += 1;
				OnItemChanged(lastItem);
				if (originalQty != lastItem.Quantity) OnItemCombined(lastItem);
				var lastItem2 = Sale?.Items?.LastOrDefault(item => item.DiscountId.HasValue && item.ProductId == product.Id && item.Price == price && item.CanCombine(product));
				if (lastItem2 != null && originalDiscountedQty != lastItem2.Quantity) OnItemCombined(lastItem2);
				SaveProgress();

				return lastItem; // If we've got here we're done.
			}

			// New lines go through AddSaleItem, which saves, raises ItemAdded and SaleUpdated, and
			// marks the sale as changed.
			var saleItem = SaleItem.FromProduct(product);
			saleItem.Price = price;
			saleItem.Notes = notes;
			AddSaleItem(saleItem, allowPrompts);
			return saleItem;
		}

		/// <summary>
		/// Unlike AddSaleItem, this skips the completed-sale check and always allows prompts.
		/// </summary>
		public void AddExchangeProduct(Product product, decimal price)
		{
			var saleItem = SaleItem.FromProduct(product);
			saleItem.Price = price;

			SaleHasChanges = true;
			Sale.AddItem(saleItem);
			OnSaleItemAdded(saleItem, true);
			OnSaleUpdated(); 
			SaveProgress();			
		}

		public void AddSaleItem(SaleItem saleItem, bool allowPrompts)
		{
			// Throws on a completed sale rather than prompting. Interactive callers use
			// AddProduct, which prompts first.
			if (SaleCalculator.IsCompleted(Sale)) throw new Exception("Sale is already completed");

			_log.Info($"Adding Item {saleItem.ProductId}");

			Sale.AddItem(saleItem);
			OnSaleItemAdded(saleItem, allowPrompts);
			OnSaleUpdated();
			SaveProgress();
		}

		/// <summary>
		/// The flag is set before ItemAdded is raised, so handlers see a changed sale.
		/// </summary>
		private void OnSaleItemAdded(SaleItem saleItem, bool allowPrompts)
		{
			SaleHasChanges = true;
			ItemAdded?.Invoke(saleItem, allowPrompts);
		}

		/// <summary>
		/// This is async void and swallows all exceptions, so callers cannot await the prompt or
		/// see failures. For a completed sale it offers a new sale and then calls itself again. A
		/// null customer clears CustomerId. OnCustomerChanged raises SaleUpdated a second time.
		/// </summary>
		public async void SetCustomer(Customer customer)
		{
            try
            {

                if (SaleCalculator.IsCompleted(Sale))
                {
                    var btn = await _messageBox.ShowQuestion($"Sale Is {(State == SaleState.Refunded ? "Refunded" : "Complete")}", "Would you like to start a new sale?", "Cancel", "New Sale");
                    if (btn == MessageBoxButton.Button2)
                    {
                        NewSale();
                        SetCustomer(customer);
                    }
                    return;
                }

                Sale.CustomerId = customer?.Id;
                SaveProgress();
                OnSaleUpdated();

                OnCustomerChanged();
            }
            catch
            {
                //ignore
            }
		}

		public event EventHandler CustomerChanged;

		private void OnCustomerChanged()
		{
			CustomerChanged?.Invoke(this, EventArgs.Empty);
			OnSaleUpdated();
		}

        public bool CanRemovePayment => !SaleCalculator.IsCompleted(Sale);

        /// <summary>
        /// Reading this property has a side effect: once the sale is paid, it ensures a RecallId
        /// exists.
        /// </summary>
        public bool SaleIsPaid
		{
			get
			{
				var isPaid = SaleCalculator.IsPaid(Sale);
				if (isPaid) Sale.EnsureRecallId();
				return isPaid;
			}
		}

		public Table Table {
			get
			{
				return _table;
			}
			private set
			{
				_table = value;
                // The table id, or NoTableId, is stored on every assignment, so Initialize can
                // find the table again.
                _settings.Save(CurrentTableKey, _table?.Id ?? NoTableId);
			}
		}

        private decimal? _tableLimit;

		public decimal? TableLimit
		{
			get
			{
				return _tableLimit;
			}
			set
			{
				_tableLimit = value;
				// Persisted immediately. Initialize restores it only when the table is still
				// found.
				_settings.SaveNullableDecimal(CurrentTableLimitKey, _tableLimit);
			}
		}

		public Product[] GetSaleProducts()
		{
			// Product ids are de-duplicated before lookup, so several lines for one product return
			// that product once.
			return _syncService.GetProducts(Sale.Items.Select(item => item.ProductId).Distinct().ToArray());
		}

		public void RemovePayment(Payment payment)
		{
			_log.Info($"Removing Payment {PaymentDisplay.TypeToString(payment)} - {payment.Amount}");
			Sale.RemovePayment(payment);
			SaveProgress();
			OnSaleUpdated();
		}

		/// <summary>
		/// The order of steps matters. The sale is marked complete by staff, stamped, optionally
		/// merged, synced and moved to the recent list. SaleCompleted handlers and the
		/// last-completed snapshot both see the finished sale before NewSale replaces it.
		/// </summary>
		public void Complete()
		{
			SaleCalculator.Complete(Sale, _userSession.StaffId);
			EnsureSaleData();
            CombineItems();
            _syncService.SyncItem(Sale);
			UpdateLists(Sale);
            SaleCompleted?.Invoke(Sale);
		    _settings.SaveObject(LastCompletedSettingsKey, Sale);
			NewSale();
		}

		private void UpdateLists(Sale sale)
		{
			// Parked entries are dropped by RecallId or by a shared non-null server Id. Recent
			// entries are dropped by reference and by RecallId, then the sale is re-appended at
			// the end. With 20 recent sales, adding one makes 21, and the oldest is removed.
			_parkedSales.RemoveAll(s => s.RecallId == sale.RecallId || (sale.Id != null && s.Id == sale.Id));
			_recentSales.Remove(sale);
			_recentSales.RemoveAll(s => s.RecallId == sale.RecallId);
			_recentSales.Add(sale);
			while (_recentSales.Count > 20) _recentSales.RemoveAt(0);
			SaveLists();
		}

		/// <summary>
		/// Completes synchronously. It moves the current sale into the recent list and starts a new
		/// one, without calling Complete or sync.
		/// </summary>
		public Task CommitMutationAsync()
		{
			UpdateLists(Sale);
			NewSale();
			return Task.CompletedTask;
		}

		private void SaveLists()
		{
			_settings.SaveObject(RecentSalesSettingsKey, _recentSales);
			_settings.SaveObject(RecentParkedSalesSettingsKey, _parkedSales);
		}

		public void SaveProgress()
		{
            // The sale, recall flag and table id are written as one batch, so a restart sees them
            // consistently.
            _settings.BeginChanges();
			_settings.SaveObject(CurrentSaleSettingsKey, Sale);
			_settings.Save(SaleIsRecallSettingsKey, SaleIsRecall);
			_settings.Save(CurrentTableKey, Table?.Id ?? NoTableId);
			_settings.CommitChanges();
		}

		private SaleState GetSaleState()
		{
			return SaleCalculator.GetState(Sale);
		}

		public bool ThereIsAnXchangeITItemInTheSale()
		{
			// The XchangeIT product list is fetched again for every item. Returns false when the
			// sale has no items.
			return Sale.Items.Any(p => _syncService.GetAllProducts(ProductType.XchangeIT).Select(q => q.Id).Contains(p.ProductId));
		}

		public void SetNotes(string notes)
		{
			if (SaleCalculator.IsCompleted(Sale)) throw new Exception("Sale is already completed");
			Sale.Notes = notes;
			SaveProgress();
			OnSaleUpdated();
		}

		public void SetItemPrice(SaleItem item, decimal price)
		{
			// A null item is ignored before the completed-sale check is made.
			if (item == null) return;
			if (SaleCalculator.IsCompleted(Sale)) throw new Exception("Sale is already completed");
			item.Price = price;
			OnItemChanged(item);
			SaveProgress();
		}

		public void SetItemNotes(SaleItem item, string notes)
		{
			if (SaleCalculator.IsCompleted(Sale)) throw new Exception("Sale is already completed");
			item.Notes = notes;
			OnItemChanged(item);
			SaveProgress();
		}


		public void SetItemQuantity(SaleItem item, decimal quantity)
		{
			if (SaleCalculator.IsCompleted(Sale)) throw new Exception("Sale is already completed");
			item.Quantity = quantity;
			OnItemChanged(item);
			SaveProgress();
		}
		
		public void SetItemOptions(SaleItem item, ProductOption[] options)
		{
			item.SelectedOptions = options;
			OnItemChanged(item);
			SaveProgress();
		}
		
		public void SetItemOptions2(SaleItem item, SaleItemOption2[] productOption2Items)
		{
			// ToArray copies the caller's array, so later changes to it do not reach the item. A
			// null array stays null.
			item.SelectedOptions2 = productOption2Items?.ToArray();
			OnItemChanged(item);
			SaveProgress();
		}

		public void SetItemCourse(SaleItem item, SaleItemSettings itemCourse)
		{
			// Exactly one course flag ends up set. Passing any non-course setting clears all four.
			item.SetSetting(SaleItemSettings.Course1, itemCourse == SaleItemSettings.Course1);
			item.SetSetting(SaleItemSettings.Course2, itemCourse == SaleItemSettings.Course2);
			item.SetSetting(SaleItemSettings.Course3, itemCourse == SaleItemSettings.Course3);
			item.SetSetting(SaleItemSettings.Course4, itemCourse == SaleItemSettings.Course4);
			OnItemChanged(item);
			SaveProgress();
		}

		/// <summary>
		/// Adopts the given sale as a recall with no table and no changes. SaleChanged is raised
		/// before it is saved.
		/// </summary>
		public void SetRecallSale(Sale sale)
		{
			Sale = sale;
			SaleIsRecall = true;
			Table = null;
			TableLimit = null;
			SaleHasChanges = false;
			OnSaleChanged();
			SaveProgress();
		}

		public void RemoveItem(SaleItem saleItem)
		{
			_log.Info($"Removing Item {saleItem.ProductId}");
			// Removal goes through SaleUpdated, which marks the sale as changed.
			Sale.RemoveItem(saleItem);
			OnItemRemoved(saleItem);
			OnSaleUpdated();
		}

		private void OnItemRemoved(SaleItem item)
		{
			ItemRemoved?.Invoke(item);
		}

		private void OnItemChanged(SaleItem item)
		{
			ItemChanged?.Invoke(item);
			OnSaleUpdated();
		}
		
		private void OnItemCombined(SaleItem item)
		{
			ItemCombined?.Invoke(item);
		}

		private void OnSaleUpdated(bool setHasChanges = true)
		{
			// SetOrderNumber passes false, so a change that is only to the order number leaves
			// SaleHasChanges as it was.
			if(setHasChanges) SaleHasChanges = true;
			SaleUpdated?.Invoke(this, EventArgs.Empty);
		}

		/// <summary>
		/// Lets outside code that edits Sale directly mark it changed and notify listeners.
		/// </summary>
		public void NotifyOfChange()
		{
			SaleHasChanges = true;
			SaleUpdated?.Invoke(this, EventArgs.Empty);
		}

		private void OnSaleChanged()
		{
			SaleChanged?.Invoke(this, EventArgs.Empty);
		}

		private void OnNewSaleCreated()
		{
			NewSaleCreated?.Invoke(this, EventArgs.Empty);
		}

		
		/// <summary>
		/// A zero amount clears IgnoreSaleDiscount. A non-zero amount sets it to the opposite of
		/// saleDiscountApplies. For example, amount 5 with saleDiscountApplies false sets it to
		/// true, so the sale percentage skips this line.
		/// </summary>
		public void SetItemDiscount(SaleItem item, ProductDiscountType type, decimal amount, bool saleDiscountApplies)
		{
			if (SaleCalculator.IsCompleted(Sale)) throw new Exception("Sale is already completed");

			item.DiscountAmount = amount;
			item.DiscountType = type;

			if (amount != 0)
				item.SetSetting(SaleItemSettings.IgnoreSaleDiscount, !saleDiscountApplies);
			else
				item.SetSetting(SaleItemSettings.IgnoreSaleDiscount, false);

			SaveProgress();
			OnItemChanged(item);
            OnSaleUpdated();
		}

		/// <summary>
		/// A null sale starts a new one and keeps it, while a given sale replaces the current one.
		/// Either way it is treated as a recall bound to the table, with its TableId stamped.
		/// Settings writes are batched, and SaleChanged follows the commit.
		/// </summary>
		public void SetTable(Table t, Sale sale, decimal? tableLimit)
		{
			if (sale == null)
			{
				NewSale();
			}

			_settings.BeginChanges();
			Sale = sale ?? Sale;
			if (Sale != null)
				Sale.TableId = t?.Id;
			SaleIsRecall = true;
			Table = t;
			TableLimit = tableLimit;
			SaleHasChanges = false;
			_settings.CommitChanges();
			OnSaleChanged();
		}


        public void ClearAllParked()
		{
			_parkedSales?.Clear();
			SaveLists();
		}

		public void RemoveParked(Sale s)
		{
			// Matches by reference, or by a shared Id when the given sale has one, so a copy
			// loaded separately is still removed.
			_parkedSales.RemoveAll(ss => ss == s || (ss.Id == s.Id && s.Id != null));
			SaveLists();
		}

		public void ClearAllRecent()
		{
			_recentSales?.Clear();
			SaveLists();
		}

		public void RemoveRecent(Sale s)
		{
			_recentSales.RemoveAll(ss => ss == s || (ss.Id == s.Id && s.Id != null));
			SaveLists();
		}

		/// <summary>
		/// Allowed only when nothing parkable is in progress. It copies the customer if they still
		/// exist, and copies each line's price, options and quantity. Lines whose product can no
		/// longer be found are skipped. Notes, discounts, Options2 and payments are not copied.
		/// </summary>
		public void RecreateSale(Sale sale)
		{
			if (!CanRecall) throw new Exception("Sale in progress");

			NewSale();

			if (sale.CustomerId != null && _lookupService.LookupCustomer(sale.CustomerId.Value) != null)
			{
				Sale.CustomerId = sale.CustomerId;
				OnCustomerChanged();
			}

			foreach (var item in sale.Items ?? new SaleItem[0])
			{
				var product = _lookupService.LookupProduct(item.ProductId);
				if (product != null)
				{
					var saleItem = SaleItem.FromProduct(product);
					saleItem.Price = item.Price;
					saleItem.SelectedOptions = item.SelectedOptions;
					saleItem.Quantity = item.Quantity;
					AddSaleItem(saleItem, false);
				}
			}

			OnSaleChanged();
		}

		public void SetItemSetting(SaleItem item, SaleItemSettings setting, bool value)
		{
			// Returns early when the value is unchanged. On a completed sale the flag still
			// changes on the item, but nothing is raised or saved.
			if (item.GetSetting(setting) == value) return;
			item.SetSetting(setting, value);

			if (!SaleCalculator.IsCompleted(Sale))
			{
				SaleHasChanges = true;
				OnItemChanged(item);
				SaveProgress();
			}
		}

		public void RefreshItem(SaleItem item)
		{
			// For edits made directly to an item, this saves first and then raises ItemChanged and
			// SaleUpdated.
			SaveProgress();
			OnItemChanged(item);
		}

		private void CombineItems()
		{
			// Merging is skipped when the CombineItems business setting is on, and when the sale
			// has fewer than 40 lines.
			if (_syncService.BusinessProfile?.HasSetting(BusinessSettings.CombineItems) ?? false)
			{
				return;
			}

			if (Sale.Items.Length < 40) return;

			// The first line in each equal group is kept, and later lines add their quantity to
			// it. For example, equal lines with quantities 1 and 2 become one line of 3.
			var newItems = new Dictionary<SaleItem, SaleItem>(new SaleItemEqualityComparer());
			foreach (var item in Sale.Items)
			{
				if (newItems.TryGetValue(item, out var existingItem))
				{
					existingItem.Quantity += item.Quantity;
				}
				else
				{
					newItems[item] = item;
				}
			}

			Sale.Items = newItems.Values.ToArray();
		}

        /// <summary>
        /// This is lazy: it runs when the request dictionary is serialized, reading Sale and the
        /// lookups at that moment. Tax falls back from product to category to the business rate. A
        /// sku is added only when the product has a code.
        /// </summary>
        private IEnumerable<Dictionary<string, object>> GetLineItems()
        {
            foreach (var item in Sale.Items)
            {
                var product = _lookupService.LookupProductSafe(item.ProductId);
                var productCategory = product.CategoryId != null
                    ? _lookupService.LookupProductCategorySafe(product.CategoryId.Value)
                    : null;
                var tax = product.CustomTax ?? productCategory?.CustomTax ?? _syncService.BusinessProfile.Tax;

                var lineItem = new Dictionary<string, object>
                {
                    {"name", product.Name},
                    {"qty", item.Quantity.ToStringTrimTrailingZerosV2()},
                    {"discount", Sale.DiscountPercent > 0.0M ? SaleCalculator.TotalDiscount(item, Sale.DiscountPercent).DecimalToInt().ToString() : "0"},
                    {"price", SaleCalculator.TotalAmountWithSaleDiscount(item, Sale).DecimalToInt().ToString()},
                    {"tax", tax.ToStringTrimTrailingZerosV2()}
                };

                if (!string.IsNullOrEmpty(product.Code))
                {
                    lineItem.Add("sku", product.Code); //#EX-305
                }

                yield return lineItem;
            }
        }
        
        private Dictionary<string, object> CreateRequest()
        {
            // Without config, an empty dictionary is returned. Basket amount and value both use
            // the discounted total converted by DecimalToInt. Optional keys are added only when
            // their config or sale value is non-empty.
            CentrapayConfig centrapayConfig = _extendedSettingsHelper.TryGetObject<CentrapayConfig>("Centrapay", out var config) ? config : null;
            if (centrapayConfig == null) return new Dictionary<string, object>();

            var request = new Dictionary<string, object>
            {
                {"configId", centrapayConfig.ConfigId},
                {"expirySeconds", "240"},
                {"partialAllowed", true},
                {"basketAmount", SaleCalculator.TotalAmountWithDiscount(Sale).DecimalToInt().ToString()},
                {
                    "value",
                    new ValueItem
                    {
                        amount = SaleCalculator.TotalAmountWithDiscount(Sale).DecimalToInt().ToString(), currency = "NZD" //#EX-305 basket amount
                    }
                },
                {"lineItems", GetLineItems()}
            };

            if (!string.IsNullOrEmpty(centrapayConfig.BarcodeType)) request.Add("barcodeType", centrapayConfig.BarcodeType);

            if (!string.IsNullOrEmpty(centrapayConfig.CollectionId)) request.Add("collectionId", centrapayConfig.CollectionId);

            if (!string.IsNullOrEmpty(Sale.ConnectionId)) request.Add("connectionId", Sale.ConnectionId); //#EX-305 connection id

            return request;
        }

        /// <summary>
        /// As a side effect, this caches the config in _centrapayConfig, which PollTransaction then
        /// reuses. The message box call is not awaited, so false is returned while the message is
        /// still showing.
        /// </summary>
        private bool IsCentraPayConfigValid()
        {
            _extendedSettingsHelper.TryGetObject("Centrapay", out _centrapayConfig);
            if (_centrapayConfig == null || _centrapayConfig.ApiKey == null) return false;

            if (!_centrapayConfig.EnableConnectFlow) return false;

            if (string.IsNullOrEmpty(_centrapayConfig.MerchantId) || string.IsNullOrEmpty(_centrapayConfig.AssetType) || string.IsNullOrEmpty(_centrapayConfig.CokeAssetType))
            {
                _messageBox.ShowMessage("Info", "Details are missing at Centrapay Configuration,  Reconnect again.");
                return false;
            }
            
            return true;
        }

        public async Task<bool> CreateConnectionForCokeProduct() //#EX-305
        {
            try
            {
                // An existing connection id and QR url are reused, so no second connection is
                // opened for the same sale.
                if (!string.IsNullOrEmpty(Sale.ConnectionId) && !string.IsNullOrEmpty(Sale.ConnectionQrUrl)) return true;

                if (!IsCentraPayConfigValid()) return false;

                var request = new Dictionary<string, object> {{"merchantId", _centrapayConfig.MerchantId}};

                var response = await _centrapayApiClient.CentraPayOpenConnection(request);
                if (response != null)
                {
                    _log.Info($"Connect Flow Connection Response: Connection Id: {response.Id} Response: {JsonConvert.SerializeObject(response)}");
                    // The id and url are stored on Sale but not saved here.
                    Sale.ConnectionId = response.Id; //#EX-311
                    Sale.ConnectionQrUrl = response.Url;
                    return true;
                }
                return false;
            }
            catch (CentrapayApiException ex)
            {
                _log.Exception("Connect Flow - Create Connection is not successful.", ex);
                return false;
            }
        }

        /// <summary>
        /// Stores the request id, QR url and authorised flag, then polls within the same call, so
        /// the returned task runs until polling ends. Cancellation exceptions are not caught here
        /// and reach the caller.
        /// </summary>
        public async Task CreatePaymentRequest(CancellationToken cancellationToken = default) //#EX-305
        {
            try
            {
                cancellationToken.ThrowIfCancellationRequested();
                var response = await _centrapayApiClient.CreatePaymentRequest(CreateRequest());
                if (response != null)
                {
                    _log.Info($"Connect Flow Payment Request Response: ConnectionId: {Sale.ConnectionId} Payment Request Id: {response.Id} Response: {JsonConvert.SerializeObject(response)}");
                    Sale.PaymentRequestId = response.Id;
                    Sale.PaymentRequestQrUrl = response.url;
                    Sale.isConnectionAuthorized = response.connectionStatus.ToLower() == "authorized";
                    await PollTransaction(response.Id, cancellationToken);
                }
            }
            catch (CentrapayApiException ex)
            {
                _log.Exception("Connect Flow - Payment Request is not successful.", ex);
            }
        }

        /// <summary>
        /// Checks every 3 seconds for up to 2 minutes, which is about 40 checks. Each reply updates
        /// the authorised flag and FinalAmount. Polling stops on a credit of the configured asset
        /// type or a paid, expired or cancelled status. For example, if the total converts to 1000
        /// and remainingAmount is 800, an Adjust payment of IntToDecimal(200) is added.
        /// </summary>
        public async Task PollTransaction(string paymentRequestId, CancellationToken cancellationToken = default) //#EX-305
        {
            if (string.IsNullOrEmpty(paymentRequestId)) return;
            try
            {
                cancellationToken.ThrowIfCancellationRequested();
                var pollingDuration = TimeSpan.FromMinutes(2);
                var startTime = DateTime.UtcNow;
                if (_centrapayConfig == null) _extendedSettingsHelper.TryGetObject("Centrapay", out _centrapayConfig);

                while (DateTime.UtcNow - startTime < pollingDuration)
                {
                    // On cancellation, Task.Delay throws TaskCanceledException. It is not caught
                    // here and propagates to the caller.
                    await Task.Delay(3000, cancellationToken);

                    var statusResponse = await _centrapayApiClient.CheckStatus(paymentRequestId);
                    if (statusResponse != null)
                    {
                        _log.Info($"Connect Flow Polling Transaction Response: Payment Request Id: {paymentRequestId} Response: {JsonConvert.SerializeObject(statusResponse)}");
                        Sale.isConnectionAuthorized = statusResponse.connectionStatus.ToLower() == "authorized";
                        Sale.FinalAmount = statusResponse.remainingAmount;
                        var totalAmount = SaleCalculator.TotalAmountWithDiscount(Sale);

                        var hasCokeCredit = statusResponse.paidBy?.assetTotals?.Length > 0 && statusResponse.paidBy.assetTotals.Any(a => a.type.ToLower() == _centrapayConfig?.CokeAssetType?.ToLower());
                        var isPaidOrCancelled = statusResponse.status.ToLower() == "paid" || statusResponse.status.ToLower() == "expired" || statusResponse.status.ToLower() == "cancelled";
                        if (hasCokeCredit || isPaidOrCancelled)
                        {
                            if (statusResponse.remainingAmount != totalAmount.DecimalToInt())
                            {
                                await _messageBox.ShowMessage("Information", "Discount applied to sale price. Proceed with new price");
                                var adjustAmount = (totalAmount.DecimalToInt() - statusResponse.remainingAmount).IntToDecimal();
                                AddPayment(new Payment
                                {
                                    Amount = adjustAmount,
                                    Type = PaymentType.Adjust
                                });
                            }

                            return;
                        }
                    }
                }
                _log.Info($"Polling transaction {paymentRequestId} timed out after 2 minutes");
            }
            catch (CentrapayApiException ex)
            {
                _log.Exception("Connect Flow - Polling Payment Request is not successful.", ex);
            }
        }

        public async Task CancelPaymentRequest() //#EX-305
        {
            // Skipped unless a request exists and is authorised. The QR url and flag are cleared
            // even when the remote cancel fails. PaymentRequestId is kept.
            if (string.IsNullOrEmpty(Sale.PaymentRequestId) || !Sale.isConnectionAuthorized) return;
            try
            {
                await _centrapayApiClient.CentraPayCancelPaymentRequest(Sale.PaymentRequestId);
            }
            catch (CentrapayApiException ex)
            {
                _log.Exception("Connect Flow - Cancel Payment Request is not successful.", ex);
            }

            Sale.PaymentRequestQrUrl = string.Empty;
            Sale.isConnectionAuthorized = false;
        }

        public async Task PayPaymentRequest(PaymentType paymentType, decimal amount, string paymentRequestId)
        {
            var centrapayConfig = _extendedSettingsHelper.TryGetObject<CentrapayConfig>("Centrapay", out var config) ? config : null;
            // Returns quietly when the request id, a positive amount or the config is missing.
            // assetId is the PaymentType enum name.
            if(string.IsNullOrEmpty(paymentRequestId) ||  amount <= 0 || centrapayConfig == null) return;

            var request = new Dictionary<string, object>
            {
                {"assetType", centrapayConfig.AssetType},
                {"assetId", Enum.GetName(typeof(PaymentType), paymentType)},
                {"mode", "multi-asset-payment"},
                {"paymentRequestId", paymentRequestId},
                {"amount", amount.ToString()}
            };
            _log.Info($"Connect Flow Pay Payment Request:  {JsonConvert.SerializeObject(request)}");

            try
            {
                await _centrapayApiClient.CentraPay_PayPaymentRequest(request);
            }
            catch (CentrapayApiException ex)
            {
                _log.Exception("Connect Flow  - Pay Payment Request is not successful", ex);
            }
        }

        public void HandlePayPaymentRequest()
        {
           
            // Runs at most once per sale, because IsPayPaymentRequested is set before the request
            // is sent and only NewSale clears it. It requires an authorised connection, a request
            // and a positive FinalAmount.
            if (string.IsNullOrEmpty(Sale.ConnectionId) || 
                !Sale.isConnectionAuthorized || 
                string.IsNullOrEmpty(Sale.PaymentRequestId) || 
                Sale.FinalAmount <= 0 ||
                IsPayPaymentRequested
            ) return;

            Payment paymentToBePaid = null;
            decimal totalPayments = 0.00M;

            // Adjust payments are excluded from the sum, and the last non-Coke payment is chosen.
            // For example, Cash 10, Coke 5 and Adjust -2 give a total of 15 with Cash selected.
            foreach (var payment in Sale.Payments)
            {
                if (payment.Type != PaymentType.Adjust)
                {
                    totalPayments += payment.Amount;
                    if (payment.Type != PaymentType.Coke)  paymentToBePaid = payment;
                }
            }
            
            _log.Info($" Connect Flow Pay Payment Request : ConnectionId: {Sale.ConnectionId} Payment Request Id: {Sale.PaymentRequestId} Authorized :{Sale.isConnectionAuthorized}" + $"Payments : {paymentToBePaid != null}");
            if (paymentToBePaid == null) return;

            var paymentRequestId = Sale.PaymentRequestId;
            var paymentType = paymentToBePaid.Type;
            var finalAmount = Sale.FinalAmount;
            // The values are copied into locals before Task.Run, so a later NewSale does not
            // change what is sent. The request is sent only when the payments exactly match the
            // remote remaining amount.
            if (totalPayments == finalAmount.IntToDecimal())
            {
                IsPayPaymentRequested = true;
                Task.Run(async () => { await PayPaymentRequest(paymentType, finalAmount, paymentRequestId); });
            }
        }

        /// <summary>
        /// Empty strings are used instead of null. Checks elsewhere use IsNullOrEmpty, so both
        /// count as absent.
        /// </summary>
        public void EmptyConnectFlowDetailsFromSale()
        {
            Sale.ConnectionId = string.Empty;
            Sale.ConnectionQrUrl = string.Empty;
            Sale.PaymentRequestId = string.Empty;
            Sale.PaymentRequestQrUrl = string.Empty;
            Sale.isConnectionAuthorized = false;
        }
    }
}
