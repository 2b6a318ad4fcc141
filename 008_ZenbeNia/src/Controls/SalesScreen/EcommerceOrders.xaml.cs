/*
 * Shows online orders in tabs, one per order state, lets staff move an order between states, and
 * hands an order to the sales screen for viewing or payment. Sync events from EcommerceOrderSync
 * switch tab visibility and the online indicator, and are moved onto the UI thread first.
 * ShowAsync rebuilds the shipping wait-time panel, starts a sync, shows the dialog and selects the
 * first tab. Selecting a tab calls LoadItems, which remembers that tab for the refresh button and
 * the sort box and then fetches its orders from the back office. State changes go through a
 * prompt, then an AsyncActionDialog that calls Ecommerce/UpdateState; accepting also recalls the
 * sale and prints it.
 */
using System;
using System.Linq;
using ZenbeNia.Public.Model.Ecommerce;
using System.Net;
using System.Windows.Controls;
using ZenbeNia.Controls.General;
using ZenbeNia.Hardware.ModernPrinting;
using ZenbeNia.Legacy.BusinessLogic;
using ZenbeNia.Legacy.BusinessLogic.Ecommerce;
using ZenbeNia.Legacy.BusinessLogic.Settings;
using ZenbeNia.NewApi;
using ZenbeNia.ViewModels;
using Settings = ZenbeNia.Api.Settings;

namespace ZenbeNia.Controls.SalesScreen
{
    public partial class EcommerceOrders : AsyncDialog
    {
        /// <summary>The orders' sort as the sort box lists it, sent to the back office by name.</summary>
        private enum EcommerceOrdersSort { NEWEST_TO_OLDEST, OLDEST_TO_NEWEST, ASCENDING_TOTAL, DESCENDING_TOTAL }

        /// <summary>
        /// The last state, tab and list passed to LoadItems, replayed by the refresh button and the
        /// sort box; they keep their default values until a tab has been loaded.
        /// </summary>
        private EcommerceOrderState _lastState;
        private ExtendedTabItem _lastTabItem;
        private ItemsControl _lastItemsControl;

        public EcommerceOrders()
        {
            InitializeComponent();

            // Both handlers may be raised off the UI thread, so each one marshals itself back
            // through the Dispatcher before it touches any control.
            EcommerceOrderSync.SyncComplete += () => OnEcommerceSync();
            EcommerceOrderSync.OnlineChanged += () => UpdateDashboardTab();
        }

        private void OnEcommerceSync()
        {
            // Called from another thread, the method queues itself on the dispatcher and returns,
            // because control properties may only be set on the UI thread.
            if (!Dispatcher.CheckAccess())
            {
                Dispatcher.BeginInvoke((Action) (OnEcommerceSync));
                return;
            }

            ReadyForPickupOrdersTabItem.Visibility =
                VisualHelpers.BoolToVisible(EcommerceOrderSync.InStorePickup);

            // The shipped tab shows only if some synced shipping method is not in-store pickup:
            // methods holding just the pickup ID hide it, while the pickup ID plus one other
            // method shows it. A null list counts as empty.
            ShippedOrdersTabItem.Visibility =
                VisualHelpers.BoolToVisible((EcommerceOrderSync.ShippingMethods ?? new int[] {})
                    .Any(sm => sm != Product.EcommerceInStorePickup.ID));
        }

        private void UpdateDashboardTab()
        {
            if (!Dispatcher.CheckAccess())
            {
                Dispatcher.BeginInvoke((Action) (UpdateDashboardTab));
                return;
            }

            // The two indicators are set from the same flag with opposite values, so exactly one
            // of them is visible.
            OnlineIndicator.Visibility = VisualHelpers.BoolToVisible(EcommerceOrderSync.IsOnline);
            OfflineIndicator.Visibility = VisualHelpers.BoolToVisible(!EcommerceOrderSync.IsOnline);
        }

