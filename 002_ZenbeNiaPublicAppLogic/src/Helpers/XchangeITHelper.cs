/*
 * Turns scanned lottery barcodes into sale items. HandleBarcodeAsync is the entry point. It
 * accepts a 13-character form, or a 12-character form that it pads with a leading "0". It then
 * sends barcodes whose characters at index 5–6 are "99" to the API-backed transaction slip path,
 * and all others to a single-ticket path that reads product and price from the barcode itself. API
 * credentials come from the "XChangeITApiConnect" extended setting and are reloaded before each
 * API call. Removing one slip item removes every sale item that carries the same barcode.
 */
using System;
using System.Threading.Tasks;
using System.Collections.Generic;
using System.Linq;
using ZenbeNia.Public.AppLogic.Platform;
using ZenbeNia.Public.AppLogic.Settings;
using ZenbeNia.Public.AppLogic.UserSession;
using ZenbeNia.Public.Model;
using ZenbeNia.Public.Model.Service;
using ZenbeNia.Public.Model.XchangeIT;
using ZenbeNia.Public.Model.XchangeIT.DTOs;

namespace ZenbeNia.Public.AppLogic.Helpers
{
    public class XchangeITHelper : IXchangeITHelper
    {
        /// <summary>
        /// This is the 5-character identifier followed by the "99" code. RemoveItem uses it to tell
        /// slip items from single tickets.
        /// </summary>
        private const string XCHANGEIT_UNIQUE_IDENTIFIER_TERMINAL_CONNECT = "0287499";
        private const string XCHANGEIT_UNIQUE_IDENTIFIER = "02874";
        private const int XCHANGEIT_BARCODE_LENGTH = 13;
        private const string XCHANGEIT_UNIQUE_IDENTIFIER_NO_LEADING_ZERO = "2874";
        /// <summary>
        /// This is the 13-character length minus the dropped leading zero.
        /// </summary>
        private const int XCHANGEIT_BARCODE_LENGTH_NO_LEADING_ZERO = 12;
        private const string XCHANGEIT_TERMINAL_CONNECT_CODE = "99";

        private readonly SaleManager.ISaleManager _saleManager;
        private readonly IExtendedSettingsHelper _extendedSettingsHelper;
        private readonly XchangeITAPIClient _xchangeIt = new XchangeITAPIClient();
        private readonly IMessageBox _messageBox;
        /// <summary>
        /// Updated only when a stored config is found and no exception occurs. Otherwise it keeps
        /// its last value, which starts as false.
        /// </summary>
        private bool _credentialsAreValid;
        private readonly ILookupService _lookup;

        public XchangeITHelper(SaleManager.ISaleManager saleManager, IExtendedSettingsHelper extendedSettingsHelper, ILookupService lookup, IMessageBox messageBox)
        {
            _saleManager = saleManager;
            _extendedSettingsHelper = extendedSettingsHelper;
            _lookup = lookup;
            _messageBox = messageBox;
            // The result is ignored here. Every later API call runs the check again anyway.
            EnsureLatestCredentialsAreUsed();
        }

