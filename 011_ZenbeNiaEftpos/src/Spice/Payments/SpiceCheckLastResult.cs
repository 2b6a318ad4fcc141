using ZenbeNia.Eftpos.Helpers;
using ZenbeNia.Eftpos.Spice.Model;
using ZenbeNia.Public.AppLogic.Hardware;
using ZenbeNia.Public.AppLogic.Hardware.EftposContracts;
using ZenbeNia.Public.AppLogic.Hardware.Printing;
using ZenbeNia.Public.AppLogic.Platform;
using ZenbeNia.Public.AppLogic.Settings;
using System;
using System.Threading.Tasks;

namespace ZenbeNia.Eftpos.Spice.Payments
{
    /// <summary>
    /// Recovers the outcome of an interrupted purchase by querying the server with the stored
    /// LastRefId.
    /// </summary>
    internal class SpiceCheckLastResult : SpicePaymentBase
    {
        private ISystemSettings _systemSettings;
        private SpiceSettings _spiceSettings;

        private Action<EftposAmount> _accepted;

        private SpiceApiClient _client;

        public SpiceCheckLastResult(
            IEftposPrompt eftposPrompt,
            ISystemSettings systemSettings,
            IPrinterManager printerManager,
            IMessageBox messageBox,
            SpiceSettings spiceSettings,
            Action<EftposAmount> accepted)
            : base(eftposPrompt, printerManager, messageBox, spiceSettings)
        {
            _systemSettings = systemSettings;
            _spiceSettings = spiceSettings;

            _accepted = accepted;

            _client = new SpiceApiClient(_spiceSettings, _systemSettings);
        }

        protected override async Task<bool> InitiateSpiceTransaction()
        {
            var cancelled = false;

            // Check for last result is different to the other callbacks as the operator has no means of performing
            // the eftpos based tasks in a manual way.

            var result = await Retryable(
                async () =>
                {
                    // Looks up the sale by the reference saved before it was sent, so the query
                    // fails to match if no purchase ever stored one.
                    return await _client.CheckPurchase(_spiceSettings.LastRefId);
                },
                () =>
                {
                    cancelled = true;
                });

            // The operator gave up retrying or the result had no data, so they decide the outcome;
            // the recovery flag is cleared only after their choice, keeping it set if the app closes first.
            if (cancelled || result?.Response == null)
            {
                ShowManualAcceptDecline(() =>
                {
                    // Uses the stored amount because no server response was received.
                    _accepted?.Invoke(new EftposAmount(_spiceSettings.LastPurchaseAmount.AmountToDecimal()));
                    _spiceSettings.CheckLastTransactionResultRequired = false;
                }, () =>
                {
                    _spiceSettings.CheckLastTransactionResultRequired = false;
                });
                return true;
            }

            // A declined or failed result gives no callback and prints nothing, but still clears
            // the flag below.
            if (result.Response.Success)
            {
                _accepted?.Invoke(new EftposAmount(result.Response.PurchaseAmount.AmountToDecimal()));
                PrintReceipt(result.Response.CustomerReceipt, result.Response.MerchantReceipt);
            }

            _spiceSettings.CheckLastTransactionResultRequired = false;
            Stop();

            return true;
        }
    }
}
