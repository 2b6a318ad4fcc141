/*
 * Runs part of the sales screen: emailing receipts, the cash drawer button and its menu, parking a
 * sale (plainly or to a table), the Park button menu, and the one-time setup when the view loads.
 * ViewLoaded wires view buttons and function keys to handlers, subscribes to manager and service
 * events, and starts devices and timers, but returns early when there is no user session. Every
 * parking path goes through ProcessAutoKitchenPrint, which loads the order number and hands a done
 * callback to the kitchen print step, and then calls SwitchAfterParking. SetupCashDrawerButton
 * stores the single-item action in _cashDrawerClickAction, which CashDrawerClicked later invokes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using ZenbeNia.Public.AppLogic;
using ZenbeNia.Public.AppLogic.Controls;
using ZenbeNia.Public.AppLogic.Hardware;
using ZenbeNia.Public.AppLogic.Hardware.BarcodeScanner;
using ZenbeNia.Public.AppLogic.Platform;
using ZenbeNia.Public.AppLogic.Sync;
using ZenbeNia.Public.AppLogic.UserSession;
using ZenbeNia.Public.AppLogic.View.Sales;
using ZenbeNia.Public.AppLogic.ViewController.Sales;
using ZenbeNia.Public.AppLogic.ViewController.Sales.CashDrawer;
using ZenbeNia.Public.AppLogic.ViewController.Sales.PaymentProcess;
using ZenbeNia.Public.AppLogic.ViewController.Sales.TakeAway;
using ZenbeNia.Public.AppLogic.ViewController.Sales.Tables;
using ZenbeNia.Public.Logic;
using ZenbeNia.Public.Model;
using ZenbeNia.Public.Model.Service;
using ZenbeNia.Public.Model.Validation;

namespace ZenbeNia.Public.AppLogic.ViewController
{
    public partial class SalesController : ViewControllerBase<View.Sales.ISalesView>, IBarcodeScannerListener
    {
        /// <summary>
        /// Prefill order for the address: the email passed in, else the email of the sale's
        /// customer, else empty. With no sale or no customer id the lookup is asked for id -1.
        /// AllowBlank is false, so an empty entry cannot be accepted.
        /// </summary>
        private void DoEmailReceipt(string email = null)
        {
            ViewService.ShowTextEntry(new TextEntryFlags
            {
                AcceptButtonText = "Send",
                AllowBlank = false,
                CanCancel = true,
                SelectAll = true,
                Text = email ?? _lookupService.LookupCustomer(_saleManager.Sale?.CustomerId ?? -1)?.Email ?? string.Empty,
                Title = "Enter Email"
            }, OnEmailReceiptAccepted);
        }

        /// <summary>
        /// The empty catch stops any exception from validation or the message box escaping this
        /// async void handler.
        /// </summary>
        private async void OnEmailReceiptAccepted(string email)
        {
            try
            {
                if (!CommonValidation.Email(email, false))
                {
                    // show message
                    await MessageBox.ShowMessage("Error", "Invalid Email");
                    // Reopens the entry dialog prefilled with what was typed, so the user corrects
                    // the address instead of retyping it; the return stops the receipt being sent
                    // to a bad address.
                    DoEmailReceipt(email);
                    return;
                }

                // The receipt is sent only after the address passes validation, through DoSafe
                // with "Error" as its label.
                DoSafe(() => EmailSaleReceipt(email), "Error");
            }
            catch
            {
            }
        }

        /// <summary>
        /// F4 opens the drawer only when a drawer is selected and reports CanOpen; a null Selected
        /// counts as false, so the key then does nothing.
        /// </summary>
        private void OpenCashDrawerPressed()
        {
            if (_cashDrawer.Selected?.CanOpen ?? false)
            {
                OpenCashDrawerAction();
            }
        }

        /// <summary>
        /// Does not check CanOpen or null itself, so callers must check Selected first. Inside the
        /// permission callback the staff event is posted before the drawer opens, so the event is
        /// logged even if Open then fails.
        /// </summary>
        private void OpenCashDrawerAction()
        {
            PermissionsHelper.PermissionCheck(PointRequiredPermissions.OpenCashDrawer, () =>
            {
            StaffEventHelper.PostEvent(_userSession, _syncService, StaffEventType.OpenCashDrawer);
            _cashDrawer.Selected.Open();
            });
        }

        /// <summary>
        /// Builds the cash drawer actions that are currently allowed, and the number of entries
        /// decides how the button behaves. For example, an openable drawer with no CashInOut
        /// setting gives one item, so a click opens the drawer directly. An openable drawer with
        /// CashInOut, CanFinish and _canShowTotals gives four items, shown as a context menu.
        /// </summary>
        private void SetupCashDrawerButton()
        {
            var items = new List<Tuple<CashDrawerButton, string, Action>>();

            if (_cashDrawer.Selected?.CanOpen ?? false)
            {
                items.Add(Tuple.Create(CashDrawerButton.OpenCashDrawer, "Open Cash Drawer", new Action(OpenCashDrawerAction)));
            }

            // Cash In/Out, View Sales Summary and Close Register are offered together, and only
            // when the staff setting is present and the balancer reports CanFinish. A null
            // business profile counts as no setting.
            if ((_syncService.BusinessProfile?.HasStaffSetting(StaffSettings.CashInOut) ?? false) && _cashDrawerBalancer.CanFinish)
            {
                items.Add(Tuple.Create(CashDrawerButton.CashInOut, "Cash In/Out", new Action(() =>
                {
                    PushViewController<CashInOutController>(true);
                })));

                if (_canShowTotals)
                {
                    items.Add(Tuple.Create(CashDrawerButton.ViewSalesSummary, "View Sales Summary", new Action(() =>
                    {
                        PushViewController<CashDrawerStatusController>(true);
                    })));
                }

                items.Add(Tuple.Create(CashDrawerButton.CloseRegister, "Close Register", new Action(() =>
                {
                    PushViewController<CloseRegisterController>(vc =>
                    {
                        vc.CloseOnlyMode = true;
                        // After a close-only register close, the print button is refreshed and the
                        // open-register screen is pushed straight away.
                        vc.CompleteAction = () =>
                        {
                            UpdatePrintButton();
                            PushViewController<OpenRegisterController>(true);
                        };
                    }, true);
                })));
            }

            // With zero items the button is hidden and the click action cleared. With one item a
            // click runs that action and there is no menu. With two or more, clicks do nothing and
            // the menu lists the actions.
            switch (items.Count)
            {
                case 0:
                    _cashDrawerClickAction = null;
                    View.CashDrawer.Visible = false;
                    break;

                case 1:
                    _cashDrawerClickAction = items[0].Item3;
                    View.CashDrawer.ContextMenu = null;
                    View.CashDrawer.Visible = true;
                    break;

                default:
                    _cashDrawerClickAction = null;
                    View.CashDrawer.ContextMenu = items.Select(i => new ContextMenuItem(i.Item2, i.Item3)).ToArray();
                    View.CashDrawer.Visible = true;
                    break;
            }

            // The phone layout receives the full list whatever its count.
            View.SetPhoneCashDrawerButtons(items);
        }

        /// <summary>
        /// Does nothing when zero or several actions exist, because _cashDrawerClickAction is only
        /// set for a single action.
        /// </summary>
        private void CashDrawerClicked()
        {
            _cashDrawerClickAction?.Invoke();
        }

        /// <summary>
        /// Sales with an XchangeIT item are refused before any kitchen printing happens. The
        /// message is not awaited, so the method returns at once.
        /// </summary>
        private void ParkSale()
        {
            if (_saleManager.ThereIsAnXchangeITItemInTheSale())
            {
                MessageBox.ShowMessage("Can't park sale", "Sales that contain an XchangeIT product can not be parked");
                return;
            }

            ProcessAutoKitchenPrint(async () =>
            {
                // Three parking routes, tried in order: an active table is parked asynchronously
                // through the table manager; a sale already tied to a table is parked directly;
                // any other sale goes to the parked-sale screen.
                if (_tableManager.TableActive)
                {
                    await RunAsyncUiTaskAsync(_tableManager.ParkCurrentSaleAsync, "Parking Table", "Failed To Park Table", null, null, false);
                    SwitchAfterParking();
                    return;
                }

                if (_saleManager.Table != null)
                {
                    _saleManager.Park();
                    SwitchAfterParking();
                    return;
                }

                // Gives the sale a recall id before the parked-sale screen is pushed and before
                // Park is called.
                _saleManager.Sale.EnsureRecallId();

                PushViewController<SaleParkedController>(vc =>
                {
                    // For a plain sale, Park runs only when the parked-sale screen signals
                    // Completed, so leaving that screen without completing leaves the sale
                    // unparked.
                    vc.Completed = () =>
                    {
                        DoSafe(() =>
                        {
                            _saleManager.Park();
                            SwitchAfterParking();
                        });
                    };
                }, true);
            });
        }

        /// <summary>
        /// Unlike ParkToTable, this neither checks the table limit nor runs kitchen printing here;
        /// the limit is passed on to AddCurrentSaleToTable.
        /// </summary>
        private void AddSaleToTable()
        {
            if (!_tableManager.CanPark)
            {
                MessageBox.ShowMessage("Error", "Cannot table park at this time.");
                return;
            }

            PushViewController<TableRecallController>(c =>
            {
                c.TableSelected = (table, sale, limit) => DoSafe(() => _tableManager.AddCurrentSaleToTable(table, sale, limit));
            }, true);
        }

        private void ParkToTable()
        {
            if (!_tableManager.CanPark)
            {
                MessageBox.ShowMessage("Error", "Cannot table park at this time.");
                return;
            }

            PushViewController<TableRecallController>(c =>
            {
                c.TableSelected = async (table, sale, limit) =>
                {
                    // Both sale totals are added and compared with the table limit. For example, a
                    // table sale of 40 plus a current sale of 25 gives 65, which exceeds a limit
                    // of 50, so the park is refused. A total of exactly 50 is allowed because the
                    // test is strictly greater.
                    if (limit != null)
                    {
                        var finalAmount = SaleCalculator.TotalAmount(sale) + SaleCalculator.TotalAmount(_saleManager.Sale);

                        if (finalAmount > limit)
                        {
                            await MessageBox.ShowMessage("Error", "The this table has a limit of " + Finance.Format(limit.Value) + ".");

                            // On refusal the chosen table is unlocked before returning, so the
                            // park does not go ahead.
                            await RunAsyncUiTaskAsync(() => _tableManager.UnLockAsync(table), "Unlocking Table", "Failed To Unlock Table");
                            return;
                        }
                    }

                    // The chosen table is passed as the kitchen print override. The park itself
                    // runs inside the done callback, after the order number and print step.
                    ProcessAutoKitchenPrint(() =>
                    {
                        RunAsyncUiTask(async () =>
                        {
                            await _tableManager.ParkToTableAsync(table, sale);
                            SwitchAfterParking();
                        }, "Table Parking", "Failed To Table Park");
                    }, table);
                };
            }, true);
        }

        /// <summary>
        /// Runs on the UI thread, and switches user only when switching is allowed and the
        /// ImmediateSignOut staff setting is on.
        /// </summary>
        private void SwitchAfterParking()
        {
            UpdateUi(() =>
            {
                if (_signInManager.CanSwitch)
                {
                    if (_syncService.BusinessProfile?.HasStaffSetting(StaffSettings.ImmediateSignOut) ?? false)
                    {
                        _signInManager.Switch();
                    }
                }
            });
        }

        /// <summary>
        /// The order number is loaded first, then the kitchen print controller gets done together
        /// with the optional table or take-away override. Callers put their parking work inside
        /// done, not after this call.
        /// </summary>
        private void ProcessAutoKitchenPrint(System.Action done, Table tableOverride = null, TakeAwayItem takeAway = null)
        {
            AutoLoadOrderNumber(() =>
            {
                Sales.KitchenPrintController.ShowOrAutoPrint(ViewService, _systemSettings, _saleManager, _lookupService, _kitchenPrinting, done, tableOverride, takeAway, null, null);
            });
        }

        /// <summary>
        /// The Table Park / Park menu is offered only for a sale with no table, when the take-away
        /// queue does not apply, the dining choice is not Dine In (or choices are disabled), tables
        /// are enabled, tables are not hidden from the register, and a table park is possible.
        /// Every other case clears the menu.
        /// </summary>
        private void UpdateParkButton()
        {
            if (_saleManager.Table == null && _takeAwayQueue.ShouldQueue == false)
            {
                if (_diningChoiceManager.Enabled && _diningChoiceManager.DiningChoice == DiningChoice.DineIn)
                {
                    View.Park.ContextMenu = null;
                }
                else if (_tableManager.TablesEnabled)
                {
                    // The comparison with false treats a null business profile as "no menu",
                    // because null == false is false.
                    if (_syncService.BusinessProfile?.HasSetting(BusinessSettings.HideTablesFromRegister) == false && _tableManager.CanPark)
                    {
                        View.Park.ContextMenu = new ContextMenuItem[]
                        {
                            new ContextMenuItem(Controls.ButtonIcon.Table, "Table Park", ParkToTable),
                            new ContextMenuItem(Controls.ButtonIcon.Parking, "Park", ParkSale)
                        };
                    }
                    else
                    {
                        View.Park.ContextMenu = null;
                    }
                }
                else
                {
                    View.Park.ContextMenu = null;
                }
            }
            else
            {
                View.Park.ContextMenu = null;
            }

            // Visibility does not depend on the menu logic above; it needs only the DisablePark
            // point setting to be off and the sale to be parkable.
            View.Park.Visible = !PermissionsHelper.HasPointSetting(_syncService, PointSettings.DisablePark) && _saleManager.CanPark;
        }

        /// <summary>
        /// done is optional, so it may be handed to the controller as null.
        /// </summary>
        private void ShowCustomerAdd(Action<Customer> done = null)
        {
            PushViewController<AddCustomerToSaleController>(c => c.Done = done, true);
        }

        /// <summary>
        /// When the session is cleared, the navigation stack is popped back to sign-in on the UI
        /// thread.
        /// </summary>
        private void userSession_CurrentCleared(object sender, EventArgs e)
        {
            UpdateUi(PopToViewController<SignInController>);
        }
        /// <summary>
        /// ViewLoaded reads this to decide whether the Dashboard button shows, so it has to be set
        /// before the view loads for that read to see it.
        /// </summary>
        internal bool CanPopToDashboard { get; set; }

        /// <summary>
        /// Handlers and event subscriptions are set up first, so they exist even when the
        /// missing-session branch below returns early. That branch skips everything after it,
        /// including sync start, scanner and reader start, and the availability timer.
        /// </summary>
        protected override void ViewLoaded()
        {
            View.SaleSubTitle.Visible = false;
            View.TerminalConnect.Visible = _xchangeITHelper.IsEnabled();

            View.F10PressedClose += async (s, e) => await CloseSale();
            // Discard from F10 and from the Discard button both require the DiscardSale
            // permission.
            View.F10PressedDiscard += (s, e) => PermissionsHelper.PermissionCheck(PointRequiredPermissions.DiscardSale, DiscardSale);
            View.F7Pressed += (s, e) => ShowCalendar();
            View.F6Pressed += (s, e) => ShowTables();
            View.F5ParkPressed += (s, e) => ParkClicked();
            View.F5RecallPressed += (s, e) => Recall();
            View.F3Pressed += (s, e) => PrintLastSaleAction();
            View.F4Pressed += (s, e) => OpenCashDrawerPressed();
            View.F2Pressed += (s, e) => DoSafe(() => ShowEftpos());
            View.PayClickedOrF1Pressed += async (s, e) => await PayClicked();
            View.Discount.Clicked += (s, e) => ShowSaleDiscount();
            View.NotesAdd.Clicked += (s, e) => ShowNotes();
            View.NotesEdit.Clicked += (s, e) => ShowNotes();
            View.CustomerAdd.Clicked += (s, e) => ShowCustomerAdd();
            View.SignOut.Clicked += async (s, e) => await SignOutClicked();
            View.SwitchUser.Clicked += (s, e) => SwitchUser();
            View.Dashboard.Clicked += (s, e) => GoToDashboard();
            View.ProductClicked += async (p) => await AddProductToSale(p);
            View.RemoveItemClicked += RemoveItem;
            View.OptionsClicked += ChangeOptions;
            View.DiscountClicked += ChangeDiscount;
            View.PriceClicked += ChangePrice;
            View.CourseClicked += ChangeCourse;
            View.QuantityClicked += ChangeQuantity;
            View.NotesClicked += ChangeItemNotes;
            View.Search.Clicked += (s, e) => SearchClicked();
            View.Park.Clicked += (s, e) => ParkClicked();
            View.CashDrawer.Clicked += (s, e) => CashDrawerClicked();
            View.Recall.Clicked += (s, e) => Recall();
            View.CloseSale.Clicked += async (s, e) => await CloseSale();
            View.Discard.Clicked += (s, e) => PermissionsHelper.PermissionCheck(PointRequiredPermissions.DiscardSale, DiscardSale);
            View.Unsynced.Clicked += (s, e) => ShowUnsynced();
            View.Calendar.Clicked += (s, e) => ShowCalendar();
            View.Tables.Clicked += (s, e) => ShowTables();

            // Only Windows makes the Tables button clickable and adds a Table Overview menu.
            if (_deviceInfo.Platform == Platforms.Windows)
            {
                View.Tables.AllowClicked = true;
                View.Tables.ContextMenu = new ContextMenuItem[]
                {
                    new ContextMenuItem("Table Overview", () => PushViewController<TableOverviewController>(true))
                };
            }

            View.Eftpos.AllowClicked = true;
            View.Eftpos.Clicked += async (s, e) => await ShowEftpos();
            // A Secondary EFTPOS menu entry appears only when a secondary terminal is configured.
            if (_eftposService.Secondary != null)
            {
                View.Eftpos.ContextMenu = new ContextMenuItem[]
                {
                    new ContextMenuItem(Controls.ButtonIcon.Eftpos, "Secondary EFTPOS", () => DoSafe(() => ShowEftpos(true))),
                };
            }
            View.SearchInfoClicked += SearchItemInfoClicked;
            View.SearchItemClicked += SearchItemClicked;
            View.ViewPayments.Clicked += (s, e) => PushViewController<ViewPaymentsController>(true);
            View.PrintError.Clicked += (s, e) => _printMonitor.ShowError(MessageBox);
            View.GiftCard.ContextMenu = new[]
            {
                new ContextMenuItem("Balance", () => PushViewController<GiftCardLookupController>(true)),
                new ContextMenuItem("History", () => PushViewController<GiftCardLookupController>(vc => vc.History = true, true)),
            };
            View.Ecommerce.Clicked += (s, e) => PushViewController<EcommerceController>(vc => vc.Recalled = () => View.ShowSaleTab(), true);
            View.Guests.Clicked += (s, e) => PushViewController<TableGuestsController>(true);
            View.TakeAwayQueue.Clicked += (s, e) => PushViewController<TakeAwayQueueController>(true);
            View.TerminalConnect.Clicked += (s, e) => PushViewController<XchangeITController>(p => { p.SetXchangeITHelper(_xchangeITHelper); p.SetSaleManager(_saleManager); }, true);
            // The sync is started on the thread pool, so the click handler returns without waiting
            // for it.
            View.Sync.Clicked += (s, e) => Task.Run(() => _syncService.SyncNow(true));
            View.OrderNumber.Clicked += (s, e) => ShowOrderNumber();

            View.CameraBarcodeScanner.Visible = _barcodeScanner.CameraScannerEnabled && _barcodeScanner.CameraScannerAvailable;
            View.CameraBarcodeScanner.Clicked += (s, e) => _barcodeScanner.StartCameraScanner();

            View.DiningChoice.ContextMenu = new ContextMenuItem[]
            {
                new ContextMenuItem(Controls.ButtonIcon.TakeAway, "Take Away", () => SetDiningChoice(DiningChoice.TakeAway)),
                new ContextMenuItem(Controls.ButtonIcon.Table, "Dine In", () => SetDiningChoice(DiningChoice.DineIn))
            };

            _discountManager.Initialize();
            _discountManager.LoadingCustomerHistoryChanged += SaleManager_LoadingCustomerHistoryChanged;
            _userSession.CurrentSessionCleared += userSession_CurrentCleared;
            _userSession.CurrentSessionBecameOnline += userSession_CurrentBecameOnline;
            _syncService.SyncCompleted += syncService_SyncCompleted;
            _syncService.SyncQueueChanged += syncService_SyncQueueChanged;
            _syncService.CurrentSessionFailedAuth += syncService_CurrentSessionFailedAuth;
            _syncService.StatusChanged += syncService_StatusChanged;
            _saleManager.SaleUpdated += SaleManager_SaleUpdated;
            _saleManager.ItemAdded += SaleManager_ItemAdded;
            _saleManager.ItemChanged += SaleManager_ItemChanged;
            _saleManager.ItemRemoved += SaleManager_ItemRemoved;
            _saleManager.ItemCombined += SaleManager_ItemCombined;
            _saleManager.SaleChanged += SaleManager_SaleChanged;
            _saleManager.NewSaleCreated += SaleManager_NewSaleCreated;
            _signInManager.OfflineCountChanged += SignInManager_OfflineCountChanged;
            _pricingManager.LevelChange += _pricingManager_LevelChange;
            _pricingManager.PricingUpdated += _pricingManager_PricingUpdated;
            _ecommerceOrderSync.SyncComplete += _ecommerceOrderSync_SyncComplete;
            _ecommerceOrderSync.OnlineChanged += _ecommerceOrderSync_OnlineChanged;
            _diningChoiceManager.StateChanged += _diningChoiceManager_StateChanged;
            _diningChoiceManager.DiningChoiceChanged += _diningChoiceManager_DiningChoiceChanged;

            _printMonitor.PrintErrorChanged += _printMonitor_PrintErrorChanged;
            _printMonitor.Start();

            _epayProductController.ViewLoaded();
            _epayProductController.ProductsChanged += EpayProductController_ProductsChanged;

            // Scale events are hooked and the scale started only when scales are supported and one
            // is selected.
            if (_scaleManager.Supported && _scaleManager.SelectedScale != null)
            {
                _scaleManager.SelectedScale.ErrorUpdated += SelectedScale_ErrorUpdated;
                _scaleManager.SelectedScale.ValueUpdated += SelectedScale_ValueUpdated;
                _scaleManager.SelectedScale.Start();
            }

            // With no session the view tries to close itself. If popping throws, it pushes sign-in
            // instead and logs the error.
            if (_userSession.CurrentSession == null)
            {
                try
                {
                    ViewService.PopView();
                }
                catch (Exception ex)
                {
                    PushViewController<SignInController>(true);
                    _log.Exception("Error auto closing view", ex);
                }
                return;
            }

            // The sync service is started only for an online session; offline sign-ins are still
            // processed next.
            if (!_userSession.CurrentSession.IsOffline)
            {
                _syncService.Start();
            }

            _signInManager.StartOfflineSignInProcessing();

            // SetupProducts is used only when SetupCustomGrid reports false.
            if (!SetupCustomGrid())
            {
                SetupProducts();
            }

            SetupBusinessProfile();
            UpdatePricingLevelButton();
            UpdateGiftCardButton();
            UpdateEcommerceButton();
            UpdateDiningButton();
            UpdateGuestsButton();

            UpdateProductCountButtons();
            UpdatePrintErrorButton();
            UpdateSyncButton();

            View.Unsynced.Visible = false;
            UpdateUnSyncedButton();

            View.CustomerDisplayOffline.Visible = false;
            View.CustomerDisplayOffline.Text = "Customer Display Offline";
            View.CustomerDisplayOffline.Clicked += (s, e) => _customerDisplayManager.Selected.HandleError();

            if (_customerDisplayManager.IsEnabled)
            {
                // The timer first fires after one second and then every ten seconds, updating the
                // customer display button through UpdateUi. It is created only when a customer
                // display is enabled.
                _customerDisplayUpdateTimer = new Timer((o) => UpdateUi(UpdateCustomerDisplayButton), null, TimeSpan.FromSeconds(1), TimeSpan.FromSeconds(10));
            }

            View.SignOut.Visible = true;
            View.SwitchUser.Visible = _signInManager.CanSwitch;
            View.Dashboard.Visible = CanPopToDashboard;
            View.SetSale(_saleManager.Sale);
            UpdateSalesView();
            UpdateSaleItemsContextMenu();
            View.EftposAdmin.Visible = _eftposService.GetAdminFunctions().Any();
            // Each EFTPOS admin function becomes a menu entry. The button is hidden when the list
            // is empty.
            View.EftposAdmin.ContextMenu = _eftposService.GetAdminFunctions().Select(f => new ContextMenuItem(f.Label, () => HandleEftposAdminClick(f))).ToArray();
            _eftposService.StartSales(AddEftposPayment);
            _ecommerceOrderSync.EnsureFirstSync();

            View.CustomerBusy.Visible = false;

            UpdateScales();

            // The environment label shows only outside Production and displays the enum name.
            View.Environment.Visible = _systemSettings.Values.Environment != SystemEnvironment.Production;
            View.Environment.Text = _systemSettings.Values.Environment.ToString();

            _barcodeScanner.StartSelectedScanner();
            _cardReaderManager.StartSelectedReader();

            // The store name is shown only for a current store other than the main store; a null
            // store hides the label.
            if (_storeManager.CurrentStore != null && _storeManager.CurrentStore != Model.Store.MainStore)
            {
                View.Store.Text = _storeManager.CurrentStore.Name;
                View.Store.Visible = true;
            }
            else
            {
                View.Store.Visible = false;
            }

            _availabilityTimer.Start();
            _availabilityTimer.AvailabilityChanged += _availabilityTimer_AvailabilityChanged;

        }
    }
}
