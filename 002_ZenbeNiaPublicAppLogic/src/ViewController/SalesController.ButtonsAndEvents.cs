/*
 * Handles the sales screen's button actions and the events raised by its managers and services,
 * turning manager state into the visibility, text and enabled flags of buttons on View. Most event
 * handlers pass an Update... method to UpdateUi or View.UpdateUi rather than changing the view
 * inline. Some of them check _viewClosed so that late events leave a closed screen alone. Parking,
 * closing, discarding, table selection and payment go through _saleManager, _tableManager,
 * _takeAwayQueue and _orderNumberManager. These flows often push a child controller whose callback
 * resumes the flow, and several async void handlers swallow exceptions so a failure stays inside
 * the handler.
 */
using ZenbeNia.Public.AppLogic.Controls;
using ZenbeNia.Public.AppLogic.Hardware;
using ZenbeNia.Public.AppLogic.Hardware.BarcodeScanner;
using ZenbeNia.Public.AppLogic.Hardware.EftposContracts;
using ZenbeNia.Public.AppLogic.Logging;
using ZenbeNia.Public.AppLogic.Platform;
using ZenbeNia.Public.AppLogic.Printing;
using ZenbeNia.Public.AppLogic.Products;
using ZenbeNia.Public.AppLogic.Sync;
using ZenbeNia.Public.AppLogic.UserSession;
using ZenbeNia.Public.AppLogic.View.Sales;
using ZenbeNia.Public.AppLogic.ViewController.Sales.PaymentProcess;
using ZenbeNia.Public.AppLogic.ViewController.Sales.TakeAway;
using ZenbeNia.Public.Logic;
using ZenbeNia.Public.Model;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace ZenbeNia.Public.AppLogic.ViewController
{
    public partial class SalesController : ViewControllerBase<ISalesView>, IBarcodeScannerListener
    {

	    /// <summary>
	    /// Runs whichever of the function's Action and AsyncAction are set, the synchronous one
	    /// first; if both are set, both run.
	    /// </summary>
	    private void HandleEftposAdminClick(IEftposAdminFunction f)
	    {
		    if (f.Action != null)
		    {
			    DoSafe(f.Action, "Error");
		    }

		    if (f.AsyncAction != null)
		    {
			    DoSafe(f.AsyncAction);
		    }
	    }

        private void EpayProductController_ProductsChanged()
        {
            // Product changes can still arrive after the screen has closed, so the product grid is
            // rebuilt only while the view is open.
            if (_viewClosed)
            {
                return;
            }

            UpdateUi(SetupProducts);
        }

        private void syncService_StatusChanged()
        {
            UpdateUi(UpdateSyncButton);
        }

        private void UpdateSyncButton()
        {
            // The sync button stays disabled while a sync is in progress, so a second sync cannot
            // be started from here.
            View.Sync.Enabled = _syncService.Status != SyncStatus.InProgress;
            View.SyncStatus = _syncService.Status;
        }

        private void _printMonitor_PrintErrorChanged(object sender, EventArgs e)
        {
            UpdateUi(UpdatePrintErrorButton);
        }

        private void UpdatePrintErrorButton()
        {
            // The print error button only appears while the print monitor reports an error, and it
            // is hidden again once the error clears.
            if (_printMonitor.HasPrintError)
            {
                View.PrintError.Visible = true;
                View.PrintError.Text = "Print Error";
            }
            else
            {
                View.PrintError.Visible = false;
            }
        }

        private void SaleManager_ItemCombined(SaleItem item)
        {
            View.ItemCombined(item);
        }

        private void ShowOrderNumber(Action done = null)
        {
            // When order numbers are disabled, the continuation runs at once, so callers can
            // always pass their next step through done.
            if (!_orderNumberManager.IsEnabled)
            {
                done?.Invoke();
                return;
            }

            var t = new TextEntryFlags
            {
                AllowBlank = false,
                SelectAll = true,
                Text = _saleManager.Sale.OrderNumber?.ToString() ?? string.Empty,
                Title = "Enter Order Number",
                Keyboard = TextBoxKeyboard.Integer,
            };

			// The entered text must parse as a byte, so only 0 to 255 is accepted: "12" sets order
			// number 12 and runs done, while "300" or "-1" shows the error and done is never
			// invoked.
			ViewService.ShowTextEntry(t, text =>
            {
                byte val;

                if (byte.TryParse(text, out val))
                {
                    _saleManager.SetOrderNumber(val);
                    done?.Invoke();
                }

                else
                {
                    MessageBox.ShowMessage("Error", "Invalid order number, please enter between 0 and 255");
                }
            });
        }

        private void _diningChoiceManager_DiningChoiceChanged(object sender, EventArgs e)
        {
            // Dine-in sales drop any order number and take-away sales try to load one; a null
            // choice changes neither.
            if (_diningChoiceManager.DiningChoice == DiningChoice.DineIn)
            {
                _orderNumberManager.ClearOrderNumber();
            }
            else if(_diningChoiceManager.DiningChoice == DiningChoice.TakeAway)
            {
                AutoLoadOrderNumber();
            }
        }

        private void _diningChoiceManager_StateChanged(object sender, EventArgs e)
        {
            UpdateUi(() =>
                {
                    UpdateDiningButton();
                    UpdateParkButton();
                });
        }

        private void UpdateDiningButton()
        {
            // Visibility is first taken from the manager's Enabled flag, and the dining choice
            // button is then hidden again below when the sale already has a table.
            View.DiningChoice.Visible = _diningChoiceManager.Enabled;
            View.TakeAwayQueue.Visible = _diningChoiceManager.Enabled
                                         && _diningChoiceManager.TakeAwayQueueEnabled;

            if (_diningChoiceManager.Enabled)
            {
                if (_saleManager.Table != null)
                {
                    View.DiningChoice.Visible = false;
                }
                else
                {
                    // The choice can only be changed while the manager allows it and the sale is
                    // still editable.
                    View.DiningChoice.Enabled = _diningChoiceManager.DiningChoiceEnabled
                                                && _saleManager.IsEditable;

                    // A null choice shows the prompt text, DineIn shows "Dine In", and every other
                    // value falls through to "Take Away".
                    switch (_diningChoiceManager.DiningChoice)
                    {
                        case null:
                            View.DiningChoice.Text = "Dining Choice";
                            break;
                        case DiningChoice.DineIn:
                            View.DiningChoice.Text = "Dine In";
                            break;
                        default:
                            View.DiningChoice.Text = "Take Away";
                            break;
                    }
                }
            }
        }

        /// <summary>
        /// Removal runs a fixed series of checks in order: XchangeIT items are delegated to the
        /// helper, and redeemed epay items and surcharges are refused. Printed items and items paid
        /// for in a split payment then ask for confirmation. Any exception is swallowed so the
        /// async void method cannot throw into its caller.
        /// </summary>
        private async void RemoveItem(SaleItem item)
        {
            try
            {
                var product = _lookupService.LookupProductSafe(item.ProductId);

                if (product.ProductType == ProductType.XchangeIT)
                {
                    await _xchangeITHelper.RemoveItem(product, item, _messageBox);
                    return;
                }

                if (product.ProductType == ProductType.EpayEpay
	                || product.ProductType == ProductType.Epay)
                {
	                // Only epay items whose Activated setting is on are blocked, and an
	                // unactivated epay item carries on to the later checks.
	                if (item.GetSetting(SaleItemSettings.Activated))
                    {
	                    await MessageBox.ShowMessage("Error", "Cannot remove a redeemed epay product.");
	                    return;
                    }
                }

                if (product.ProductType == ProductType.CardSurcharge)
                {
                    await MessageBox.ShowMessage("Error", "Cannot remove a surcharge, remove payment to remove item.");
                    return;
                }

                // Button1 is "Keep Item", so choosing it cancels the removal; the question is only
                // asked when the item has printed, because && short-circuits.
                if (item.GetSetting(SaleItemSettings.HasPrinted)
                    && await MessageBox.ShowQuestion("Item Printed", "This item has been printed in the kitchen.\r\nAre you sure you want to remove it?", "Keep Item", "Remove Item") == MessageBoxButton.Button1)
                {
                    return;
                }

                if (item.GetPaid() > 0
                    && await MessageBox.ShowQuestion("Item Paid For", "This item has been paid for in split payment.\r\nAre you sure you want to remove it?", "Keep Item", "Remove Item") == MessageBoxButton.Button1)
                {
                    return;
                }

                // The removal itself is passed to PermissionCheck under the RemoveItem permission
                // rather than called directly.
                PermissionsHelper.PermissionCheck(PointRequiredPermissions.RemoveItem, () => _saleManager.RemoveItem(item));

                await RemoveCokeProductFromCurrentSaleItems(product.Code);
            }
            catch
            {
                //Do nothing
            }
        }

        private void UpdateGuestsButton()
        {
            // Guests can be set for a table sale when tables and guests are enabled, or for a
            // dine-in sale when guests are enabled.
            var setGuestsEnabled = (_saleManager.Table != null && _tableManager.TablesEnabled && _tableManager.GuestsEnabled)
                           || (_diningChoiceManager.DiningChoice == DiningChoice.DineIn && _tableManager.GuestsEnabled);

            View.Guests.Visible = setGuestsEnabled;

            if (!setGuestsEnabled)
            {
                return;
            }

            if (_saleManager.Sale.Guests != null)
            {
                // One guest gives "1 Guest" and three give "3 Guests"; a stored 0 gives "0
                // Guests", and only null shows "Select Guests".
                View.Guests.Text = _saleManager.Sale.Guests == 1 ? "1 Guest" : string.Format("{0} Guests", _saleManager.Sale.Guests);
            }
            else
            {
                View.Guests.Text = "Select Guests";
            }
        }

        private void _ecommerceOrderSync_OnlineChanged()
        {
            UpdateUi(UpdateEcommerceButton);
        }

        private void _ecommerceOrderSync_SyncComplete()
        {
            UpdateUi(UpdateEcommerceButton);
        }

        private void UpdateEcommerceButton()
        {
            // The handler can fire before the view has loaded, so it leaves the view untouched
            // until then.
            if (!ViewIsLoaded)
            {
                return;
            }

            if (!_ecommerceOrderSync.Enabled)
            {
                View.Ecommerce.Visible = false;
                return;
            }

            View.Ecommerce.Text = "E-commerce";
            View.Ecommerce.Visible = true;

            if (_ecommerceOrderSync.IsOnline)
            {
                // While online, the badge shows the new order count, or stays blank when there are
                // none; while offline it shows "!" instead.
                View.Ecommerce.SuperText = _ecommerceOrderSync.HasNewOrders
                                               ? _ecommerceOrderSync.NewOrderCount.ToString()
                                               : string.Empty;

            }
            else
            {
                View.Ecommerce.SuperText = "!";
            }
        }

        private void SaleManager_LoadingCustomerHistoryChanged(object sender, EventArgs e)
        {
            View.UpdateUi(
                () =>
                {
                    if (_viewClosed)
                    {
                        return;
                    }

                    View.CustomerBusy.Visible = _discountManager.LoadingCustomerHistory;
                });
        }

        private void _pricingManager_LevelChange()
        {
            View.UpdateUi(UpdatePricingLevelButton);
        }

        private void _pricingManager_PricingUpdated()
        {
            View.UpdateUi(() =>
            {
                View.RefreshProductButtons(_pricingManager);
                View.RefreshCustomGrid();
            });
        }

        private void UpdatePricingLevelButton()
        {
            // The level button is shown only when at least one level above Standard exists, so a
            // Standard-only setup never shows it.
            var visible = _pricingManager.HasPricingLevel2 || _pricingManager.HasPricingLevel3 || _pricingManager.HasPricingLevel4;

            View.PricingLevel.Visible = visible;

            if (visible)
            {
                View.PricingLevel.ContextMenu = GetPricingLevels().ToArray();
                
                // Each line overwrites the text only when the current level matches, so exactly
                // one label wins; a level that matches none of the four keeps the previous text.
                View.PricingLevel.Text = _pricingManager.Level == PricingLevel.Standard ? "Level 1 (Standard)" : View.PricingLevel.Text;
                View.PricingLevel.Text = _pricingManager.Level == PricingLevel.Level2 ? "Level 2" : View.PricingLevel.Text;
                View.PricingLevel.Text = _pricingManager.Level == PricingLevel.Level3 ? "Level 3" : View.PricingLevel.Text;
                View.PricingLevel.Text = _pricingManager.Level == PricingLevel.Level4 ? "Level 4" : View.PricingLevel.Text;
            }

        }

        /// <summary>
        /// Standard is always offered, and levels 2 to 4 are added only when the pricing manager
        /// reports them. Each menu item sets the manager's Level when chosen.
        /// </summary>
        private IEnumerable<ContextMenuItem> GetPricingLevels()
        {
            yield return new ContextMenuItem("Level 1 (Standard)", () => { _pricingManager.Level = PricingLevel.Standard; });

            if (_pricingManager.HasPricingLevel2)
            {
                yield return new ContextMenuItem("Level 2", () => { _pricingManager.Level = PricingLevel.Level2; });
            }

            if (_pricingManager.HasPricingLevel3)
            {
                yield return new ContextMenuItem("Level 3", () => { _pricingManager.Level = PricingLevel.Level3; });
            }

            if (_pricingManager.HasPricingLevel4)
            {
                yield return new ContextMenuItem("Level 4", () => { _pricingManager.Level = PricingLevel.Level4; });
            }
        }

        private void UpdateCustomerDisplayButton()
        {
            // Nothing is changed until _customerDisplayUpdateTimer exists.
            if (_customerDisplayUpdateTimer == null)
            {
                return;
            }

            // The offline marker is shown only when the customer display is enabled and the
            // selected display reports an error.
            View.CustomerDisplayOffline.Visible = _customerDisplayManager.IsEnabled && _customerDisplayManager.Selected.HasError;
        }

        private void syncService_CurrentSessionFailedAuth()
        {
            // Once clearing has started, further failed-auth events return at once, so the user is
            // not shown the message again; the flag is not reset here.
            if (_isClearingSession)
            {
                return;
            }

            View.UpdateUi(async () =>
            {
                _isClearingSession = true;
                // The session is removed only after the user dismisses the message.
                await _messageBox.ShowMessage("Session Finished", "You have signed in somewhere else or your credentials are no longer valid.");
                _userSession.ClearAndRemoveCurrentSession();
            });
        }

        private void ShowUnsynced()
        {
            // With nothing queued but an offline sign-in pending, the user gets a message instead
            // of an empty sync queue screen.
            if (_syncService.SyncQueueCount == 0 && _signInManager.OfflineCount > 0)
            {
                MessageBox.ShowMessage("Offline", "You are currently signed in offline.");
            }
            else
            {
                PushViewController<SyncQueueController>(true);
            }
        }

        private void SignInManager_OfflineCountChanged(object sender, EventArgs e)
        {
            UpdateUi(UpdateUnSyncedButton);
        }

        private void ShowCalendar()
        {
            // The calendar needs a current session with a non-empty access key, so a missing
            // session and a blank key are both refused.
            if (string.IsNullOrEmpty(_userSession.CurrentSession?.AccessKey))
            {
                MessageBox.ShowMessage("Error", "You must be signed in and online to view the calendar.");
            }
            else
            {
                PushViewController<CalendarController>(true);
            }
        }

        public override void ViewDidShow()
        {
            base.ViewDidShow();
            _viewClosed = false;

            // The idle timeout restarts every time the sales view is shown.
            _userSessionTimeout.Restart();
            
            // The open-register screen is pushed automatically at most once, because the flag is
            // set after the first show whether or not it was pushed.
            if (_cashDrawerBalancer.CanStart && !_disableAutoShowOpenRegister)
            {
                PushViewController<OpenRegisterController>(vc =>
                {
                    vc.CanPopToDashboard = CanPopToDashboard;
                    vc.Done = SetupCashDrawerButton;
                }, true);
            }

            _disableAutoShowOpenRegister = true;
        }

        private void UpdateProductCountButtons()
        {
	        // Product count badges are skipped on the Printing platform and when the
	        // ProductButtonCount setting is off.
	        if(_deviceInfo.Platform == Platforms.Printing 
	           || !_systemSettings.Values.ProductButtonCount)
	        {
		        return;
	        }

	        // Quantities are summed per product, so lines A×1 and A×2 become A:3; a null sale or
	        // item list gives an empty list.
	        var orderTotals = _saleManager.Sale?.Items?.Select(i => new { i.ProductId, i.Quantity }).GroupBy(i => i.ProductId)
		        .Select(i => new ProductTotal() { ProductId = i.Key, Quantity = i.Sum(ii => ii.Quantity) }).ToList() ?? new List<ProductTotal>();

	        // Products counted last time but now absent get a zero entry so their badges reset.
	        // Example: old {A:2, B:1} and current {A:3} give {B:0, A:3}. The two sets never share
	        // an id, so ToDictionary does not meet a duplicate key.
	        var prod = _oldProductTotal.Where(i => orderTotals.FirstOrDefault(ii => ii.ProductId == i.ProductId) == null)
		        .Select(i => new ProductTotal() { ProductId = i.ProductId, Quantity = 0 });

            View.UpdateButtonsTotal(prod.Union(orderTotals).ToDictionary(d => d.ProductId, d => d.Quantity));

	        // The current totals become the baseline for the next call's zeroing.
	        _oldProductTotal = orderTotals;
        }

        private async Task CloseSale()
        {
            // The table is unlocked before anything else, then the take-away queue is closed if
            // required, and only then are kitchen printing and the close step run.
            if (_tableManager.TableActive && _tableManager.UnLockRequired)
            {
                await RunAsyncUiTaskAsync(() => _tableManager.UnLockAsync(_saleManager.Table), "Unlocking Table", "Failed To Unlock Table", null, null, false);
            }

            if (_takeAwayQueue.CloseRequired)
            {
                _takeAwayQueue.Close();
            }

            Sales.KitchenPrintController.ShowOrAutoPrint(ViewService, _systemSettings, _saleManager, _lookupService, _kitchenPrinting, () =>
            {
                // A sale with unsaved changes is parked instead of closed; a sale that is
                // unchanged is closed only if CanClose allows it.
                if (_saleManager.SaleHasChanges)
                {
                    ParkClicked();
                }
                else if (_saleManager.CanClose)
                {
                    _saleManager.Close();
                }
            });
        }

        private async void DiscardSale()
        {
            try
            {
                // The table is captured before Discard runs, so the unlock uses the table the sale
                // had at that moment.
                var unlockRequired = _tableManager.TableActive && _tableManager.UnLockRequired;

                var unlockTable = unlockRequired ? _saleManager.Table : null;
               
                // The table is unlocked only when the discard reports success.
                if (await _saleManager.Discard() && unlockRequired && unlockTable != null)
                {
                    await RunAsyncUiTaskAsync(() => _tableManager.UnLockAsync(unlockTable), "Unlocking Table", "Failed To Unlock Table", null, null, false);
                }
            }
            catch
            {
                //do nothing. swallow the error
            }
        }

        private async Task AddProductToSale(Product product, string notes = null, bool forceNewLine = false)
        {
	        // The epay controller may take over the add entirely, and in that case the product
	        // never reaches the sale manager.
	        if (_epayProductController.HandleAddProductToSale(product))
	        {
		        return;
	        }

            // The price comes from the pricing manager, so it reflects the current pricing level.
            await _saleManager.AddProduct(product, _pricingManager.GetPrice(product), notes, forceNewLine);

            if (IsCokeProduct(product.Code))
            {
                // For coke products the code is recorded in _cokeProductsInSales, and the QR
                // display is shown only if a connection is created.
                View.ShowBusyMessage("Loading...");
                _cokeProductsInSales.Add(product.Code);
                if ((await _saleManager.CreateConnectionForCokeProduct()))
                {
                    ShowCokeQrDisplay();
                }
                View.HideBusyMessage();
            }
        }

        private void AddEftposPayment(EftposAmount amount)
        {
            // Zero and negative amounts are ignored, so a declined or empty transaction adds no
            // payment.
            if (amount.Total <= 0)
            {
                return;
            }

            View.UpdateUi(() =>
               {
                   // No continuation is passed, so the payment is added right away instead of
                   // waiting for an asynchronous order-number load.
                   AutoLoadOrderNumber();
                   var eftposPayment = _saleManager.AddEftposPayment(amount);
					// The payment and its payment item from AddEftposPayment are handed to the
					// payment received screen.
					PushViewController<Sales.PaymentProcess.PaymentReceivedController>(vc =>
                       {
                           vc.Payment = eftposPayment.Item1;
                           vc.PaymentItem = eftposPayment.Item2;
                       }, true);
               });
        }

        private async Task ShowEftpos(bool backup = false)
        {
            // The connect flow is awaited before the pre-payment checks, and the purchase is for
            // the sale's remaining amount, with AddEftposPayment receiving the result.
            await HandleConnectFlow();
            PrePaymentChecks(() =>
            {
	            var price = _saleManager.Sale.RemainingAmount();
                _eftposService.Purchase(price, 0, AddEftposPayment, backup);
            });
        }

        private void userSession_CurrentBecameOnline(object sender, EventArgs e)
        {
            // Coming online starts syncing and recalculates whether totals may be shown.
            _syncService.Start();
            _canShowTotals = PermissionsHelper.CanShowTotals(_syncService, _userSession);
        }

        private async void ShowTables()
        {
            try
            {
                // The unlock check runs first; if it fails, the table screen is not opened.
                if (await TableUnlockCheckFail())
                {
                    return;
                }

                if (_saleManager.CanRecall)
                {
                    // The recall screen's callback applies the chosen table, switches to the sale
                    // tab and refreshes the dining button. It also opens guest entry when guests
                    // are shown and the sale has 0 guests.
                    PushViewController<Sales.Tables.TableRecallController>(vc =>
                    {
                        vc.TableSelected = async (table, sale, limit) =>
                            {
                                Action onTableSelected = () =>
                                    {
                                        _saleManager.SetTable(table, sale, limit);
                                        View.ShowSaleTab();
                                        UpdateDiningButton();
                                        if (View.Guests.Visible)
                                        {
                                            if (sale.Guests == 0)
                                            {
                                                PushViewController<Sales.Tables.TableGuestsController>(true);
                                            }
                                        }
                                    };

                                // When an unlock is required, the current table is unlocked first,
                                // and the new table is applied only through the unlock task's
                                // continuation.
                                if (_tableManager.UnLockRequired)
                                {
                                    await RunAsyncUiTaskAsync(() => _tableManager.UnLockAsync(_saleManager.Table), "Unlocking Table", "Failed To Unlock Table",
                                                                null, () => UpdateUi(onTableSelected), false);
                                }
                                else
                                {
                                    onTableSelected();
                                }
                            };
                    }, true);
                }
                else if (_tableManager.TablesEnabled && _saleManager.CanPark)
                {
                    // A sale that was never saved (null Id) goes straight to a table. A saved sale
                    // asks first, and only Button2, "Table Park", parks it.
                    if (_saleManager.Sale.Id == null)
                    {
                        AddSaleToTable();
                    }
                    else
                    {
                        var response = await MessageBox.ShowQuestion("Error", "Cannot open tables with active sale.", "Cancel", "Table Park");

                        if (response == MessageBoxButton.Button2)
                        {
                            ParkToTable();
                        }
                    }
                }
                else
                {
                    await MessageBox.ShowMessage("Error", "Please park or discard sale.");
                }
            }
            catch
            {
            }
        }

        private void SaleManager_NewSaleCreated(object sender, EventArgs e)
        {
            UpdateUi(UpdateProductCountButtons);
        }

        private void AutoLoadOrderNumber(Action done = null)
        {
            // Disabled order numbers or no auto-load simply run done. Otherwise the async load
            // runs as a UI task with done as its continuation, or the synchronous load runs before
            // done.
            if (!_orderNumberManager.IsEnabled || !_orderNumberManager.ShouldAutoLoadOrderNumber)
            {
                done?.Invoke();
            }
            else if (_orderNumberManager.ShouldAutoLoadOrderNumberAsync)
            {
                RunAsyncUiTask(async () =>
                {
                    await _orderNumberManager.AutoLoadOrderNumberAsync();
                }, "Getting Next Order Number", "Failed to get order number", null, done);
            }
            else if (_orderNumberManager.ShouldAutoLoadOrderNumber)
            {
                _orderNumberManager.AutoLoadOrderNumber();
                done?.Invoke();
            }
        }

        private void ShowSaleDiscount()
        {
            // Completed and refunded sales are refused before the permission check, so no discount
            // screen opens for them.
            if (_saleManager.State == SaleState.Completed)
            {
                _messageBox.ShowMessage("Error", "Cannot change discount on completed sale.");
                return;
            }

            if (_saleManager.State == SaleState.Refunded)
            {
                _messageBox.ShowMessage("Error", "Cannot change discount on refunded sale.");
                return;
            }

            PermissionsHelper.PermissionCheck(PointRequiredPermissions.SaleDiscount, () => { PushViewController<ZenbeNia.Public.AppLogic.ViewController.Sales.ChangeSaleDiscountController>(true); });
        }

	    private void syncService_SyncQueueChanged(object sender, EventArgs e)
        {
            UpdateUi(UpdateUnSyncedButton);
        }

	    private async void UpdateUnSyncedButton()
        {
            try
            {
                // With an empty queue the label reads "Offline", because the button can still be
                // shown for offline sign-ins; otherwise it shows e.g. "3 unsynced".
                int queueCount = _syncService.SyncQueueCount;

                if (queueCount == 0)
                {
                    View.Unsynced.Text = "Offline";
                }
                else
                {
                    View.Unsynced.Text = queueCount + " unsynced";
                }

                // When there is something to report, visibility is settled after a 3 second delay
                // and read again from current counts, so a queue that empties in that time leaves
                // the button hidden.
                if (_syncService.SyncQueueCount > 0 || (_signInManager.OfflineCount > 0 && !View.Unsynced.Visible))
                {
                    await Task.Delay(3000);
                }

                // The view may have closed during the delay, so it is not touched afterwards.
                if (_viewClosed)
                {
                    return;
                }

                View.Unsynced.Visible = _syncService.SyncQueueCount > 0 || _signInManager.OfflineCount > 0;
            }
            catch
            {
                //ignore the error.
            }
        }

        private void ParkClicked()
        {
            // A table sale over its limit cannot be parked: for example, a total above a limit of
            // 50 shows the message and stops.
            if (_saleManager.Table != null && _saleManager.TableLimit != null && _saleManager.Sale.TotalAmount() > _saleManager.TableLimit.Value)
            {
                MessageBox.ShowMessage("Limit Exceeded", "The this table has a limit of " + ZenbeNia.Public.Logic.Finance.Format(_saleManager.TableLimit.Value) + "." + Environment.NewLine + "Either remove items or discard changes.");
                return;
            }

            // A null business profile makes the comparison false, so auto table parking then stays
            // off.
            var autoParkTable = _syncService.BusinessProfile?.HasSetting(BusinessSettings.AlwaysParkTables) == true
                                && _saleManager.Table == null;

            // Precedence: take-away queue first, then auto table parking, then dine-in without a
            // table parks to a table, and only otherwise a plain park.
            if (_takeAwayQueue.ShouldQueue)
            {
                TakeAwayPark();
            }
            else if (autoParkTable)
            {
                ParkToTable();
            }
                else if (_diningChoiceManager.Enabled
                      && _diningChoiceManager.DiningChoice == DiningChoice.DineIn
                      && _saleManager.Table == null)
            {
                ParkToTable();
            }
            else
            {
                ParkSale();
            }
        }

        private void TakeAwayPark()
        {
            // A recalled take-away updates its existing queue entry; a new one goes through the
            // create screen, which parks the current sale. Both paths finish with kitchen printing
            // and then a new sale.
            if (_takeAwayQueue.CurrentSaleIsRecall)
            {
	            RunAsyncUiTask(async () =>
	            {
                    var updatedItem = await _takeAwayQueue.UpdateParkedTakeAwayAsync();
			        ProcessAutoKitchenPrint(() => _saleManager.NewSale(), null, updatedItem);

	            }, "Parking Take Away", "Failed To Park Take Away");
            }
            else
            {
                PushViewController<CreateTakeawayController>(vc =>
                {
                    vc.ParkCurrentSale = true;
                    vc.DoneAction = item =>
                    {
                        ProcessAutoKitchenPrint(() => _saleManager.NewSale(), null, item);
                    };
                }, true);
            }
        }

        private void GoToDashboard()
        {
            if (!CanPopToDashboard)
            {
                MessageBox.ShowMessage("Error", "Cannot return to dashboard.");
                return;
            }

            // Progress is saved before leaving so the sale is kept on the way back to the
            // dashboard.
            _saleManager.SaveProgress();
            PopToViewController<DashboardController>();
        }

        private void SaleManager_ItemAdded(SaleItem item, bool allowPrompts)
        {
            AddItem(item, allowPrompts);
        }

        private void OnAdd_ShowRecommendations(SaleItem item, Action complete)
        {
            var recommendations = _lookupService.LookupRecommendations(item.ProductId).ToArray();

            // Without recommendations, complete runs at once. Otherwise it is passed on to
            // HandleRecommendItems, which runs on a thread-pool task after the user accepts.
            if (recommendations.Length == 0)
            {
                complete();
            }
            else
            {
                PushViewController<RecommendationsController>(vc =>
                {
                    vc.Item = item;
                    vc.RecommendedProducts = recommendations;
                    vc.Accepted = recommendedItems =>
                    {
                        Task.Run(async () =>
                        {
                            await HandleRecommendItems(recommendedItems, complete);
                        });
                    };
                }, true);
            }
        }
    }
}