        /// <summary>
        /// Settings are read once into locals, and the panel is cleared first so that each call
        /// rebuilds the wait-time controls instead of adding to the ones from an earlier open.
        /// </summary>
        internal void ShowAsync()
        {
            int[] shippingMethods = EcommerceOrderSync.ShippingMethods ?? new int[] { };
            bool inStorePickup = EcommerceOrderSync.InStorePickup;
            int inStorePickupWaitTime = EcommerceOrderSync.InStorePickupWaitTime;
            ShippingMethodScheduling inStorePickupSchedule = EcommerceOrderSync.InStorePickupSchedule;
            ShippingWaitTimeContainer.Children.Clear();

            if (inStorePickup)
            {
                // In-store pickup gets a Product built here from the pickup ID and name, carrying
                // the synced schedule and wait time, rather than one looked up by ID like the
                // other methods.
                Product inStore = new Product()
                {
                    ID = Product.EcommerceInStorePickup.ID,
                    Name = Product.EcommerceInStorePickup.Name
                };

                inStore.SetSetting(Product.ProductSettings.OnlineOrderViaInStorePickup, true);
                inStore.SetShippingMethodScheduling(inStorePickupSchedule);
                inStore.SetScheduledWaitTime(inStorePickupWaitTime);
                CreateShippingWaitTime(inStore);
            }

            foreach (int shippingMethod in shippingMethods)
            {
                // Each synced shipping method ID is resolved to a product; CreateShippingWaitTime
                // then drops those that have no scheduling.
                CreateShippingWaitTime(Lookup.ProductFromProductIdSafe(shippingMethod));
            }

            // The sync starts before the dialog is shown, so its SyncComplete event can set the
            // pickup and shipped tab visibility while the dialog is open.
            EcommerceOrderSyncTimer.SyncAsync();

            // Setting SelectedIndex raises RootTabs_SelectionChanged. Doing it in the after-show
            // callback matters because LoadItems does nothing while the dialog is not visible.
            Show(null, () =>
            {
                UpdateDashboardTab();
                RootTabs.SelectedIndex = 0;
            });
        }

        private void CreateShippingWaitTime(Product product)
        {
            // A product whose scheduling is None gets no wait-time control at all.
            if (product.GetShippingMethodScheduling() == ShippingMethodScheduling.None)
                return;

            ShippingWaitTimeContainer.Children.Add(new EcommerceShippingWaitTime(product)
            {
                Margin = new System.Windows.Thickness(0, 20, 0, 10)
            });
        }

        private void BackButton_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            Close();
        }

