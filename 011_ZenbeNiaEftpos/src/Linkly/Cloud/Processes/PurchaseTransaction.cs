/*
 * Sends a card purchase with optional cash out, then turns the reply into an EftposAmount for the
 * caller. StartTransaction builds the request from the amounts, sale and user session, shows a
 * spinner when the client raises Connect, awaits TransactionAsync and passes the reply to
 * HandleResponse. HandleResponse is protected so MotoTransaction can reuse it. It shows either an
 * error prompt or an accepted prompt whose callback hands the amounts to _accepted once.
 */
using System;
using System.Threading.Tasks;
using ZenbeNia.Public.AppLogic.Hardware;
using ZenbeNia.Public.AppLogic.Hardware.EftposContracts;
using ZenbeNia.Public.AppLogic.SaleManager;
using ZenbeNia.Public.AppLogic.Settings;
using ZenbeNia.Public.AppLogic.UserSession;
using ZenbeNia.Eftpos.Helpers;
using ZenbeNia.Eftpos.Linkly.Cloud.Model.Request;
using ZenbeNia.Eftpos.Linkly.Cloud.Model.Response;
using ZenbeNia.Public.Logic;

namespace ZenbeNia.Eftpos.Linkly.Cloud.Processes
{
    internal class PurchaseTransaction : IdTransactionBase
    {
        private readonly ISystemSettings _systemSettings;
        private readonly ISaleManager _saleManager;
        private readonly IUserSession _userSession;
        private readonly LinklyCloudSettings _settings;
        private readonly LinklyCloudApiClient _client;
        private readonly decimal _amount;
        private readonly decimal _cash;
        /// <summary>
        /// Not readonly, because the accepted callback nulls it after the first invocation.
        /// </summary>
        private Action<EftposAmount> _accepted;

        public PurchaseTransaction(IEftposPrompt prompt, ISystemSettings systemSettings, ISaleManager saleManager, IUserSession userSession, LinklyCloudSettings settings, LinklyCloudApiClient client, decimal amount, decimal cash, Action<EftposAmount> accepted) : base(prompt, systemSettings, settings, client)
        {
            _systemSettings = systemSettings;
            _saleManager = saleManager;
            _userSession = userSession;
            _settings = settings;
            _client = client;
            _amount = amount;
            _cash = cash;
            _accepted = accepted;
        }

        protected override async Task<bool> StartTransaction(string token)
        {
            // Reset before sending, so a thrown exception leaves the last result marked
            // unsuccessful.
            _settings.LastTransactionSuccess = false;

            // TxnRef is local time formatted as a 15-digit string, from two-digit year down to
            // milliseconds. BasketTotal comes from the whole sale, separately from the amount
            // being charged here.
            var request = new TransactionRequest()
            {
                Request =
                {
                    // Transaction Type
                    TransactionType = "P",
                    // Purchase amount in cents (min 1 cent).
                    PurchaseAmount       = AmountHelpers.DecimalToAmount(_amount),
                    // Cash Out in cents.
                    CashAmount           = AmountHelpers.DecimalToAmount(_cash),
                    // Transaction reference
                    TxnRef      = DateTime.Now.ToString("yyMMddHHmmssfff"),
                    PurchaseAnalysisData = new PurchaseAnalysisDataRequest()
                    {
                        BasketTotal = SaleCalculator.TotalAmount(_saleManager.Sale).DecimalToAmountString(),
                        OperatorReference = $"{_userSession.StaffId ?? _userSession.AccountId}|{(_userSession.CurrentSession?.FullName ?? _userSession.AccountUserName)}",
                        PosCapabilitesMatrix = "0000"
                    }
                }
            };

            // Show transaction screen...
            _client.Connect += () =>
            {
                // Runs each time the client raises Connect, showing a spinner with no time limit.
                ShowPrompt(PromptParameters.Spinner("Waiting For Response",0));
            };

            //Send Transaction request 
            var result = await _client.TransactionAsync(request, Id, token);
            HandleResponse(result?.Response);

            _settings.LastTransactionSuccess = true;
            return true;
        }

        protected void HandleResponse(TransactionResponseData response)
        {
            // A missing reply or missing analysis data is treated as an error and thrown to the
            // caller rather than shown.
            if (response == null) throw new Exception("Response was empty.");
            if (response.AnalysisData == null) throw new Exception("Response analysis data was empty.");

            // On a decline, the trimmed error text is shown for FailedMessageDuration and
            // _accepted is never called.
            if (!response.Success)
            {
                ShowTemporaryPrompt(PromptParameters.Error($"{response.ResponseText ?? "Blank Response Text"}".Trim()), _systemSettings.Values.FailedMessageDuration);
                return;
            }

            var purchase = response.PurchaseAmount.AmountToDecimal();
            var cashOut = response.CashAmount.AmountToDecimal();
            var tip = response.TipAmount.AmountToDecimal();

            var surcharge = 0m;
            // Surcharge arrives as cent text; anything that fails int parsing counts as no
            // surcharge.
            if (!string.IsNullOrEmpty(response.AnalysisData.Surcharge) && int.TryParse(response.AnalysisData.Surcharge, out var surval))
            {
                surcharge = surval.AmountToDecimal();
            }

            // Purchase 1000, cash 2000, surcharge "25" and tip 150 give 10.00 + 20.00 + 0.25 +
            // 1.50 = 31.75.
            var total = purchase + cashOut + surcharge + tip;

            var eftposAmount = new EftposAmount(total, cashOut, surcharge, tip, response.TransactionRef);

            // The same callback goes to the prompt and to ShowTemporaryPrompt. Nulling _accepted
            // after the first run means it receives the amount at most once.
            Action callback = () =>
            {
                _accepted?.Invoke(eftposAmount);
                _accepted = null;
            };

            Action hideCallback = HidePrompt;

            // The prompt displays only the purchase part, not the total.
            ShowTemporaryPrompt(PromptParameters.Accepted(purchase, hideCallback, callback), callback, _systemSettings.Values.SuccessMessageDuration);
        }
    }
}
