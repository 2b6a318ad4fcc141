/*
 * Sends Centrapay payment, connection, refund, cancellation and status calls through the injected
 * API functions. Each call passes the user session current at that moment. Every call method
 * follows the same path: await the API call, pass the wrapped response to
 * EnsureSuccessfulCentrapayResponse, then return the unwrapped Response.
 * EnsureSuccessfulCentrapayResponse throws unless the code is 200. Ids of created payment requests
 * and connections are logged only after that check passes.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Threading.Tasks;
using ZenbeNia.Public.AppLogic.Api;
using ZenbeNia.Public.AppLogic.Logging;
using ZenbeNia.Public.AppLogic.Payments.Centrapay.Model;
using ZenbeNia.Public.AppLogic.UserSession;

#nullable enable

namespace ZenbeNia.Public.AppLogic.Payments.Centrapay
{
    public class CentrapayApiClient
    {
        private readonly IApiFunctionsAsync _apiFunctionsAsync;
        private readonly IUserSession _userSession;
        private readonly ILogger _logger = LogManager.Get<CentrapayApiClient>();

        public CentrapayApiClient(IApiFunctionsAsync apiFunctionsAsync, IUserSession userSession)
        {
            _apiFunctionsAsync = apiFunctionsAsync;
            _userSession = userSession;
        }

        internal async Task<PaymentResponse> CreatePaymentRequest(Dictionary<string, object?> request)
        {
            // The session is read from _userSession on every call rather than stored, so a session
            // change between calls is picked up.
            var response = await _apiFunctionsAsync.CentraPayCreatePaymentRequest(_userSession.CurrentSession, request);
            
            EnsureSuccessfulCentrapayResponse(response);
            
            // Logging comes after the check, so Response.Id is only read for a 200 reply.
            _logger.Info("Payment Request Id : " + response.Response.Id);
            
            return response.Response;
        }

        internal async Task<PaymentResponse> ProcessRefund(Dictionary<string, object?> request, string id)
        {
            // The payment request id goes as its own argument beside the body; CentrapayRefund
            // passes the same Id it used to build the body.
            var response = await _apiFunctionsAsync.CentraPayRefundRequest(_userSession.CurrentSession, request, id);
            
            EnsureSuccessfulCentrapayResponse(response);
            
            return response.Response;
        }

        internal async Task<CentrapayOpenConnectionResponse> CentraPayOpenConnection(Dictionary<string, object?> request)
        {
            var response =  await _apiFunctionsAsync.CentraPayOpenConnection(_userSession.CurrentSession, request);
            
            EnsureSuccessfulCentrapayResponse(response);
            
            _logger.Info("Connection Id : " + response.Response.Id);

            return response.Response;
        }
        internal async Task<CentraPay_PayPaymentResponse> CentraPay_PayPaymentRequest(Dictionary<string, object?> request)
        {
            var response =   await _apiFunctionsAsync.CentraPay_PayPaymentRequest(_userSession.CurrentSession, request);
            
            EnsureSuccessfulCentrapayResponse(response);

            return response.Response;
        }

        /// <summary>
        /// Cancellation sends only the payment request id, with no request body.
        /// </summary>
        internal async Task<CentrapayCancelPaymentResponse> CentraPayCancelPaymentRequest(string paymentRequestId)
        {
            var response = await _apiFunctionsAsync
                                 .CentraPayCancelPaymentRequest(_userSession.CurrentSession, paymentRequestId);
            
            EnsureSuccessfulCentrapayResponse(response);

            return response.Response;
        }

        internal async Task<PaymentResponse> CheckStatus(string id)
        {
            var response = await _apiFunctionsAsync.CentraPayCheckPaymentStatus(_userSession.CurrentSession, id);
            
            EnsureSuccessfulCentrapayResponse(response);
            
            return response.Response;
        }

        /// <summary>
        /// Only 200 counts as success. Any other non-zero code, 201 and 204 included, falls to the
        /// default branch and throws.
        /// </summary>
        private void EnsureSuccessfulCentrapayResponse(WrappedResponseBase response)
        {
            switch (response.ResponseCode)
            {
                // Code 0 raises a plain Exception, not CentrapayApiException, so catch blocks
                // keyed on that type, such as the one in CentrapayRefund, let it pass through.
                case 0:
                    throw new Exception("Received invalid status code (0)");
                
                case 200:
                    _logger.Info("Received successful status code");
                    break;
                
                default:
                {
                    // The parsed ApiError is attached only when present. CentrapayRefund maps
                    // error messages only when it is non-null and rethrows otherwise.
                    if (response.ResponseApiError != null)
                    {
                        // The integer code is cast straight to HttpStatusCode, so a code with no
                        // named member still converts; 499 stays 499.
                        throw new CentrapayApiException(response.ResponseErrorMessage, response.ResponseApiError, (HttpStatusCode)response.ResponseCode);
                    }

                    throw new CentrapayApiException(response.ResponseErrorMessage, (HttpStatusCode)response.ResponseCode);
                }
            }
        }
    }
}
