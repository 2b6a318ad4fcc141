/*
 * Runs the steps that fire when a product is added to a sale, builds the sale-screen product
 * buttons, releases resources when the view unloads, and routes the Pay button. Each OnAdd_ method
 * takes the new item, its product and a completion callback. It either calls that callback at
 * once, or hands it to a pushed controller or dialog, so the steps can run one after another.
 * Button setup picks between automatic buttons and a decoded custom grid with an added Epay group.
 * _hasAutomaticButtons, _lastCustomGridVersion and _viewClosed carry state between the event
 * handlers that redraw the screen.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using ZenbeNia.KitchenDisplay.Logic;
using ZenbeNia.KitchenDisplay.Model;
using ZenbeNia.Public.AppLogic.Controls;
using ZenbeNia.Public.AppLogic.Helpers;
using ZenbeNia.Public.AppLogic.Hardware;
using ZenbeNia.Public.AppLogic.Hardware.Printing;
using ZenbeNia.Public.AppLogic.Platform;
using ZenbeNia.Public.AppLogic.Products;
using ZenbeNia.Public.AppLogic.View.Sales;
using ZenbeNia.Public.AppLogic.ViewController.Sales;
using ZenbeNia.Public.AppLogic.ViewController.Sales.Refund;
using ZenbeNia.Public.Logic;
using ZenbeNia.Public.Model;
using static ZenbeNia.Public.Model.Product;
using ZenbeNia.Public.Model.ProductGrid;
using static ZenbeNia.Public.Model.Staff;
using ZenbeNia.RemoteDisplay.Model;
using IMessageBox = ZenbeNia.Public.AppLogic.Platform.IMessageBox;
using MessageBoxButtonStyle = ZenbeNia.Public.AppLogic.Platform.MessageBoxButtonStyle;
using Platforms = ZenbeNia.Public.AppLogic.Platform.Platforms;
using TextEntryFlags = ZenbeNia.Public.AppLogic.Platform.TextEntryFlags;
using ZenbeNia.Public.AppLogic.Hardware.BarcodeScanner;
using ZenbeNia.Public.AppLogic.Sync;
using ZenbeNia.Public.AppLogic.ViewController.Sales.PaymentProcess;

namespace ZenbeNia.Public.AppLogic.ViewController
{
    /// <summary>
    /// Handles the point of sales screen and products
    /// </summary>
	public partial class SalesController : ViewControllerBase<ISalesView>, IBarcodeScannerListener
	{
        #region Adders
        /// <summary>
        /// Adds recommended products one at a time, awaiting each add so they enter the sale in
        /// array order. A null array is treated as empty, and complete is still called after the
        /// loop.
        /// </summary>
        async Task HandleRecommendItems(Product[] items, Action complete)
        {
            foreach (Product product in items ?? Array.Empty<Product>())
            {
                await AddProductToSale(product, null, false);
            }
            complete();
        }

        /// <summary>
        /// Shows the options screen only when the product has options or a lookup, with Options2
        /// left out of that test. Products that have Options2 are skipped here because
        /// OnAdd_ShowOptions2 pushes its own screen for them.
        /// </summary>
        void OnAdd_ShowOptions(SaleItem item, Product product, Action complete)
        {
            if (!product.HasOptionsOrLookup(_lookupService, _syncService, allowOptions2: false) || _syncService.Options2Holder.HasOptions2(product))
            {
                complete();
                return;
            }

            // complete is not called here; the options screen receives it as its CompleteAction
            // and runs it when it finishes.
            PushViewController(delegate(OptionsController vc)
            {
                vc.CompleteAction = complete;
                vc.Item = item;
            });
        }

        /// <summary>
        /// Pushes the Options2 screen only for products the Options2 holder reports as having
        /// Options2; every other product continues at once.
        /// </summary>
        void OnAdd_ShowOptions2(SaleItem item, Product product, Action complete)
        {
            if (!_syncService.Options2Holder.HasOptions2(product))
            {
                complete();
                return;
            }

            PushViewController(delegate(Options2Controller vc)
            {
                vc.CompleteAction = complete;
                vc.Item = item;
            });
        }

        void OnAdd_ShowPrice(SaleItem item, Product product, Action complete)
        {

            // This branch covers a zero retail price when the business allows setting a price on
            // zero-priced items. It applies only to plain Product types that are not already
            // flagged AskForPrice. Only this branch sets UpdatePriceProduct. A zero-priced product
            // that is flagged AskForPrice takes the next branch instead.
            if (_syncService.BusinessProfile.HasSetting(BusinessSettings.AllowSetPriceIfZero)&& product.Retail == decimal.Zero && 
                ! product.HasSetting(Product.ProductSettings.AskForPrice ) && product.ProductType == ProductType.Product)
            {
                PushViewController(delegate(ChangePriceController vc)
                {
                    vc.NewItem = true;
                    vc.CompleteAction = complete;
                    vc.Item = item;
                    vc.UpdatePriceProduct = product;
                });
            }else if (product != null && product.HasSetting(Product.ProductSettings.AskForPrice))
            {
                // Products flagged AskForPrice always get the price screen for the new item,
                // whatever their retail price.
                PushViewController(delegate(ChangePriceController vc)
                {
                    vc.NewItem = true;
                    vc.CompleteAction = complete;
                    vc.Item = item;

                });
            }
            else
            {
                complete();
            }            
         }



        /// <summary>
        /// The notes screen is shown only for products flagged AskForNotes in the second settings
        /// set. SaleItemNew tells it the item was just added.
        /// </summary>
        void OnAdd_ShowNotes(SaleItem item, Product product, Action complete)
        {
            if (!product.HasSetting2(ProductSettings2.AskForNotes))
            {
                complete();
                return;
            }
            PushViewController(delegate (SaleNoteController vc)
            {
                vc.SaleItem = item;
                vc.SaleItemNew = true;
                vc.CompleteAction = complete;
            });
        }

        /// <summary>
        /// For products flagged NotesIsName, the typed product name is stored as the item's notes.
        /// Blank entry and cancelling are both allowed.
        /// </summary>
        void OnAdd_ShowName(SaleItem item, Product product, Action complete)
        {
            if (!product.HasSetting(Product.ProductSettings.NotesIsName))
            {
                complete();
                return;
            }

            var args = new TextEntryFlags
            {
                Title = "Enter Product Name",
                Text = product.Name,
                SelectAll = true,
                AllowBlank = true,
                CanCancel = true,
            };
            ViewService.ShowTextEntry(args,
                delegate (string name)
                {
                    // An unchanged or empty entry leaves the notes untouched, but the add still
                    // continues.
                    if (name != product.Name && !string.IsNullOrEmpty(name))
                    {
                        _saleManager.SetItemNotes(item, name);
                    }
                    complete();
                },
                delegate {
                    // Cancelling the name entry takes the item back out of the sale, and complete
                    // is not called.
                    _saleManager.RemoveItem(item);
                });
        }


        void OnAdd_CheckGiftCard(SaleItem item, Product product, Action complete)
        {
            if (!product.HasSetting(Product.ProductSettings.GiftVoucher))
            {
                complete();
                return;
            }
            // The gift card behaviour is read as an integer setting and cast to GiftCardOperation,
            // so the stored number must match an enum value.
            switch ((GiftCardOperation)_settings.GetInt("GiftCard.Operation"))
            {
                case GiftCardOperation.FirstTime:
                    // The question is awaited inside Task.Run. Button index 0 is "Print and
                    // Email", and any other answer just keeps the card in the sale and continues.
                    Task.Run(async () =>
                    {
                        if ((int)await MessageBox.ShowQuestion("This Gift Card can also be printed vouchers and sent to patrons via email" , "Would you like to include printing and emailing?", "Print and Email", "Add to sale", default(MessageBoxButtonStyle?), MessageBoxButtonStyle.Primary) == 0)
                        {
                            PushViewController(delegate(ItemGiftCardPrintAndEmailController vc)
                            {
                                vc.Item = item;
                            }, true);
                        }
                        else
                        {
                            complete();
                        }
                    });
                    break;
                case GiftCardOperation.Scan:
                    // In scan mode the card number screen receives complete as its Done callback.
                    PushViewController(
                        delegate(ItemGiftCardNumberController vc)
                        {
                            vc.Item = item;
                            vc.Done = complete;
                        },
                        true);
                    break;
                case GiftCardOperation.PrintAndEmail:
                    PushViewController(delegate(ItemGiftCardPrintAndEmailController vc)
                    {
                        vc.Item = item;
                    }, true);
                    break;
            }
        }

        /// <summary>
        /// passAction marks the item IdVerified before continuing. That flag is what lets later
        /// age-restricted items in the same sale skip the prompt.
        /// </summary>
        void OnAdd_CheckId(SaleItem item, Product product, Action complete)
        {
            Action passAction = delegate
            {
                item.SetSetting(SaleItemSettings.IdVerified, true);
                complete();
            };
            if (!product.HasSetting(Product.ProductSettings.RequiresId))
            {
                complete();
            }
            else
            {
                // Products requiring ID are only checked when the business enables AskForIDOnScan.
                // Otherwise the item goes on without being marked verified.
                if (!_syncService.BusinessProfile.HasSetting(BusinessSettings.AskForIDOnScan))
                {
                    complete();
                    return;
                } 

                // A failed ID check removes the item, and complete is not called.
                Action failAction = delegate
                {
                    _saleManager.RemoveItem(item);
                };

                // If any item already in the sale carries IdVerified, the check counts as passed
                // for the new item. For example, a second restricted item added after a passed
                // check goes straight through.
                if (SaleCalculator.HasItems(_saleManager.Sale) && _saleManager.Sale.Items.Any(i => i.GetSetting(SaleItemSettings.IdVerified)))
                {
                    passAction();
                }
                else
                {
                    ShowCheckForId(passAction, failAction);
                }
            }
        }

        void OnAdd_CheckCourse(SaleItem item, Product product, Action complete)
        {
            if (product.HasSetting2(ProductSettings2.ChoseInMultipleCourses))
            {
                // Products chosen in multiple courses get a selector whose entries each set the
                // course and then call complete.
                var options = CreateCourseMenuItems(item, complete);
                ViewService.ShowSelector("Course Selection", options, true, delegate
                {
                    Task.Run(async delegate
                    {
                        // Button index 0 is "Keep Item"; only the other answer removes the item
                        // from the sale.
                        if ((int)await MessageBox.ShowQuestion("Remove Item", "This item will be removed from the sale.", "Keep Item", "Remove Item", null, MessageBoxButtonStyle.Destructive) != 0)
                        {
                            _saleManager.RemoveItem(item);
                        }
                    });
                });
            }
            // Fixed-course flags are tested in order 1 to 4 and the first one set wins. A product
            // with none of these flags, and no course to choose, goes straight on.
            if (product.HasSetting2(ProductSettings2.Course1))
            {
                SetItemCourse(SaleItemSettings.Course1, item, complete);
                return;
            }
            if (product.HasSetting2(ProductSettings2.Course2))
            {
                SetItemCourse(SaleItemSettings.Course2, item, complete);
                return;
            }
            if (product.HasSetting2(ProductSettings2.Course3))
            {
                SetItemCourse(SaleItemSettings.Course3, item, complete);
                return;
            }
            if (product.HasSetting2(ProductSettings2.Course4))
            {
                SetItemCourse(SaleItemSettings.Course4, item, complete);
                return;
            }
            // When the course is picked from the selector, complete is left to the chosen menu
            // entry, so it is not called here.
            if (!product.HasSetting2(ProductSettings2.ChoseInMultipleCourses))
                complete();
        }

        /// <summary>
        /// Courses 1 to 3 are always offered. Course 4 is added only when its configured name is
        /// not empty. complete is optional so the menu can also be used outside the add steps.
        /// </summary>
        private ContextMenuItem[] CreateCourseMenuItems(SaleItem item, Action complete = null)
        {
            var options = new List<ContextMenuItem>
            {
                new ContextMenuItem(GetItemCourseName(SaleItemSettings.Course1), delegate
                {
                    this.SetItemCourse(SaleItemSettings.Course1, item, complete);
                }),
                new ContextMenuItem(GetItemCourseName(SaleItemSettings.Course2), delegate
                {
                    this.SetItemCourse(SaleItemSettings.Course2, item, complete);
                }),
                new ContextMenuItem(GetItemCourseName(SaleItemSettings.Course3), delegate
                {
                    this.SetItemCourse(SaleItemSettings.Course3, item, complete);
                })
            };
            string itemCourseName = GetItemCourseName(SaleItemSettings.Course4);
            if (!string.IsNullOrEmpty(itemCourseName))
            {
                options.Add(new ContextMenuItem(itemCourseName, delegate
                {
                    this.SetItemCourse(SaleItemSettings.Course4, item, complete);
                }));
            }
            return options.ToArray();
        }

        private void SetItemCourse(SaleItemSettings itemCourse, SaleItem item, Action complete = null)
        {
            _saleManager.SetItemCourse(item, itemCourse);
            // complete is optional, so a course can be changed without continuing any add
            // sequence.
            complete?.Invoke();
        }

        private string GetItemCourseName(SaleItemSettings itemCourse)
        {
            // If the CourseConfig extended setting is missing and config comes back null, a
            // default CourseConfig supplies the names.
            _extendedSettings.TryGetObject("CourseConfig", out CourseConfig config);
            config = config ?? new CourseConfig();
            return CourseHelpers.GetItemCourseName(config, itemCourse);
        }

        /// <summary>
        /// Shows the age check and runs pass or fail depending on the answer; fail may be omitted.
        /// Exceptions raised while showing the question or running the callbacks are caught here.
        /// </summary>
        private async void ShowCheckForId(Action pass, Action fail = null)
        {
            try
            {
                // The cut-off date is the current local date minus 18 years, written in the
                // current culture's short date format.
                string idDetails = "Customer must be 18+" + Environment.NewLine + Environment.NewLine + "Birthday must be on or before " + DateTime.Now.AddYears(-18).ToShortDateString();
                // Button index 0 is "Pass ID Check"; any other result counts as a fail.
                if ((int)await _messageBox.ShowQuestion(
                    "ID Verification",
                    idDetails,
                    "Pass ID Check",
                    "Fail ID Check", null, MessageBoxButtonStyle.Destructive) == 0)
                {
                    pass();
                }
                else
                {
                    fail?.Invoke();
                }
            }
            catch { }
        }

        /// <summary>
        /// Scale products take their quantity from the selected scale when scales are supported.
        /// The quantity prompt is used only when the reading is not conclusive.
        /// </summary>
        void OnAdd_ShowQuantity(SaleItem item, Product product, Action complete)
        {
            if (product.HasSetting(Product.ProductSettings.QuantityFromScales))
            {
                var scaleReading = _scaleManager.Supported ? _scaleManager.SelectedScale?.Value : null;
                // A stable reading above zero is accepted as the quantity without asking the user.
                if (scaleReading != null && scaleReading.Value > 0 && scaleReading.Stable)
                {
                    _saleManager.SetItemQuantity(item, scaleReading.Value);
                    complete();
                    return;
                }
                // Any other reading, such as an unstable 0.35, is still written as the quantity.
                // The quantity screen then opens so the user can confirm or correct it.
                if (scaleReading != null)
                {
                    _saleManager.SetItemQuantity(item, scaleReading.Value);
                    PushViewController(delegate(ChangeQuantityController vc)
                    {
                        vc.NewItem = true;
                        vc.CompleteAction = complete;
                        vc.Item = item;
                    });
                    return;
                }
            }
            // Products without a scale reading fall through to here. They are prompted only when
            // flagged AskForQuantity.
            if (!product.HasSetting(Product.ProductSettings.AskForQuantity))
            {
                complete();
            }
            else
            {
                PushViewController(delegate(ChangeQuantityController vc)
                {
                    vc.NewItem = true;
                    vc.CompleteAction = complete;
                    vc.Item = item;
                });
            }
        }
        #endregion

        public override void ViewClosed()
        {
            base.ViewClosed();
            // SetupBusinessProfile checks this flag so it does not pop the controller again after
            // the view has closed.
            _viewClosed = true;
        }

        public override void ViewUnloaded()
        {
            // Unloading stops sync and offline sign-in processing and destroys the EFTPOS service
            // with the SignOut reason. It also detaches this controller's handlers so that nothing
            // calls back into the unloaded screen.
            base.ViewUnloaded();

            // Shut down any more processing with the sync service
            _syncService.Stop("View Unloaded");
            _signInManager.StopOfflineSignInProcessing();
            _eftposService.Destroy(EftposServiceDestroyReason.SignOut);
            _epayProductController.ProductsChanged -= EpayProductController_ProductsChanged;
            _epayProductController.ViewUnloaded();
            // Un-hook all the listeners
            _userSession.CurrentSessionCleared -= userSession_CurrentCleared;
            _userSession.CurrentSessionBecameOnline -= userSession_CurrentBecameOnline;
            _syncService.SyncCompleted -= syncService_SyncCompleted;
            _syncService.SyncQueueChanged -= syncService_SyncQueueChanged;
            _syncService.CurrentSessionFailedAuth -= syncService_CurrentSessionFailedAuth;
            _syncService.StatusChanged -= syncService_StatusChanged;
            _saleManager.SaleUpdated -= SaleManager_SaleUpdated;
            _saleManager.ItemAdded -= SaleManager_ItemAdded;
            _saleManager.ItemChanged -= SaleManager_ItemChanged;
            _saleManager.ItemCombined -= SaleManager_ItemCombined;
            _saleManager.ItemRemoved -= SaleManager_ItemRemoved;
            _saleManager.SaleChanged -= SaleManager_SaleChanged;
            _saleManager.NewSaleCreated -= SaleManager_NewSaleCreated;
            _signInManager.OfflineCountChanged -= SignInManager_OfflineCountChanged;
            _pricingManager.LevelChange -= _pricingManager_LevelChange;
            _pricingManager.PricingUpdated -= _pricingManager_PricingUpdated;
            _ecommerceOrderSync.SyncComplete -= _ecommerceOrderSync_SyncComplete;
            _ecommerceOrderSync.OnlineChanged -= _ecommerceOrderSync_OnlineChanged;
            _diningChoiceManager.StateChanged -= _diningChoiceManager_StateChanged;
            _diningChoiceManager.DiningChoiceChanged -= _diningChoiceManager_DiningChoiceChanged;
            _printMonitor.PrintErrorChanged -= _printMonitor_PrintErrorChanged;

            _discountManager.DeInitialize();
            _discountManager.LoadingCustomerHistoryChanged -= SaleManager_LoadingCustomerHistoryChanged;

            // The timer is disposed and cleared; the null-conditional call makes a second unload
            // harmless.
            _customerDisplayUpdateTimer?.Dispose();
            _customerDisplayUpdateTimer = null;

            // Scale handlers are detached, and the scale stopped, only when scales are supported
            // and one is selected.
            if (_scaleManager.Supported && _scaleManager.SelectedScale != null)
            {
                _scaleManager.SelectedScale.ErrorUpdated -= SelectedScale_ErrorUpdated;
                _scaleManager.SelectedScale.ValueUpdated -= SelectedScale_ValueUpdated;
                _scaleManager.SelectedScale.Stop();
            }

            // Don't need the timer if we're not on this page
            _availabilityTimer.Stop();
            // After this, availability changes no longer reach
            // _availabilityTimer_AvailabilityChanged.
            _availabilityTimer.AvailabilityChanged -= _availabilityTimer_AvailabilityChanged;
        }

        /// <summary>
        /// Shows the business profile and user name in the view, and does nothing while no profile
        /// has synced. Any exception is logged rather than thrown.
        /// </summary>
        private void SetupBusinessProfile()
        {
            try
            {
                if (_syncService.BusinessProfile == null)
                {
                    return;
                }

                View.UpdateBusinessProfile(_syncService.BusinessProfile);

                // When the session has gone but the view is still open, the screen is popped
                // instead of being filled in.
                if (_userSession.CurrentSession == null && !_viewClosed)
                {
                    PopViewController();
                    return;
                }

                // The business first name is shown by default. A signed-in staff member's full
                // name replaces it.
                string name = _syncService.BusinessProfile.FirstName;
                if (_userSession.StaffId.HasValue && _userSession.CurrentSession != null)
                {
                    name = _userSession.CurrentSession.FullName;
                }
                View.UserNameText = name;

                // On non-Windows platforms, a store other than the main store is appended to the
                // business name, giving text such as "Profile name | Store name".
                if (_storeManager.CurrentStore != null && _storeManager.CurrentStore != Store.MainStore && _deviceInfo.Platform != Platforms.Windows)
                {
                    View.BusinessNameText = _syncService.BusinessProfile.Name + " | " + _storeManager.CurrentStore.Name;
                }
                else
                {
                    View.BusinessNameText = _syncService.BusinessProfile.Name;
                }
            }
            catch (Exception ex)
            {
                _log.Exception("Failed to setup business profile", ex);
            }
        }

        private void SetupProducts()
        {
            try
            {
                // Marks the screen as using automatic buttons, which is what lets availability
                // changes rebuild them.
                _hasAutomaticButtons = true;

                // Only products shown on the sale screen for the current store, and categories
                // that are currently available, become buttons.
                var product = _syncService.GetAllProducts().Where(p => p.ShowOnSaleScreen(_storeManager.CurrentStoreId)).ToArray();
                var productCategories = _syncService.ProductCategories.ToList().Where(pc => pc.IsAvailable()).ToArray();

                if (_epayProductController.HasButtons)
                {
                    // Union merges the Epay buttons and categories into the lists and drops
                    // duplicates.
                    product = product.Union(_epayProductController.GetSaleScreenProductButtons()).ToArray();
                    productCategories = productCategories.Union(_epayProductController.GetSaleScreenProductButtonCategories()).ToArray();
                }

                View.ShowProductButtons(_pricingManager, product, productCategories, GetButtonContextMenu());
            }
            catch (Exception ex)
            {
                _log.Exception("Failed to show products", ex);
            }
        }

        private void syncService_SyncCompleted(object sender, SyncCompleteEventArgs e)
        {
            // UpdateUi runs the redraw. A configured custom grid is handled by SetupCustomGrid.
            // Otherwise the buttons are refreshed only when the sync changed products or
            // categories. The profile and gift card button are then updated.
            UpdateUi(delegate
            {
                if (!SetupCustomGrid())
                {
                    if (e.Products || e.ProductCategories)
                    {
                        if (GetCustomGrid() != null)
                        {
                            View.RefreshCustomGrid();
                        }
                        else
                        {
                            SetupProducts();
                        }
                    }
                }
                if (_syncService.BusinessProfile != null)
                {
                    SetupBusinessProfile();
                }
                UpdateGiftCardButton();
            });
        }

        private void _availabilityTimer_AvailabilityChanged(object sender, EventArgs e)
        {
            // Custom grids are not rebuilt on availability changes; only automatic buttons are
            // refreshed.
            if (!_hasAutomaticButtons)
            {
                return;
            }

            _log.Info("Product availability changed, updating buttons.");
            UpdateUi(delegate
            {
                SetupProducts();
            });
        }

        private CustomGridData GetCustomGrid()
        {
            // A null business profile counts as the DisableAutoProductGrid setting being off.
            var customGridBlob = _syncService.BusinessProfile?.HasSetting(BusinessSettings.DisableAutoProductGrid) ?? false;
            // A custom grid is used only on Windows, with the automatic grid disabled and a stored
            // ProductGrid string. That string is decoded with LoadGridDataSafe.
            if (_deviceInfo.Platform == Platforms.Windows && customGridBlob && _extendedSettings.TryGetString("ProductGrid", out string value))
            {
                return CustomGridDecoder.LoadGridDataSafe(value);
            }

            return null;
        }

        /// <summary>
        /// Returns true whenever a custom grid is configured, even when the view is not redrawn
        /// because the version is unchanged.
        /// </summary>
        private bool SetupCustomGrid()
        {
            var customGridData = GetCustomGrid();
            if (customGridData == null)
            {
                return false;
            }

            // Epay products flagged ShowOnSalesScreen are used, unless the Epay controller has
            // buttons; its manager's product list then replaces them.
            var epayProducts = _syncService.GetAllProducts(ProductType.Epay).Where(p => p.HasSetting(Product.ProductSettings.ShowOnSalesScreen)).ToList();
            if (_epayProductController.HasButtons)
            {
                epayProducts = _epayProductController.Manager.Products;
            }

            if (epayProducts.Count > 0)
            {
                // Products are sorted by name and laid out row by row.
                epayProducts = epayProducts.OrderBy(p => p.Name).ToList();

                // Calculate columns/rows straight-forwardly, start with sqrt of count and go from there
                var columns = (int)Math.Ceiling(Math.Sqrt(epayProducts.Count));
                // Don't allow an overlarge number of columns, limit to 4.
                columns = columns > 4 ? 4 : columns;
                columns = columns < 1 ? 1 : columns;

                int column = 0;
                int row = 0;

                var buttonData = new List<CustomGridButtonData>();
                foreach (var product in epayProducts)
                {
                    buttonData.Add(new CustomGridButtonData
                    {
                        ProductId = product.Id,
                        Column = column,
                        Row = row,
                    });
                    // After the last column the position wraps to column 0 of the next row. With 4
                    // columns the fifth product lands at column 0, row 1.
                    column++;
                    if (column >= columns)
                    {
                        column = 0;
                        row++;
                    }
                }

                // The Epay buttons are appended as one more group labelled "Epay" after the
                // decoded grid's own groups.
                customGridData.Items = customGridData.Items.Union(new[]
                {
                    new CustomGridGroupData
                    {
                        Label = "Epay",
                        Items = buttonData.ToArray(),
                        Rows = (int)Math.Ceiling((decimal)epayProducts.Count / columns),
                        Columns = columns,
                    }
                }).ToArray();
            }

            // The view is redrawn only when the grid version differs from the last one shown, so
            // repeated syncs with the same grid do not rebuild it.
            if (customGridData.Version != _lastCustomGridVersion)
            {
                _lastCustomGridVersion = customGridData.Version;
                View.ShowCustomGrid(customGridData, GetButtonContextMenu());
            }

            return true;
        }

        private ProductButtonContextMenuItem[] GetButtonContextMenu()
        {
            var result = new List<ProductButtonContextMenuItem>();

            // Only offer the price change to users who are allowed to change prices
            if ((_userSession.CurrentSession?.IsAccountOwner ?? false) || (_userSession.CurrentSession?.Permissions == StaffPermission.Manager) || ((_userSession.CurrentSession?.Permissions == StaffPermission.Cashier) && (_userSession.CurrentSession?.CustomPermissions.HasFlag(StaffCustomPermissions.Products) ?? false)))
            {
                result.Add(new ProductButtonContextMenuItem("Change Price", delegate (Product p)
                {
                    PushViewController(delegate (ChangePriceController vc)
                    {
                        vc.UpdatePriceProduct = p;
                    });
                }));
            }
            // View Product is always offered, whatever the user's permissions.
            result.Add(new ProductButtonContextMenuItem("View Product", p =>
            {
                PushViewController(delegate (ProductInfoController vc)
                {
                    vc.Product = p;
                });
            }));
            if (_syncService.BusinessProfile?.HasSetting(BusinessSettings.ButtonToAddNewRowsOfAnyItemToSales) ?? false)
            {
                // Add New Line is offered only when the business enables it. It passes true where
                // HandleRecommendItems passes false.
                result.Add(new ProductButtonContextMenuItem("Add New Line", delegate (Product p)
                {
                    AddProductToSale(p, null, true);
                }));
            }

            return result.ToArray();
        }

        void UpdateGiftCardButton()
        {
            // The gift card button is shown only when the business profile has the GiftCards
            // setting.
            View.GiftCard.Visible = _syncService.BusinessProfile.HasSetting(BusinessSettings.GiftCards);
        }

        private async Task PayClicked()
        {
            // EFTPOS-only payment is switched off before any other check.
            _saleManager.PayWithEftpos = false;
            
            if (_saleManager.Sale.RequiredIdVerification(_lookupService))
            {
                // When the sale needs ID verification, the verification step re-runs PayClicked.
                // The routing below is then done afresh after verification.
                await SaleIdVerification(() => PayClicked());
            }
            else
            {
                // A completed sale either starts a new sale, when its state is Completed, or goes
                // to payment, when it is still Unpaid.
                if (SaleCalculator.IsCompleted(_saleManager.Sale))
                {
                    if (_saleManager.State == SaleState.Completed)
                    {
                        _saleManager.NewSale();
                    }
                    else if (_saleManager.State == SaleState.Unpaid)
                    {
                        PrePaymentChecks(delegate
                        {
                            PushViewController<Sales.PaymentProcess.PaymentController>();
                        });
                    }
                }
                else if (_saleManager.SaleIsPaid)
                {
                    // A paid sale in the Overpaid state opens refund in overpaid mode. Other paid
                    // states go to the payment received screen after the pre-payment checks.
                    if (_saleManager.State == SaleState.Overpaid)
                    {
                        PushViewController(delegate (RefundPaymentController vc)
                        {
                            vc.OverpaidMode = true;
                        });
                    }
                    else
                    {
                        PrePaymentChecks(delegate
                        {
                            PushViewController(delegate (PaymentReceivedController prc)
                            {
                                prc.XchangeITHelper = _xchangeITHelper;
                            });
                        });
                    }
                }
                else
                {
                    // For all other sales the connect flow is awaited first. If that flow leaves
                    // the sale Cancelled, no payment screen is opened.
                    await HandleConnectFlow();
                    if (_saleManager.State != SaleState.Cancelled)
                    {
                        PrePaymentChecks(delegate
                        {
                            PushViewController(delegate (Sales.PaymentProcess.PaymentController pvc)
                            {
                                pvc.XchangeITHelper = _xchangeITHelper;
                            });
                        });
                    }
                }
            }
        }
   }
}
