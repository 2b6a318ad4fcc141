/*
 * Builds the request body for a Centrapay payment started from a scanned barcode. Prompts,
 * services, the API client and the callbacks all go to CentrapayPaymentBase. A pay-account
 * transaction charges the given amount with no line items. An ordinary sale reports the current
 * sale's discounted total as the basket and includes the line items from GetLineItems.
 */
namespace ZenbeNia.Public.AppLogic.Payments.Centrapay.Payment
{
    using System.Collections.Generic;
    
    using ZenbeNia.Public.AppLogic.Hardware;
    using ZenbeNia.Public.Logic;
    using ZenbeNia.Public.Model;
    using ZenbeNia.Public.Model.Service;
    using ZenbeNia.Public.AppLogic.Settings;
    using ZenbeNia.Public.Model.Settings.Model;
    using ZenbeNia.Public.AppLogic.Sync;
    
    using ZenbeNia.Public.AppLogic.SaleManager;
    using ZenbeNia.Public.AppLogic.Payments.Centrapay.Model;

    internal class BarcodePayment : CentrapayPaymentBase
    {
        private readonly string _barcode;

        private readonly decimal _amount;

        private readonly ISaleManager _saleManager;

        private readonly CentrapayConfig _config;

        /// <summary>
        /// When true, the request is detached from the current sale: basketAmount comes from
        /// _amount and lineItems is empty.
        /// </summary>
        private readonly bool _IsPayAccountTransaction;

        public BarcodePayment(IEftposPrompt prompt, 
                              ISaleManager saleManager, 
                              ILookupService lookupService, 
                              ISystemSettings systemSettings,
                              ISyncService syncService, 
                              CentrapayApiClient apiClient,
                              CentrapayConfig config, 
                              string barcode, 
                              decimal amount, 
                              SaleItem[] splitItems,
                              System.Action<string> urlAvailable, 
                              System.Action<decimal, string> accepted, 
                              System.Action cancelled,
                              bool IsPayAccountTransaction)
            : base(prompt, saleManager, lookupService, systemSettings, syncService, apiClient, urlAvailable, accepted,
                   cancelled,
                   splitItems)
        {
            _barcode = barcode;
            _amount = amount;
            // The sale manager is kept here as well as passed to the base, so CreateRequest can
            // read the current sale for basketAmount.
            _saleManager = saleManager;
            _config = config;
            _IsPayAccountTransaction = IsPayAccountTransaction;
        }

        protected override Dictionary<string, object?> CreateRequest()
        {
            // value always carries _amount while basketAmount carries the whole sale, so the two
            // differ when only part of a sale is paid. Example: paying 20.00 of a 50.00 sale
            // builds value from 20.00 and basketAmount from 50.00; a pay-account transaction
            // builds both from _amount. Both go through DecimalToInt and are sent as strings in
            // NZD.
            var data = new Dictionary<string, object?>
                       {
                           ["configId"] = _config.ConfigId,
                           ["barcode"] = _barcode,
                           ["partialAllowed"] = true,
                           ["basketAmount"] =
                           DecimalToInt(
                                 _IsPayAccountTransaction ?
                                     _amount :
                                     SaleCalculator.TotalAmountWithDiscount(_saleManager.Sale)).ToString(),
                           ["value"] = new ValueItem
                                     {
                                         amount = DecimalToInt(_amount).ToString(),
                                         currency = "NZD"
                                     },
                           ["lineItems"] = _IsPayAccountTransaction ? System.Linq.Enumerable.Empty<Dictionary<string, object>>() : GetLineItems(),
                       };

            // barcodeType and collectionId are added only when configured. A null or empty setting
            // leaves the key out rather than sending an empty value.
            if (!string.IsNullOrEmpty(_config.BarcodeType))
            {
                data.Add("barcodeType", _config.BarcodeType);
            }

            if (!string.IsNullOrEmpty(_config.CollectionId))
            {
                data.Add("collectionId", _config.CollectionId);
            }

            return data;
        }
        public override void Start()
        {
            // Shown before the thread is launched, so an error prompt from a fast failure
            // replaces it rather than the other way round.
            ShowPrompt("Validating");

            base.Start();
        }
    }
}
