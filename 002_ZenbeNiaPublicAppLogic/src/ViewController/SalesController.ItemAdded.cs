/*
 * Handles a sale item being added. Both public entry points hand the item to AddItem, which
 * refreshes the sale view on the UI thread and then runs a chain of product prompts, each passing
 * control to the next through a callback, before it tells the view the add succeeded. The file
 * also builds the sale title for a table by fetching custom table names off the UI thread, and
 * builds an HTML receipt for the current sale that is queued through the sync service as an email
 * receipt.
 */
using ZenbeNia.Public.AppLogic.Data;
using ZenbeNia.Public.AppLogic.Helpers;
using ZenbeNia.Public.AppLogic.Hardware.BarcodeScanner;
using ZenbeNia.Public.AppLogic.Hardware.Printing;
using ZenbeNia.Public.AppLogic.MasterX.Tables;
using ZenbeNia.Public.AppLogic.Platform;
using ZenbeNia.Public.AppLogic.Settings;
using ZenbeNia.Public.AppLogic.Sync;
using ZenbeNia.Public.AppLogic.UserSession;
using ZenbeNia.Public.AppLogic.View;
using ZenbeNia.Public.AppLogic.View.Sales;
using ISalesView = ZenbeNia.Public.AppLogic.View.Sales.ISalesView;
using ZenbeNia.Public.AppLogic.ViewController.Sales;
using ZenbeNia.Public.AppLogic.ViewController.Sales.TakeAway;
using ZenbeNia.Public.Model;
using ZenbeNia.Public.Model.Service;
using ZenbeNia.Public.Logic;
using ZenbeNia.Public.Logic.Receipt;
using ZenbeNia.Public.Model.Validation;
using ZenbeNia.RemoteDisplay;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;


namespace ZenbeNia.Public.AppLogic.ViewController
{
    public partial class SalesController : ViewControllerBase<ISalesView>, IBarcodeScannerListener
    {
        /// <summary>
        /// The epay controller gets the first chance at the item; if HandleNewSaleItem returns
        /// true, the view is not touched and no prompts run.
        /// </summary>
        public void ItemAddedToSale(SaleItem item)
        {
            if (_epayProductController.HandleNewSaleItem(item))
                return;
            AddItem(item);
        }

        /// <summary>
        /// Skips the first epay check and goes straight to AddItem with the default allowPrompts,
        /// so the prompt chain can still run.
        /// </summary>
        public void ItemAddedToSaleSilently(SaleItem item)
        {
            AddItem(item);
        }

        /// <summary>
        /// With allowPrompts false, the method stops after the view update and product lookup and
        /// reports success without asking anything; no caller shown here passes false.
        /// </summary>
        private void AddItem(SaleItem item, bool allowPrompts = true)
        {
            UpdateUi(() =>
            {
                UpdateProductCountButtons();

                View.ItemAddedToSaleStart(item);
                // Scrolls only when the sale has items; with three items it scrolls to index 2,
                // the last row.
                if (this._saleManager.Sale.Items.Length > 0)
                {
                    View.ScrollToSaleItem(this._saleManager.Sale.Items.Length - 1);
                }

                // The epay check runs again inside the UI callback; if it claims the item, or no
                // product is found, the chain stops and ItemAddedToSaleSuccessfully is never
                // called.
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
                // Each step receives the next as its continuation, so the order is fixed: ID
                // check, price, notes, name, gift card, quantity, options2, options, course, then
                // recommendations. If any step never invokes its callback, every later step and
                // the success notification are skipped.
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

        /// <summary>
        /// Loads the table data on a background task, then switches back to UI code to set the
        /// title. With table "T4" and custom name "Patio" the title is "T4 (Patio)"; null data or
        /// no matching table leaves just "T4".
        /// </summary>
        private void UpdateUi_SaleTitleTable(Table table)
        {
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

        /// <summary>
        /// Runs on a background task. The customer is looked up only when the sale has a
        /// CustomerId, and phones get an empty logo. Products come from the sale's item ids, or an
        /// empty array when the sale or its items are null. The email is not sent here; the
        /// EmailReceipt is handed to SyncItem.
        /// </summary>
        private void EmailSaleReceipt(string email)
        {
            Task.Run(() =>
            {
                Customer customer = _saleManager.Sale.CustomerId is null
                    ? null
                    : _lookupService.LookupCustomer(_saleManager.Sale.CustomerId.Value);
                var logo = _deviceInfo.IsPhone ? "" : HtmlPrinterLogo.TryGet(_syncService, _imageCache);
                var html = ReceiptGenerator.Html(_syncService.BusinessProfile, _saleManager.Sale, _syncService.ProductCategories, _syncService.GetProducts(_saleManager.Sale?.Items?.Select(i => i.ProductId) ?? Array.Empty<int>()), customer, _userSession.CurrentSession?.ToStaff(), _storeManager.GetStoreSafe(_saleManager.Sale?.StoreId), _saleManager.Sale.GetSaleTime(), true, logo, null, false, SaleCalculator.IsCompleted(_saleManager.Sale),
                    null, null);
                var receipt = new EmailReceipt
                {
                    Receipt = html,
                    Email = email,
                };
                _syncService.SyncItem(receipt);
            });
        }
    }
}
