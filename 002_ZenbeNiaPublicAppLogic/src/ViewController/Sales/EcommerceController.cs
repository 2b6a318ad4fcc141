/*
 * Drives the e-commerce orders screen. It shows orders grouped by state in tabs, lets staff move
 * each order through accept, pickup, ship, complete or reject, and offers one wait-time slider per
 * shipping method. ViewLoaded subscribes to the order-sync events, wires the view's buttons and
 * tabs, builds the sliders and loads the selected tab; ViewUnloaded removes those sync
 * subscriptions. LoadItems is the one path that fills a list, and it records the last state, tab
 * and list so Refresh, sorting and several actions can replay it. Tapping an order opens
 * ItemClicked's action menu, whose handlers confirm with the user and call the e-commerce API. For
 * table orders they also recall, park or unlock the table's sale before handing sales to the sale
 * manager.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Threading.Tasks;
using ZenbeNia.Public.AppLogic.Api;
using ZenbeNia.Public.AppLogic.Ecommerce;
using ZenbeNia.Public.AppLogic.Platform;
using ZenbeNia.Public.AppLogic.SaleManager;
using ZenbeNia.Public.AppLogic.Tables;
using ZenbeNia.Public.AppLogic.Printing;
using ZenbeNia.Public.AppLogic.Stores;
using ZenbeNia.Public.AppLogic.UserSession;
using ZenbeNia.Public.AppLogic.ViewModel;
using ZenbeNia.Public.AppLogic.View.Sales;
using ZenbeNia.Public.Model;
using ZenbeNia.Public.Model.Ecommerce;
using ZenbeNia.Public.Model.Service;
using ZenbeNia.Public.AppLogic.Controls;

namespace ZenbeNia.Public.AppLogic.ViewController.Sales
{
    [SuppressMessage("ReSharper", "UnusedMember.Global")]
    public class EcommerceController : ViewControllerBase<IEcommerceView>
    {
        private readonly IEcommerceOrderSync _ecommerceOrderSync;
        private readonly IEcommerceApiFunctions _ecommerceApiFunctions;
        private readonly IApiFunctionsAsync _apiFunctionsAsync;
        private readonly IKitchenPrinting _kitchenPrinting;
        private readonly ILookupService _lookupService;
        private readonly ISaleManager _saleManager;
        private readonly IUserSession _userSession;
        private readonly IDeviceInfo _deviceInfo;
        private readonly ITableManager _tableManager;
        private readonly IStoreManager _storeManager;
        /// <summary>
        /// The last state, tab and list passed to LoadItems. Refresh, SetSort, OrderShipped and
        /// RejectOrder replay them to reload whatever list is on screen.
        /// </summary>
        private EcommerceOrderState _lastState;
        private ITab _lastTabItem;
        private IListView _lastItemsControl;
        /// <summary>
        /// Sort order sent with every GetOrdersAsync call. It is changed only through SetSort,
        /// which reloads the current list when the value changes.
        /// </summary>
        private EcommerceOrdersSort _sort;
        /// <summary>
        /// Debounce timer for wait-time slider changes. Each change replaces it, so the API is
        /// called only once the slider has been still for one second.
        /// </summary>
        private System.Timers.Timer _updateTimer;
        /// <summary>
        /// Tables of the current store only, filled at the end of ViewLoaded. Table orders are
        /// matched to a table by Id here, so an order whose table belongs to another store finds no
        /// table.
        /// </summary>
        private List<Table> _tablesList;

        public Action Recalled { get; set; }

        public EcommerceController(IViewService viewService,
            IMessageBox messageBox,
            IEcommerceOrderSync ecommerceOrderSync,
            IEcommerceApiFunctions ecommerceApiFunctions,
            IApiFunctionsAsync apiFunctionsAsync,
            ILookupService lookupService,
            ISaleManager saleManager,
            IUserSession userSession,
            IDeviceInfo deviceInfo,
            IKitchenPrinting kitchenPrinting,
            ITableManager tableManager,
            IStoreManager storeManager) : base(viewService, messageBox)
        {
            _ecommerceOrderSync = ecommerceOrderSync;
            _ecommerceApiFunctions = ecommerceApiFunctions;
            _apiFunctionsAsync = apiFunctionsAsync;
            _kitchenPrinting = kitchenPrinting;
            _lookupService = lookupService;
            _saleManager = saleManager;
            _userSession = userSession;
            _deviceInfo = deviceInfo;
            _tableManager = tableManager;
            _storeManager = storeManager;
        }

        protected override void ViewLoaded()
        {
            // These three subscriptions are removed in ViewUnloaded. Without that, the sync object
            // would keep calling into this controller after the screen closes.
            _ecommerceOrderSync.SyncComplete += EcommerceOrderSync_SyncComplete;
            _ecommerceOrderSync.OnlineChanged += EcommerceOrderSync_OnlineChanged;
            _ecommerceOrderSync.NewOrdersChanged += EcommerceOrderSync_NewOrdersChanged;

            this.View.Cancel.Clicked += (s, e) =>
            {
                PopViewController();
            };

            this.View.Tabs.SelectedTabChanged += Tabs_SelectionChanged;
            this.View.Title = "E-commerce";

            this.View.NewOrderTab.Text = "New";
            this.View.AcceptedOrderTab.Text = "Accepted";
            this.View.ReadyForPickupOrderTab.Text = "Ready For Pickup";
            this.View.CompletedOrderTab.Text = "Completed";
            this.View.RejectedOrderTab.Text = "Rejected";
            this.View.ShippedOrderTab.Text = "Shipped";

            this.View.Refresh.Text = "Refresh";
            this.View.Refresh.Clicked += (s, e) =>
            {
                // _lastItemsControl stays null until LoadItems has run once, so this guards
                // Refresh before any tab has been loaded.
                if (this._lastItemsControl is null)
                {
                    this.MessageBox.ShowMessage("Error", "Cannot refresh this page.");
                    return;
                }

                LoadItems(this._lastState, this._lastTabItem!, this._lastItemsControl!);
            };
            this.View.Sort.Text = "Sort";
            this.View.Sort.Clicked += Sort_Clicked;

            // Opening this screen stops the sync's sound.
            this._ecommerceOrderSync.StopSound();
            this.View.AutoAcceptNewOrders.Text = "Automatically Accept New Orders";
            // The checkbox is two-way: it starts from the sync's AutoAccept value, and each change
            // writes straight back to it.
            this.View.AutoAcceptNewOrders.Checked = this._ecommerceOrderSync.AutoAccept;
            this.View.AutoAcceptNewOrders.CheckedChanged += (s, e) =>
            {
                this._ecommerceOrderSync.AutoAccept = this.View.AutoAcceptNewOrders.Checked;
            };
            LoadShippingMethods();

            // Loads whichever tab is selected when the view opens, through the same path a user
            // tab change takes.
            Tabs_SelectionChanged(null, null);

            // A null table list from the manager becomes an empty list, so later FirstOrDefault
            // lookups return null instead of throwing.
            this._tablesList = _tableManager.GetTables()?.Where(t => t.StoreId == _storeManager.CurrentStoreId).ToList() ?? new List<Table>();
        }

        private void EcommerceOrderSync_NewOrdersChanged()
        {
            // The change is raised by the sync object, so the reload is routed through UpdateUi.
            // It reloads only when the New tab is the selected one; other tabs pick up new orders
            // on their next load.
            this.UpdateUi(() =>
            {
                if (this.View.Tabs.SelectedTab == this.View.NewOrderTab)
                {
                    this.LoadItems(EcommerceOrderState.New, this.View.NewOrderTab, this.View.NewOrderList);
                }
            });
        }

        [SuppressMessage("ReSharper", "UseNegatedPatternInIsExpressionWhenApplicable")]
        private void LoadShippingMethods()
        {
            // Builds the list of wait-time sliders. In-store pickup, when enabled, comes first as
            // a product built from the sync settings, followed by each configured shipping method
            // id that the lookup service can resolve. Ids that don't resolve get no slider.
            var methods = _ecommerceOrderSync.ShippingMethods ?? Array.Empty<int>();
            var inStorePickup = _ecommerceOrderSync.InStorePickup;
            var inStoreWaitTime = _ecommerceOrderSync.InStorePickupWaitTime;
            var inStoreMethod = _ecommerceOrderSync.InStorePickupSchedule;

            var items = new List<Product>();

            if (inStorePickup)
            {
                var pickupItem = new Product(Product.EcommerceInStorePickup.Id)
                {
                    Name = Product.EcommerceInStorePickup.Name
                };

                // The pickup entry is a fresh Product rather than a looked-up one. Its scheduling
                // and wait time come from the sync's in-store settings, so the slider reads them
                // back through the same getters as real shipping products.
                pickupItem.SetSetting2(ProductSettings2.DisableShippingMethod, true);
                pickupItem.SetShippingMethodScheduling(inStoreMethod);
                pickupItem.SetScheduledWaitTime(inStoreWaitTime);

                items.Add(pickupItem);
            }

            foreach (var methodId in methods)
            {
                var shippingProduct = this._lookupService.LookupProduct(methodId);
                if (shippingProduct is not null)
                {
                    items.Add(shippingProduct);
                }
            }

            foreach (var item in items)
            {
                // One slider is added to the view for each item, in list order.
                var slider = this.View.AddShippingMethod();
                // ReSharper disable once ConditionIsAlwaysTrueOrFalseAccordingToNullableAPIContract
                if (_deviceInfo.Platform == Platforms.Android)
                {
                    // On Android only the tick frequency is set, fixed at 1; SmallChange and
                    // LargeChange are left at the slider's own values.
                    slider.TickFrequency = 1;
                }
                else
                {
                    // Business-hours methods step by 5 and all others by 1. The same value is
                    // assigned to the tick frequency and to both change sizes.
                    slider.TickFrequency = slider.SmallChange = slider.LargeChange = item.GetShippingMethodScheduling() == ShippingMethodScheduling.InsideBusinessHours ? 5 : 1;
                }

                slider.Min = 0;
                // The range matches the unit shown by UpdateShippingProductRight: business-hours
                // methods run 0 to 120 minutes, and other methods run 0 to 20 days.
                slider.Max = item.GetShippingMethodScheduling() == ShippingMethodScheduling.InsideBusinessHours ? 120 : 20;
                slider.Value = item.GetScheduledWaitTime();
                slider.LeftLabel.Text = item.Name;
                UpdateShippingProductRight(slider, item);

                // Each change relabels the slider at once but sends to the API only through the
                // debounced UpdateWaitTime. The lambda captures this item, so each slider updates
                // its own product.
                slider.ValueChanged += (s, e) =>
                {
                    this.UpdateWaitTime(item, slider.Value);
                    this.UpdateShippingProductRight(slider, item);
                };
            }
        }

        /// <summary>
        /// Restarts a one-second timer on every call and sends only the value captured by the last
        /// call. For example, dragging from 10 to 15 within half a second and stopping sends a
        /// single update with 15, one second after the last move.
        /// </summary>
        private void UpdateWaitTime(Product item, int value)
        {
            // The pending timer is stopped and disposed first, so an earlier value from the same
            // drag is never sent.
            if (this._updateTimer is not null)
            {
                this._updateTimer.Stop();
                this._updateTimer.Dispose();
                this._updateTimer = null;
            }

            this._updateTimer = new System.Timers.Timer(1000);
            // System.Timers.Timer raises Elapsed on a thread-pool thread. The handler clears the
            // field itself, so the next slider change starts from a null timer.
            this._updateTimer.Elapsed += (s, e) =>
            {
                this._updateTimer.Stop();
                this._updateTimer.Dispose();
                this._updateTimer = null;

                UpdateWaitTimeOnApi(item, value);
            };
            _updateTimer.Start();
        }

        private void UpdateWaitTimeOnApi(Product item, int value)
        {
            // The call runs fire-and-forget on the thread pool. A failure is reported on the UI
            // through HandleException, and the slider keeps the value the user chose.
            _ = Task.Run(async () =>
            {
                try
                {
                    await _ecommerceApiFunctions.UpdateWaitTimeAsync(item, value);
                }
                catch (Exception ex)
                {
                    this.UpdateUi(() => this.HandleException("Failed to update wait time", ex));
                }
            });
        }

        private void UpdateShippingProductRight(ISlider slider, Product product)
        {
            // The unit follows the scheduling type. For example, a value of 45 on a business-hours
            // method reads "45 minutes", and a value of 3 on any other method reads "3 days".
            if (product.GetShippingMethodScheduling() == ShippingMethodScheduling.InsideBusinessHours)
            {
                slider.RightLabel.Text = slider.Value + " minutes";
            }
            else
            {
                slider.RightLabel.Text = slider.Value + " days";
            }
        }

        private void Sort_Clicked(object? sender, EventArgs e)
        {
            // Each entry calls SetSort, which ignores picking the order that is already active.
            var menuData = new ContextMenuItem[]
            {
                new ContextMenuItem("Date (Newest)", () => SetSort(EcommerceOrdersSort.DateDesc)),
                new ContextMenuItem("Date (Oldest)", () => SetSort(EcommerceOrdersSort.DateAsc)),
                new ContextMenuItem("Scheduled (Nearest)", () => SetSort(EcommerceOrdersSort.ScheduledAsc)),
                new ContextMenuItem("Scheduled (Furthest)", () => SetSort(EcommerceOrdersSort.ScheduledDesc)),
            };

            ViewService.ShowSelector("Select Order", menuData);
        }

        private void SetSort(EcommerceOrdersSort order)
        {
            // Picking the current sort again does nothing, which avoids a needless reload.
            if (this._sort == order)
            {
                return;
            }

            this._sort = order;

            // Reloads the list last shown, using the new sort, through the recorded state, tab and
            // list.
            LoadItems(this._lastState, this._lastTabItem!, this._lastItemsControl!);
        }

        public override void ViewUnloaded()
        {
            // The base class's unload runs first, then the sync handlers are removed.
            base.ViewUnloaded();

            _ecommerceOrderSync.SyncComplete -= EcommerceOrderSync_SyncComplete;
            _ecommerceOrderSync.OnlineChanged -= EcommerceOrderSync_OnlineChanged;
            _ecommerceOrderSync.NewOrdersChanged -= EcommerceOrderSync_NewOrdersChanged;
        }

        private void EcommerceOrderSync_OnlineChanged()
        {
        }

        private void EcommerceOrderSync_SyncComplete()
        {
            OnEcommerceSync();
        }

        private void OnEcommerceSync()
        {
        }

        private bool SalesScreenCheck()
        {
            // CanRecall is false while the sale manager has a sale open. Every action that hands a
            // sale or table to the sale manager calls this check first.
            if (!_saleManager.CanRecall)
            {
                MessageBox.ShowMessage("Error", "There is a sale open, please park or complete this sale first.");
                return false;
            }

            return true;
        }

        /// <summary>
        /// Fetches the order's sale by its SaleId for the current session, showing a busy caption
        /// and an error caption while it runs. onResult is called only when the fetch succeeds, so
        /// callers put their follow-up work in the callback instead of after this call.
        /// </summary>
        private void LoadSaleAsync(EcommerceOrderViewModel model, Action<Sale> onResult)
        {
            this.RunAsyncUiTask(async () =>
            {
                var retrieved = await _apiFunctionsAsync.RecallByIdStrict(this._userSession.CurrentSession, model.Model.SaleId);

                onResult(retrieved);
            }, "Loading Sale", "Failed to load sale");
        }

        private async Task AcceptOrder(EcommerceOrderViewModel order)
        {
            // Only Button1, the Cancel button, aborts here.
            var res = await MessageBox.ShowQuestion("Accept Order", "Are you sure you want to accept this order?", "Cancel", "Accept Order");
            if (res == MessageBoxButton.Button1)
            {
                return;
            }

            // The order's TableId is looked up among this store's tables; a null TableId or a
            // table from another store leaves table null.
            var table = _tablesList.FirstOrDefault(t => t.Id == order.Model.TableId);

            try
            {
                // For an unpaid order on a known table, the table's current sale is recalled. If
                // it already holds items, acceptance stops and the table is released with
                // UnLockAsync. Paid orders skip both table checks.
                if (table != null && !order.IsPaid)
                {
                    var sale = await _tableManager.Recall(table);
                    if (sale != null && sale.Items.Length > 0)
                    {
                        await MessageBox.ShowMessage("Error", "Table is occupied or parked with another sale, cannot accept table order.");
                        await _tableManager.UnLockAsync(table);
                        return;
                    }
                }
                else if (table == null && order.IsTableOrder && !order.IsPaid)
                {
                    await MessageBox.ShowMessage("Error", "Table not found on this store, cannot accept order.");
                    return;
                }
            }
            catch (Exception ex)
            {
                await MessageBox.ShowMessage("Error", ex.Message);
                return;
            }

            // The state becomes Accepted on the server before the sale is loaded, so the later
            // steps run only after the server update succeeds.
            await RunAsyncUiTaskAsync(async () =>
            {
                await _ecommerceApiFunctions.UpdateStateAsync(order.Model, EcommerceOrderState.Accepted);

                LoadSaleAsync(order, sale =>
                {
                    // The accepted sale is sent to kitchen printing with the table, which may be
                    // null for non-table orders.
                    _kitchenPrinting.Process(table, sale, sale.Items, null, order.Model, _lookupService, false);

                    // Only an uncompleted sale on a known table is parked to that table.
                    if (table != null && sale.Completed is null)
                    {
                        if (table != null)
                        {
                            this.RunAsyncUiTask(async () =>
                            {
                                try
                                {
                                    // If parking fails, the table is unlocked and the exception is
                                    // rethrown, so RunAsyncUiTask still reports the failure.
                                    await _tableManager.ParkToTableAsync(table, sale);
                                }
                                catch
                                {
                                    await _tableManager.UnLockAsync(table);
                                    throw;
                                }
                            }, "Parking Sale", "Failed To Park Sale To Table");
                        }
                    }

                    UpdateUi(() =>
                    {
                        // When accepting from the New tab, the view switches to the Accepted tab
                        // and loads it so the accepted order is on screen.
                        if (this.View.NewOrderTab.Visible && this.View.NewOrderTab.IsSelected)
                        {
                            this.View.AcceptedOrderTab.IsSelected = true;
                            this.LoadItems(EcommerceOrderState.Accepted, this.View.AcceptedOrderTab, this.View.AcceptedOrderList);
                        }
                    });
                });
            }, "Updating Order", "Failed To Update Order");
        }

        private async Task OrderReadyForPickup(EcommerceOrderViewModel order)
        {
            // A shared confirm-then-update flow; see UpdateState.
            await UpdateState("Ready For Pick Up", "Are you sure you want to mark this order as ready for pick up?", "Ready For Pick Up", order, EcommerceOrderState.ReadyForPickup);
        }

        private async Task OrderShipped(EcommerceOrderViewModel order)
        {
            await UpdateState("Order Shipped", "Are you sure you want to mark this order as shipped?", "Order Has Shipped", order, EcommerceOrderState.Shipped);
            // The reload runs whether or not the user confirmed in UpdateState, because
            // UpdateState returns normally on cancel.
            LoadItems(this._lastState, this._lastTabItem!, this._lastItemsControl!);
        }

        private async Task RejectOrder(EcommerceOrderViewModel order)
        {
            await UpdateState("Reject Order", "Are you sure you want to reject this order?", "Reject Order", order, EcommerceOrderState.Rejected);
            // The same as OrderShipped: the current list is reloaded even when the user cancelled.
            LoadItems(this._lastState, this._lastTabItem!, this._lastItemsControl!);
        }

        private async Task CompleteOrder(EcommerceOrderViewModel order)
        {
            // Only paid orders can be completed; unpaid ones are refused before any prompt.
            if (!order.IsPaid)
            {
                await MessageBox.ShowMessage("Error", "Sale Is Unpaid");
                return;
            }

            var res = await MessageBox.ShowQuestion("Complete Order", "Are you sure you want to complete this order?", "Cancel", "Complete Order");
            if (res == MessageBoxButton.Button1)
            {
                return;
            }

            await RunAsyncUiTaskAsync(async () =>
            {
                await _ecommerceApiFunctions.UpdateStateAsync(order.Model, EcommerceOrderState.Complete);
            }, "Completing Order", "Failed To Complete Order", completedSuccessfullyAction: () =>
            {
                // After a successful completion, the Completed list is reloaded only when it is
                // the visible, selected tab.
                if (this.View.CompletedOrderTab.Visible && this.View.CompletedOrderTab.IsSelected)
                {
                    this.View.CompletedOrderTab.IsSelected = true;
                    this.LoadItems(EcommerceOrderState.Complete, this.View.CompletedOrderTab, this.View.CompletedOrderList);
                }
            });
        }

        private async Task PayForOrder(EcommerceOrderViewModel order)
        {
            // Payment starts only for unpaid orders, and only when the sale manager has no open
            // sale.
            if (order.IsPaid)
            {
                await MessageBox.ShowMessage("Error", "Sale Is Paid");
                return;
            }

            var result = SalesScreenCheck();
            if (!result)
            {
                return;
            }

            LoadSaleAsync(order, sale =>
            {
                UpdateUi(() =>
                {
                    // This screen is popped before the sale is handed to the sale manager for
                    // recall, and both run through UpdateUi.
                    PopViewController();

                    _saleManager.SetRecallSale(sale);
                });
            });
        }

        private async Task RejectTableOrder(EcommerceOrderViewModel order)
        {
            var res = await MessageBox.ShowQuestion("Reject Table Order", "Are you sure you want to reject this order?", "Cancel", "Reject Order");
            if (res == MessageBoxButton.Button1)
            {
                return;
            }

            // Unlike the other table lookups, this one uses ?. and so tolerates a null table list.
            var table = _tablesList?.FirstOrDefault(t => t.Id == order.Model.TableId);

            await RunAsyncUiTaskAsync(async () =>
            {
                // The order is rejected on the server first. The table clean-up below runs only
                // after that succeeds, and only when the order's table is in this store.
                await _ecommerceApiFunctions.UpdateStateAsync(order.Model, EcommerceOrderState.Rejected);
            }, "Rejecting Order", "Failed To Reject Order", completedSuccessfullyAction: () =>
            {
                Sale? tableSale = null;

                if (table is null)
                {
                    return;
                }

                this.RunAsyncUiTask(async () =>
                {
                    tableSale = await _tableManager.Recall(table);
                }, "Loading Table", "Failed To Load Table", completedSuccessfullyAction: () =>
                {
                    // If the table's sale still holds items, they are cleared, the e-commerce flag
                    // is dropped and the now-empty sale is parked back to the table. The Accepted
                    // list reloads if it is on screen. A sale with no items just has its flag
                    // dropped and the table is unlocked.
                    if (tableSale != null && tableSale.Items.Length > 0)
                    {
                        tableSale.Items = Array.Empty<SaleItem>();
                        tableSale.Ecommerce = false;

                        _tableManager.ParkSaleAsync(tableSale);

                        if (this.View.AcceptedOrderTab.Visible && this.View.AcceptedOrderTab.IsSelected)
                        {
                            this.LoadItems(EcommerceOrderState.Accepted, this.View.AcceptedOrderTab, this.View.AcceptedOrderList);
                        }
                    }
                    else if (tableSale != null)
                    {
                        tableSale.Ecommerce = false;

                        _tableManager.UnLockAsync(table);
                    }
                });
            });
        }

        private async Task RecallTableOrder(EcommerceOrderViewModel order)
        {
            var result = SalesScreenCheck();
            if (!result)
            {
                return;
            }

            // The table is looked up in this store's list. If it is missing, or the recall returns
            // no sale, nothing is handed to the sale manager and this screen stays open.
            var table = _tablesList.FirstOrDefault(t => t.Id == order.Model.TableId);
            Sale? tableSale = null;

            this.RunAsyncUiTask(async () =>
            {
                if (table != null)
                {
                    tableSale = await _tableManager.Recall(table);
                }
            }, "Loading Table", "Failed To Load Table", completedSuccessfullyAction: () =>
            {
                if (table != null && tableSale != null)
                {
                    this.UpdateUi(() =>
                    {
                        PopViewController();

                        // The screen is popped first, then the table and its sale are handed to
                        // the sale manager.
                        _saleManager.SetTable(table, tableSale);
                    });
                }
            });
        }

        /// <summary>
        /// Shared by the ready-for-pickup, shipped and reject actions. Anything other than Button2,
        /// the confirm button, aborts; otherwise the order's state is updated on the server with a
        /// busy caption and an error caption.
        /// </summary>
        async Task UpdateState(string title, string message, string button, EcommerceOrderViewModel order, EcommerceOrderState state)
        {
            var res = await MessageBox.ShowQuestion(title, message, "Cancel", button);
            if (res != MessageBoxButton.Button2)
            {
                return;
            }

            await RunAsyncUiTaskAsync(async () =>
            {
                await _ecommerceApiFunctions.UpdateStateAsync(order.Model, state);
            }, "Updating Order", "Failed To Update Order");
        }

        private void Tabs_SelectionChanged(object? sender, EventArgs e)
        {
            // Each tab maps to one order state and its own list. A selected tab that matches none
            // of these loads nothing.
            if (this.View.Tabs.SelectedTab == this.View.NewOrderTab)
            {
                this.LoadItems(EcommerceOrderState.New, this.View.NewOrderTab, this.View.NewOrderList);
            }
            else if (this.View.Tabs.SelectedTab == this.View.AcceptedOrderTab)
            {
                this.LoadItems(EcommerceOrderState.Accepted, this.View.AcceptedOrderTab, this.View.AcceptedOrderList);
            }
            else if (this.View.Tabs.SelectedTab == this.View.ReadyForPickupOrderTab)
            {
                this.LoadItems(EcommerceOrderState.ReadyForPickup, this.View.ReadyForPickupOrderTab, this.View.ReadyForPickupOrderList);
            }
            else if (this.View.Tabs.SelectedTab == this.View.ShippedOrderTab)
            {
                this.LoadItems(EcommerceOrderState.Shipped, this.View.ShippedOrderTab, this.View.ShippedOrderList);
            }
            else if (this.View.Tabs.SelectedTab == this.View.CompletedOrderTab)
            {
                this.LoadItems(EcommerceOrderState.Complete, this.View.CompletedOrderTab, this.View.CompletedOrderList);
            }
            else if (this.View.Tabs.SelectedTab == this.View.RejectedOrderTab)
            {
                this.LoadItems(EcommerceOrderState.Rejected, this.View.RejectedOrderTab, this.View.RejectedOrderList);
            }
        }

        void LoadItems(EcommerceOrderState state, ITab tabItem, IListView listView)
        {
            // The state, tab and list are recorded before the loaded check, so a later Refresh or
            // sort change reloads this tab even if this call returns early.
            _lastState = state;
            _lastTabItem = tabItem;
            _lastItemsControl = listView;

            if (!this.ViewIsLoaded)
            {
                return;
            }

            EcommerceOrdersResult? result = null;

            RunAsyncUiTask(async () =>
            {
                // The result is kept in a captured local, and the list is filled only in the
                // success callback. A failed load leaves the list's previous items in place.
                result = await _ecommerceApiFunctions.GetOrdersAsync(state, _sort);
            }, "Loading Orders", "Failed To Load Orders Order", completedSuccessfullyAction: () =>
            {
                // A null result or a null Orders array shows an empty list.
                listView.Items = (result?.Orders ?? Array.Empty<EcommerceOrder>()).Select(o =>
                {
                    string? tableName = null;
                    if (o.TableId.HasValue)
                    {
                        // A table name is shown only when the order's TableId matches a table in
                        // this store. Otherwise the view model gets a null name.
                        var table = _tablesList?.FirstOrDefault(t => t.Id == o.TableId);
                        if (table != null)
                            tableName = table.Name;
                    }

                    // Each row gets ItemClicked as its callback, which is how a tap reaches the
                    // action menu below.
                    return new EcommerceOrderViewModel(o, _lookupService, ItemClicked, tableName);
                });
            });
        }

        void ItemClicked(EcommerceOrderViewModel order)
        {
            // While auto accept is running, no action menu is shown, so orders are not changed by
            // hand and by the sync at once.
            if (this._ecommerceOrderSync.IsRunningAutoAccept)
            {
                MessageBox.ShowMessage("Error", "Can't update orders while auto accept is running");
                return;
            }

            var options = new List<ContextMenuItem>();

            // New orders get Accept and Reject. The CanView block adds the state actions that the
            // view model allows; shipping and Pay are offered only for non-table orders.
            if (order.IsNew)
            {
                options.Add(new ContextMenuItem(ZenbeNia.Public.AppLogic.Controls.ButtonIcon.Tick, "Accept", async () =>
                {
                    await AcceptOrder(order);
                }));
                options.Add(new ContextMenuItem(ZenbeNia.Public.AppLogic.Controls.ButtonIcon.Close, "Reject", async () =>
                {
                    await RejectOrder(order);
                }));
            }

            if (order.CanView)
            {
                if (order.CanPickup)
                {
                    options.Add(new ContextMenuItem(ZenbeNia.Public.AppLogic.Controls.ButtonIcon.PickUp, "Ready For Pickup", async () =>
                    {
                        await OrderReadyForPickup(order);
                    }));
                }

                if (order.CanShip && !order.IsTableOrder)
                {
                    options.Add(new ContextMenuItem(ZenbeNia.Public.AppLogic.Controls.ButtonIcon.Shipped, "Shipped", async () =>
                    {
                        await OrderShipped(order);
                    }));
                }

                if (order.CanComplete)
                {
                    options.Add(new ContextMenuItem(ZenbeNia.Public.AppLogic.Controls.ButtonIcon.Tick, "Complete", async () =>
                    {
                        await CompleteOrder(order);
                    }));
                }

                if (order.CanPay && !order.IsTableOrder)
                {
                    options.Add(new ContextMenuItem(ZenbeNia.Public.AppLogic.Controls.ButtonIcon.Payments, "Pay", async () =>
                    {
                        await PayForOrder(order);
                    }));
                }
            }

            // Cancel accepted table orders that can't be done
            if (order.IsAccepted && order.IsTableOrder)
            {
                options.Add(new ContextMenuItem(ZenbeNia.Public.AppLogic.Controls.ButtonIcon.Close, "Reject Table Order", async () =>
                {
                    await RejectTableOrder(order);
                }));
            }

            if (order.CanPay && order.IsTableOrder)
            {
                options.Add(new ContextMenuItem(ZenbeNia.Public.AppLogic.Controls.ButtonIcon.Tick, "Recall and Pay Table Order", async () =>
                {
                    await RecallTableOrder(order);
                }));
            }

            if (order.IsAccepted && order.IsTableOrder && order.IsPaid)
            {
                options.Add(new ContextMenuItem(ZenbeNia.Public.AppLogic.Controls.ButtonIcon.Tick, "Complete Table Order", async () =>
                {
                    await CompleteOrder(order);
                }));
            }

            // Recall Sale is offered for every non-table order, whatever its state.
            if (!order.IsTableOrder)
            {
                options.Add(new ContextMenuItem(ZenbeNia.Public.AppLogic.Controls.ButtonIcon.Recall, "Recall Sale", () =>
                {
                    OpenSale(order);
                }));
            }

            ViewService.ShowSelector("Select Action", options);
        }

        private void OpenSale(EcommerceOrderViewModel order)
        {
            // This behaves like PayForOrder, without the paid check. The sale is set for recall
            // before this screen is popped, and both run inside the view's UpdateUi.
            var result = SalesScreenCheck();
            if (!result)
            {
                return;
            }

            LoadSaleAsync(order, s => this.View.UpdateUi(() =>
            {
                this._saleManager.SetRecallSale(s);

                PopViewController();
            }));
        }
    }
}
