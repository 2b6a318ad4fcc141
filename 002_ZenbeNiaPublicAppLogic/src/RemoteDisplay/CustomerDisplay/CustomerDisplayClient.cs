/*
 * Keeps a customer-facing display in step with the current sale by sending it messages through the
 * UDP client base. On start it subscribes to sale, session and sync events. Each event rebuilds
 * and sends either the full item list or the business profile, using a thread-pool task. Display
 * ids for sale items are kept in a locked dictionary that is cleared whenever the sale or session
 * is replaced, so numbering restarts from 1. Public Show and Clear methods push one-off QR, change
 * and sale-complete screens on demand.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using ZenbeNia.CustomerDisplay.BusinessLogic;
using ZenbeNia.CustomerDisplay.BusinessLogic.Udp;
using ZenbeNia.CustomerDisplay.Model;
using ZenbeNia.CustomerDisplay.Model.Messages.Request;
using ZenbeNia.CustomerDisplay.Model.Model.Request;
using ZenbeNia.Public.AppLogic.Helpers;
using ZenbeNia.Public.AppLogic.Logging;
using ZenbeNia.Public.AppLogic.SaleManager;
using ZenbeNia.Public.AppLogic.Sync;
using ZenbeNia.Public.AppLogic.UserSession;
using ZenbeNia.Public.Logic;
using ZenbeNia.Public.Model;
using ZenbeNia.Public.Model.Service;

namespace ZenbeNia.Public.AppLogic.RemoteDisplay.CustomerDisplay
{
    internal class CustomerDisplayClient : UdpClientBase
    {
        private readonly ISaleManager _saleManager;
        private readonly IUserSession _userSession;
        private readonly ILookupService _lookupService;
        private readonly ISyncService _syncService;

        /// <summary>
        /// Both port numbers are read from CustomerDisplayServer constants, so client and server
        /// use the same pair.
        /// </summary>
        public override int ClientPort => CustomerDisplayServer.ClientPortNumber;
        public override int ServerPort => CustomerDisplayServer.ServerPortNumber;
        public override MessageMap Mapper => _mapper;


        private readonly MessageMap _mapper = new CustomerDisplayMessageMapping();
        private readonly ILogger _log = LogManager.Get<CustomerDisplayClient>();
        /// <summary>
        /// Created once per client instance and sent unchanged with every item and profile update.
        /// </summary>
        private readonly Guid _sessionId = Guid.NewGuid();
        /// <summary>
        /// Maps each sale item to the number shown for it on the display. Event handlers and
        /// background send tasks touch it from different threads, so every access takes a lock on
        /// this dictionary.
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
        /// Subscribes only after the base has started, then pushes the current items and profile at
        /// once instead of waiting for the first event. OnStopping removes each of these
        /// subscriptions.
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

        /// <summary>
        /// An item edit resends without clearing ids, so items already on the display keep their
        /// numbers.
        /// </summary>
        private void _saleManager_ItemChanged(SaleItem obj)
        {
            SendSaleItems();
        }

        private void _userSession_CurrentSessionChanged(object sender, EventArgs e)
        {
            // A new user session starts numbering over: clearing before the send means the rebuilt
            // list assigns ids from 1.
            lock (_itemIds) _itemIds.Clear();
            SendSaleItems();
        }

        private void _syncService_SyncCompleted(object sender, Sync.SyncCompleteEventArgs e)
        {
            // Only the profile is resent after a sync, because the business name and color are
            // read from the sync service.
            SendProfile();
        }

        private void _saleManager_NewSaleCreated(object sender, EventArgs e)
        {
            // A new sale clears the ids before sending, so its first item gets id 1.
            lock (_itemIds) _itemIds.Clear();
            SendSaleItems();
        }

        /// <summary>
        /// Like ItemChanged, an update to the same sale keeps the existing ids.
        /// </summary>
        private void _saleManager_SaleUpdated(object sender, EventArgs e)
        {
            SendSaleItems();
        }

        private void _saleManager_SaleChanged(object sender, EventArgs e)
        {
            // Switching to another sale clears ids in the same way as a new sale, so no numbers
            // carry over from the previous sale.
            lock (_itemIds) _itemIds.Clear();
            SendSaleItems();
        }

        protected override void OnStopping()
        {
            // Removes every handler added in OnStarted, before the base stops.
            _saleManager.SaleChanged -= _saleManager_SaleChanged;
            _saleManager.SaleUpdated -= _saleManager_SaleUpdated;
            _saleManager.ItemChanged -= _saleManager_ItemChanged;
            _saleManager.NewSaleCreated -= _saleManager_NewSaleCreated;
            _userSession.CurrentSessionChanged -= _userSession_CurrentSessionChanged;
            _syncService.SyncCompleted -= _syncService_SyncCompleted;
            // Clearing here means a later restart numbers items from 1 again.
            lock (_itemIds) _itemIds.Clear();
            base.OnStopping();
        }

        /// <summary>
        /// Rebuilds the whole item list and total and sends it as one UpdateItemsRequest on a
        /// thread-pool task, so the calling event handler returns at once. Nothing is sent while
        /// the client is not running. Any failure inside the task is logged and not thrown to the
        /// caller.
        /// </summary>
        void SendSaleItems()
        {
            if (!Running)
            {
                return;
            }

            Task.Run(() =>
            {
                try
                {
                    // With no signed-in session, the display gets an empty list and a formatted
                    // total of 0 instead of the sale contents.
                    if (_userSession.CurrentSession == null)
                    {
                        SendMessage(new UpdateItemsRequest
                        {
                            Id = GetNextMessageId(),
                            SessionId = _sessionId,
                            Items = Array.Empty<DisplayItem>(),
                            Total = Finance.Format(0)
                        });
                        return;
                    }

                    // Items are projected in sale order and GetItemId runs for each one, so items
                    // new to the dictionary get ascending ids in that order. ItemTotal appends "
                    // item" plus "s" unless the quantity sum is exactly 1. A sum of 1 gets the
                    // singular word, and any other sum, 0 included, gets the plural.
                    var u = new UpdateItemsRequest
                    {
                        Id = GetNextMessageId(),
                        SessionId = _sessionId,
                        Items = _saleManager.Sale.Items.Select(i =>
                        {
                            var product = _lookupService.LookupProductSafe(i.ProductId);

                            // ShowTotalWithoutDiscount is true only when the two amounts differ.
                            // For example, 10.00 before and 8.00 after a discount shows both;
                            // equal amounts hide the undiscounted price.
                            return new DisplayItem
                            {
                                Name = product.GetDisplayName(i),
                                Total = Finance.Format(SaleCalculator.TotalAmount(i)),
                                TotalWithoutDiscount =
                                    Finance.Format(SaleCalculator.TotalAmountWithoutDiscount(i)),
                                ShowTotalWithoutDiscount =
                                    SaleCalculator.TotalAmountWithoutDiscount(i) !=
                                    SaleCalculator.TotalAmount(i),
                                Quantity = i.Quantity.ToStringTrimTrailingZerosV2() +
                                           product.QuantitySuffix(),
                                Id = GetItemId(i),
                                ImageUrl = product.GetPicturePath("https://pos-images.example"),
                                Options = SaleItemDisplay.SelectedOptionsDisplayName(i, null)
                            };
                        }).ToArray(),
                        Total = Finance.Format(SaleCalculator.TotalAmount(_saleManager.Sale)),
                        ItemTotal = SaleCalculator.QuantitySum(_saleManager.Sale).ToStringTrimTrailingZerosV2() + " item" + (SaleCalculator.QuantitySum(_saleManager.Sale) == 1 ? string.Empty : "s")
                    };

                    SendMessage(u);
                }
                catch (Exception ex)
                {
                    // A failed update is only logged; the next event triggers a fresh full send.
                    _log.Exception("Failed to update display", ex);
                }
            });
        }

        /// <summary>
        /// These Show and Clear methods each send one message. Unlike SendSaleItems and
        /// SendProfile, they do not check Running first.
        /// </summary>
        public void ClearQr()
        {
            SendMessageAsyncSafe(new ClearQrRequest
            {
                Id = GetNextMessageId()
            });
        }
        
        public void ClearCokeQr()
        {
            SendMessageAsyncSafe(new ClearQrRequest
            {
                Id = GetNextMessageId()
            });
        }

        public void ShowQr(string data, string message)
        {
            SendMessageAsyncSafe(new ShowQrRequest
            {
                Id = GetNextMessageId(),
                Data = data,
                Message = message
            });
        }

        public void ShowCokeQr(string data, string message)
        {
            SendMessageAsyncSafe(new ShowCokeQrRequest
            {
                Id = GetNextMessageId(),
                Data = data,
                Message = message
            });
        }

        /// <summary>
        /// Change and Paid are sent as raw decimals, whereas the item update sends strings already
        /// passed through Finance.Format.
        /// </summary>
        public void ShowChange(decimal change, decimal paid)
        {
            SendMessageAsyncSafe(new ShowChangeRequest
            {
                Id = GetNextMessageId(),
                Change = change,
                Paid = paid
            });
        }

        public void ClearChange()
        {
            SendMessageAsyncSafe(new ClearChangeRequest
            {
                Id = GetNextMessageId()
            });
        }

        /// <summary>
        /// Items and payments arrive as ready-made strings and are passed through unchanged along
        /// with the total.
        /// </summary>
        public void ShowSaleComplete(string[] items, string[] payments, decimal total)
        {
            SendMessageAsyncSafe(new ShowSaleCompleteRequest
            {
                Id = GetNextMessageId(),
                SaleItems = items,
                Payments = payments,
                Total = total
            });
        }

        public void ClearSaleComplete()
        {
            SendMessageAsyncSafe(new ClearSaleCompleteRequest
            {
                Id = GetNextMessageId()
            });
        }

        /// <summary>
        /// Sends the business name and color from the sync service's current profile on a
        /// thread-pool task. It skips when the client is not running and logs any failure.
        /// </summary>
        void SendProfile()
        {
            if (!Running)
            {
                return;
            }

            Task.Run(() =>
            {
                try
                {
                    // When no profile is available, the name is null and the color falls back to a
                    // fixed default value.
                    SendMessage(new UpdateProfileRequest
                    {
                        Id = GetNextMessageId(),
                        BusinessName = _syncService.BusinessProfile?.Name,
                        Color = _syncService.BusinessProfile?.Color ?? 26316,
                        SessionId = _sessionId
                    });
                }
                catch (Exception ex)
                {
                    _log.Exception("Failed to update display", ex);
                }
            });

        }

        /// <summary>
        /// Returns the item's display id, assigning one on first sight: one more than the largest
        /// id in use, or 1 when the dictionary is empty. With ids 1, 2 and 5 assigned, a new item
        /// gets 6, so no id is handed out twice until the dictionary is cleared. Lookup uses the
        /// item's dictionary equality.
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
