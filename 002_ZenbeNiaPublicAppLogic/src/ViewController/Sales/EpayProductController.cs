/*
 * Sets up ePay (EziPay) sale items before they count as ready. HandleNewSaleItem picks a path from
 * the product's transaction types: a fixed-amount selector for type "2" entries, or a recharge
 * flow for a type "0" entry with a single item. The recharge flow sets the price from a preset
 * value or from typed input, then asks for a card number and stores it as the Pan in the item's
 * details. A cancel or a rejected setting removes the item through ISaleManager and never calls
 * onDone. HandleBarcode and HandleCardRead add a matching ePay product from the synced product
 * list, with details already holding its Ean and Pan.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using ZenbeNia.Public.AppLogic.Controls;
using ZenbeNia.Public.AppLogic.Hardware.CardReader;
using ZenbeNia.Public.AppLogic.Platform;
using ZenbeNia.Public.AppLogic.SaleManager;
using ZenbeNia.Public.AppLogic.Settings;
using ZenbeNia.Public.AppLogic.Sync;
using ZenbeNia.Public.AppLogic.View.Sales;
using ZenbeNia.Public.AppLogic.View.Sales.Refund;
using ZenbeNia.Public.AppLogic.ViewModel;
using ZenbeNia.Public.Logic;
using ZenbeNia.Public.Model;
using ZenbeNia.Public.Model.Epay;
using ZenbeNia.Public.Model.Epay.EziPay.Product;
using ZenbeNia.Public.Model.Service;
using System;
using System.Collections.Generic;
using System.Linq;
using Spv = ZenbeNia.Public;
using Intr = ZenbeNia.Public.AppLogic;
using IntrPlt = ZenbeNia.Public.AppLogic.Platform;

namespace ZenbeNia.Public.AppLogic.ViewController.Sales
{



    class EpayProductController
    {
        private readonly ISaleManager _saleManager;
        private readonly IMessageBox _messageBox;
        private readonly IViewService _viewService;
        private readonly ISystemSettings _systemSettings;
        private readonly ISyncService _syncService;

        public EpayProductController(
            ISaleManager saleManager,
            IMessageBox messageBox,
            IViewService viewService,
            ISystemSettings systemSettings,
            ISyncService syncService)
        {
            _saleManager = saleManager;
            _messageBox = messageBox;
            _viewService = viewService;
            _systemSettings = systemSettings;
            _syncService = syncService;
        }

        /// <summary>Handle new item</summary>
        public void HandleNewSaleItem(Spv.Model.SaleItem item, Spv.Model.Product product, Action onDone)
        {
            // Other product types need no ePay setup, so onDone runs at once and the caller
            // carries on.
            if (product.ProductType != ProductType.EziPay)
            {
                onDone();
                return;
            }

            var epaySettings = product.GetEpaySettings();
            // Without settings the product can't be configured, so the item is dropped and onDone
            // is never called.
            if (epaySettings == null)
            {
                _messageBox.ShowMessage("Error", "Failed to load epay product settings.");
                _saleManager.RemoveItem(item);
                return;
            }
            else if ((epaySettings.TransactionTypes?.Where(t => t.Type == "2").ToArray().Length ?? 0) != 0)
            {
                // Type "2" entries take precedence over recharge. Every such entry is passed on,
                // so each becomes its own group in the selector.
                ShowEpayIssue(item, epaySettings.TransactionTypes.Where(t => t.Type == "2").ToArray(), onDone);
            }
            else if (epaySettings.TransactionTypes?.FirstOrDefault(t => t.Type == "0")?.Items?.Length == 1)
            {
                // This branch is taken only when the first type "0" entry has exactly one item.
                // With two items, for example, control falls through to the "Unknown ePay product"
                // branch.
                ShowRecharge(item, product, epaySettings, epaySettings.TransactionTypes.First(t => t.Type == "0"), onDone);
            }
            else
            {
                // Reached when the settings have no type "2" entries and no single-item type "0"
                // entry. The item is removed and onDone is not called.
                _messageBox.ShowMessage("Error", "Unknown ePay product.");
                _saleManager.RemoveItem(item);
            }
        }

        private void ShowEpayIssue(Spv.Model.SaleItem item, TransactionType[] issue, Action onDone)
        {
            // Builds one menu group per transaction type and one entry per item, labelled with
            // GetLabel. The item's Value is converted to an amount only when its entry is tapped.
            var menuGroups = issue.Select(group => new Tuple<string, IEnumerable<ContextMenuItem>>(group.Name,
                group.Items.Select(b => new ContextMenuItem(b.GetLabel(), async () =>
                {
                    var amount = b.Value.ValueToAmount();
                    // A zero or negative amount removes the item instead of reopening the
                    // selector, so onDone is not reached.
                    if (amount <= 0)
                    {
                        await _messageBox.ShowMessage("Error", $"{Spv.Logic.Finance.Format(amount)} is an invalid amount.");
                        _saleManager.RemoveItem(item);
                        return;
                    }
                    // Replaces the item's details with a new object that holds only the chosen
                    // Ean, then sets the price and continues the chain.
                    item.SetDetails(new EpaySaleItemDetails { Ean = b.Ean });
                    _saleManager.SetItemPrice(item, amount);
                    onDone?.Invoke();
                })))).ToArray();

            // With one group, the flat selector shows that group's items alone; otherwise the
            // grouped selector is used. Cancelling either one removes the item.
            if (issue.Length == 1)
                _viewService.ShowSelector("Select Amount", menuGroups.First().Item2, true, () => _saleManager.RemoveItem(item));
            else
                _viewService.ShowGroupedSelector("Select Amount", menuGroups, true, () => _saleManager.RemoveItem(item));
        }


        private void ShowRecharge(Spv.Model.SaleItem item, Spv.Model.Product product, EpayProductSettings epaySettings, TransactionType recharge, Action onDone)
        {
            // Reads the preset from epaySettings.GetFirstTransactionTypeItem, not from the
            // recharge argument. If it yields an int, the price is that value divided by 100 (2500
            // becomes 25.00) and amount entry is skipped.
            var transactionType = epaySettings.GetFirstTransactionTypeItem();
            if (transactionType != null && transactionType.TryGetTransactionTypeValue(out int value))
            {
                _saleManager.SetItemPrice(item, (decimal)value / 100);
                ShowCardNumberScan(item, onDone);
                return;
            }
            // With no usable preset, the user types an amount. The card-number step is reached
            // only after the amount passes validation.
            ShowEpayRechargeAmountInput(item, product, epaySettings, recharge, () =>
            {

                ShowCardNumberScan(item, onDone);
            });
        }

        private void ShowCardNumberScan(Spv.Model.SaleItem item, Action onDone)
        {
            // If the details already carry a Pan, for example one set by HandleBarcode or
            // HandleCardRead, no prompt is shown.
            var details = item.GetDetailsSafe();
            if (!string.IsNullOrEmpty(details.Pan))
            {
                onDone?.Invoke();
                return;
            }
            _viewService.ShowTextEntry(new TextEntryFlags
            {
                CanCancel = true,
                CancelButtonText = "Remove",
                Title = "Scan or Enter Card Number",
                Keyboard = TextBoxKeyboard.Unspecific,
                AllowBlank = false,
            }, cardNumber =>
            {
                // The input is first tried as a gift-card barcode. Its gtc becomes the Pan only
                // when the parsed ean equals the item's Ean, either directly or with a leading "0"
                // added, so a parsed "123" matches a stored "0123".
                if (Hardware.BarcodeScanner.GiftCardBarcodeParser.TryParse(cardNumber, out string ean, out string gtc)
                    && (ean == item.GetDetailsSafe().Ean || "0" + ean == item.GetDetailsSafe().Ean))
                {
                    details.Pan = gtc;
                }
                else if (Public.AppLogic.Hardware.CardReader.CardTrackParser.TryParse(cardNumber, out CardTrackData cardData) && cardData.IsTrackTwoValid)
                {
                    // Failing that, a card track string with a valid track two supplies its PAN.
                    details.Pan = cardData.TrackTwo.PAN;
                }
                else
                {
                    // Any other input is stored as the Pan exactly as entered.
                    details.Pan = cardNumber;
                }
                // The details read before the prompt are updated and written back. SaveProgress
                // persists the sale before onDone continues the chain.
                item.SetDetails(details);
                _saleManager.SaveProgress();
                onDone?.Invoke();
            },
            () => _saleManager.RemoveItem(item));
        }
        /// <summary>
        /// The prompt's subtitle comes from the first recharge item. Every rejected input calls
        /// ShowRecharge again with the same onDone, which either applies the preset or reopens this
        /// prompt, so the chain resumes after a valid retry.
        /// </summary>
        private void ShowEpayRechargeAmountInput(Model.SaleItem item, Spv.Model.Product product, EpayProductSettings epaySettings, TransactionType recharge, Action onDone)
        {
            // Allow user to enter amount
            _viewService.ShowTextEntry(new TextEntryFlags
            {
                CanCancel = true,
                CancelButtonText = "Remove",
                Title = "Enter Amount",
                SubTitle = recharge.Items[0].AmountText(),
                Keyboard = TextBoxKeyboard.Decimal,
                AllowBlank = false,
                Prefix = Spv.Logic.Finance.CurrencySymbol,
                CurrencyInput = _systemSettings.Values.CurrencyInputEnabled,
            }, amountStr =>
            {
                // Check valid amount
                if (!decimal.TryParse(amountStr, out decimal amount))
                {
                    // The error message is shown without awaiting, after the retry prompt has
                    // already been requested.
                    ShowRecharge(item, product, epaySettings, recharge, onDone);
                    _messageBox.ShowMessage("Error", "Please enter valid amount.");
                    return;
                }

                // Check min/max amount
                if (!string.IsNullOrEmpty(recharge.Items[0].Min) && amount < recharge.Items[0].Min.ValueToAmount())
                {
                    // Min and Max are optional, and an empty string means no bound. Both checks
                    // are strict, so an amount equal to a bound is accepted.
                    ShowRecharge(item, product, epaySettings, recharge, onDone);
                    _messageBox.ShowMessage("Error", "Amount is too low.");
                    return;
                }
                if (!string.IsNullOrEmpty(recharge.Items[0].Max) && amount > recharge.Items[0].Max.ValueToAmount())
                {
                    ShowRecharge(item, product, epaySettings, recharge, onDone);
                    _messageBox.ShowMessage("Error", "Amount is too much.");
                    return;
                }

                // The typed amount is used as the price as it stands, unlike the preset path,
                // which divides by 100.
                _saleManager.SetItemPrice(item, amount);

                onDone?.Invoke();
            }, () => _saleManager.RemoveItem(item));
        }

        /// <summary>Return true if handled</summary>
        public bool HandleBarcode(string barcode)
        {
            // Looks up the barcode among the synced EziPay products. A hit carries the Product
            // along with an Ean and a Pan.
            var product = _syncService.GetAllProducts(ProductType.EziPay).GetProduct(barcode);
            if (product != null && product.Product != null)
            {
                // Seeds the new item's details with the looked-up Ean and Pan. When that Pan is
                // non-empty, ShowCardNumberScan skips its prompt for this item.
                _saleManager.AddProduct(product.Product, 0, new EpaySaleItemDetails { Ean = product.Ean, Pan = product.Pan }.GetDetailsString(), false, true);
                return true;
            }
            return false;
        }

        /// <summary>Return true if handled</summary>
        public bool HandleCardRead(CardTrackData cardData)
        {
            // Works the same way as HandleBarcode, but matches products by card track data.
            var product = _syncService.GetAllProducts(ProductType.EziPay).GetProduct(cardData);
            if (product != null && product.Product != null)
            {
                _saleManager.AddProduct(product.Product, 0, new EpaySaleItemDetails { Ean = product.Ean, Pan = product.Pan }.GetDetailsString(), false, true);
                return true;
            }
            return false;
        }
    }
}
