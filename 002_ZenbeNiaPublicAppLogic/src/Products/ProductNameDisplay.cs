/*
 * Picks the display name for a sale line. The two epay product types get names derived from the
 * line's notes or the product's epay settings. Other products use the line notes when the
 * NotesIsName setting is on and the notes are non-empty, and otherwise use the product name.
 * ShowNotes returns false for both epay types and for products with the NotesIsName or EanName
 * setting.
 */
using System;
using System.Linq;
using ZenbeNia.Public.Model;
using ZenbeNia.Public.Model.Epay.EziPay;
using ZenbeNia.Public.Model.Epay.EziPay.Product;

namespace ZenbeNia.Public.AppLogic.Products {
    public static class ProductNameDisplay {

        
        public static string Get(Product product, SaleItem item) {
            if (product.ProductType == ProductType.EziPay) {
                return EpayProductName(product, item);
            } else if (product.ProductType == ProductType.EpayEpay) {
                return EpayEpayProductName(product, item);
            }
            if (NotesIsName(product, item)) {
                return item.Notes;
            }
            return product.Name;
        }
        
        /// <summary>
        /// old style of EPay/Topup
        /// notes name1\n
        /// Name2\n
        /// </summary>
        static string EpayEpayProductName(Product product, SaleItem item) {
            if (string.IsNullOrEmpty(item.Notes)) {
                return "ePay Product";
            }
            // Takes only the text before the first newline, so notes without a newline are
            // returned whole.
            return item.Notes.Split('\n')[0];//name1
        }
        
        static string EpayProductName(Product product, SaleItem item) {
            if (string.IsNullOrEmpty(item.Notes)) {
                return product.Name;
            }
            var settings = product.GetEpaySettings();
            if (settings == null) {
                return product.Name;
            }
            var itemDetails = item.GetDetailsSafe();
            // The line's EAN is looked up in the settings' BinList; a null list or no match falls
            // back to the product name.
            if (!string.IsNullOrEmpty(itemDetails.Ean)) {
                return settings.BinList?.FirstOrDefault(b => b.Ean == itemDetails.Ean)?.Name ?? product.Name;
            }
            return product.Name;
        }

        static bool NotesIsName(Product product, SaleItem item) {
            return product.HasSetting(Product.ProductSettings.NotesIsName) && !string.IsNullOrEmpty(item.Notes);
        }

        public static bool ShowNotes(Product product) {
            return product.ProductType != ProductType.EziPay &&
                   product.ProductType != ProductType.EpayEpay &&
                   !product.HasSetting(Product.ProductSettings.NotesIsName) && 
                   !product.HasSetting2(ProductSettings2.EanName);

        }

    }

}
