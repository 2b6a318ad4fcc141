/*
 * Declares the contract for an Epay integration that holds a product catalogue, supplies
 * sale-screen buttons and categories, and looks products up by barcode or IIN. Card activation,
 * reprint and refund calls each return a SaleDirectResponse. Start and Stop bracket its running
 * period, and ProductsChanged signals changes to the catalogue.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using ZenbeNia.Public.AppLogic.Hardware.Printing;
using ZenbeNia.Public.Model;
using ZenbeNia.Public.Model.Epay.Epay;
using ZenbeNia.Public.Model.Epay.Epay.Response;

namespace ZenbeNia.Public.AppLogic.ThirdParty
{
    public interface IEpayManager
    {
        bool IsConfigured { get; }
        List<Product> Products { get; }
        List<EpayProduct> EpayProducts { get; }

        Product EpayProduct { get; }

        EpayMerchantReceiptSettings MerchantReceipt { get; set; }

	    string TerminalId { get; }

	    void Start();

        void Stop();

        IEnumerable<Product> GetSaleScreenProductButtons();

        IEnumerable<ProductCategory> GetSaleScreenProductButtonCategories();

        event Action ProductsChanged;

        IEnumerable<EpayProduct> GetByBarcode(string barcode);

        Task<SaleDirectResponse> TryActivateEpayCardAsync(SaleItem epayItem);

        Task<SaleDirectResponse> ReprintAsync();

        Task<SaleDirectResponse> RefundItemAsync(SaleItem item);

        IEnumerable<EpayProduct> GetByIinOrBarcode(string ean, string pan);

        /// <summary>
        /// Try-style lookup: the bool reports whether a match was found, and the match itself comes
        /// back through the out parameter.
        /// </summary>
        bool GetProduct(SaleItem item, out EpayProduct epayProduct);
    }

    /// <summary>
    /// Has the same three values as the EziPay setting but is a separate type, so converting
    /// between the two needs an explicit cast.
    /// </summary>
    public enum EpayMerchantReceiptSettings
    {
        Prompt,
        Always,
        Never
    }
}