        private void RejectButton_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            // Each order button reads its order from the DataContext of the clicked element; the
            // as-cast gives null if that context is not an EcommerceOrderViewModel.
            EcommerceOrderViewModel order = ((System.Windows.FrameworkElement)e.Source).DataContext as EcommerceOrderViewModel;
            RejectOrder(order);
        }

        private void AcceptButton_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            EcommerceOrderViewModel order = ((System.Windows.FrameworkElement)e.Source).DataContext as EcommerceOrderViewModel;
            AcceptOrder(order);
        }

        private void DetailsButton_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            EcommerceOrderViewModel order = ((System.Windows.FrameworkElement)e.Source).DataContext as EcommerceOrderViewModel;

            // The check runs before the recall, so a sale already open on the sales screen is
            // never replaced by the order's sale.
            if (!SalesScreenCheck())
                return;

            LoadSaleAsync(order, sale =>
            {
                MainWindow.SalesScreen.SetRecalledSale(sale);
                Close();
            });
        }

        /// <summary>
        /// Returns false after showing an error whenever the sales screen has a sale that could be
        /// parked; a table sale gets its own message. True means the screen is free for a recalled
        /// sale.
        /// </summary>
        private bool SalesScreenCheck()
        {
            if (MainWindow.SalesScreen.CanParkSale)
            {
                if (MainWindow.SalesScreen.RecallTable != null)
                {
                    ErrorMessageBox.ShowAsync("Table In Progress",
                        "Cannot view order details while a table sale is in progress." + "\r\n" +
                        "Park or discard changes to view details about this order.");

                    return false;
                }

                ErrorMessageBox.ShowAsync("Sale In Progress",
                    "Cannot view order details while a sale is in progress." + "\r\n" +
                    "Park or discard changes to view details about this order.");

                return false;
            }

            return true;
        }

        private void ReadyForPickUpButton_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            EcommerceOrderViewModel order = ((System.Windows.FrameworkElement)e.Source).DataContext as EcommerceOrderViewModel;
            OrderReadyForPickup(order);
        }

        private void ShippedButton_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            EcommerceOrderViewModel order = ((System.Windows.FrameworkElement)e.Source).DataContext as EcommerceOrderViewModel;
            OrderShipped(order);
        }

        /// <summary>
        /// Recalls the order's sale inside a progress dialog, passing the sales screen's product
        /// cache when one exists. onResult runs only after the action succeeds and only with a
        /// non-null sale.
        /// </summary>
        private void LoadSaleAsync(EcommerceOrderViewModel model, Action<Sale> onResult)
        {
            Sale result = null;

            AsyncActionDialog dialog = new AsyncActionDialog()
            {
                ActionMessage = "Loading Order Details",
                FailureMessage = "Failed To Load Order Details",
                Action = () =>
                {
                    result = StaffApiFunctions.RecallSale(Auth.AccessKey, Auth.StaffId, model.Model.SaleId,
                        MainWindow.SalesScreen?.productCodeInput?.ProductCache?.AllItems);

                    // The recalled sale carries its ecommerce order so later steps, such as
                    // printing, can get from the sale back to the order.
                    result.EcommerceOrder = model.Model; // Set the parent order model
                },
                ActionSuccess = () =>
                {
                    if (result != null)
                    {
                        onResult(result);
                    }
                }
            };
            dialog.Act();
        }

        private void CompleteButton_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            EcommerceOrderViewModel order = ((System.Windows.FrameworkElement)e.Source).DataContext as EcommerceOrderViewModel;
            CompleteOrder(order);
        }

        private void PayButton_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            EcommerceOrderViewModel order = ((System.Windows.FrameworkElement)e.Source).DataContext as EcommerceOrderViewModel;
            PayForOrder(order);
        }

        /// <summary>
        /// The steps run in a strict chain, each only after the one before it succeeds: confirm,
        /// set Accepted, recall the sale, print a kitchen copy if the local setting is on, print
        /// kitchen and token items, then switch to the accepted tab.
        /// </summary>
        private void AcceptOrder(EcommerceOrderViewModel order)
        {
            ConfirmMessageBox.ShowAsync("Accept Order",
                "Are you sure you want to accept this order?",
                "Accept Order", () =>
                {
                    UpdateOrderStateAsync(order, EcommerceOrderState.Accepted, () =>
                    {
                        LoadSaleAsync(order, sale =>
                        {
                            if (LocalSettings.Values.PrintEcommerceOrders)
                            {
                                ModernKitchenPrinting.Print(sale.Items.ToArray(), null, sale, order, String.Empty, sale.Notes,
                                    LocalSettings.Values.ModernReceiptEngineSettings.PrinterName, 1);
                            }

                            // Print Token Items
                            MainWindow.SalesScreen.PrintKitchenAndTokenItems(() =>
                            {
                                RootTabs.SelectedItem = AcceptedOrdersTabItem;
                            }, sale, null, order);
                        });
                    });
                },
                null, "Cancel");
        }

        private void OrderReadyForPickup(EcommerceOrderViewModel order)
        {
            UpdateState("Ready For Pick Up",
                "Are you sure you want to mark this order as ready for pick up?",
                "Ready For Pick Up", order, EcommerceOrderState.ReadyForPickup);
        }

        private void OrderShipped(EcommerceOrderViewModel order)
        {
            UpdateState("Order Shipped",
                "Are you sure you want to mark this order as shipped?",
                "Order Has Shipped", order, EcommerceOrderState.Shipped);
        }

        private void RejectOrder(EcommerceOrderViewModel order)
        {
            UpdateState("Reject Order",
                "Are you sure you want to reject this order?",
                "Reject Order", order, EcommerceOrderState.Rejected);
        }

        /// <summary>
        /// Rejecting uses the delete-style prompt, which takes its buttons before its callback; the
        /// other states use the confirm prompt. The success action is empty, so the list on screen
        /// is left as it is until it is refreshed or the tab changes.
        /// </summary>
        private void UpdateState(string title, string message, string button, EcommerceOrderViewModel order, EcommerceOrderState state)
        {
            if (state == EcommerceOrderState.Rejected)
            {
                DeleteMessageBox.ShowAsync(title, message, button, "Cancel", () =>
                {
                    UpdateOrderStateAsync(order, state, () => { });
                });
            }
            else
            {
                ConfirmMessageBox.ShowAsync(title, message, button, () =>
                {
                    UpdateOrderStateAsync(order, state, () => { });
                }, null, "Cancel");
            }
        }

        /// <summary>
        /// Runs the back-office update in a progress dialog; TranslateUpdateOrderStateException
        /// turns a 400 reply into a message with retry turned off.
        /// </summary>
        private void UpdateOrderStateAsync(EcommerceOrderViewModel order, EcommerceOrderState state, Action onSuccess)
        {
            AsyncActionDialog dialog = new AsyncActionDialog()
            {
                ActionMessage = "Updating Order",
                FailureMessage = "Failed To Update Order",
                Action = () => UpdateState(order.Model, state),
                TranslateException = TranslateUpdateOrderStateException,
                ActionSuccess = onSuccess
            };
            dialog.Act();
        }

        private void UpdateState(Public.Model.Ecommerce.EcommerceOrder order, EcommerceOrderState state)
        {
            // The new state is sent as its number and the current state as the order's State
            // value, together with the account and profile key. The back office receives both the
            // state the order had and the state it should get.
            ApiClient.Create($"Ecommerce/UpdateState?orderId={order.Id}&newState={(int)state}&currentState={order.State}&account={Settings.AccountID}&profile_key={Settings.ProfileAccessKey}").Get();
        }

        /// <summary>
        /// A BadRequest reply is shown as the order having been changed elsewhere, with retry off.
        /// Any other error returns null and stays untranslated.
        /// </summary>
        private TranslateExceptionResult TranslateUpdateOrderStateException(Exception arg)
        {
            if (ApiClient.CheckExceptionForErrorCode(arg, HttpStatusCode.BadRequest))
            {
                return new TranslateExceptionResult()
                {
                    EnableRetry = false,
                    Message = "The status of the order has been changed elsewhere. Please refresh."
                };
            }

            return null;
        }

        /// <summary>
        /// An order can be completed only once it is paid. Unlike the other states it skips
        /// UpdateOrderStateAsync and its exception translation, and on success it switches to the
        /// completed tab.
        /// </summary>
        private void CompleteOrder(EcommerceOrderViewModel order)
        {
            if (!order.IsPaid)
            {
                ErrorMessageBox.ShowAsync("Error", "Sale Is Unpaid");
                return;
            }

            ConfirmMessageBox.ShowAsync("Complete Order",
                "Are you sure you want to complete this order?",
                "Complete Order", () =>
                {
                    AsyncActionDialog dialog = new AsyncActionDialog()
                    {
                        ActionMessage = "Completing Order",
                        FailureMessage = "Failed To Complete Order",
                        Action = () =>
                        {
                            UpdateState(order.Model, EcommerceOrderState.Complete);
                        },
                        ActionSuccess = () =>
                        {
                            RootTabs.SelectedItem = CompletedOrdersTab;
                        }
                    };
                    dialog.Act();
                },
                null, "Cancel");
        }

        /// <summary>
        /// Only unpaid orders can be paid. The sale is recalled into the sales screen, the payment
        /// dialog is opened on it, and this dialog closes.
        /// </summary>
        private void PayForOrder(EcommerceOrderViewModel order)
        {
            if (order.IsPaid)
            {
                ErrorMessageBox.ShowAsync("Error", "Sale Is Paid");
                return;
            }

            if (!SalesScreenCheck())
                return;

            LoadSaleAsync(order, sale =>
            {
                MainWindow.SalesScreen.SetRecalledSale(sale);
                MainWindow.SalesScreen.ShowPaymentDialog(true);
                Close();
            });
        }

        /// <summary>
        /// Flips the Expanded flag on the clicked row's view model, which the row template
        /// presumably binds to.
        /// </summary>
        private void ExpandButton_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            ((e.Source as System.Windows.FrameworkElement).DataContext as EcommerceOrderViewModel).Expanded =
                !((e.Source as System.Windows.FrameworkElement).DataContext as EcommerceOrderViewModel).Expanded;
        }

        /// <summary>
        /// Each order tab maps to its state and list; a tab that matches none of them, such as the
        /// one at index 0, loads nothing.
        /// </summary>
        private void RootTabs_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            TabItem ti = RootTabs.SelectedItem as TabItem;

            if (ti != null)
            {
                ti.Focus();
            }

            if (RootTabs.SelectedItem == NewOrdersTabItem)
            {
                LoadItems(EcommerceOrderState.New, NewOrdersTabItem, NewOrdersListView);
            }
            else if (RootTabs.SelectedItem == AcceptedOrdersTabItem)
            {
                LoadItems(EcommerceOrderState.Accepted, AcceptedOrdersTabItem, AcceptedOrdersListView);
            }
            else if (RootTabs.SelectedItem == ReadyForPickupOrdersTabItem)
            {
                LoadItems(EcommerceOrderState.ReadyForPickup, ReadyForPickupOrdersTabItem, ReadyForPickupOrdersListView);
            }
            else if (RootTabs.SelectedItem == ShippedOrdersTabItem)
            {
                LoadItems(EcommerceOrderState.Shipped, ShippedOrdersTabItem, ShippedOrdersListView);
            }
            else if (RootTabs.SelectedItem == CompletedOrdersTab)
            {
                LoadItems(EcommerceOrderState.Complete, CompletedOrdersTab, CompletedOrdersListView);
            }
            else if (RootTabs.SelectedItem == RejectedOrdersTabItem)
            {
                LoadItems(EcommerceOrderState.Rejected, RejectedOrdersTabItem, RejectedOrdersListView);
            }

            // The order actions are hidden only while the tab at index 0 is selected.
            OrdersActions.Visibility = VisualHelpers.BoolToVisible(RootTabs.SelectedIndex != 0);
        }

        private void LoadItems(EcommerceOrderState state, ExtendedTabItem tabItem, ItemsControl items)
        {
            // The arguments are stored before the visibility check, so refresh and sort changes
            // can replay this load later even when it is skipped now.
            _lastState = state;
            _lastTabItem = tabItem;
            _lastItemsControl = items;

            if (!IsVisible)
                return;

            // Sort Orders
            EcommerceOrdersSort sort = EcommerceOrdersSort.NEWEST_TO_OLDEST;

            // Index 0, or any index not listed (including -1 when nothing is selected), keeps
            // NEWEST_TO_OLDEST; for example, index 2 gives ASCENDING_TOTAL.
            switch (SortComboBox.SelectedIndex)
            {
                case 1:
                    sort = EcommerceOrdersSort.OLDEST_TO_NEWEST;
                    break;
                case 2:
                    sort = EcommerceOrdersSort.ASCENDING_TOTAL;
                    break;
                case 3:
                    sort = EcommerceOrdersSort.DESCENDING_TOTAL;
                    break;
            }

            // Query Orders
            EcommerceOrdersResult result = null;

            AsyncActionDialog dialog = new AsyncActionDialog()
            {
                ActionMessage = "Loading Orders",
                FailureMessage = "Failed To Load Orders Order",
                Action = () =>
                {
                    // State and sort are sent by enum name. With count=10 and skip=0, only the
                    // first ten orders in the chosen sort are fetched.
                    string stateQuery = $"&state={state}&count=10&skip=0&sort={sort}";

                    var client = ApiClient.Create($"Ecommerce/Orders?account={Api.Settings.AccountID}&profile_key={Api.Settings.ProfileAccessKey}{stateQuery}");
                    // A null result or a null Orders array shows as an empty list. The Select is
                    // lazy, so view models are created when the list enumerates its source.
                    result = client.Get<EcommerceOrdersResult>();
                },
                ActionSuccess = () =>
                {
                    // Update gui after request has completed
                    items.ItemsSource = (result?.Orders ?? new Public.Model.Ecommerce.EcommerceOrder[] { }).Select(o => new EcommerceOrderViewModel(o));
                }
            };
            dialog.Act();
        }

        private void RefreshOrdersButton_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            // Reloads the last loaded tab, picking up the current sort box choice.
            LoadItems(_lastState, _lastTabItem, _lastItemsControl);
        }

        private void ComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Sort changes made while the dialog is hidden are ignored; the next tab load reads
            // the box again anyway.
            if (!IsVisible)
                return;

            RefreshOrdersButton_Click(null, null);
        }
    }
}
