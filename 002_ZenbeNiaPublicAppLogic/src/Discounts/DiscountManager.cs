/*
 * Coordinates automatic discounts for the current sale. After Initialize, every item add, change
 * or removal triggers one pass. The pass filters the synced discounts by date, customer, category
 * and store, then hands the list to four handlers in a fixed order. A pass is held back until
 * customer history is loaded when the every-xth-free handler needs it. A flag stops passes from
 * nesting.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using ZenbeNia.Public.AppLogic.Api;
using ZenbeNia.Public.AppLogic.Discounts.AnyFor;
using ZenbeNia.Public.AppLogic.Platform;
using ZenbeNia.Public.AppLogic.Stores;
using ZenbeNia.Public.AppLogic.SaleManager;
using ZenbeNia.Public.AppLogic.Sync;
using ZenbeNia.Public.AppLogic.UserSession;
using ZenbeNia.Public.Logic;
using ZenbeNia.Public.Model;
using ZenbeNia.Public.Model.Service;
using ZenbeNia.Public.Model.Time;

namespace ZenbeNia.Public.AppLogic.Discounts
{
    public class DiscountManager
    {
        public event EventHandler LoadingCustomerHistoryChanged;

        private readonly ISyncService _syncService;
        private readonly IStoreManager _storeManager;
        private readonly ISaleManager _saleManager;
        private readonly EveryXthFreeDiscount _everyXthFreeDiscount;
        private readonly AnyFor.AnyXForYDiscount _anyForYDiscount;
        private readonly AmountDiscount _amountDiscount;
        private readonly SaleDiscountSurcharge _saleDiscountSurcharge;
        private readonly CustomerCategoryDiscount _customerCategoryDiscount;
        private bool _initialized;
        private bool _alreadyProcessingDiscounts;
        private SaleItem _itemAdded;

        /// <summary>
        /// Mirrors the every-xth-free handler's loading state, and the
        /// LoadingCustomerHistoryChanged event is forwarded from that handler in the constructor.
        /// </summary>
        public bool LoadingCustomerHistory => _everyXthFreeDiscount.LoadingCustomerHistory;

        /// <summary>
        /// The sub-handlers are built here, and the customer-category handler subscribes itself to
        /// CustomerChanged at construction, whereas item events are only wired by Initialize.
        /// </summary>
        public DiscountManager(ISaleManager saleManager, ISyncService syncService, IMessageBox messageBox, ILookupService lookupService, IApiFunctionsAsync apiFunctionsAsync, IUserSession userSession, IStoreManager storeManager)
        {
            _saleManager = saleManager;
            _syncService = syncService;
            _storeManager = storeManager;

            _everyXthFreeDiscount = new EveryXthFreeDiscount(saleManager, lookupService, syncService, apiFunctionsAsync, userSession);
            _everyXthFreeDiscount.LoadingCustomerHistoryChanged += (s, e) => { LoadingCustomerHistoryChanged?.Invoke(s, e); };
            _anyForYDiscount = new AnyFor.AnyXForYDiscount(saleManager, lookupService, syncService);
            _amountDiscount = new AmountDiscount(saleManager, syncService);
            _saleDiscountSurcharge = new SaleDiscountSurcharge(saleManager);
            _customerCategoryDiscount = new CustomerCategoryDiscount(saleManager, syncService, messageBox);
        }

        /// <summary>
        /// Initialize and DeInitialize are idempotent through _initialized, so repeated calls never
        /// add or remove a handler twice.
        /// </summary>
        internal void Initialize()
        {
            if (_initialized)
                return;

            _saleManager.ItemAdded += SaleManager_ItemAdded;
            _saleManager.ItemChanged += SaleManager_ItemChanged;
            _saleManager.ItemRemoved += SaleManager_ItemRemoved;
            _initialized = true;
        }

        internal void DeInitialize()
        {
            if (!_initialized)
                return;

            _saleManager.ItemAdded -= SaleManager_ItemAdded;
            _saleManager.ItemChanged -= SaleManager_ItemChanged;
            _saleManager.ItemRemoved -= SaleManager_ItemRemoved;
            _initialized = false;
        }

        private void SaleManager_ItemAdded(SaleItem arg1, bool arg2)
        {
            // _itemAdded holds the new item only for the duration of this pass, letting the
            // every-xth-free and any-x-for-y handlers tell a fresh addition apart; every other
            // trigger passes null.
            _itemAdded = arg1;
            ProcessDiscounts();
            _itemAdded = null;
        }

        private void SaleManager_ItemChanged(SaleItem obj)
        {
            ProcessDiscounts();
        }

        private void SaleManager_ItemRemoved(SaleItem obj)
        {
            ProcessDiscounts();
        }

        public void ProcessDiscounts()
        {
            // Any handler that changes items during a pass may raise item events that call back in
            // here; those calls return at once instead of recursing.
            if (_alreadyProcessingDiscounts)
                return;

            _alreadyProcessingDiscounts = true;

            try
            {
                if (SaleCalculator.IsCompleted(_saleManager.Sale))
                    return;

                // Gather active discounts.
                var discounts = GetActiveDiscounts();
                if (discounts.Count == 0)
                    return;

                // If the customer needs his history loaded, do that first.
                if (_everyXthFreeDiscount.ShouldLoadCustomerHistory(discounts))
                {
                    // Try again once its loaded.
                    _everyXthFreeDiscount.LoadCustomerHistory(ProcessDiscounts);
                    // The rest of this pass is abandoned; ProcessDiscounts was handed over as the
                    // callback so a full pass can run after the history arrives.
                    return;
                }

                // Order matters: sale-level discount or surcharge first, then per-item amount
                // discounts, then every-xth-free, and any-x-for-y last, so later handlers see the
                // item discounts set by earlier ones.
                _saleDiscountSurcharge.Process(discounts);
                _amountDiscount.Process(discounts);
                _everyXthFreeDiscount.Process(discounts, _itemAdded);
                _anyForYDiscount.Process(discounts, _itemAdded);
            }
            finally
            {
                // Cleared in finally, so an exception or an early return cannot leave discounts
                // permanently blocked.
                _alreadyProcessingDiscounts = false;
            }
        }

        private List<Discount> GetActiveDiscounts()
        {
            var now = new LocalDateTime(DateTime.Now);
            // The first filter uses local wall-clock time and treats a null Discounts collection
            // as empty.
            var activeDiscounts = (_syncService.Discounts ?? Array.Empty<Discount>()).Where(d => d.IsActive(now)).ToList();

            // Skip any further checks if there are no active discounts.
            if (activeDiscounts.Count == 0)
                return new List<Discount>();

            // Both stay null for a sale without a customer, or without a category, and AppliesTo
            // then receives nulls. Only the regular CategoryId is looked up here, not the
            // membership category.
            Customer c = null;
            CustomerCategory cc = null;

            // Get the customer and category, if there is one
            if (_saleManager.Sale.CustomerId.HasValue)
            {
                c = _syncService.GetCustomer(_saleManager.Sale.CustomerId.Value);
                if (c?.CategoryId != null)
                    cc = _syncService.GetCustomerCategory(c.CategoryId.Value);
            }
            
            // Now check discounts again
            return activeDiscounts.Where(d => d.AppliesTo(c, cc, _storeManager.CurrentStoreId)).ToList();
        }
    }
}
