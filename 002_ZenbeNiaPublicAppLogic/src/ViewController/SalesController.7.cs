using ZenbeNia.Public.AppLogic.Api.BackgroundProcessing;
using ZenbeNia.Public.AppLogic.Api.Epay;
using ZenbeNia.Public.AppLogic.Data;
using ZenbeNia.Public.AppLogic.Helpers;
using ZenbeNia.Public.AppLogic.Http;
using ZenbeNia.Public.AppLogic.Hardware.Datacap;
using ZenbeNia.Public.AppLogic.Hardware.Payment.Config;
using ZenbeNia.Public.AppLogic.Hardware.Payment.Messages;
using ZenbeNia.Public.AppLogic.Helpers.Http;
using ZenbeNia.Public.AppLogic.Hardware.BarcodeScanner;
using ZenbeNia.Public.AppLogic.Hardware.Payment;
using ZenbeNia.Public.AppLogic.Hardware.Printing;
using ZenbeNia.Public.AppLogic.MasterX.Tables;
using ZenbeNia.Public.AppLogic.Platform;
using ZenbeNia.Public.AppLogic.Settings;
using ZenbeNia.Public.AppLogic.Sync;
using ZenbeNia.Public.AppLogic.UserSession;
using ZenbeNia.Public.AppLogic.View;
using ZenbeNia.Public.AppLogic.View.Sales;
using ZenbeNia.Public.AppLogic.ViewController.Call;
using ZenbeNia.Public.AppLogic.ViewController.Customers;
using ZenbeNia.Public.AppLogic.ViewController.History;
using ZenbeNia.Public.AppLogic.ViewController.History.PrintingAndEmail;
using ZenbeNia.Public.AppLogic.ViewController.RestaurantCheckout;
using ZenbeNia.Public.AppLogic.ViewController.Sales;
using ZenbeNia.Public.AppLogic.ViewController.Sales.TakeAway;
using ZenbeNia.Public.AppLogic.ViewController.Tables;
using ZenbeNia.Public.Model;
using ZenbeNia.Public.Model.Service;
using ZenbeNia.Public.Logic;
using ZenbeNia.Public.Logic.Log;
using ZenbeNia.Public.Logic.Receipt;
using ZenbeNia.Public.Model.Validation;
using ZenbeNia.RemoteDisplay;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using ZenbeNia.Public.AppLogic.Helpers.Android;
using ZenbeNia.Public.AppLogic.ViewController.Stocktake;
using ZenbeNia.Public.Logic.SaleActions;


