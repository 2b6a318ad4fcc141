/*
 * Runs Verifone VCloud purchases and refunds, and the recovery of an interrupted purchase, as
 * prompt-driven processes on PollingEftposProcessBase. Each subclass sends one request in
 * InitiateTransaction and passes the reply to a shared handler in VCloudPaymentBase. That handler
 * either prints the receipt and reports the accepted amount, or shows an error with Retry and
 * Cancel. PollTransaction does no polling and returns true at once. A purchase stores its request
 * and sets CheckLastTransactionResultRequired before sending, and the handlers clear the flag once
 * a reply is parsed, so a purchase that throws leaves the stored request for
 * VCloudCheckLastTransactionResult to resend.
 */
using System;
using System.Threading.Tasks;
using ZenbeNia.Eftpos.Verifone.Vcloud.Model;
using ZenbeNia.Public.AppLogic.Hardware;
using ZenbeNia.Public.AppLogic.Hardware.EftposContracts;
using ZenbeNia.Public.AppLogic.Logging;
using ZenbeNia.Public.AppLogic.Payments;
using ZenbeNia.Public.AppLogic.Settings;

namespace ZenbeNia.Eftpos.Verifone.Vcloud.Payments
{
    /// <summary>
    /// Resends the stored last purchase request unchanged, including its reference id, and treats
    /// the reply like a fresh purchase result.
    /// </summary>
    class VCloudCheckLastTransactionResult : VCloudPaymentBase
    {
        private readonly VCloudSettings _settings;
        private readonly VCloudApiClient _apiClient;
        public VCloudCheckLastTransactionResult(IEftposPrompt prompt, ISystemSettings systemSettings, VCloudSettings settings, VCloudApiClient apiClient, Action<EftposAmount> accepted, Action<string> printReceipt) : base(settings, prompt, accepted, printReceipt, systemSettings)
        {
            _settings = settings;
            _apiClient = apiClient;
        }

        protected override async Task<bool> InitiateTransaction()
        {
            try
            {
                var result = await _apiClient.Purchase(_settings.LastPurchaseRequest);
                HandlePurchaseResult(result);
            }
            catch (Exception e)
            {
                // Network and HTTP failures land here; CheckLastTransactionResultRequired keeps
                // its value because only the result handlers clear it.
                ShowPrompt(new PromptParameters
                {
                    Title = "Error",
                    SubTitle = e.Message,
                    Button1 = "Retry",
                    Button1CallBack = Retry,
                    Button2 = "Cancel",
                    Button2CallBack = Stop
                });
            }

            // Returns true on every path, including after an exception whose error prompt has
            // already been shown.
            return true;
        }

        protected override Task<bool> PollTransaction()
        {
            return Task.FromResult(true);
        }

        /// <summary>
        /// With no stored request there is nothing to resend: the flag is cleared and the process
        /// is never started, so neither a prompt nor the accepted callback runs.
        /// </summary>
        public override void Start()
        {
            if (_settings.LastPurchaseRequest == null)
            {
                _settings.CheckLastTransactionResultRequired = false;
                return;
            }

            ShowPrompt("Reconnecting");

            base.Start();
        }
    }

    /// <summary>
    /// Holds the callbacks and settings shared by the VCloud processes and turns a parsed reply
    /// into either an error prompt or an accepted outcome.
    /// </summary>
    abstract class VCloudPaymentBase : PollingEftposProcessBase
    {
        private readonly VCloudSettings _settings;
        private readonly Action<EftposAmount> _accepted;
        private readonly Action<string> _printReceipt;
        private readonly ISystemSettings _systemSettings;

        protected VCloudPaymentBase(VCloudSettings settings, IEftposPrompt prompt, Action<EftposAmount> accepted, Action<string> printReceipt, ISystemSettings systemSettings)
           : base(prompt)
        {
            _settings = settings;
            _accepted = accepted;
            _printReceipt = printReceipt;
            _systemSettings = systemSettings;
        }

        protected void HandlePurchaseResult(PurchaseRefundResponse result)
        {
            // Any Result other than exactly "SUCCESS", including null, is treated as an error, and
            // its FinalMessage becomes the prompt subtitle.
            if (result.Result != "SUCCESS")
            {
                ShowPrompt(new PromptParameters
                {
                    Title = "Error",
                    SubTitle = result.FinalMessage,
                    Button1 = "Retry",
                    Button1CallBack = Retry,
                    Button2 = "Cancel",
                    Button2CallBack = Stop
                });
            }
            else
            {
                // The receipt is printed before the Accepted prompt appears, and the accepted
                // callback is not called directly but handed to ShowTemporaryPrompt along with
                // SuccessMessageDuration.
                _printReceipt(result.Receipt);
                // Missing total, cash or surcharge amounts become 0; a reply with total 30, cash
                // 10 and no surcharge reports EftposAmount(30, 10, 0, 0, "").
                ShowTemporaryPrompt(
                    "Accepted",
                    () => _accepted(new EftposAmount(result.TotalAmount.GetValueOrDefault(), result.CashAmount.GetValueOrDefault(), result.SurchargeAmount.GetValueOrDefault(), 0, ""))
                    , _systemSettings.Values.SuccessMessageDuration);
            }
            // Cleared after both success and error replies; an exception thrown before a reply is
            // handled skips this and leaves a later check pending.
            _settings.CheckLastTransactionResultRequired = false;
        }