        /// <summary>
        /// Re-reads the setting on each call so changed credentials take effect. If no config is
        /// stored, it returns the previous validity. Any exception, for example from decrypting the
        /// password, returns false and leaves the field as it was.
        /// </summary>
        private bool EnsureLatestCredentialsAreUsed()
        {
            try
            {
                if (_extendedSettingsHelper.TryGetObject("XChangeITApiConnect", out XchangeITRequestDto config))
                    _credentialsAreValid = _xchangeIt.SetCredentials(config.StoreIdentifier, config.UserName, config.Password.DecryptCredentials<string>(), config.DomainUrl);

                return _credentialsAreValid;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Enabled only means the config exists. It says nothing about whether the credentials
        /// work.
        /// </summary>
        public bool IsEnabled()
        {
            return _extendedSettingsHelper.TryGetObject("XChangeITApiConnect", out XchangeITRequestDto _);
        }

        /// <summary>
        /// Deletes one API message for each distinct non-empty barcode among the current sale's
        /// items. It does nothing when the credentials can't be set.
        /// </summary>
        public void HandleMessageDeletion(SaleManager.ISaleManager saleManager)
        {
            if (!EnsureLatestCredentialsAreUsed())
                return;

            foreach (var barcode in _saleManager.Sale.Items.Where(p => !string.IsNullOrEmpty(p.XchangeITBarcode)).Select(p => p.XchangeITBarcode).Distinct())
            {
                _xchangeIt.DelMessage(barcode);
            }
        }

        /// <summary>
        /// Returns true for a duplicate barcode after telling the user. Returns false when the
        /// product lookup throws, the price digits don't parse or no product is found. Characters
        /// 0–6 choose the product and 7–11 give the price in cents. The last character is not read.
        /// </summary>
        public async Task<bool> HandleNonTerminalConnect(string barcode)
        {
            if (_saleManager.Sale.Items.Any(p => p.XchangeITBarcode == barcode))
            {
                await _messageBox.ShowMessage("Info", "This lottery ticket has already been added.");
                return true;
            }

            Product product;
            decimal barcodePrice;
            try
            {
                product = _lookup.ExchangeItProduct(barcode.Substring(0, 7));
                var isParsed = decimal.TryParse(barcode.Substring(7, 5), out barcodePrice); //it needs to be divided by 100 to get actual amount
                if (!isParsed)
                    return false;
            }
            catch
            {
                return false;
            }

            if (product != null)
            {
                // The price digits are in cents: "01000" parses to 1000, which becomes 10.00.
                var saleItem = new SaleItem { Price = barcodePrice / 100, ProductId = product.Id, Quantity = 1, XchangeITBarcode = barcode };
                _saleManager.AddSaleItem(saleItem);
            }

            return product != null;
        }

        /// <summary>
        /// Every path returns true, including bad credentials, duplicates, unknown products and
        /// missing messages. Each of those shows a message instead of adding items.
        /// </summary>
        public async Task<bool> HandleTerminalConnect(string barcode)
        {
            if (!EnsureLatestCredentialsAreUsed())
            {
                await _messageBox.ShowMessage("Error", "There is a problem with the credentials supplied for XchangeIT.");
                return true;
            }
            if (_saleManager.Sale.Items.Any(p => p.XchangeITBarcode == barcode))
            {
                await _messageBox.ShowMessage("Info", "The products from this Transaction Slip have already been added.");
                return true;
            }
            var message = await _xchangeIt.GetMessageAsync(barcode);
            if (message != null)
            {
                // Items are collected first, so one unknown product aborts the whole slip before
                // anything is added to the sale.
                var saleItems = new List<SaleItem>(message.TransactionSize);
                foreach (var transaction in message.Transactions)
                {
                    int productId;
                    try
                    {
                        // The product code is padded to two digits, so ProductId 7 looks up
                        // "0287407".
                        productId = _lookup.ExchangeItProductId($"{XCHANGEIT_UNIQUE_IDENTIFIER}{transaction.ProductId:d2}");
                    }
                    catch
                    {
                        await _messageBox.ShowMessage("Error", $"XchangeIT product with Product Code {transaction.ProductId:d2} was not found.\n\nSkipping entire Transaction Slip.");
                        return true;
                    }

                    // Items paid with account funds are added at a price of zero.
                    var saleItem = new SaleItem { Price = transaction.PaidWithAccountFunds ? 0 : transaction.UnitPrice, ProductId = productId, Quantity = transaction.Quantity, XchangeITBarcode = barcode };
                    saleItems.Add(saleItem);
                }

                foreach (var item in saleItems)
                {
                    _saleManager.AddSaleItem(item);
                }
                return true;
            }
            await _messageBox.ShowMessage("Info", "The message for this Transaction Slip could not be found. Payment has likely already been made.");
            return true;
        }

        public async Task<bool> HandleBarcodeAsync(string barcode)
        {
            // Example: the 12-character "2874…" becomes the 13-character "02874…". Anything in
            // neither form returns false.
            if (barcode.Length != XCHANGEIT_BARCODE_LENGTH || !barcode.StartsWith(XCHANGEIT_UNIQUE_IDENTIFIER))
            {
                if (barcode.Length != XCHANGEIT_BARCODE_LENGTH_NO_LEADING_ZERO || !barcode.StartsWith(XCHANGEIT_UNIQUE_IDENTIFIER_NO_LEADING_ZERO))
                {
                    return false;
                }

                barcode = "0" + barcode;
            }

            // Index 5–6 are the two characters right after the 5-character identifier.
            if (barcode.Substring(5, 2) == XCHANGEIT_TERMINAL_CONNECT_CODE)
            {
                return await HandleTerminalConnect(barcode);
            }

            return await HandleNonTerminalConnect(barcode);
        }

        /// <summary>
        /// Returns null without calling the API when the credentials can't be set.
        /// </summary>
        public List<XchangeITAPIClient.Message> GetAllMessages()
        {
            if (!EnsureLatestCredentialsAreUsed())
                return null;

            return _xchangeIt.GetAllMessages();
        }

        /// <summary>
        /// Applies only to XchangeIT items whose barcode starts with the terminal-connect prefix.
        /// Any other item returns false. Choosing "Cancel" (Button1) returns true with nothing
        /// removed.
        /// </summary>
        public async Task<bool> RemoveItem(Product product, SaleItem item, IMessageBox messageBox)
        {
            if (product.ProductType == ProductType.XchangeIT && !string.IsNullOrEmpty(item.XchangeITBarcode) && item.XchangeITBarcode.StartsWith(XCHANGEIT_UNIQUE_IDENTIFIER_TERMINAL_CONNECT)) //if it's an xchangeIT slip product
            {
                if ((await messageBox.ShowQuestion("Info", $"All products from Transaction Slip {item.XchangeITBarcode} will be removed.", "Cancel", "Ok")) == MessageBoxButton.Button1)
                    return true;
                // The barcode is copied before the loop because the item itself is among those
                // removed.
                var xchangeITBarcode = item.XchangeITBarcode;
                foreach (var saleItem in _saleManager.Sale.Items)
                {
                    if (saleItem.XchangeITBarcode == xchangeITBarcode) //it's easier to remove the products in the current loop.
                    {
                        // Each removal goes through the RemoveItem permission check, so only the
                        // items that check lets through are removed.
                        PermissionsHelper.PermissionCheck(PointRequiredPermissions.RemoveItem, () =>
                         {
                             _saleManager.RemoveItem(saleItem);
                         });
                    }
                }

                return true;
            }

            return false;
        }
    }
}