namespace ZenbeNia.Public.AppLogic.ViewController
{
    public partial class SalesController : ViewControllerBase<ISalesView>, IBarcodeScannerListener
    {
        private void UpdateProductCountButtons()
        {
            var sale = SaleManager.Sale;

            // If the sale has items, find all the products
            // and the total quantity for each.
            // Show a number on the buttons for every product
            // that is currently in the sale.

            // On restaurant, if there is no sale, show the counts for the current course
            // because a new sale will be a new course

            var productTotals = new List<ProductTotal>();
            // On restaurant with an empty or absent sale, counts come from every sale on the
            // selected course, limited to products that appear on a course button; a sale with
            // items replaces this list below.
            if (_deviceInfo.MaxType == MaxType.Restaurant && (sale == null || sale.Items.Length == 0))
            {
                // CoursesButtons may be null, in which case productTotals stays empty.
                var productIds = CoursesButtons?.SelectMany(i => i.ProductIds).ToHashSet();
                if (productIds != null)
                {
                    var selectedCourse = View.CoursesValue;
                    productTotals = SaleManager.Sales
                        .Where(i => i.Course == selectedCourse)
                        .SelectMany(i => i.Items.Select(ii => new
                        {
                            ii.ProductId,
                            ii.Quantity,
                        }))
                        .Where(i => productIds.Contains(i.ProductId))
                        .GroupBy(i => i.ProductId)
                        .Select(i => new ProductTotal
                        {
                            ProductId = i.Key,
                            Quantity = i.Sum(ii => ii.Quantity),
                        })
                        .ToList();
                }
            }
            // A sale with items always overrides the course totals, so course counts are shown
            // only while the sale is empty.
            if (sale != null && sale.Items.Length > 0)
            {
                productTotals = sale.Items
                    .GroupBy(i => i.ProductId)
                    .Select(i => new ProductTotal
                    {
                        ProductId = i.Key,
                        Quantity = i.Sum(ii => ii.Quantity),
                    })
                    .ToList();
            }

            // For the products in the sale, add them to the list
            // of totals with quantity of zero so we can mark up the
            // button with a zero so we know there is none of those
            // items in the sale
            if (sale != null)
            {
                var saleTotals = sale.Items
                    .Select(i => new ProductTotal
                    {
                        ProductId = i.ProductId,
                        Quantity = i.Quantity,
                    })
                    .ToList();
                // This only adds zero entries for products missing from productTotals, and at this
                // point every product in the sale is already there, so the regroup below mostly
                // just merges duplicates. Example: items A×2 and A×1 give one total of A=3.
                productTotals.AddRange(saleTotals
                    .Where(i => productTotals.FirstOrDefault(ii => ii.ProductId == i.ProductId) == null)
                    .Select(i => new ProductTotal
                    {
                        ProductId = i.ProductId,
                        Quantity = 0M,
                    }));
                productTotals = productTotals.GroupBy(d => d.ProductId)
                    .Select(i => new ProductTotal
                    {
                        ProductId = i.Key,
                        Quantity = i.Sum(d => d.Quantity),
                    })
                    .ToList();
            }

            var buttons = View.CategoryItemButtons();
            foreach (var button in buttons)
            {
                var ids = button.ProductIds.ToHashSet();
                // Counts are shown only when the sale has items, so course totals computed for an
                // empty restaurant sale never reach the label text here.
                var useLabels = sale != null && sale.Items.Length > 0;
                // A sum of nullable decimals is never null, even over an empty set (it gives 0),
                // so a button whose products are absent shows "(0)" whenever labels are on.
                var productTotal = productTotals.Where(i => ids.Contains(i.ProductId)).Select(i => (decimal?)i.Quantity).Sum();
                button.Text = useLabels && productTotal != null
                    ? $"{button.ZenbeNiaMenuItem.Product.Name} ({productTotal})"
                    : button.ZenbeNiaMenuItem.Product.Name;
            }
        }

        public void ItemAddedToSale(SaleItem item)
        {
            // When the epay controller takes the item, the add flow is skipped entirely; AddItem
            // asks it again inside the UI update.
            if (_epayProductController.HandleNewSaleItem(item))
                return;
            AddItem(item);
        }

        public void ItemAddedToSaleSilently(SaleItem item)
        {
            AddItem(item);
        }

        private void AddItem(SaleItem item)
        {
            // This is read before the UI callback so the flag is captured as it was when the add
            // began.
            var allowPrompts = item.AllowPrompts;
            UpdateUi(() =>
            {
                // Counts are refreshed before the add-start notification so the button labels
                // already include the new item.
                UpdateProductCountButtons();

                View.ItemAddedToSaleStart(item);
                // The scroll targets the last sale line, on the assumption that a new item is
                // appended at the end.
                if (this._saleManager.Sale.Items.Length > 0)
                {
                    View.ScrollToSaleItem(this._saleManager.Sale.Items.Length - 1);
                }

                if (_epayProductController.HandleNewSaleItem(item))
                    return;

                var product = _lookupService.LookupProduct(item.ProductId);
                if (product is null)
                    return;

                if (!allowPrompts)
                {
                    View.ItemAddedToSaleSuccessfully(item);
                    return;
                }
                // Each prompt receives the rest of the chain as its completion callback, so the
                // order here is the order the user sees, and ItemAddedToSuccessfully fires only
                // after every step calls complete. A step that never calls complete ends the
                // chain.
                _eziPayProductController.HandleNewSaleItem(item, product, () =>
                {
                    OnAdd_CheckId(item, product, () =>
                    {
                        OnAdd_ShowPrice(item, product, () =>
                        {
                            OnAdd_ShowNotes(item, product, () =>
                            {
                                OnAdd_ShowName(item, product, () =>
                                {
                                    OnAdd_CheckGiftCard(item, product, () =>
                                    {
                                        OnAdd_ShowQuantity(item, product, () =>
                                        {
                                            OnAdd_ShowOptions2(item, product, () =>
                                            {
                                                OnAdd_ShowOptions(item, product, () =>
                                                {
                                                    OnAdd_CheckCourse(item, product, () => OnAdd_ShowRecommendations(item, () => View.ItemAddedToSaleSuccessfully(item)));
                                                });
                                            });
                                        });
                                    });
                                });
                            });
                        });
                    });
                });
            });
        }

