/*
 * Links the local sale held by the sale manager with remote table operations on TableClientX, and
 * reads table features from the sync service's business profile. Parking to a table either copies
 * the current sale's items, payments, discount, customer and guests into a table sale and sends
 * it, or replays them into the sale manager after a table sale is set locally. Both paths refuse a
 * current sale that already has an Id. Remote limit changes are copied onto the sale manager only
 * when the affected table is the one currently open.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using ZenbeNia.Public.AppLogic.MasterX.Tables;
using ZenbeNia.Public.AppLogic.SaleManager;
using ZenbeNia.Public.AppLogic.Settings;
using ZenbeNia.Public.AppLogic.Stores;
using ZenbeNia.Public.AppLogic.Sync;
using ZenbeNia.Public.AppLogic.UserSession;
using ZenbeNia.Public.Model;
using ZenbeNia.Public.Model.Service;

namespace ZenbeNia.Public.AppLogic.Tables
{
    public class TableManager : ITableManager
    {
        private readonly ISaleManager _saleManager;
        private readonly ISyncService _syncService;
        private readonly IUserSession _userSession;
        private readonly IStoreManager _storeManager;
        private readonly ILookupService _lookupService;
        private readonly ISystemSettings _systemSettings;

        public TableManager(ISaleManager saleManager, ISyncService syncService, ISystemSettings systemSettings, IUserSession userSession, IStoreManager storeManager, ILookupService lookupService)
        {
            _saleManager = saleManager;
            _syncService = syncService;
            _userSession = userSession;
            _storeManager = storeManager;
            _lookupService = lookupService;
            _systemSettings = systemSettings;
        }

        public bool TableActive => _saleManager.Table != null;

        /// <summary>
        /// Uses the same test as TableActive, so any attached table requires unlocking.
        /// </summary>
        public bool UnLockRequired => _saleManager.Table != null;

        public bool CanPark
        {
            // Adds a second condition to the sale manager's own check: a sale that already has an
            // Id cannot be parked.
            get { return _saleManager.CanPark && !_saleManager.Sale.Id.HasValue; }
        }

        public bool CanRecall
        {
            // Recall is allowed when no table is attached, or when the table's sale has no unsaved
            // changes.
            get { return _saleManager.Table == null || _saleManager.SaleHasChanges == false;  }
        }

        public bool TablesEnabled
        {
            get { return _syncService.BusinessProfile.HasSetting(BusinessSettings.Tables); }
        }

        public bool GuestsEnabled
        {
            get { return _syncService.BusinessProfile.HasSetting(BusinessSettings.TableCaptureGuests); }
        }

        public async Task CompleteAsync()
        {
            // Without an attached table there is nothing to clear, and the local sale is never
            // touched here.
            if (_saleManager.Table == null)
            {
                return;
            }

            await TableClientX.ClearTableAsync(_saleManager.Table.Id);
        }

        public async Task ParkCurrentSaleAsync()
        {
            // Without a table, parking uses the sale manager's own Park. With a table, the sale is
            // sent remotely and a new sale is started so it is not also kept locally.
            if (_saleManager.Table == null)
            {
                _saleManager.Park();
                return;
            }
            await TableClientX.ParkAsync(_saleManager.Sale);
            _saleManager.NewSale();
        }

        public async Task ParkSaleAsync(Sale sale)
        {
            // Remote parking needs the target table, so a sale without a TableId is rejected
            // before any call.
            if (!sale.TableId.HasValue)
            {
                throw new InvalidOperationException("Cannot park sale without table ID");
            }
            await TableClientX.ParkAsync(sale);
        }

        public List<Table> GetTables()
        {
            return _syncService.GetTables().ToList();
        }

        public async Task ParkToTableAsync(Table table, Sale sale)
        {
            if (_saleManager.Sale?.Id != null)
            {
                throw new Exception("Cannot park from a sale with an ID");
            }

            // Null item or payment collections count as empty. Discount, customer and guests
            // overwrite the target only when set, so a zero discount keeps the target sale's own
            // value.
            foreach (var item in _saleManager.Sale.Items ?? Array.Empty<SaleItem>())
                sale.AddItem(item);
            foreach (var payment in _saleManager.Sale.Payments ?? Array.Empty<Payment>())
                sale.AddPayment(payment);
            if (_saleManager.Sale.DiscountPercent != 0)
                sale.DiscountPercent = _saleManager.Sale.DiscountPercent;
            if (_saleManager.Sale.CustomerId != null)
                sale.CustomerId = _saleManager.Sale.CustomerId;
            if (_saleManager.Sale.Guests != null)
                sale.Guests = _saleManager.Sale.Guests;

            // TableId is stamped just before sending, so the remote park goes to the chosen table.
            sale.TableId = table.Id;
            await TableClientX.ParkAsync(sale);

            // These steps run only after the remote park completes. They drop any pending payment
            // request and connect-flow details before a fresh sale replaces the moved one.
            await _saleManager.CancelPaymentRequest();
            _saleManager.EmptyConnectFlowDetailsFromSale();
            _saleManager.NewSale();
        }

        public void AddCurrentSaleToTable(Table table, Sale tableSale, decimal? tableLimit)
        {
            if (_saleManager.Sale?.Id != null)
            {
                throw new Exception("Cannot park from a sale with an ID");
            }

            // These values are captured before SetTable and replayed afterwards through the sale
            // manager, whatever SetTable does to the current sale.
            var items = _saleManager.Sale.Items;
            var payments = _saleManager.Sale.Payments;
            var guests = _saleManager.Sale.Guests;
            var customerId = _saleManager.Sale.CustomerId;
            var discountPercent = _saleManager.Sale.DiscountPercent;

            _saleManager.SetTable(table, tableSale, tableLimit);

            foreach (var item in items ?? Array.Empty<SaleItem>())
                _saleManager.AddSaleItem(item);
            foreach (var payment in payments ?? Array.Empty<Payment>())
                _saleManager.AddPayment(payment);
            if (discountPercent != 0)
                _saleManager.SetSaleDiscount(discountPercent);
            if (customerId != null)
            {
                // The customer is applied only if the lookup finds it, so an unknown Id is dropped
                // without error.
                if (_lookupService.LookupCustomer(customerId.Value) != null)
                {
                    _saleManager.SetCustomer(_lookupService.LookupCustomer(customerId.Value));
                }
            }

            if (guests != null)
            {
                _saleManager.SetGuests(guests);
            }

            // Only the table sale's TableId is stamped; nothing is sent remotely here, unlike
            // ParkToTableAsync.
            tableSale.TableId = table.Id;
        }

        public async Task UnLockAsync(Table table)
        {
            await TableClientX.UnlockTableAsync(table.Id);
        }

        public async Task DeleteTemporaryTableAsync(Table table)
        {
            await TableClientX.DeleteTemporaryTableAsync(table.Id);
        }

        public async Task<Sale> Recall(Table table)
        {
            // The request names the table together with this device's point name and Id, the
            // current store and the signed-in staff member.
            return await TableClientX.GetTableSaleAsync(new TableRecallRequest
            {
                TableId = table.Id,
                PointName = _systemSettings.Values.PointName,
                PointId = _systemSettings.DeviceId,
                StoreId = _storeManager.CurrentStoreId,
                StaffId = _userSession.StaffId
            });
        }

        public async Task<Table> CreateTemporaryTableAsync(string tableName)
        {
            return await TableClientX.CreateTemporaryTableAsync(tableName);
        }

        public async Task SwapAsync(int table1, int table2)
        {
            await TableClientX.SwapAsync(table1, table2);
        }

        public async Task MergeAsync(int table1, int table2)
        {
            await TableClientX.MergeAsync(table1, table2);
        }

        public async Task RemoveTableLimitAsync(Table table)
        {
            await TableClientX.RemoveLimitAsync(table);

            // The local limit is changed only after the remote call returns without throwing, and
            // only when this is the open table.
            if (_saleManager.Table?.Id == table.Id)
            {
                _saleManager.TableLimit = null;
            }
        }

        public async Task AddTableLimitAsync(Table table, decimal limit)
        {
            await TableClientX.AddTableLimitAsync(table, limit);

            if (_saleManager.Table?.Id == table.Id)
            {
                _saleManager.TableLimit = limit;
            }
        }

        public async Task RenameTableAsync(Table table, string name)
        {
            await TableClientX.RenameTableAsync(table, name);
        }
    }
}
