/*
 * Runs one Spice purchase, optionally with cash out, and reports the accepted amount through the
 * callback. Before sending, it stores a fresh reference id, the amount and a recovery flag in
 * SpiceSettings. If the app closes mid-transaction, SpiceCheckLastResult can later query that same
 * purchase. If sending fails on the connection, CheckPurchase is queried with the reference id. If
 * the terminal asks for a signature, the slip is printed and the purchase is checked again, with a
 * manual accept or decline if the operator cancels. Once the outcome is known, the flag is
 * cleared, the result is shown briefly and receipts are printed.
 */
using ZenbeNia.Eftpos.Helpers;
using ZenbeNia.Eftpos.Spice.Model;
using ZenbeNia.Public.AppLogic.Hardware;
using ZenbeNia.Public.AppLogic.Hardware.EftposContracts;
using ZenbeNia.Public.AppLogic.Hardware.Printing;
using ZenbeNia.Public.AppLogic.Platform;
using ZenbeNia.Public.AppLogic.Settings;
using System;
using System.Net.Http;
using System.Threading.Tasks;

namespace ZenbeNia.Eftpos.Spice.Payments
{
    internal class SpicePurchase : SpicePaymentBase
    {
        #region Fields

        private readonly ISystemSettings _systemSettings;

        private SpiceSettings _spiceSettings;

        /// <summary>
        /// Kept in decimal form and converted with DecimalToAmount both for the request and for the
        /// stored LastPurchaseAmount.
        /// </summary>
        private decimal _amount;
        private readonly decimal _cash;
        private Action<EftposAmount> _accepted;

        private SpiceApiClient _client;

        #endregion

        public SpicePurchase(
            IEftposPrompt prompt,
            ISystemSettings systemSettings,
            IPrinterManager printerManager,
            IMessageBox messageBox,
            SpiceSettings spiceSettings,
            decimal amount,
            decimal cash,
            Action<EftposAmount> accepted)
            : base(prompt, printerManager, messageBox, spiceSettings)
        {
            _systemSettings = systemSettings;
            _spiceSettings = spiceSettings;
            _amount = amount;
            _cash = cash;
            _accepted = accepted;

            _client = new SpiceApiClient(_spiceSettings, _systemSettings);
        }

        protected override async Task<bool> InitiateSpiceTransaction()
        {
            // Send purchase request
            var referenceId = Guid.NewGuid().ToString();
            // The reference id is persisted before anything is sent, so a later recovery check can
            // look up this exact purchase.
            _spiceSettings.LastRefId = referenceId;
            // Set before any network call, so the flag stays set if the process ends before an
            // outcome is recorded.
            _spiceSettings.CheckLastTransactionResultRequired = true;
            _spiceSettings.LastPurchaseAmount = _amount.DecimalToAmount();

            // Tip and surcharge are always sent as zero, and promptForCashout is false, so only
            // the cash amount passed in is requested.
            var request = new StartPurchaseRequest
            {
                posRefId = referenceId,
                purchaseAmount = _amount.DecimalToAmount(),
                tipAmount = 0,
                surchargeAmount = 0,
                cashoutAmount = _cash.DecimalToAmount(),
                promptForCashout = false
            };

            // Messy but:  Spice seems to generate a timeout - we then have an ongoing request
            // We need to check the lastPurchase if this happens.

            var response = await StartTransaction(() =>
            {
                return _client.Purchase(request);
            });

            // A null response means StartTransaction saw a connection drop; the purchase may still
            // be running, so it is looked up by reference id until a call succeeds.
            if (response == null)
            {
                response = await RetryTransaction(() =>
               {
                   return _client.CheckPurchase(referenceId);
               });
            }

            // The slip to sign is printed for the customer, then the purchase is queried again for
            // its final result.
            if (response.SignatureRequired != null)
            {
                ShowPrompt("Awaiting Signature");
                Print(response.SignatureRequired.receiptToSign);

                var cancelled = false;
                response = await Retryable(
                    () =>
                    {
                        return _client.CheckPurchase(referenceId);
                    },
                    () =>
                    {
                        cancelled = true;
                    });

                if (cancelled)
                {
                    // The manual path accepts the originally requested _amount, not a
                    // host-reported one; both choices clear the recovery flag, and nothing is
                    // printed.
                    ShowManualAcceptDecline(() =>
                    {
                        _accepted?.Invoke(new EftposAmount(_amount));
                        _spiceSettings.CheckLastTransactionResultRequired = false;
                    }, () =>
                    {
                        _spiceSettings.CheckLastTransactionResultRequired = false;
                    });
                    return true;
                }
            }

            // Cleared here because a definite response is now in hand, whether it is a success or
            // a failure.
            _spiceSettings.CheckLastTransactionResultRequired = false;

            if (response.Response != null && response.Response.Success)
            {
                ShowTemporaryPrompt("Accepted", () =>
                {
                    // Reports the amount the host returned in its response rather than the amount
                    // that was requested.
                    _accepted?.Invoke(new EftposAmount(response.Response.PurchaseAmount.AmountToDecimal()));
                }, 2);
            }
            else
            {
                // The error text prefers the host response text, then the error detail, then a
                // fixed fallback.
                var errText = response?.Response?.HostResponseText ?? response?.Response?.ErrorDetail ?? "Failed To Get Error";
                ShowTemporaryPrompt(errText, 2);
            }

            // Receipts are printed for declines as well; a missing response yields null texts,
            // which Print skips.
            PrintReceipt(response?.Response?.CustomerReceipt, response?.Response?.MerchantReceipt);

            return true;
        }
    }
}
