/*
 * Backs the customer info screen with live account data layered over the cached Customer record.
 * LoadDataAsync marks the model as loading, notifies, then runs LoadData on a thread-pool thread.
 * LoadData fetches membership history when the membership config enables it, then the customer
 * card. It writes the fresh balances back to the sync service and builds the sale and appointment
 * view models from the card. The formatted balance properties fall back to the cached Customer
 * values while the live values are null. When LoadData finishes, a single all-properties
 * notification is passed through _updateUi.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using ZenbeNia.Public.AppLogic.Api;
using ZenbeNia.Public.AppLogic.Helpers;
using ZenbeNia.Public.AppLogic.Settings;
using ZenbeNia.Public.AppLogic.Sync;
using ZenbeNia.Public.AppLogic.UserSession;
using ZenbeNia.Public.Logic;
using ZenbeNia.Public.Model;
using ZenbeNia.Public.Model.Service;
using ZenbeNia.Public.Model.Time;

namespace ZenbeNia.Public.AppLogic.ViewModel
{
    public class CustomerInfoViewModel : CustomerViewModel
    {
        private readonly ILookupService _lookupService;
        private readonly ISyncService _syncService;
        private readonly IApiFunctionsAsync _apiFunctionsAsync;
        private readonly IUserSession _userSession;
        private readonly IExtendedSettingsHelper _extendedSettings;
        /// <summary>
        /// Receives OnAllPropertiesChanged at the end of LoadData, because that method runs on a
        /// thread-pool thread started by Task.Run.
        /// </summary>
        private readonly Action<Action> _updateUi;
        private readonly Action<RecallSaleViewModel> _saleClicked;
        private readonly Action<AppointmentViewModel> _appointmentClicked;
        
        public CustomerInfoViewModel(
            Customer customer, 
            ILookupService lookupService, 
            ISyncService syncService, 
            IApiFunctionsAsync apiFunctionsAsync,
            IUserSession userSession,
            IExtendedSettingsHelper extendedSettings,
            Action<Action> updateUi, 
            Action<RecallSaleViewModel> saleClicked, 
            Action<AppointmentViewModel> appointmentClicked) : base(customer, lookupService)
        {
            _lookupService = lookupService;
            _syncService = syncService;
            _apiFunctionsAsync = apiFunctionsAsync;
            _userSession = userSession;
            _extendedSettings = extendedSettings;
            _updateUi = updateUi;
            _saleClicked = saleClicked;
            _appointmentClicked = appointmentClicked;
        }

        public decimal? LoyaltyBalance { get; private set; }
        public bool HasLoyaltyBalance => _syncService.BusinessProfile?.LoyaltyEnabled ?? false;
        /// <summary>
        /// LoyaltyBalance stays null before loading and after a failed card fetch; in that case the
        /// cached Customer.Loyalty is shown with " - Cached" appended.
        /// </summary>
        public string LoyaltyBalanceFormatted => LoyaltyBalance.HasValue ? Finance.Format(LoyaltyBalance.GetValueOrDefault()) : Finance.Format(Customer.Loyalty) + " - Cached";

        public decimal? ChargeAccount { get; private set; }
        public bool HasChargeAccount => _syncService.BusinessProfile?.HasSetting(BusinessSettings.CustomerChargeAccount) ?? false;

        /// <summary>
        /// Negative balances read as credit. Live -25 gives the formatted 25 followed by " Credit".
        /// With no live value and a cached 40, it gives the formatted 40 followed by " Debit -
        /// Cached". With no live value and a cached 0, it gives the formatted zero followed by "
        /// (cached)".
        /// </summary>
        public string ChargeAccountFormatted => ChargeAccount.HasValue ? ChargeAccount.Value < 0M ? Finance.Format(-ChargeAccount.Value) + " Credit" : Finance.Format(ChargeAccount.Value) + " Debit" : Customer.ChargeBalance != 0 ? (Customer.ChargeBalance < 0 ? Finance.Format(-Customer.ChargeBalance) + " Credit" : Finance.Format(Customer.ChargeBalance) + " Debit") + " - Cached" : Finance.Format(0M) + " (cached)";

        public List<RecallSaleViewModel> Sales { get; private set; }
        public List<MembershipViewModel> Memberships { get; private set; }

        public bool IsMembershipEnabled { get; private set; }
        public string MembershipName { get; private set; }
        public bool HasMembershipName => !string.IsNullOrEmpty(MembershipName);
        public LocalDateTime MembershipExpiration { get; private set; }
        public bool HasMembershipExpiration => MembershipExpiration != null;
        
        public string MembershipExpirationFormatted
        {
            get
            {
                if (MembershipExpiration == null)
                {
                    return string.Empty;
                }
                
                var expiry = MembershipExpiration.Value;
                // Days counts whole days only. Expiry 36 hours ahead gives 1, which shows "1 day
                // left". Expiry 10 hours ago gives 0, which shows "Expires today". "Expired"
                // appears only once a full day has passed.
                var daysRemaining = (expiry - DateTime.Now).Days;
                var status = daysRemaining > 1 ? $"{daysRemaining} days left" :
                    daysRemaining == 1 ? "1 day left" :
                    daysRemaining == 0 ? "Expires today" : "Expired";
                
                // Shows day/month/year without leading zeros, followed by the status in brackets.
                return $"{expiry:d/M/yyyy} ({status})";
            }
        }

        /// <summary>
        /// Reports false while Loading even if Sales still holds a list from an earlier load.
        /// </summary>
        public bool HasSales => !Loading && Sales != null && Sales.Count > 0;

        public List<AppointmentViewModel> Appointments { get; private set; }

        public int LifetimeSalesCount { get; private set; }
        public decimal LifetimeSalesAmount { get; private set; }
        public string LifetimeSalesFormatted => $"{Finance.Format(LifetimeSalesAmount)} over {LifetimeSalesCount} sales";
        public bool HasLifetimeSales => LifetimeSalesCount > 0;

        public bool HasAppointments => !Loading && Appointments != null && Appointments.Count > 0;
        /// <summary>
        /// Yields zero or one appointment, the latest by start time; it is null until a load has
        /// succeeded.
        /// </summary>
        public IEnumerable<AppointmentViewModel> LastAppointment => Appointments?.OrderByDescending(s => s.Model.Start).Take(1);
        /// <summary>
        /// Sales that have not completed are ordered by their Opened time instead.
        /// </summary>
        public IEnumerable<RecallSaleViewModel> LastSale => Sales?.OrderByDescending(s => s.Sale.Completed ?? s.Sale.Opened).Take(1);

        /// <summary>
        /// Unlike HasSales, this ignores Loading.
        /// </summary>
        public bool HasLastSale => Sales != null && Sales.Count > 0;
        public bool HasLastAppointment => Appointments != null && Appointments.Count > 0;

        public bool HasFavouriteProducts => HasSales;
        public string FavouriteProductsFormatted
        {
            get
            {
                if (!HasFavouriteProducts)
                {
                    return string.Empty;
                }
                // Sums quantities per product across all recent sales and keeps the top three. For
                // example, product A sold 2 and 3 (total 5) ranks above product B sold 4.
                var favouriteProducts = Sales
                    .Select(s => s.Sale)
                    .SelectMany(s => s.Items)
                    .GroupBy(i => i.ProductId)
                    .Select(i => new { ProductId = i.Key, Quantity = i.Sum(ii => ii.Quantity) })
                    .OrderByDescending(i => i.Quantity)
                    .Take(3);

                var str = favouriteProducts.Select(i => _lookupService.LookupProductSafe(i.ProductId).Name);
                return string.Join(", ", str);
            }
        }

        public bool Loading { get; set; }
        public bool LoadError { get; set; }
        public string LoadErrorMessage { get; set; }

        public bool CanEdit => !Loading && !LoadError;

        public void LoadDataAsync()
        {
            // The loading state is set and announced before the background work starts. The task
            // is not awaited, so this method returns at once.
            Loading = true;
            LoadError = false;
            OnAllPropertiesChanged();

            Task.Run(LoadData);
        }

        private async Task LoadData()
        {
            // When no stored config is found, a default MembershipConfig is used in its place.
            _extendedSettings.TryGetObject("MembershipConfig", out MembershipConfig membershipConfig);
            membershipConfig ??= new MembershipConfig();
            
            IsMembershipEnabled = membershipConfig.MembershipEnabled;
            if (IsMembershipEnabled)
            {
                try
                {
                    // A null history from the API is treated as empty.
                    var history = await _apiFunctionsAsync.GetCustomersMembershipHistoriesByCustomerId(_userSession.CurrentSession, Customer.Id) ?? new List<CustomersMembershipHistory>();
                    Memberships = history
                        .Select(h =>
                        {
                            var saleNumber = "#" + h.SaleId;
                            // The name is chosen in order: product name, then category name, then
                            // the literal "Membership".
                            var name = !string.IsNullOrEmpty(h.MembershipProductName) ? h.MembershipProductName : h.MembershipCategoryName ?? "Membership";
                            var validity = h.ValidityType.ToString();
                            // For a single unit, trailing 's' characters are trimmed from the unit
                            // name so that a count of 1 reads in the singular.
                            if (h.Validity == 1)
                            {
                                validity = validity.TrimEnd('s');
                            }

                            var validityStr = $"{h.Validity} {validity}";
                            return new MembershipViewModel(saleNumber, name, validityStr, h.Starts, h.Expiry);
                        })
                        .OrderByDescending(m => m.EndDate)
                        .ToList();
                }
                catch
                {
                    // Ignore failure to download membership history
                    Memberships = new List<MembershipViewModel>();
                }
            }

            try
            {
                var card = await _apiFunctionsAsync.CustomerCard(_userSession.CurrentSession, Customer.Id);

                // Writes the fresh balances into the sync service so that later cached reads agree
                // with the server.
                _syncService.UpdateLoyaltyAccountBalances(Customer.Id, new CustomerDetails { ChargeBalance = card.Customer.ChargeBalance, LoyaltyBalance = card.Customer.Loyalty });
                
                ChargeAccount = card.Customer.ChargeBalance;
                LoyaltyBalance = card.Customer.Loyalty;
                
                Sales = card.RecentSales.Select(s => new RecallSaleViewModel(_lookupService, s, _saleClicked)).ToList();
                
                Appointments = card.Appointments.Select(a => new AppointmentViewModel(a, card.AppointmentSales, _lookupService, _appointmentClicked)).ToList();

                LifetimeSalesCount = card.LifetimeSalesCount;
                LifetimeSalesAmount = card.LifetimeSalesAmount;
                // Stays null when the customer has no expiry date, which makes
                // HasMembershipExpiration false.
                MembershipExpiration = card.Customer.MembershipExpiryDate?.ToLocalTime();
                MembershipName = card.Customer.MembershipGroupName;
            }
            catch (Exception ex)
            {
                // On failure the earlier values are kept and the error is translated for display;
                // Loading is still cleared below.
                LoadError = true;
                LoadErrorMessage = ExceptionTranslation.Translate(ex);
            }

            Loading = false;
            // One notification covers every property changed during the load.
            _updateUi(OnAllPropertiesChanged);
            
        }

        /// <summary>
        /// Copies the customer's current ChargeBalance into the live value and notifies only the
        /// two charge-account properties.
        /// </summary>
        internal void OnChargeAccountChange()
        {
            ChargeAccount = Customer.ChargeBalance;
            OnPropertyChanged(nameof(ChargeAccount));
            OnPropertyChanged(nameof(ChargeAccountFormatted));
        }

        
    }
}
