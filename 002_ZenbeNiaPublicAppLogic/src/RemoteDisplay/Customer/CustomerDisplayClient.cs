/*
 * Pushes the current sale and business profile to a customer display over UDP, using the ports and
 * message map that UdpClientBase reads from the overrides. Once started it subscribes to sale,
 * session and sync events, and each one resends either the full item list (SendSaleItems) or the
 * profile (SendProfile); both build and send on a thread pool task that logs failures instead of
 * throwing. Display item ids come from _itemIds, which gives each SaleItem a stable number and is
 * cleared when the sale changes, a new sale is created or the session changes. OnStopping removes
 * every subscription and clears the map. ShowQr and ClearQr are called from outside and send
 * through SendMessageAsyncSafe.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using ZenbeNia.CustomerDisplay.BusinessLogic;
using ZenbeNia.CustomerDisplay.BusinessLogic.Udp;
using ZenbeNia.CustomerDisplay.Model.Messages.Request;
using ZenbeNia.CustomerDisplay.Model.Model.Request;
using ZenbeNia.Public.AppLogic.Logging;
using ZenbeNia.Public.AppLogic.Sync;
using ZenbeNia.Public.AppLogic.SaleManager;
using ZenbeNia.Public.AppLogic.UserSession;
using ZenbeNia.Public.Logic;
using ZenbeNia.Public.Model;
using ZenbeNia.Public.Model.Service;

namespace ZenbeNia.Public.AppLogic.RemoteDisplay.Customer
{
    class CustomerDisplayClient : UdpClientBase, ICustomerDisplayClient
    {
        private readonly MessageMap _mapper = new CustomerDisplayMessageMapping();
        private readonly ILogger _log = LogManager.Get<CustomerDisplayClient>();
        /// <summary>
        /// Both port numbers come from CustomerDisplayServer, so client and server use the same
        /// pair.
        /// </summary>
        public override int ClientPort => CustomerDisplayServer.ClientPortNumber;
        public override int ServerPort => CustomerDisplayServer.ServerPortNumber;
        public override MessageMap Mapper => _mapper;

        private readonly ISaleManager _saleManager;
        private readonly IUserSession _userSession;
        private readonly ILookupService _lookupService;
        private readonly ISyncService _syncService;

        /// <summary>
        /// Fixed for the life of this instance and sent with every item and profile update; the QR
        /// messages do not set it.
        /// </summary>
        private readonly Guid _sessionId = Guid.NewGuid();
        /// <summary>
        /// Guarded by lock because GetItemId runs inside pool tasks while event handlers clear the
        /// map on other threads.
        /// </summary>
        private readonly Dictionary<SaleItem, int> _itemIds = new Dictionary<SaleItem, int>();

        public CustomerDisplayClient(ISaleManager saleManager, IUserSession userSession, ILookupService lookupService, ISyncService syncService)
        {
            _saleManager = saleManager;
            _userSession = userSession;
            _lookupService = lookupService;
            _syncService = syncService;
        }

        /// <summary>
        /// Subscribes before the first sends so later changes are not missed, then sends items and
        /// profile once so the display is filled right after start.
        /// </summary>
        protected override void OnStarted()
        {
            base.OnStarted();
            _saleManager.SaleChanged += _saleManager_SaleChanged;
            _saleManager.SaleUpdated += _saleManager_SaleUpdated;
            _saleManager.ItemChanged += _saleManager_ItemChanged;
            _saleManager.NewSaleCreated += _saleManager_NewSaleCreated;
            _userSession.CurrentSessionChanged += _userSession_CurrentSessionChanged;
            _syncService.SyncCompleted += _syncService_SyncCompleted;
            SendSaleItems();
            SendProfile();
        }

        private void _saleManager_ItemChanged(SaleItem obj)
        {
            SendSaleItems();
        }

        /// <summary>
        /// Clearing makes the next GetItemId call start again at 1 for the new session's items.
        /// </summary>
        private void _userSession_CurrentSessionChanged(object sender, EventArgs e)
        {
            lock (_itemIds) _itemIds.Clear();
            SendSaleItems();
        }
        
        private void _syncService_SyncCompleted(object sender, SyncCompleteEventArgs e)
        {
            SendProfile();
        }

        private void _saleManager_NewSaleCreated(object sender, EventArgs e)
        {
            lock (_itemIds) _itemIds.Clear();
            SendSaleItems();
        }

        private void _saleManager_SaleUpdated(object sender, EventArgs e)
        {
            SendSaleItems();
        }

        private void _saleManager_SaleChanged(object sender, EventArgs e)
        {
            lock (_itemIds) _itemIds.Clear();
            SendSaleItems();
        }

        /// <summary>
        /// Removes every handler added in OnStarted, so a stopped client no longer reacts to sale,
        /// session or sync events.
        /// </summary>
        protected override void OnStopping()
        {
            _saleManager.SaleChanged -= _saleManager_SaleChanged;
            _saleManager.SaleUpdated -= _saleManager_SaleUpdated;
            _saleManager.ItemChanged -= _saleManager_ItemChanged;
            _saleManager.NewSaleCreated -= _saleManager_NewSaleCreated;
            _userSession.CurrentSessionChanged -= _userSession_CurrentSessionChanged;
            _syncService.SyncCompleted -= _syncService_SyncCompleted;
            lock (_itemIds) _itemIds.Clear();
            base.OnStopping();
        }

        /// <summary>
        /// Returns at once when not running; otherwise it sends the whole list, not a change, on a
        /// pool task so the raising event handler is not blocked. Rapid calls make separate tasks,
        /// and this code does not fix the order in which they send.
        /// </summary>
        private void SendSaleItems()
        {
            if (!Running)
            {
                return;
            }
            Task.Run(() =>
            {
                try
                {
                    // With no current session the display is sent an empty list and a zero total
                    // instead of the sale's items.
                    if (_userSession.CurrentSession == null)
                    {
                        var message = new UpdateItemsRequest();
                        message.Items = new DisplayItem[0];
                        message.Total = Finance.Format(decimal.Zero);
                        message.Id = GetNextMessageId();
                        message.SessionId = _sessionId;
                        SendMessage(message);
                        return;
                    }

                    var m = new UpdateItemsRequest();
                    // ShowTotalWithoutDiscount is true only when the two totals differ, e.g. 10.00
                    // before and 8.00 after a discount; ImageUrl is null when LookupProduct finds
                    // no product.
                    m.Items = _saleManager.Sale.Items.Select(i => new DisplayItem()
                    {
                        Name = _lookupService.ProductNameSafe(i.ProductId),
                        Total = Finance.Format(SaleCalculator.TotalAmount(i)),
                        TotalWithoutDiscount = Finance.Format(SaleCalculator.TotalAmountWithoutDiscount(i)),
                        ShowTotalWithoutDiscount = SaleCalculator.TotalAmountWithoutDiscount(i) != SaleCalculator.TotalAmount(i),
                        Quantity = i.Quantity.ToStringTrimTrailingZerosV2(),
                        Id = GetItemId(i),
                        ImageUrl = _lookupService.LookupProduct(i.ProductId)?.GetPicturePath(),
                        Options = SaleItemDisplay.SelectedOptionsDisplayName(i)
                    }).ToArray();
                    m.Total = Finance.Format(SaleCalculator.TotalAmount(_saleManager.Sale));
                    // The suffix is "item" only when the quantity sum equals exactly 1, so a sum
                    // of 0 or 1.5 gets "items".
                    m.ItemTotal = SaleCalculator.QuantitySum(_saleManager.Sale).ToStringTrimTrailingZerosV2() + " item" + (SaleCalculator.QuantitySum(_saleManager.Sale) == 1 ? string.Empty : "s");
                    m.Id = GetNextMessageId();
                    m.SessionId = _sessionId;
                    SendMessage(m);
                }
                catch (Exception ex)
                {
                    _log.Exception("Failed to update display", ex);
                }
            });
        }

        /// <summary>
        /// Unlike the item and profile updates, the QR messages skip the Running check here and
        /// leave sending to SendMessageAsyncSafe.
        /// </summary>
        public void ClearQr()
        {
            var message = new ClearQrRequest();
            message.Id = GetNextMessageId();
            SendMessageAsyncSafe(message);
        }

        public void ShowQr(string data, string message)
        {
            var m = new ShowQrRequest();
            m.Id = GetNextMessageId();
            m.Data = data;
            m.Message = message;
            SendMessageAsyncSafe(m);
        }

        private void SendProfile()
        {
            if (!Running)
            {
                return;
            }
            Task.Run(() =>
            {
                try
                {
                    var m = new UpdateProfileRequest();
                    m.Id = GetNextMessageId();
                    m.BusinessName = _syncService.BusinessProfile?.Name;
                    // BusinessName is null and Color falls back to 0x66CC when no profile is
                    // synced or, for Color, when the profile has none.
                    m.Color = _syncService.BusinessProfile?.Color ?? 0x66CC;
                    m.SessionId = _sessionId;
                    SendMessage(m);
                }
                catch (Exception ex)
                {
                    _log.Exception("Failed to update display", ex);
                }

            });
        }

        /// <summary>
        /// Returns the id already given, or one more than the current maximum, starting at 1: items
        /// A, B, C get 1, 2, 3. Nothing is removed except by a full clear, so ids are not reused
        /// until numbering restarts at 1. The lock keeps the check and add atomic against the
        /// clears.
        /// </summary>
        private int GetItemId(SaleItem i)
        {
            lock (_itemIds)
            {
                if (!_itemIds.ContainsKey(i))
                {
                    if (_itemIds.Count == 0)
                    {
                        _itemIds.Add(i, 1);
                    }
                    else
                    {
                        _itemIds.Add(i, _itemIds.Max(ii => ii.Value) + 1);
                    }
                }
                return _itemIds[i];
            }
        }
    }
}
