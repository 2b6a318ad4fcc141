/*
 * Decides whether the current sale should get an order number and supplies one to the sale
 * manager. The feature is on when the business profile has a sequential-number kitchen ticket
 * setting or when an "OrderNumberConfig" extended setting exists. That config is reloaded after
 * every sync, and its start and end numbers are pushed into the shared OrderNumberMaster.
 * Take-away sales and sales on a table skip automatic numbering and hide the number. Numbers come
 * from OrderNumberClient on the async paths and from OrderNumberMaster on the synchronous path.
 */
using System.Threading.Tasks;
using ZenbeNia.Public.AppLogic.MasterX;
using ZenbeNia.Public.AppLogic.MasterX.OrderNumber;
using ZenbeNia.Public.AppLogic.Settings;
using ZenbeNia.Public.AppLogic.Sync;
using ZenbeNia.Public.AppLogic.SaleManager;
using ZenbeNia.Public.Model;

namespace ZenbeNia.Public.AppLogic.SaleManager
{
    public class OrderNumberManager : IOrderNumberManager
    {
        private readonly ISyncService _syncService;
        private readonly ISaleManager _saleManager;
        private readonly IDiningChoiceManager _diningChoiceManager;
        private readonly IExtendedSettingsHelper _extendedSettingsHelper;
        private OrderNumberConfig _config;

        public bool IsEnabled
        {
            get
            {
                return KitchenSettingsEnabled || ConfigEnabled;
            }
        }

        /// <summary>
        /// Reads _saleManager.Sale without a null check, so a sale must exist whenever the feature
        /// is on and no table is set.
        /// </summary>
        public bool ShouldAutoLoadOrderNumber
        {
            get
            {
                // This take-away exclusion needs the config; with only the kitchen setting, a
                // take-away sale can still be numbered here.
                if (_diningChoiceManager.Enabled &&
                    ConfigEnabled &&
                    _diningChoiceManager.DiningChoice == DiningChoice.TakeAway)
                {
                    return false;
                }

                if (IsEnabled && _saleManager.Table == null)
                {
                    if (!_saleManager.Sale.OrderNumber.HasValue &&
                        _saleManager.Sale.Completed == null)
                    {
                        return OrderNumberAutoGenereated;
                    }
                }

                return false;
            }
        }

        private bool KitchenSettingsEnabled => _syncService
            .BusinessProfile
            ?.HasAnyKitchenTicketSetting(ZenbeNia.Public.Model.KitchenTicketSettings.SequentialNumber) ?? false;

        private bool ConfigEnabled => _config != null;

        /// <summary>
        /// Adds the MasterManagerX.UseLocalData check on top of ShouldAutoLoadOrderNumber.
        /// </summary>
        public  bool ShouldAutoLoadOrderNumberAsync
        {
            get
            {
                return ShouldAutoLoadOrderNumber &&
                       !MasterManagerX.UseLocalData &&
                       OrderNumberAutoGenereated;
            }
        }

        public bool OrderNumberVisible { get { return GetOrderNumberVisible(); } }

        public bool OrderNumberAutoGenereated
        {
            get
            {
                return (_config?.AutoGenerate ?? false) || KitchenSettingsEnabled;
            }
        }

        public bool AlwaysPrintOrderNumber => _config?.AlwaysPrint ?? false;

        private bool GetOrderNumberVisible()
        {
            if (!IsEnabled)
            {
                return false;
            }

            // Unlike ShouldAutoLoadOrderNumber, this hides the number for take-away even without
            // an order number config.
            if (_diningChoiceManager.Enabled && _diningChoiceManager.DiningChoice == DiningChoice.TakeAway)
            {
                return false;
            }

            if (_saleManager.Table != null)
            {
                return false;
            }

            return true;
        }

        public OrderNumberManager(ISyncService syncService, ISaleManager saleManager, IDiningChoiceManager diningChoiceManager, IExtendedSettingsHelper extendedSettingsHelper)
        {
            _syncService = syncService;
            _syncService.SyncCompleted += _syncService_SyncCompleted;
            _saleManager = saleManager;
            _diningChoiceManager = diningChoiceManager;
            _extendedSettingsHelper = extendedSettingsHelper;
            LoadSettings();
        }

        private void _syncService_SyncCompleted(object sender, SyncCompleteEventArgs e)
        {
            LoadSettings();
        }

        private void LoadSettings()
        {
            // When the setting is missing, OrderNumberMaster keeps whatever range it already had.
            if (_extendedSettingsHelper.TryGetObject("OrderNumberConfig", out _config))
            {
                OrderNumberMaster.Instance.SetMinMax(_config.StartNumber, _config.EndNumber);
            }
        }

        public async Task AutoLoadOrderNumberAsync()
        {
            // Also skips a sale that already has a number, so repeated calls keep the first
            // number.
            if (!IsEnabled || !ShouldAutoLoadOrderNumber || _saleManager.Sale.OrderNumber.HasValue)
            {
                return;
            }

            _saleManager.SetOrderNumber(await OrderNumberClient.NextOrderNumber());
        }

        public void AutoLoadOrderNumber()
        {
            if (!IsEnabled || !ShouldAutoLoadOrderNumber || _saleManager.Sale.OrderNumber.HasValue)
            {
                return;
            }

            _saleManager.SetOrderNumber(OrderNumberMaster.Instance.NextOrderNumber());
        }

        /// <summary>
        /// Skips every check and overwrites any existing number.
        /// </summary>
        public async Task ForceOrderNumberAsync()
        {
            _saleManager.SetOrderNumber(await OrderNumberClient.NextOrderNumber());
        }

        public void ClearOrderNumber()
        {
            // Clears the number by passing null.
            _saleManager.SetOrderNumber(null);
        }
    }
}
