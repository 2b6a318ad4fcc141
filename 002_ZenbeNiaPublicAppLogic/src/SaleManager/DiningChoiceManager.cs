/*
 * Tracks whether the current sale is take-away or dine-in, keeping one choice in step with the
 * TakeAway and DineIn settings on each sale item. Configuration comes from the "TakeAwayConfig"
 * extended setting, which is loaded at construction and again after every sync. While that setting
 * is absent the manager is disabled and most handlers do nothing. Sale events drive the choice: a
 * new sale gets the configured default, a changed sale re-reads the choice from its items, and
 * each added item is stamped with the current choice. Each assignment of the choice raises
 * StateChanged and then DiningChoiceChanged.
 */
using System;
using ZenbeNia.Public.AppLogic.Settings;
using ZenbeNia.Public.AppLogic.Sync;
using ZenbeNia.Public.AppLogic.SaleManager;
using ZenbeNia.Public.Model;
using System.Linq;

namespace ZenbeNia.Public.AppLogic.SaleManager
{
    internal class DiningChoiceManager : IDiningChoiceManager
    {
        private readonly ISyncService _syncService;
        private readonly ISaleManager _saleManager;
        private readonly IExtendedSettingsHelper _extendedSettingsHelper;
        /// <summary>
        /// Null until a TakeAwayConfig is found; Enabled and TakeAwayQueueEnabled read false while
        /// it is null.
        /// </summary>
        private TakeAwayConfig _config;
        private DiningChoice? _diningChoice;

        public event EventHandler StateChanged;

        public event EventHandler DiningChoiceChanged;

        public DiningChoice? DiningChoice
        {
            get { return _diningChoice; }
            // Raises both events on every assignment, even when the value is unchanged.
            private set
            {
                _diningChoice = value;
                OnStateChanged();
                DiningChoiceChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// True only when the config demands a choice and none is set yet; with no config it is
        /// false.
        /// </summary>
        public bool DiningChoiceRequired
        {
            get
            {
                if (_config != null && _config.DiningChoiceRequired)
                {
                    return !DiningChoice.HasValue;
                }

                return false;
            }
        }

        public bool TakeAwayQueueEnabled => _config?.TakeAwayQueueEnabled ?? false;

        private void OnStateChanged()
        {
            StateChanged?.Invoke(this, EventArgs.Empty);
        }

        public bool DiningChoiceEnabled => _saleManager.IsEditable;

        public bool Enabled => _config != null;

        /// <summary>
        /// Customer details are captured only if the queue itself is enabled, so a config with
        /// details on but the queue off yields false.
        /// </summary>
        public bool TakeAwayQueueCaptureCustomerDetails =>
            TakeAwayQueueEnabled ? _config?.TakeAwayQueueCustomerDetails ?? false : false;

        public DiningChoiceManager(ISyncService syncService, ISaleManager saleManager, IExtendedSettingsHelper extendedSettingsHelper)
        {
            _syncService = syncService;
            _saleManager = saleManager;
            _extendedSettingsHelper = extendedSettingsHelper;
            _syncService.SyncCompleted += _syncService_SyncCompleted;
            _saleManager.ItemAdded += _saleManager_ItemAdded;
            _saleManager.NewSaleCreated += _saleManager_NewSaleCreated;
            _saleManager.SaleChanged += _saleManager_SaleChanged;
            // Settings must load first, because LoadChoiceFromSale returns early without a config.
            LoadSettings();
            // Passing true lets a sale with no flagged items start with the configured default
            // instead of no choice.
            LoadChoiceFromSale(true);
        }

        /// <summary>
        /// Derives the choice from item settings, and any TakeAway item wins over DineIn items, so
        /// a sale with one take-away item and two dine-in items reads as TakeAway. With no flagged
        /// items, fallbackSelect either picks the config default or clears the choice.
        /// </summary>
        private void LoadChoiceFromSale(bool fallbackSelect)
        {
            if (_config == null || !Enabled || _saleManager.Sale == null || _saleManager.Sale.Items == null)
            {
                return;
            }
            
            if (_saleManager.Sale.Items.Any(i => i.GetSetting(SaleItemSettings.TakeAway)))
            {
                DiningChoice = Model.DiningChoice.TakeAway;
                return;
            }

            if (_saleManager.Sale.Items.Any(i => i.GetSetting(SaleItemSettings.DineIn)))
            {
                DiningChoice = Model.DiningChoice.DineIn;
                return;
            }

            if (fallbackSelect)
            {
                DiningChoice = _config.DefaultDiningChoice;
            }
            else
            {
                DiningChoice = null;
            }
        }

        private void _saleManager_SaleChanged(object sender, EventArgs e)
        {
            // No fallback here, so a sale whose items carry neither flag ends up with no choice.
            LoadChoiceFromSale(false);
        }

        private void _saleManager_NewSaleCreated(object sender, EventArgs e)
        {
            if (_config == null)
            {
                return;
            }

            DiningChoice = _config.DefaultDiningChoice;
        }

        private void _saleManager_ItemAdded(SaleItem obj, bool allowPrompts)
        {
            // Both flags are written so that they mirror the choice; with no choice the item is
            // left untouched.
            if (Enabled && DiningChoice.HasValue)
            {
                obj.SetSetting(ZenbeNia.Public.Model.SaleItemSettings.TakeAway, DiningChoice == Model.DiningChoice.TakeAway);

                obj.SetSetting(ZenbeNia.Public.Model.SaleItemSettings.DineIn, DiningChoice == Model.DiningChoice.DineIn);
            }
        }

        private void _syncService_SyncCompleted(object sender, SyncCompleteEventArgs e)
        {
            // Reloads only the config; the current choice is not recomputed.
            LoadSettings();
        }

        private void LoadSettings()
        {
            _extendedSettingsHelper.TryGetObject("TakeAwayConfig", out _config);
        }

        public void SetDiningChoice(Model.DiningChoice diningChoice)
        {
            // Ignored without a config or when the sale is not editable.
            if (!Enabled || !DiningChoiceEnabled)
            {
                return;
            }

            // Existing items are rewritten so that LoadChoiceFromSale reads the new choice back
            // from them.
            if ((_saleManager.Sale?.Items != null) && _saleManager.IsEditable)
            {
                foreach (var item in _saleManager.Sale.Items)
                {
                    item.SetSetting(ZenbeNia.Public.Model.SaleItemSettings.TakeAway, diningChoice == Model.DiningChoice.TakeAway);

                    item.SetSetting(ZenbeNia.Public.Model.SaleItemSettings.DineIn, diningChoice == Model.DiningChoice.DineIn);
                }
            }

            // The events fire before the sale manager is told of the change.
            DiningChoice = diningChoice;
            _saleManager.NotifyOfChange();
        }
    }
}
