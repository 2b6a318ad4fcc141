/*
 * Subclasses supply the request body through CreateRequest. InitiateTransaction sends it, stores
 * the request id and passes the returned URL to urlAvailable; PollTransaction then checks that
 * id's status on each call. Polling and Cancel share the request id and _finished: once a terminal
 * status has been seen, Cancel does nothing, and a Cancel before that point asks the service to
 * cancel the open request. GetLineItems and DecimalToInt help subclasses build the request body.
 */
namespace ZenbeNia.Public.AppLogic.Payments.Centrapay.Payment
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Threading.Tasks;

    using ZenbeNia.Public.AppLogic.Hardware;
    using ZenbeNia.Public.Logic;
    using ZenbeNia.Public.Model;
    using ZenbeNia.Public.Model.Service;
    using ZenbeNia.Public.AppLogic.Settings;
    using ZenbeNia.Public.AppLogic.Sync;
    using ZenbeNia.Public.AppLogic.SaleManager;
    using ZenbeNia.Public.AppLogic.Payments.Centrapay.Model;

    /// <summary>
    /// One Centrapay payment through the back office: creates the payment request, hands on its
    /// URL, then polls its status until it is paid (Accepted with the paid amount and the request
    /// id), expired or cancelled.
    /// </summary>
    internal abstract class CentrapayPaymentBase : CloudPaymentBase
    {
        private readonly ISaleManager _saleManager;
        private readonly ILookupService _lookupService;
        private readonly ISyncService _syncService;
        private readonly CentrapayApiClient _apiClient;
        private readonly Action<string> _urlAvailable;
        private readonly Action<decimal, string> _accepted;
        private readonly Action _cancelled;
        private readonly SaleItem[] _splitItems;
        /// <summary>
        /// Set by InitiateTransaction and used by every status check and by Cancel; it stays null
        /// until a request exists.
        /// </summary>
        private string _paymentRequestId;
        /// <summary>
        /// Becomes true on paid, expired or cancelled, or on the first Cancel call.
        /// </summary>
        private bool _finished;

        protected CentrapayPaymentBase(IEftposPrompt prompt,
                                       ISaleManager saleManager,
                                       ILookupService lookupService,
                                       ISystemSettings systemSettings,
                                       ISyncService syncService,
                                       CentrapayApiClient apiClient,
                                       Action<string> urlAvailable,
                                       Action<decimal, string> accepted,
                                       Action cancelled,
                                       SaleItem[] splitItems)
            : base(prompt)
        {
            _saleManager = saleManager;
            _lookupService = lookupService;
            _syncService = syncService;
            _apiClient = apiClient;
            _urlAvailable = urlAvailable;
            _accepted = accepted;
            _cancelled = cancelled;
            _splitItems = splitItems;
        }

        protected abstract Dictionary<string, object?> CreateRequest();

        protected override async Task<bool> InitiateTransaction()
        {
            var response = await _apiClient.CreatePaymentRequest(CreateRequest());
            _paymentRequestId = response.Id;
            _urlAvailable?.Invoke(response.url);
            return true;
        }

        protected override async Task<bool> PollTransaction()
        {
            var response = await _apiClient.CheckStatus(_paymentRequestId);
            // Status is compared in lower case, so "PAID" matches "paid". A null status falls to
            // the default case and counts as not finished, just like "new".
            switch (response.status?.ToLower())
            {
                case "paid":
                    // Set before the callbacks, so a Cancel raised from the callback or the prompt
                    // returns at once.
                    _finished = true;
                    Stop();
                    _accepted?.Invoke(PaidAmount(response), response.Id);
                    return true;
                case "expired":
                case "cancelled":
                    _finished = true;
                    // The prompt shows the status text as the service sent it; _cancelled is
                    // handed to the prompt rather than called here.
                    ShowTemporaryPrompt("Payment " + response.status, _cancelled, 3);
                    return true;
                default:
                    return false;
            }
        }

        /// <summary>
        /// Stops polling and cancels a request that is still open on the service.
        /// </summary>
        public override void Cancel()
        {
            if (_finished) return;
            // Set first, so a second Cancel during or after this one returns immediately.
            _finished = true;
            base.Cancel();
            if (_paymentRequestId != null)
            {
                // The service cancel runs in the background and isn't awaited. Its failure is only
                // logged, and _cancelled below is invoked without waiting for it.
                Task.Run(async () =>
                {
                    try
                    {
                        await _apiClient.CentraPayCancelPaymentRequest(_paymentRequestId);
                    }
                    catch (Exception e)
                    {
                        Logger.Exception("Cancel Payment Request failed", e);
                    }
                });
            }
            _cancelled?.Invoke();
        }

        /// <summary>
        /// What the assets paid, or else the requested value less what remains; cents to dollars.
        /// </summary>
        private static decimal PaidAmount(PaymentResponse response)
        {
            var totals = response.paidBy?.assetTotals;
            // Example: asset totals "500" and "250" give 750 cents. With no asset totals, value
            // "1000" and remainingAmount 250 also give 750. A null amount counts as 0, and text
            // that long.Parse can't read throws.
            long cents = totals != null && totals.Length > 0
                ? totals.Sum(a => long.Parse(a.total?.amount ?? "0"))
                : long.Parse(response.value?.amount ?? "0") - response.remainingAmount;
            return cents.IntToDecimal();
        }

        protected long DecimalToInt(decimal amount) => amount.DecimalToInt();

        /// <summary>
        /// The lines paid for (the split items, else the whole sale), with prices in cents.
        /// </summary>
        protected IEnumerable<Dictionary<string, object>> GetLineItems()
        {
            var sale = _saleManager.Sale;
            // This is an iterator, so the sale and the lookups are read when the result is
            // enumerated, not when the method is called.
            foreach (var item in _splitItems ?? sale.Items)
            {
                var product = _lookupService.LookupProductSafe(item.ProductId);
                var category = product.CategoryId != null ? _lookupService.LookupProductCategorySafe(product.CategoryId.Value) : null;
                // Tax falls back from the product's own rate to its category's rate, and then to
                // the business profile's rate.
                var tax = product.CustomTax ?? category?.CustomTax ?? _syncService.BusinessProfile.Tax;

                var lineItem = new Dictionary<string, object>
                {
                    {"name", product.Name},
                    {"qty", item.Quantity.ToStringTrimTrailingZerosV2()},
                    {"price", item.TotalAmountWithSaleDiscount(sale).DecimalToInt().ToString()},
                    {"tax", tax.ToStringTrimTrailingZerosV2()}
                };

                // The sku key is added only for products that have a code, so no line carries an
                // empty sku.
                if (!string.IsNullOrEmpty(product.Code))
                {
                    lineItem.Add("sku", product.Code);
                }

                yield return lineItem;
            }
        }
    }
}
