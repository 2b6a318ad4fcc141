/*
 * Refreshes the sales screen from the current sale. UpdateSalesView reads the sale manager's
 * state, totals and customer, then sets the pay, notes, customer, discount, totals, recall and
 * title controls, and calls the park, cash drawer, print, dining and guests updaters. The pay
 * button's text, colour and menu follow the sale state, and its menu items lead to HandlePayAll or
 * the refund actions, which push payment or refund controllers. RemoveCustomerFromSale checks
 * several conditions before it detaches a customer, and UpdatePrintButton builds the print menu
 * from the printers, sale and session that are present.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using ZenbeNia.Public.AppLogic.Controls;
using ZenbeNia.Public.AppLogic.Hardware;
using ZenbeNia.Public.AppLogic.Hardware.BarcodeScanner;
using ZenbeNia.Public.AppLogic.MasterX.Tables;
using ZenbeNia.Public.AppLogic.Platform;
using ZenbeNia.Public.AppLogic.Settings;
using ZenbeNia.Public.AppLogic.Sync;
using ZenbeNia.Public.AppLogic.Tables;
using ZenbeNia.Public.AppLogic.UserSession;
using ZenbeNia.Public.AppLogic.View;
using ZenbeNia.Public.AppLogic.View.Sales;
using ISalesView = ZenbeNia.Public.AppLogic.View.Sales.ISalesView;
using Polly;
using ZenbeNia.KitchenDisplay.Logic;
using ZenbeNia.Public.AppLogic.Discounts;
using ZenbeNia.Public.AppLogic.RemoteDisplay;
using ZenbeNia.Public.AppLogic.ViewController.Sales;
using ZenbeNia.Public.AppLogic.ViewController.Sales.Epay;
using ZenbeNia.Public.AppLogic.ViewController.Sales.PaymentProcess;
using ZenbeNia.Public.Logic;
using ZenbeNia.Public.Model;
using ZenbeNia.Public.Model.Auth;
using ZenbeNia.Public.AppLogic.Hardware.Printing;
using Product = ZenbeNia.Public.Model.Product;
using ZenbeNia.Public.AppLogic.Helpers;
using ZenbeNia.Public.AppLogic.ViewController.Sales.TakeAway;
using static ZenbeNia.Public.Model.Staff;
using ZenbeNia.Public.AppLogic.ViewController.Sales.Refund;

namespace ZenbeNia.Public.AppLogic.ViewController
{
    public partial class SalesController : ViewControllerBase<ISalesView>, IBarcodeScannerListener
    {
        /// <summary>
        /// Sets each control it touches again on every call, so it can run after any change to the
        /// sale. Later sections read values that earlier sections set. PayText from the state
        /// switch decides whether New Sale shows, and Park.Visible from UpdateParkButton decides
        /// the same, so the order of the sections matters.
        /// </summary>
        void UpdateSalesView()
        {
            var saleState = _saleManager.State;
            var remaining = SaleCalculator.RemainingAmount(_saleManager.Sale);
            // ableToPay holds SaleCalculator.IsCompleted. Below, it decides whether notes and
            // customer appear as read-only labels or as add buttons.
            var ableToPay = SaleCalculator.IsCompleted(_saleManager.Sale);
            // On Windows with the new sale screen enabled, Notes, Customer and Discount move into
            // the Add context menu instead of showing as separate buttons.
            var showEditControls = _systemSettings.Values.UseNewSaleScreen && _deviceInfo.Platform == Platform.Platforms.Windows;

            
            bool offerExchange;
            Customer customer;
            bool showAttachCustomerButton;

            switch (saleState)
            {
                case SaleState.Completed:
                case SaleState.PartiallyRefunded:
                case SaleState.ExchangeToRefund:

                    // A completed or refunded sale with unsaved changes offers Complete, clicked
                    // directly, so those changes can be finished. Without changes it offers the
                    // refund menu.
                    if (_saleManager.SaleHasChanges)
                    {
                        View.PayText = "Complete";
                        View.PayEnabled = true;
                        View.PayColor = Colors.Green;
                        View.PayAllowClicked = true;
                        View.PayMenu = null;
                        View.RemainingVisible = false;
                    }
                    else
                    {
                        // offerExchange is always false, so the "Refund / Exchange" text and the
                        // three-item menu below never appear. Only Partial and Full Refund are
                        // offered.
                        offerExchange = false;

                        View.PayText = offerExchange ? "Refund / Exchange" : "Refund";
                        View.PayEnabled = true;

                        View.PayColor = Colors.Red;
                        // This is the only branch that sets PayAllowClicked to false while a menu
                        // is attached.
                        View.PayAllowClicked = false;
                        View.PayMenu = new[]
                                       {
                                           new ContextMenuItem("Partial Refund", PartialRefund),
                                           new ContextMenuItem("Full Refund", FullRefund)
                                       };

                        if (offerExchange
                        )
                        {
                            View.PayMenu = new[]
                                           {
                                               new ContextMenuItem("Partial Refund", PartialRefund),
                                               new ContextMenuItem("Full Refund", FullRefund),
                                               new ContextMenuItem("Exchange", ExchangeRefund)
                                           };
                        }

                        View.RemainingVisible = false;
                    }

                    break;
                case SaleState.Refunded:

                    // In this state the pay button itself acts as New Sale. The check near the end
                    // of the method relies on this exact text to hide the separate CloseSale
                    // button.
                    View.PayText = "New Sale";
                    View.PayEnabled = true;
                    View.PayColor = Colors.Green;
                    View.PayAllowClicked = true;
                    View.PayMenu = null;
                    View.RemainingVisible = false;

                    break;
                case SaleState.Paid:

                    View.PayText = "Complete";
                    View.PayEnabled = true;
                    View.PayColor = Colors.Green;
                    View.PayAllowClicked = true;
                    View.PayMenu = null;
                    View.RemainingVisible = false;

                    break;
                case SaleState.Overpaid:

                    // Overpaid sales show the overpaid amount in the remaining field, not the
                    // remaining amount.
                    View.PayText = "Refund";
                    View.PayEnabled = true;
                    View.PayColor = Colors.Red;
                    View.PayAllowClicked = true;
                    View.PayMenu = null;
                    View.RemainingVisible = true;

                    View.RemainingText = Finance.Format(_saleManager.OverpaidAmount);

                    break;
                case SaleState.Unpaid:
                {
                    // Quick-pay shortcuts. Cash is offered when the business profile has the cash
                    // method. Customer Account is offered only when a customer is attached and the
                    // charge account setting is on. An empty list becomes null, so the button has
                    // no menu.
                    var payMenu = new List<ContextMenuItem>();
                    
                    if (_syncService.BusinessProfile.HasPaymentMethod(PaymentMethods.Cash))
                    {
                        payMenu.Add(new ContextMenuItem("Cash", () => HandlePayAll(PaymentType.Cash)));
                    }

                    if (_saleManager.Sale.CustomerId.HasValue &&
                        _syncService.BusinessProfile.HasSetting(BusinessSettings.CustomerChargeAccount))
                    {
                        payMenu.Add(new ContextMenuItem("Customer Account", () => HandlePayAll(PaymentType.Account)));
                    }

                    View.PayText = "Pay";
                    // Pay is enabled only when the sale has items.
                    View.PayEnabled = SaleCalculator.HasItems(_saleManager.Sale);
                    View.PayColor = Colors.Green;
                    View.PayAllowClicked = true;
                    View.PayMenu = payMenu.Count > 0 ? payMenu : null;
                    View.RemainingVisible = true;
                    View.RemainingText = Finance.Format(remaining);

                    break;
                }
                default:
                    // Any state value without a case throws here, and none of the controls below
                    // are updated.
                    throw new Exception("Unknown state");
            }

            // Example: an unfinished sale with no notes shows the Notes add button and hides
            // NotesEdit. A completed sale shows NotesEdit even when its notes are empty.
            var showNotes = !ableToPay && string.IsNullOrEmpty(_saleManager.Sale.Notes);

            View.NotesEdit.Visible = ableToPay || !string.IsNullOrEmpty(_saleManager.Sale.Notes);
            // Only the part of the notes before the first line break is shown.
            View.NotesEdit.Text = string.IsNullOrEmpty(_saleManager.Sale.Notes)
                ? string.Empty
                : _saleManager.Sale.Notes.UntilNewLine();
            View.NotesAdd.Text = "Notes";
            View.NotesAdd.Visible = showNotes && !showEditControls;

            // The DisableNotes point setting overrides both notes controls, whatever was decided
            // above.
            if (PermissionsHelper.HasPointSetting(_syncService, PointSettings.DisableNotes, false))
            {
                View.NotesEdit.Visible = false;
                View.NotesAdd.Visible = false;
            }

            View.OrderNumber.Visible = _orderNumberManager.OrderNumberVisible;

            // "Select" invites the user to pick an order number when none is set.
            View.OrderNumber.Text = _saleManager.Sale.OrderNumber.HasValue
                ? _saleManager.Sale.OrderNumber.ToString()
                : "Select";

            View.OrderNumber.Enabled = _saleManager.IsEditable;

            customer = GetCustomer();

            // The attach button shows only for an unfinished sale with no customer.
            showAttachCustomerButton = !ableToPay && customer == null;

            View.CustomerAdd.Text = "Customer";
            View.CustomerAdd.Visible = showAttachCustomerButton && !showEditControls;
            View.CustomerEdit.Visible = ableToPay || customer != null;
            // A completed sale shows "No Customer" when none is attached. Otherwise the control
            // shows the customer's name and is visible only when a customer exists.
            View.CustomerEdit.Text = ableToPay ? customer?.Name ?? "No Customer" : customer?.Name;

            // Compared with != against the customer from the previous refresh. Any change,
            // including to or from null, reruns discount processing once, which lets category
            // discounts follow the customer.
            if (customer != _previousCustomer)
            {
                _previousCustomer = customer;
                _discountManager.ProcessDiscounts();
            }
            
            
            
            if (View.CustomerEdit.Visible)
            {
                if (ableToPay)
                {
                    // On a completed sale the customer can only be viewed, and there is no menu
                    // when no customer exists.
                    View.CustomerEdit.ContextMenu = (customer != null) ? new[]
                                                                         {
                                                                             new ContextMenuItem(ButtonIcon.Info, "View Customer", ViewCustomer)
                                                                         } : null;
                }
                else
                {
                    // On an editable sale the customer can also be removed, through
                    // RemoveCustomerFromSale.
                    View.CustomerEdit.ContextMenu = new[]
                                                    {
                                                        new ContextMenuItem(ButtonIcon.Info, "View Customer", ViewCustomer),
                                                        new ContextMenuItem(ButtonIcon.Trash, "Remove From Sale", RemoveCustomerFromSale, true)
                                                    };
                }

                // When the membership config is missing from the extended settings, a default
                // instance is used, so the checks below never see null.
                _extendedSettings.TryGetObject("MembershipConfig", out MembershipConfig config);
                if (config == null)
                {
                    config = new MembershipConfig();
                }
                // Defaults to expired, so a customer with no expiry date never shows a membership
                // label.
                var membershipExpired = true;
                if (customer?.MembershipExpiryDate != null)
                {
                    membershipExpired = customer.MembershipExpiryDate.Value <  DateTime.UtcNow;
                }

                // The membership group shows only when the membership is unexpired, memberships
                // are enabled and the group name is non-empty.
                if (!membershipExpired && config.MembershipEnabled)
                {
                    this.View.CustomerEditMembership.Text = customer.MembershipGroupName ?? string.Empty;
                    this.View.CustomerEditMembership.Visible = !String.IsNullOrEmpty(customer.MembershipGroupName);    
                }
                else
                {
                    this.View.CustomerEditMembership.Visible = false;
                }
                

            }
            else
            {
                // The membership label is cleared whenever the customer control is hidden.
                this.View.CustomerEditMembership.Text = "";
                this.View.CustomerEditMembership.Visible = false;
            }

            //----------------------------------------
            // Discount button
            //----------------------------------------

            switch (saleState)
            {
                // Finished sales show the discount only when one was applied, and it is read-only
                // there.
                case SaleState.Refunded:
                case SaleState.Completed:
                case SaleState.PartiallyRefunded:
                    View.Discount.Visible = _saleManager.Sale.DiscountPercent != 0;
                    View.Discount.Enabled = false;
                    break;
                // Overpaid and ExchangeToRefund match no case here, so the discount button keeps
                // the Enabled and Visible values it already had.
                case SaleState.Unpaid:
                case SaleState.Paid:
                    View.Discount.Enabled = true;
                    View.Discount.Visible = true;
                    break;
            } 

            // When this point setting is present and no discount is applied, the discount button
            // is hidden.
            if (PermissionsHelper.HasPointSetting(_syncService, PointSettings.AllowDiscount, false) && _saleManager.Sale.DiscountPercent == 0)
            {
                View.Discount.Visible = false;
            }                

               

            var discountAmount = SaleCalculator.GetDiscountAmount(_saleManager.Sale);

            // A positive percentage is a discount and a negative one a surcharge. Example:
            // DiscountPercent -5 gives "5% Surcharge", and the discount amount is negated for
            // display.
            if (_saleManager.Sale.DiscountPercent > 0)
            {
                View.Discount.Text = $"{_saleManager.Sale.DiscountPercent.ToStringTrimTrailingZerosV2()}% Discount";
                View.DiscountTotal.Text = Finance.Format(discountAmount);
                View.DiscountTotal.Visible = true;
            }
            else if (_saleManager.Sale.DiscountPercent < 0)
            {
                View.Discount.Text = $"{(-_saleManager.Sale.DiscountPercent).ToStringTrimTrailingZerosV2()}% Surcharge";
                View.DiscountTotal.Text = Finance.Format(-discountAmount);
                View.DiscountTotal.Visible = true;
            }
            else if (!_eftposService.AllowsSurcharge)
            {
                View.Discount.Text = "Add Discount";
                View.DiscountTotal.Visible = false;
            }
            else
            {
                View.Discount.Text = "Add Discount/Surcharge";
                View.DiscountTotal.Visible = false;
            }

            //----------------------------------------
            // Plus button (only show if showEditControls)
            //----------------------------------------

            if (showEditControls)
            {
                // The Add menu collects the actions whose separate buttons are hidden when edit
                // controls show.
                var addMenu = new List<ContextMenuItem>();

                if (showNotes)
                {
                    addMenu.Add(new ContextMenuItem(ButtonIcon.NoteAdd,"Notes", ShowNotes));
                }

                if (showAttachCustomerButton)
                {
                    addMenu.Add(new ContextMenuItem(ButtonIcon.CustomerAdd, "Customer", () => ShowCustomerAdd(null)));
                }

                // Hide the DiscountAdd button, only show the Discount label when it has discount
                if (_saleManager.Sale.DiscountPercent == 0)
                {
                    // This replaces the visibility set above, including the point-setting hide.
                    // With no discount, the Discount label and total are hidden and the action
                    // moves into this menu.
                    addMenu.Add(new ContextMenuItem(ButtonIcon.Discount, _eftposService.AllowsSurcharge ? "Discount/Surcharge" : "Discount", ShowSaleDiscount));
                    View.Discount.Visible = false;
                    View.DiscountTotal.Visible = false;
                }
                else {
                    // With a discount applied, the label and total are forced visible here, even
                    // if the point setting hid them above.
                    View.Discount.Visible = true;
                    View.DiscountTotal.Visible = true;
                }

                View.Add.ContextMenu = addMenu.ToArray();
                // The Add button is hidden when nothing can be added.
                View.Add.Visible = addMenu.Count > 0;
            }
            else
            {
                View.Add.Visible = false;
            }

            // Tax needs the product categories and the products for the sale's item ids. A null
            // sale or item list passes an empty id array.
            View.TaxTotalText = Finance.Format(SaleCalculator.TaxAmount(_saleManager.Sale, _syncService.ProductCategories, _syncService.GetProducts(_saleManager.Sale?.Items?.Select(i => i.ProductId) ?? Array.Empty<int>()), _syncService.BusinessProfile.Tax)) + " Tax";
            View.TotalText = Finance.Format(SaleCalculator.TotalAmountWithDiscount(_saleManager.Sale));
            View.TotalLabel = saleState == SaleState.Refunded ? "Total Refunded" : "Total";
            // TotalCount and count below sum quantities, not item lines.
            View.TotalCount = _saleManager.Sale.Items.Sum(i => i.Quantity).Pluralise("Item", true);
            // The total text is hidden when the discounted total is exactly zero.
            View.TotalTextVisible = SaleCalculator.TotalAmountWithDiscount(_saleManager.Sale) != 0;

            View.ViewPayments.Text = "Paid";
            View.ViewPayments.RightText = Finance.Format(SaleCalculator.PaymentsTotal(_saleManager.Sale));
            View.ViewPayments.Visible = (_saleManager.Sale.Payments != null) && _saleManager.Sale.Payments.Any();
            // EFTPOS shows only when money is still owed, the business accepts EFTPOS and the sale
            // is not refunded.
            View.Eftpos.Visible = (remaining > 0) && _syncService.BusinessProfile.HasPaymentMethod(PaymentMethods.Eftpos) && !_saleManager.Sale.IsRefunded;

            var count = _saleManager.Sale.Items.Sum(i => i.Quantity);

            View.ItemsCount.Visible = count > 0;
            // Example: count 1 gives "1 item", count 3 gives "3 items", and 0.5 also gives the
            // singular because only counts above 1 take the plural.
            View.ItemsCount.Text = count > 1 ? $"{count.ToStringTrimTrailingZerosV2()} items" : $"{count.ToStringTrimTrailingZerosV2()} item";

            View.Recall.Visible = !PermissionsHelper.HasPointSetting(_syncService, PointSettings.DisableRecall, false) && _saleManager.CanRecall;
            View.Discard.Visible = _saleManager.CanDiscard;
            View.CloseSale.Visible = _saleManager.CanClose;
            View.CloseSale.Text = "New Sale";
            // When the pay button already reads New Sale, the duplicate CloseSale button and the
            // item count are hidden.
            if (View.PayText == "New Sale" && View.CloseSale.Visible)
            {
                View.CloseSale.Visible = false;
                View.ItemsCount.Visible = false;
            }
            View.SwitchUser.Visible = _signInManager.CanSwitch;

            View.Editable = _saleManager.IsEditable;

            View.Tables.Visible = _tableManager.TablesEnabled;

            //-------------------
            // Recall
            // Check if takeaway and tables are enabled, if both disabled hide menu
            //-------------------
            var contextMenu = new List<ContextMenuItem>() { new ContextMenuItem(ButtonIcon.PriceTag, "Sale", Recall) };

            if (_tableManager.TablesEnabled)
            {
                contextMenu.Add(new ContextMenuItem(ButtonIcon.Table, "Table", ShowTables));
            }

            if (_diningChoiceManager.TakeAwayQueueEnabled)
            {
                contextMenu.Add(new ContextMenuItem(ButtonIcon.TakeAway, "Take Aways", () => PushViewController<TakeAwayQueueController>(true)));
            }

            View.Recall.ContextMenu = contextMenu.Count > 1 ? contextMenu: null;

            //-------------------
            // Calendar
            //-------------------

            View.Calendar.Visible = _syncService.BusinessProfile.HasSetting(BusinessSettings.Calendar);

            // This must run before the check below, which reads Park.Visible.
            UpdateParkButton();

            if (View.Park.Visible && View.CloseSale.Visible)
            {
                // Dont show both Park and New Sale, keep Park
                View.CloseSale.Visible = false;
            }

            SetupCashDrawerButton();

            //-------------------
            // Title
            //-------------------
            
            var table = _saleManager.Table;

            if (table != null)
            {
                // The custom table name is fetched off the UI thread, and the title is set later
                // through UpdateUi, after this method has returned. It uses the table captured at
                // call time. A null result, or no entry for this table, leaves just the table
                // name.
                Task.Run(async () =>
                {
                    // Attempt to load custom table name and show it beside the table name
                    var tableClientResult = await TableClientX.GetTableDataAsync();
                    var customTableName = "";
                    if (tableClientResult != null)
                    {
                        customTableName = tableClientResult.ForTable(table)?.Name ?? "";
                    }
                    
                    UpdateUi(() =>
                    {
                        View.SaleTitle.Text = string.IsNullOrEmpty(customTableName)
                            ? table.Name
                            : $"{table.Name} ({customTableName})";
                        View.SaleTitleTableIcon = true;
                    });
                });
            }
            else
            {
                // RecallId takes priority over Id. Example: RecallId null and Id 42 gives "Sale
                // #42". With neither set, the title is "New Sale".
                View.SaleTitle.Text = (_saleManager.Sale.RecallId ?? _saleManager.Sale.Id) != null
                    ? $"Sale #{(_saleManager.Sale.RecallId ?? _saleManager.Sale.Id).Value}"
                    : "New Sale";
                View.SaleTitleTableIcon = false;
            }
            UpdatePrintButton();
            UpdateDiningButton();
            
            UpdateGuestsButton();
        }
        
        void HandlePayAll(PaymentType paymentType)
        {
            // Opens the payment screen with PayAll set to the chosen type, the path the Unpaid
            // quick-pay menu takes.
            PushViewController<Sales.PaymentProcess.PaymentController>(vc => { vc.PayAll = paymentType; }, true);
        }

        /// <summary>
        /// The checks run in order, and the first one that fails stops the removal. Membership
        /// items on the sale block it. A customer that cannot be found, or that has no category, is
        /// detached straight away. Account or loyalty payments block it. Every exception is caught
        /// and ignored, so failures show no message.
        /// </summary>
        async void RemoveCustomerFromSale()
        {
            try
            {
                if (!_saleManager.Sale.CustomerId.HasValue)
                {
                    return;
                }

                // Check for memberships
                var items = _saleManager.Sale?.Items ?? Array.Empty<SaleItem>();
                // Null items are skipped, so any item with membership details blocks removal.
                var hasMembership = items.Any(i => i != null && i.CustomerMembershipDetails != null);
                if (hasMembership)
                {
                    await MessageBox.ShowMessage("Cannot remove customer", "A membership product is on the current sale. Please remove the membership before removing the customer.");
                    return;
                }
                var customer = _lookupService.LookupCustomer(_saleManager.Sale.CustomerId.Value);

                // This detach happens before the payment check, so an unknown customer is removed
                // even with account payments present.
                if (customer == null)
                {
                    _saleManager.SetCustomer(null);
                    return;
                }

                if (_saleManager.Sale.Payments?.Any(p => p.Type == PaymentType.Account || p.Type == PaymentType.Loyalty) ?? false)
                {
                    await MessageBox.ShowMessage("Cannot remove payment", "There is a payment using the customer loyalty balance or account balance. Please remove the payment first.");
                    return;
                }

                var category = _lookupService.LookupCustomerCategory(customer);

                if (category == null)
                {
                    _saleManager.SetCustomer(null);
                    return;
                }

                // The user is asked only when the sale's discount equals the customer's nonzero
                // category discount. Example: category 10% and sale 10% asks. A sale at 12% keeps
                // its discount without asking.
                if ((decimal)category.DiscountPercent == _saleManager.Sale.DiscountPercent && category.DiscountPercent != 0)
                {
                    var button = await MessageBox.ShowQuestion3("Customer Category Discount", 
                        "Remove category discount sale?",
                        "Cancel",
                        "Keep Discount",
                        "Remove Discount",
                        MessageBoxButtonStyle.Secondary, MessageBoxButtonStyle.Primary, MessageBoxButtonStyle.Destructive);

                    switch (button)
                    {
                        // Cancel stops the removal. Remove Discount sets it to zero first. Keep
                        // Discount falls through and detaches the customer with the discount
                        // unchanged.
                        case MessageBoxButton.Button1:
                            return;
                        case MessageBoxButton.Button3:
                            _saleManager.SetSaleDiscount(0);
                            break;
                    }
                }

                // The membership label is cleared here before the customer is detached.
                this.View.CustomerEditMembership.Text = string.Empty;
                this.View.CustomerEditMembership.Visible = false;

                _saleManager.SetCustomer(null);
            }
            catch
            {
                // Do nothing
            }
        }

        /// <summary>
        /// Behind the refund permission check, opens the refund screen with FullRefund set.
        /// </summary>
        void FullRefund()
        {
            PermissionsHelper.PermissionCheck(PointRequiredPermissions.Refund, () =>
            {
                PushViewController<RefundController>(vc =>
                {
                    vc.FullRefund = true;
                }, true);
            });
        }

        /// <summary>
        /// Behind the refund permission check, opens the refund screen without presetting
        /// FullRefund.
        /// </summary>
        void PartialRefund()
        {
            PermissionsHelper.PermissionCheck(PointRequiredPermissions.Refund, () =>
            {
                PushViewController<RefundController>(true);
            });
        }

        /// <summary>
        /// Behind the refund permission check, opens the first exchange screen.
        /// </summary>
        void ExchangeRefund()
        {
            PermissionsHelper.PermissionCheck(PointRequiredPermissions.Refund, () =>
            {
                PushViewController<ExchangePart1Controller>(true);
            });
        }

        void PrintLastSaleAction()
        {
            var printer = _printerManager.GetPrinterOrNone(TargetPrinter.Receipt);
            // Reprints the last completed sale as a receipt. The final argument tells the printer
            // whether that sale is paid.
            printer.PrintReceipt(TargetPrinter.Receipt, _saleManager.LastCompleted, () => { }, false, SaleCalculator.IsPaid(_saleManager.LastCompleted));
        }
        
        /// <summary>
        /// Rebuilds the print menu from the current sale, the last completed sale, the last
        /// register close, the user's permissions and the configured payment integrations. The
        /// Print button shows only when at least one entry exists.
        /// </summary>
        void UpdatePrintButton()
        {
            var list = new List<ContextMenuItem>();

            var hasReceiptPrinter = _printerManager.HasPrinter(TargetPrinter.Receipt);

            // Sale-related entries need at least one item. Printing the sale also needs a receipt
            // printer, but viewing and emailing do not.
            if (_saleManager.Sale?.Items != null && _saleManager.Sale.Items.Length > 0)
            {
                if (hasReceiptPrinter)
                {
                    list.Add(new ContextMenuItem("Sale", () => { _printerManager.GetPrinterOrNone(TargetPrinter.Receipt).PrintReceipt(TargetPrinter.Receipt, _saleManager.Sale, () => { }, false, SaleCalculator.IsPaid(_saleManager.Sale)); }));
                }

                list.Add(new ContextMenuItem("View Receipt", () => PushViewController<ViewReceiptController>(true)));
                list.Add(new ContextMenuItem("Email Receipt", () => DoEmailReceipt(null)));
            }

            // Last Sale is offered only when it differs from the current sale by RecallId and a
            // receipt printer exists.
            if ((_saleManager.LastCompleted != null) && (_saleManager.Sale != null) && _saleManager.LastCompleted.RecallId != _saleManager.Sale.RecallId && hasReceiptPrinter)
            {
                list.Add(new ContextMenuItem("Last Sale", PrintLastSaleAction));
            }

            if (_cashDrawerBalancer.LastCloseRegisterResult != null && hasReceiptPrinter && PermissionsHelper.CanShowTotals(_syncService, _userSession))
            {
                // Item1 of the stored close result supplies the StaffId used to look up the staff
                // member printed on the report.
                list.Add(new ContextMenuItem("Last Close Register Report", () => _printerManager.GetPrinterOrNone(TargetPrinter.Receipt).PrintCashDrawerClosingBalance(TargetPrinter.Receipt, _cashDrawerBalancer.LastCloseRegisterResult.Item1, _cashDrawerBalancer.LastCloseRegisterResult.Item2, _signInManager.FindStaff(_cashDrawerBalancer.LastCloseRegisterResult.Item1.StaffId))));    
            }
            
            if (_saleManager.Sale?.HasKitchenPrintItems(_lookupService)  == true)
            {
                list.Add(new ContextMenuItem("Kitchen", () => PushViewController<KitchenPrintController>(true)));
            }

            // Reports require the reports or admin role, or cash-drawer-only access with the
            // custom Reports permission flag set.
            if (_userSession.HasCurrentSession && (PermissionsHelper.IsReports(_userSession) || PermissionsHelper.IsAdmin(_userSession) || (_userSession.CurrentSession?.Permissions == StaffPermission.CashDrawerAccessOnly && _userSession.CurrentSession?.CustomPermissions.HasFlag(StaffCustomPermissions.Reports) == true)))
            {
                list.Add(new ContextMenuItem("Reports", PrintReports));
            }

            if (_epayProductController.Manager.IsConfigured)
            {
                list.Add(new ContextMenuItem("Reprint epay Merchant Receipt", () =>
                {
                    // RunAsyncUiTask receives the reprint task with progress and failure messages.
                    // The eziPay entry below follows the same pattern.
                    RunAsyncUiTask(_epayProductController.ReprintMerchantAsync, "Printing Last Merchant Receipt", "Failed To Load Receipt");
                }));
            }

            if (_eziPayProductController.IsConfigured)
            {
                list.Add(new ContextMenuItem("Reprint eziPay Merchant Receipt", () =>
                {
                    RunAsyncUiTask(_eziPayProductController.ReprintMerchantAsync, "Printing Last Merchant Receipt", "Failed To Load Receipt");
                }));
            }

            if (list.Count > 0)
            {
                View.Print.Visible = true;
                View.Print.ContextMenu = list;
            }
            else
            {
                View.Print.Visible = false;
            }
        }
    }
}
