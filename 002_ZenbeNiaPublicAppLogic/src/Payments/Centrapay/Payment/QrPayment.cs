/*
 * Builds the Centrapay request body for a QR payment; the base class sends it and polls. The
 * requested value is the amount being paid now. For a sale payment, basketAmount and the line
 * items describe the whole sale; for an account payment, basketAmount is that same amount and
 * there are no lines.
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

    /// <summary>
    /// Pays by a QR code the customer scans: the request's URL is shown as the QR.
    /// </summary>
    internal class QrPayment : CentrapayPaymentBase
    {
        private readonly decimal _amount;
        /// <summary>
        /// Kept here because the base class's sale manager is private.
        /// </summary>
        private readonly ISaleManager _saleManager;
        private readonly CentrapayConfig _config;
        private readonly bool _isPayAccountTransaction;

        public QrPayment(IEftposPrompt prompt,
                         ISaleManager saleManager,
                         ILookupService lookupService,
                         ISystemSettings systemSettings,
                         ISyncService syncService,
                         CentrapayApiClient apiClient,
                         CentrapayConfig config,
                         decimal amount,
                         SaleItem[] splitItems,
                         System.Action<string> urlAvailable,
                         System.Action<decimal, string> accepted,
                         System.Action cancelled,
                         bool isPayAccountTransaction)
            : base(prompt, saleManager, lookupService, systemSettings, syncService, apiClient, urlAvailable, accepted,
                   cancelled,
                   splitItems)
        {
            _amount = amount;
            _saleManager = saleManager;
            _config = config;
            _isPayAccountTransaction = isPayAccountTransaction;
        }

        protected override Dictionary<string, object?> CreateRequest()
        {
            // Example: paying 20.00 of a 50.00 sale gives basketAmount "5000" and value amount
            // "2000", both in cents, with the currency fixed as NZD. An account payment of 20.00
            // gives "2000" for both and an empty lineItems. GetLineItems is enumerated only when
            // the body is serialized.
            var data = new Dictionary<string, object?>
                       {
                           ["configId"] = _config.ConfigId,
                           ["basketAmount"] = DecimalToInt(_isPayAccountTransaction ? _amount : SaleCalculator.TotalAmountWithDiscount(_saleManager.Sale)).ToString(),
                           ["value"] = new ValueItem
                                     {
                                         amount = DecimalToInt(_amount).ToString(),
                                         currency = "NZD"
                                     },
                           ["lineItems"] = _isPayAccountTransaction ? System.Linq.Enumerable.Empty<Dictionary<string, object>>() : GetLineItems(),
                       };

            // collectionId is sent only when the config has one; otherwise the key is left out
            // rather than sent empty.
            if (!string.IsNullOrEmpty(_config.CollectionId))
            {
                data.Add("collectionId", _config.CollectionId);
            }

            return data;
        }
    }
}
