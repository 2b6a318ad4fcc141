/*
 * Sends a refund for a Centrapay payment request and turns the service's 403 error codes into
 * readable exceptions. Each request carries an external reference that is reused while the same id
 * and amount stay unconfirmed. A repeat after a failed or lost reply can therefore be matched, and
 * a REPEAT_REFERENCE reply counts as success.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Threading.Tasks;
using ZenbeNia.Public.AppLogic.Payments.Centrapay.Model;

namespace ZenbeNia.Public.AppLogic.Payments.Centrapay.Payment
{
    public class CentrapayRefund
    {
        private readonly CentrapayApiClient _centrapayApiClient;

        public CentrapayRefund(CentrapayApiClient centrapayApiClient)
        {
            _centrapayApiClient = centrapayApiClient;
        }

        /// <summary>
        /// The payment request, amount and external reference of the last refund not yet
        /// confirmed. A repeat of that refund sends the same reference, so the service can
        /// recognise it as a duplicate.
        /// </summary>
        private (string Id, decimal Amount, Guid Reference)? _unconfirmed;

        private Dictionary<string, object> RequestForRefund(decimal _amount, string Id)
        {
            // A new reference is drawn only when the id or amount differs from the pending one. A
            // failed 12.50 refund on id A, tried again as 12.50 on A, reuses the Guid; 10.00 on A
            // gets a fresh one.
            if (_unconfirmed?.Id != Id || _unconfirmed?.Amount != _amount)
                _unconfirmed = (Id, _amount, Guid.NewGuid());

            return new Dictionary<string, object>()
            {
                ["value"] = new ValueItem()
                {
                    amount = DecimalToLong(_amount).ToString(),
                    currency = "NZD"
                },
                ["externalRef"] = _unconfirmed.Value.Reference
            };
        }

        /// <summary>
        /// Scaling comes before the cast, and the cast truncates toward zero: 12.345 becomes 1234.5
        /// and then 1234.
        /// </summary>
        protected long DecimalToLong(decimal amount) => (long)(amount * 100);

        public async Task<bool> InitiateRefund(decimal amount, string Id)
        {
            try
            {
                var paymentRequest = await _centrapayApiClient.ProcessRefund(RequestForRefund(amount, Id), Id);
                // Clearing after success means a later identical refund gets a new reference
                // instead of matching this one.
                _unconfirmed = null;
                return true;
            }
            catch (CentrapayApiException e)
            {
                // Only a 403 with a parsed error body is mapped. Any other status, a 403 without
                // ApiError, or a plain Exception from the client propagates with _unconfirmed
                // kept, so the next identical call reuses its reference.
                if (e.StatusCode == HttpStatusCode.Forbidden && e.ErrorResult != null)
                {
                    switch (e.ErrorResult.Message)
                    {
                        case "REPEAT_REFERENCE":
                            _unconfirmed = null;
                            return true;
                        
                        case "NOT_PAID":
                            throw new Exception("The Payment Request has not been paid.");
                       
                        case "INVALID_AMOUNT":
                            throw new Exception("The refund requested is greater than the refundable amount.");
                      
                        case "INACTIVE_ASSET":
                        case "PARTIAL_REFUNDS_NOT_ALLOWED":
                            throw new Exception("Already redeemed");
                        
                        case "REFUND_NOT_SUPPORTED":
                        case "REFUND_WINDOW_EXCEEDED":
                            throw new Exception("Invalid items");
                        
                        default:
                            throw new Exception(e.ErrorResult.Message);
                    }
                }

                throw;
            }
        }
    }
}
