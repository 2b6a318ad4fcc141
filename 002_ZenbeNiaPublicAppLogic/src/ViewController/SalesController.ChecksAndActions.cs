/*
 * Runs the sale screen's checks before payment and its per-item edit and sign-out actions.
 * PrePaymentChecks chains the checks as callbacks, so each prompt has to finish before the next
 * one starts. Item edits (price, quantity, discount, notes, course, options) are refused for items
 * that are not plain products or have already printed, and most are gated by a permission check.
 * The connect flow keeps `_cokeProductsInSales` in step with the sale's connection, payment
 * request and customer-display QR. That set is checked against `CokeProducts`, which is loaded
 * lazily from an embedded resource.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Threading.Tasks;
using ZenbeNia.Public.AppLogic.Api;
using ZenbeNia.Public.AppLogic.Controls;
using ZenbeNia.Public.AppLogic.Hardware.BarcodeScanner;
using ZenbeNia.Public.AppLogic.Hardware.CustomerDisplay;
using ZenbeNia.Public.AppLogic.Hardware.Printing;
using ZenbeNia.Public.AppLogic.Hardware.Scales;
using ZenbeNia.Public.AppLogic.Logging;
using ZenbeNia.Public.AppLogic.Platform;
using ZenbeNia.Public.AppLogic.Settings;
using ZenbeNia.Public.AppLogic.Sync;
using ZenbeNia.Public.AppLogic.Tables;
using ZenbeNia.Public.AppLogic.TakeAway;
using ZenbeNia.Public.AppLogic.UserSession;
using ZenbeNia.Public.AppLogic.View.Sales;
using ZenbeNia.Public.AppLogic.ViewController.Sales;
using ZenbeNia.Public.AppLogic.ViewController.Sales.CashDrawer;
using ZenbeNia.Public.AppLogic.ViewController.Sales.Epay;
using ZenbeNia.Public.AppLogic.ViewController.Sales.PaymentProcess;
using ZenbeNia.Public.AppLogic.ViewController.Sales.Refund;
using ZenbeNia.Public.Logic;
using ZenbeNia.Public.Model;
using ZenbeNia.Public.Model.Service;

namespace ZenbeNia.Public.AppLogic.ViewController
{
    public partial class SalesController : ViewControllerBase<ISalesView>, IBarcodeScannerListener
    {
        /// <summary>
        /// Pairs a product id with a decimal quantity.
        /// </summary>
        private class ProductTotal
        {
            public int ProductId { get; set; }

            public decimal Quantity { get; set; }
        }

        /// <summary>
        /// Order of steps is dining choice, gift card numbers, required customer, then order
        /// number, and only after that `done`. A step that does not call its continuation, such as
        /// a refused dine-in change, stops the chain, so `done` never runs.
        /// </summary>
        private void PrePaymentChecks(Action done)
        {
            EnsureDiningChoice(() =>
            {
                EnsureGiftCardNumbers(() =>
                {
                    EnsureCustomerIfSaleRequired(() =>
                    {
                        EnsureOrderNumber(done);
                    });
                });
            });
        }

        /// <summary>
        /// Auto-loading takes precedence over the prompt. The prompt is shown only when the order
        /// number is visible and the sale has no number yet. Otherwise the chain continues at once.
        /// </summary>
        private void EnsureOrderNumber(Action done)
        {
            if (_orderNumberManager.ShouldAutoLoadOrderNumber)
            {
                AutoLoadOrderNumber(done);
            }
            else if (_orderNumberManager.OrderNumberVisible && !_saleManager.Sale.OrderNumber.HasValue)
            {
                ShowOrderNumber(done);
            }
            else
            {
                done?.Invoke();
            }
        }

        /// <summary>
        /// When a choice is required, `done` is passed into both selector entries, so the chain
        /// resumes only once one of them is picked.
        /// </summary>
        private void EnsureDiningChoice(Action done)
        {
            if (!_diningChoiceManager.DiningChoiceRequired)
            {
                done?.Invoke();
            }
            else
            {
                ViewService.ShowSelector("Select Dining Choice", new ContextMenuItem(ButtonIcon.TakeAway, "Take Away", () =>
                {
                    SetDiningChoice(DiningChoice.TakeAway, done);
                }), new ContextMenuItem(ButtonIcon.Table, "Dine In", () =>
                {
                    SetDiningChoice(DiningChoice.DineIn, done);
                }));
            }
        }

        /// <summary>
        /// A recalled take-away sale cannot switch to dine in. This case returns before `done`,
        /// which halts the pre-payment chain.
        /// </summary>
        private void SetDiningChoice(DiningChoice diningChoice, Action done = null)
        {
            if (_takeAwayQueue.CurrentSaleIsRecall && diningChoice == DiningChoice.DineIn)
            {
                MessageBox.ShowMessage("Error", "This sale is in the take away queue and cannot be changed to dine in.");
                return;
            }

            _diningChoiceManager.SetDiningChoice(diningChoice);
            done?.Invoke();
        }

        /// <summary>
        /// Handles one item at a time. It finds the first item whose product has the
        /// AutoSetMacDealsGiftCard setting and empty Notes, prompts for it, and then rescans from
        /// the start. An item drops out of the scan once its Notes are filled. `done` runs only
        /// when no item matches.
        /// </summary>
        private void EnsureGiftCardNumbers(Action done)
        {
            foreach (var saleItem in _saleManager.Sale.Items)
            {
                var product = _syncService.GetProduct(saleItem.ProductId);

                if (product != null && product.HasSetting2(ProductSettings2.AutoSetMacDealsGiftCard) && string.IsNullOrEmpty(saleItem.Notes))
                {

                    // The return after this call keeps `done` from firing while the prompt is
                    // still open. Completion re-enters this method instead.
                    OnAdd_CheckGiftCard(saleItem, product, () =>
                    {
                        EnsureGiftCardNumbers(done);
                    });

                    return;
                }
            }

            done?.Invoke();
        }

        /// <summary>
        /// On confirmation, every item in the sale is marked IdVerified before `complete` runs.
        /// </summary>
        private async Task SaleIdVerification(Action complete)
        {
            ShowCheckForId(()=> {
                foreach (var item in _saleManager.Sale.Items)
                {
                    item.SetSetting(SaleItemSettings.IdVerified,true);
                }
                complete.Invoke();
            }, null);
        }

        private void EnsureCustomerIfSaleRequired(Action done)
        {
            // Customer selection must always be required when a client compels the opening of a
            // new or existing transaction to prompt for a customer. This is so that loyalty rules can be applied at the
            // item level.
            if (_syncService.BusinessProfile.HasSetting(BusinessSettings.SaleRequiresCustomer))
            {
                // The null-conditional also treats a missing sale as having no customer. The
                // customer returned by the dialog is ignored, and the chain simply continues.
                if (_saleManager.Sale?.CustomerId == null)
                {
                    ShowCustomerAdd(c => {
                        done?.Invoke();
                    });
                    return;
                }
            }

            done?.Invoke();
        }

        /// <summary>
        /// The three-button dialog is offered only when the cash drawer can be finished. Button2
        /// signs out, Button3 closes the register and then signs out, and Cancel does nothing.
        /// </summary>
        private async Task SignOutClicked()
        {
            try
            {
                if (IsBusy) return;

                var canFinish = _cashDrawerBalancer.CanFinish;

                if (canFinish)
                {
                    var result = await _messageBox.ShowQuestion3("Sign Out", "Do you want to close the register?",
                        "Cancel",
                        "Sign Out", "Close Register & Sign Out", MessageBoxButtonStyle.Secondary);

                    if (result == MessageBoxButton.Button2)
                    {
                        SignOutAsync();
                    }
                    else if (result == MessageBoxButton.Button3)
                    {
                        SignOutCloseRegister();
                    }
                }
                else
                {
                    var result = await _messageBox.ShowQuestion("Sign Out", "Are you sure you want to sign out?", "Cancel", "Sign Out", MessageBoxButtonStyle.Secondary);

                    if (result == MessageBoxButton.Button2)
                    {
                        SignOutAsync();
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Sets `_disableAutoShowOpenRegister` before pushing the close-register screen. That
        /// screen's CompleteAction is SignOutAsync, whose finally block clears the flag again.
        /// </summary>
        private void SignOutCloseRegister()
        {
            if (IsBusy)
            {
                return;
            }

            var canFinish = _cashDrawerBalancer.CanFinish;

            if (canFinish)
            {
                _disableAutoShowOpenRegister = true;

                PushViewController<CloseRegisterController>(vc =>
                {
                    vc.CompleteAction = SignOutAsync;


                });
            }
            else
            {
                MessageBox.ShowMessage("Error", "Cannot close register at this time.");
            }
        }

        /// <summary>
        /// Sale progress is saved before the sign-out call. On failure the busy message is hidden,
        /// and the error prompt is scheduled through View.UpdateUi. The finally block hides it
        /// again and resets the auto-show flag in every case.
        /// </summary>
        private async void SignOutAsync()
        {
            try
            {
                _saleManager.SaveProgress();

                View.ShowBusyMessage("Signing Out");

                await _signInManager.SignOut();
            }
            catch (Exception ex)
            {
                View.HideBusyMessage();
                View.UpdateUi(async () => await HandleSignOutError(ex));
            }
            finally
            {
                View.HideBusyMessage();
                _disableAutoShowOpenRegister = false;
            }
        }

        /// <summary>
        /// Button2 ("Sign Out Offline") saves the sale again and then signs out without the server.
        /// Cancelling leaves the user signed in.
        /// </summary>
        private async Task HandleSignOutError(Exception ex)
        {
            var exMessage = ExceptionTranslation.Translate(ex);

            var signOut = await MessageBox.ShowQuestion("Error Signing Out", exMessage, "Cancel Sign Out",
                "Sign Out Offline",
                button2Style: MessageBoxButtonStyle.Destructive);

            if (signOut == MessageBoxButton.Button2)
            {
                _saleManager.SaveProgress();
                _signInManager.SignOutOffline();
            }
        }

        /// <summary>
        /// Saves the current sale first so that switching user does not lose it.
        /// </summary>
        private void SwitchUser()
        {
            _saleManager.SaveProgress();
            _signInManager.Switch();
        }

        public void AddPayment(Payment payment)
        {
            _saleManager.AddPayment(payment);
        }

        /// <summary>
        /// Nothing happens when the product cannot be found or has neither kind of options.
        /// Options2 is checked first, so a product with both opens Options2Controller. Only
        /// OptionsController is put into edit mode.
        /// </summary>
        private void ChangeOptions(SaleItem item)
        {
            var p = _lookupService.LookupProduct(item.ProductId);

            if (p == null) return;


            if (item.GetSetting(SaleItemSettings.HasPrinted))
            {
                _messageBox.ShowMessage("Error", "Cannot change quantity for an item that has already printed.");
                return;
            }

            if (_syncService.Options2Holder.HasOptions2(p))
            {
                PushViewController<Options2Controller>(vc =>
                {
                    vc.Item = item;
                });
            }
            else if (p.HasOptions())
            {
                PushViewController<OptionsController>(vc =>
                {
                    vc.Item = item;
                    vc.IsEdit = true;
                });
            }
        }

        /// <summary>
        /// Only items whose product type is Product can be discounted. The editor opens only after
        /// the ItemDiscount permission check passes its callback.
        /// </summary>
        private void ChangeDiscount(SaleItem saleItem)
        {
            if (_lookupService.LookupProductSafe(saleItem.ProductId).ProductType != ProductType.Product)
            {
                _messageBox.ShowMessage("Error", "Cannot change discount for this product.");
                return;
            }

            PermissionsHelper.PermissionCheck(PointRequiredPermissions.ItemDiscount, () => {

                PushViewController<ChangeItemDiscountController>(vc =>
                {
                    vc.Item = saleItem;
                });

            });
        }

        /// <summary>
        /// Returns null when the sale has no customer id. Otherwise the customer comes from the
        /// lookup service.
        /// </summary>
        public Customer GetCustomer()
        {
            if (_saleManager.Sale.CustomerId != null) return _lookupService.LookupCustomer(_saleManager.Sale.CustomerId.Value);
            return null;
        }

        private void ShowNotes()
        {
            PushViewController<SaleNoteController>();
        }

        /// <summary>
        /// Same gate as the discount change, with the ChangePrice permission. Printed items are not
        /// blocked here.
        /// </summary>
        private void ChangePrice(SaleItem item)
        {

            if (_lookupService.LookupProductSafe(item.ProductId).ProductType != ProductType.Product)
            {
                _messageBox.ShowMessage("Error", "Cannot change price for this product.");
                return;
            }

            PermissionsHelper.PermissionCheck(PointRequiredPermissions.ChangePrice, () => {
            PushViewController<ChangePriceController>(c =>
            {
                c.Item = item;
            });
        });
        }

        /// <summary>
        /// Both the non-product check and the printed check run before the permission prompt, so a
        /// refused item never asks for permission.
        /// </summary>
        private void ChangeQuantity(SaleItem item)
        {
            if (_lookupService.LookupProductSafe(item.ProductId).ProductType != ProductType.Product)
            {
                _messageBox.ShowMessage("Error", "Cannot change quantity for this product.");
                return;
            }

            if (item.GetSetting(SaleItemSettings.HasPrinted))
            {
                _messageBox.ShowMessage("Error", "Cannot change quantity for a product that has already printed.");
                return;
            }

            PermissionsHelper.PermissionCheck(PointRequiredPermissions.ChangeQuantity, () => {
                PushViewController<ChangeQuantityController>(c =>
                {
                    c.Item = item;
                });

            });
        }

        /// <summary>
        /// Printed items keep their course. Otherwise the selector lists the entries built for this
        /// item.
        /// </summary>
        private void ChangeCourse(SaleItem item)
        {
            if (item.GetSetting(SaleItemSettings.HasPrinted))
            {
                _messageBox.ShowMessage("Error", "Cannot change course for an item that has already printed.");
                return;
            }

            var menuItems = CreateCourseMenuItems(item);

            ViewService.ShowSelector("Course Selection", menuItems);
        }

        /// <summary>
        /// Refused when the product has the NoNotes setting or is not a plain product, and also
        /// when the item has already printed.
        /// </summary>
        private void ChangeItemNotes(SaleItem item)
        {
            if (_lookupService.LookupProductSafe(item.ProductId).HasSetting2(ProductSettings2.NoNotes) || _lookupService.LookupProductSafe(item.ProductId).ProductType != ProductType.Product)
            {
                _messageBox.ShowMessage("Error", "Cannot add or change notes for this product.");
                return;
            }

            if (item.GetSetting(SaleItemSettings.HasPrinted))
            {
                _messageBox.ShowMessage("Error", "Cannot change notes for a product that has already printed.");
                return;
            }

            PushViewController<SaleNoteController>(c =>
            {
                c.SaleItem = item;
            });
        }

        /// <summary>
        /// Wires the search screen's two callbacks to add results to the sale or show their
        /// details.
        /// </summary>
        private void SearchClicked()
        {
            PushViewController<SearchController>(vc =>
            {
                vc.InfoClicked = SearchItemInfoClicked;
                vc.ItemClicked = SearchItemClicked;
            });
        }

        /// <summary>
        /// A result can carry a customer, a product or both, and each part present is applied. The
        /// customer is set before the product is added.
        /// </summary>
        private async Task SearchItemClicked(Tuple<Customer, Product> item)
        {
            if (item.Item1 != null)
                _saleManager.SetCustomer(item.Item1);
            if (item.Item2 != null)
                await AddProductToSale(item.Item2, null, false);
        }

        /// <summary>
        /// When both parts are present, both info screens are pushed: the customer one first, then
        /// the product one.
        /// </summary>
        private void SearchItemInfoClicked(Tuple<Customer, Product> item)
        {
            if (item.Item1 != null)
            {
                PushViewController<CustomerInfoController>(vc =>
                {
                    vc.Customer = item.Item1;
                });
            }
            if (item.Item2 != null)
            {
                PushViewController<ProductInfoController>(vc =>
                {
                    vc.Product = item.Item2;
                });
            }
        }

        /// <summary>
        /// Stops when the table check fails. After a sale is recalled, the view switches to the
        /// sale tab.
        /// </summary>
        private async void Recall()
        {
            try
            {
                if (await TableUnlockCheckFail())
                    return;

                PushViewController<RecallController>(vc =>
                {
                    vc.Recalled = sale => View.ShowSaleTab();
                });
            }
            catch
            {}
        }

        /// <summary>
        /// Returns true, after the user has been told, when an open table with changes blocks
        /// recall. False means recall may go ahead.
        /// </summary>
        private async Task<bool> TableUnlockCheckFail()
        {
            if (!_tableManager.CanRecall)
            {
                await MessageBox.ShowMessage("Error", $"Cannot recall while a table is open and has changes.{Environment.NewLine}Please park or discard changes.");
                return true;
            }
            return false;
        }

        private void ViewCustomer()
        {
            PushViewController<CustomerInfoController>(c =>
            {
                c.Customer = GetCustomer();
            });
        }

        /// <summary>
        /// Each option nulls the sections it leaves out before printing. For example, "Payments
        /// Today" clears Products and Categories, and "All" keeps every section.
        /// </summary>
        private void PrintReports()
        {
            ViewService.ShowSelector("Select Report",
                new ContextMenuItem("Products Today", () => PrintToday(a =>
                {
                    a.Categories = null;
                    a.Payments = null;
                })),
                new ContextMenuItem("Product Categories Today", () => PrintToday(a =>
                {
                    a.Products = null;
                    a.Payments = null;
                })),
                new ContextMenuItem("Payments Today", () => PrintToday(a =>
                {
                    a.Products = null;
                    a.Categories = null;
                })),
                new ContextMenuItem("All", () => PrintToday()));
        }

        /// <summary>
        /// Fetches the register Z-tape for the current session and this device id, then applies
        /// `manipulate` to it.
        /// </summary>
        private void PrintRegister(Action<Model.Report.ZTapeReport> manipulate = null)
        {
            RunAsyncUiTask(async () => {

                var report = _apiFunctions.RegisterZTape(_userSession.CurrentSession, _systemSettings.DeviceId);

                manipulate?.Invoke(report);
            }, "Generating Report", "Error Generating Report");
        }

        /// <summary>
        /// Fetches today's Z-tape for the session, trims it through `manipulate`, and prints it.
        /// The null-conditional skips printing when no receipt printer is available.
        /// </summary>
        private void PrintToday(Action<Model.Report.ZTapeReport> manipulate = null)
        {
            RunAsyncUiTask(async () => {
                var report = _apiFunctions.TodayZTape(_userSession.CurrentSession);

                manipulate?.Invoke(report);

                _printerManager.GetPrinter(TargetPrinter.Receipt)?.PrintReport(TargetPrinter.Receipt, report, "Today's Report");
            }, "Generating Report", "Error Generating Report");
        }

        /// <summary>
        /// Both scale events marshal the refresh onto the UI thread through UpdateUi.
        /// </summary>
        private void SelectedScale_ValueUpdated(object sender, EventArgs e)
        {
            UpdateUi(UpdateScales);
        }

        private void SelectedScale_ErrorUpdated(object sender, EventArgs e)
        {
            UpdateUi(UpdateScales);
        }

        /// <summary>
        /// The scale panel is hidden when there is no reading, even if an error is set. With a
        /// reading, an error message takes precedence over the formatted value.
        /// </summary>
        private void UpdateScales()
        {
            if (!_scaleManager.Supported || View == null)
                return;

            var selectedScale = _scaleManager.SelectedScale;

            if (selectedScale?.Value == null)
            {
                View.Scales.Visible = false;
            }
            else
            {
                View.Scales.Visible = true;
                View.Scales.Text = selectedScale.Error != null ? selectedScale.Error.Message : selectedScale.Value.Format();
            }
        }

        /// <summary>
        /// On Android, an unpaid sale reopens the payment-received screen 500 ms after the view
        /// restarts.
        /// </summary>
        public override async void ViewRestarted()
        {
            try
            {
                base.ViewRestarted();

                if (_saleManager.State == SaleState.Unpaid && _deviceInfo.Platform == Platforms.Android)
                {
                    await Task.Delay(500);
                    PushViewController<PaymentReceivedController>();
                }

            }
            catch { }
        }

        /// <summary>
        /// An empty code is ignored. Once the tracked set is empty, even if `code` was never in it,
        /// the QR is cleared, any payment request is cancelled, and the connect-flow details are
        /// removed from the sale.
        /// </summary>
        private async Task RemoveCokeProductFromCurrentSaleItems(string code)
        {
            if(!string.IsNullOrEmpty(code))
            {
                if(_cokeProductsInSales.Count > 0 && IsCokeProduct(code) && _cokeProductsInSales.Contains(code))
                {
                    _cokeProductsInSales.Remove(code);
                }

                if (_cokeProductsInSales.Count == 0)
                {
                    ClearCokeQrDisplay();
                    await _saleManager.CancelPaymentRequest();
                    _saleManager.EmptyConnectFlowDetailsFromSale();
                }
            }
        }

        /// <summary>
        /// With nothing tracked, it only clears connect details. An existing ConnectionId is
        /// reused, and a new connection is created only when none exists. It stops quietly when
        /// connecting fails. A payment request is created only if the sale has none yet.
        /// </summary>
        private async Task HandleConnectFlow()
        {
            if (_cokeProductsInSales.Count == 0)
            {
                _saleManager.EmptyConnectFlowDetailsFromSale();
                return;
            }

            var connected = !string.IsNullOrEmpty(_saleManager.Sale.ConnectionId);
            if (!connected)
            {
                connected = await _saleManager.CreateConnectionForCokeProduct();
            }

            if (!connected) return;

            ShowCokeQrDisplay();

            using (var cts = new CancellationTokenSource())
            {   
                try 
                {   
                    if(string.IsNullOrEmpty(_saleManager.Sale.PaymentRequestId))
                    {
                        // The busy dialog's cancel button drives `cts`, which surfaces here or
                        // inside CreatePaymentRequest as OperationCanceledException.
                        View.ShowBusyMessageWithCancel("Waiting for customer to apply discounts...", cts);
                        cts.Token.ThrowIfCancellationRequested();   
                        await _saleManager.CreatePaymentRequest(cts.Token);
                    }
                    return;
                    
                }
                catch (OperationCanceledException)
                {   
                    _log.Info("Connect Flow :  Transaction was cancelled by user");
                }
                catch (Exception ex)
                {   
                    _log.Exception("Error in HandleConnectFlow: " + ex.Message, ex);
                    await MessageBox.ShowMessage("Error", "Failed to create the payment request. Please try again");
                }
                finally
                {
                    // Runs on success, cancel and error alike: it hides the busy message and
                    // clears the QR from the enabled customer display.
                    View.HideBusyMessage();
                    UpdateUi(() => 
                    {
                        if (_customerDisplayManager.IsEnabled)
                        {
                            _customerDisplayManager.Selected.ClearCokeQr();
                        }
                    });
                }
            }
        }

        /// <summary>
        /// Leaves the QR up while tracked items remain.
        /// </summary>
        private void ClearCokeQrDisplay()
        {
            if (_cokeProductsInSales.Count > 0) return;
            UpdateUi(() =>{if (_customerDisplayManager.IsEnabled){ _customerDisplayManager.Selected.ClearCokeQr();}});
        }

        /// <summary>
        /// Needs both a tracked item and a QR URL on the sale. The display update runs on the UI
        /// thread.
        /// </summary>
        private void ShowCokeQrDisplay()
        {
            if (_cokeProductsInSales.Count == 0) return;
            if (string.IsNullOrEmpty(_saleManager.Sale.ConnectionQrUrl)) return;

            UpdateUi(() => {
                if(_customerDisplayManager.IsEnabled)
                {
                    _customerDisplayManager.Selected.ShowCokeQr(_saleManager.Sale.ConnectionQrUrl, "Scan QR to get offer on Coke Products");
                } 
            });
        }

        /// <summary>
        /// Codes already tracked match at once. The set is loaded lazily while it is empty. A code
        /// containing CRLF is split, and it matches if any part is listed. For example, "A\r\nB" is
        /// true when "B" is in CokeProducts.
        /// </summary>
        private bool IsCokeProduct(string item)
        {
            if(_cokeProductsInSales.Count > 0 && _cokeProductsInSales.Contains(item)) return true;
            if(CokeProducts.Count == 0) LoadCokeProducts();

            if(item?.Contains("\r\n") == true)
            {
                return item.Split(new[] { "\r\n" }, StringSplitOptions.RemoveEmptyEntries).Any(i => CokeProducts.Contains(i));
            }
            return CokeProducts.Contains(item);
        }

        /// <summary>
        /// Reads the first embedded resource whose name ends in CokeProductIds.txt. It splits the
        /// text on CR and LF and drops blank lines and lines starting with "#" after trimming. The
        /// kept lines are stored untrimmed. When there is no resource or no lines, CokeProducts is
        /// left as it was, so the next check tries loading again.
        /// </summary>
        private void LoadCokeProducts()
        {
            var assembly = Assembly.GetExecutingAssembly();
            var resourcePath = assembly.GetManifestResourceNames()
                                       .FirstOrDefault(name => name.EndsWith("CokeProductIds.txt"));

            if (resourcePath == null) return;

            using (var stream = assembly.GetManifestResourceStream(resourcePath))
            {
                if (stream != null)
                {      
                    string fileContent;
                    using (var reader = new StreamReader(stream))
                    {
                        fileContent = reader.ReadToEnd();
                    }

                    var lines = fileContent.Split(new[] { '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries);
                    if (lines.Length == 0 ) return;
                    CokeProducts = new HashSet<string>(lines.Where(x => !string.IsNullOrWhiteSpace(x) && !x.Trim().StartsWith("#")));
                }
            }
            return;
        }

    }
}