        private void OnAdd_CheckGiftCard(SaleItem item, Product product, Action complete)
        {
            // This gate uses the Quantity step, so disabling quantity prompts also skips the gift
            // card choice.
            var allowPrompts = AllowSaleItemAddPrompts(ItemAddStep.Quantity, item, product);
            if (!allowPrompts)
            {
                complete();
                return;
            }

            // Example: a quantity of 2 at 25 before tax gives 50, so the prompt is shown; zero or
            // a negative result skips it.
            var giftCardPrice = item.QuantityBeforeTax * item.PriceBeforeTax;
            if (giftCardPrice <= 0 || !_syncService.CanSellGiftCards())
            {
                complete();
                return;
            }

            Task.Run(async () =>
            {
                // Any answer other than the two buttons matches neither case, so complete is never
                // called and the remaining prompts do not run.
                var result = await MessageBox.ShowQuestion("How would you like to add a gift card?", "Choose 'Scan' to read an existing card, or 'Print & Email' to issue a new one.", "Scan", "Print & Email");
                View.UpdateUi(() =>
                {
                    switch (result)
                    {
                        case MessageBoxButton.Button1:
                            PushViewController<ItemGiftCardNumberController>(vc =>
                            {
                                vc.Item = item;
                                vc.Done = complete;
                            });
                            break;

                        case MessageBoxButton.Button2:
                            PushViewController<ItemGiftCardPrintAndEmailController>(vc =>
                            {
                                vc.Item = item;
                                vc.Done = complete;
                            });
                            break;
                    }
                });
            });
        }

        private void ShowCustomerAdd(Action done)
        {
            PushViewController<CustomerAddController>(vc =>
            {
                // The created customer is ignored; done may be null.
                vc.Complete = c =>
                {
                    done?.Invoke();
                };
            });
        }

        private void UpdateUi_SaleTitleTable(Table table)
        {
            // Table data is fetched off the UI thread and the title is set back on it. An empty
            // custom name shows only the table name, for example "T4" rather than "T4 (Patio)".
            Task.Run(async () =>
            {
                var tableData = await TableClientX.GetTableDataAsync();
                var customTableName = "";
                if (tableData != null)
                {
                    customTableName = tableData.ForTable(table)?.Name ?? "";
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

        private void EmailSaleReceipt(string email)
        {
            BackgroundProcessingTask.BackgroundAction(() =>
            {
                Customer customer = _saleManager.Sale.CustomerId is null
                    ? null
                    : _lookupService.LookupCustomer(_saleManager.Sale.CustomerId.Value);
                // On phones the logo is left as an empty string.
                var logo = _deviceInfo.IsPhone ? "" : HtmlPrinterLogo.TryGet(_syncService, _imageCache);
                var html = ReceiptGenerator.Html(_syncService.BusinessProfile, _saleManager.Sale, _syncService.ProductCategories, _syncService.GetProducts(_saleManager.Sale?.Items?.Select(i => i.ProductId) ?? Array.Empty<int>()), customer, _userSession.CurrentSession?.ToStaff(), _storeManager.GetStoreSafe(_saleManager.Sale?.StoreId), _saleManager.Sale.GetSaleTime(), true, logo, null, false, SaleCalculator.IsCompleted(_saleManager.Sale),
                    null, null);
                var receipt = new EmailReceipt
                {
                    Receipt = html,
                    Email = email,
                };
                // The receipt HTML is queued through the sync service instead of being emailed
                // directly, and it is kept out of the log.
                _syncService.SyncItem(receipt, writeToLog: false);
            });
        }
    }
}