        protected void HandleRefundResult(PurchaseRefundResponse result)
        {
            if (result.Result != "SUCCESS")
            {
                ShowPrompt(new PromptParameters
                {
                    Title = "Error",
                    SubTitle = result.FinalMessage,
                    Button1 = "Retry",
                    Button1CallBack = Retry,
                    Button2 = "Cancel",
                    Button2CallBack = Stop
                });
            }
            else
            {
                _printReceipt(result.Receipt);
                // The reply's RefundAmount is divided by 100 the same way the request was scaled,
                // so 1250 reports 12.50, and a missing value reports 0.
                ShowTemporaryPrompt(
                    "Accepted",
                    () => _accepted(new EftposAmount(result.RefundAmount.GetValueOrDefault() / 100))
                    , _systemSettings.Values.SuccessMessageDuration);
            }
            _settings.CheckLastTransactionResultRequired = false;
        }
    }

    class VCloudPurchase : VCloudPaymentBase
    {
        private readonly VCloudSettings _settings;
        private readonly VCloudApiClient _apiClient;
        private readonly decimal _amount;
        private readonly decimal _cash;
        private readonly string _referenceId;

        public VCloudPurchase(VCloudSettings settings, VCloudApiClient apiClient, IEftposPrompt prompt, ISystemSettings systemSettings, decimal amount, decimal cash, Action<EftposAmount> accepted, Action<string> printReceipt)
           : base(settings, prompt, accepted, printReceipt, systemSettings)
        {
            _settings = settings;
            _apiClient = apiClient;
            _amount = amount;
            _cash = cash;
            // Generated once per instance, so every InitiateTransaction call on this object sends
            // the same reference id.
            _referenceId = Guid.NewGuid().ToString();
        }

        protected override async Task<bool> InitiateTransaction()
        {
            try
            {
                // Cash-out is added into the total: amount 20 with cash 10 sends TotalAmount 30
                // and CashAmount 10, while cash 0 sends CashAmount null.
                var request = new PurchaseRequest()
                {
                    TotalAmount = _amount + _cash,
                    CashAmount = _cash == 0 ? (decimal?)null : _cash,
                    Reference = _referenceId,
                    PrintsReceipt = _settings.PrintOnReceiptPrinter
                };
                // Stored before sending so that, if the call throws,
                // VCloudCheckLastTransactionResult can resend this exact request with its
                // reference id.
                _settings.LastPurchaseRequest = request;

                var result = await _apiClient.Purchase(request);
                HandlePurchaseResult(result);
            }
            catch (Exception e)
            {
                ShowPrompt(new PromptParameters
                {
                    Title = "Error",
                    SubTitle = e.Message,
                    Button1 = "Retry",
                    Button1CallBack = Retry,
                    Button2 = "Cancel",
                    Button2CallBack = Stop
                });
            }
            return true;
        }

        protected override Task<bool> PollTransaction()
        {
            return Task.FromResult(true);
        }

        public override void Start()
        {
            // Set before the request goes out and cleared only by the result handlers, so an
            // interrupted purchase shows up through CheckLastTransactionResultRequired.
            _settings.CheckLastTransactionResultRequired = true;
            ShowPrompt("Processing");

            base.Start();
        }
    }

    /// <summary>
    /// Sends a refund without storing the request or setting CheckLastTransactionResultRequired, so
    /// the last-transaction check never resends a refund.
    /// </summary>
    class VCloudRefund : VCloudPaymentBase
    {
        private readonly VCloudSettings _settings;
        private readonly VCloudApiClient _apiClient;
        private readonly decimal _amount;
        private readonly string _referenceId;

        public VCloudRefund(
                VCloudSettings settings, VCloudApiClient apiClient, 
                IEftposPrompt prompt, ISystemSettings systemSettings, 
                decimal amount, Action<EftposAmount> accepted, Action<string> printReceipt)
           : base(settings, prompt, accepted, printReceipt, systemSettings)
        {
            _settings = settings;
            _apiClient = apiClient;
            _amount = amount;
            _referenceId = Guid.NewGuid().ToString();
        }

        protected override async Task<bool> InitiateTransaction()
        {
            try
            {
                // The amount is multiplied by 100 before sending, so 12.50 goes out as 1250.
                var request = new RefundRequest
                {
                    RefundAmount = _amount * 100,
                    Reference = _referenceId,
                    PrintsReceipt = _settings.PrintOnReceiptPrinter
                };

                var result = await _apiClient.Refund(request);
                HandleRefundResult(result);
            }
            catch (Exception e)
            {
                ShowPrompt(new PromptParameters
                {
                    Title = "Error",
                    SubTitle = e.Message,
                    Button1 = "Retry",
                    Button1CallBack = Retry,
                    Button2 = "Cancel",
                    Button2CallBack = Stop
                });
            }
            return true;
        }

        protected override Task<bool> PollTransaction()
        {
            return Task.FromResult(true);
        }

        public override void Start()
        {
            ShowPrompt("Processing");

            base.Start();
        }
    }
}
