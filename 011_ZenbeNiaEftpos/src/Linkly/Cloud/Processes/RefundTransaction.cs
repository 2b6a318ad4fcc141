/*
 * Sends a refund of a given amount under a caller-supplied reference and reports the outcome
 * through prompts. StartTransaction builds an "R" request, leaving cash at 0 and Merchant and
 * ReceiptAutoPrint at their defaults. It sends the request under a new GUID string rather than the
 * inherited Id and passes the reply to HandleResponse. HandleResponse calls the parameterless
 * _accepted callback only on success.
 */
using System;
using System.Threading.Tasks;
using ZenbeNia.Public.AppLogic.Hardware;
using ZenbeNia.Public.AppLogic.SaleManager;
using ZenbeNia.Public.AppLogic.Settings;
using ZenbeNia.Public.AppLogic.UserSession;
using ZenbeNia.Eftpos.Helpers;
using ZenbeNia.Eftpos.Linkly.Cloud.Model.Request;
using ZenbeNia.Eftpos.Linkly.Cloud.Model.Response;
using ZenbeNia.Public.Logic;

namespace ZenbeNia.Eftpos.Linkly.Cloud.Processes
{
    internal class RefundTransaction : IdTransactionBase
    {
        private readonly ISystemSettings _systemSettings;
        private readonly ISaleManager _saleManager;
        private readonly IUserSession _userSession;
        private readonly LinklyCloudApiClient _client;
        private readonly string _reference;
        private readonly decimal _amount;
        /// <summary>
        /// Not readonly, because the success callback clears it after running.
        /// </summary>
        private Action _accepted;

        public RefundTransaction(IEftposPrompt prompt, ISystemSettings systemSettings, ISaleManager saleManager, IUserSession userSession, LinklyCloudSettings settings, LinklyCloudApiClient client, string reference, decimal amount, Action accepted) : base(prompt, systemSettings, settings, client)
        {
            _systemSettings = systemSettings;
            _saleManager = saleManager;
            _userSession = userSession;
            _client = client;
            _reference = reference;
            _amount = amount;
            _accepted = accepted;
        }

        protected override async Task<bool> StartTransaction(string token)
        {
            // Unlike the purchase processes, this path never touches LastTransactionSuccess.
            var request = new Model.Request.TransactionRequest
            {
                Request =
                {
                    PurchaseAmount = _amount.DecimalToAmount(),
                    TxnRef         = _reference,
                    TransactionType      = "R",
                    PurchaseAnalysisData = new PurchaseAnalysisDataRequest()
                    {
                        BasketTotal = SaleCalculator.TotalAmount(_saleManager.Sale).DecimalToAmountString(),
                        OperatorReference = $"{_userSession.StaffId ?? _userSession.AccountId}|{(_userSession.CurrentSession?.FullName ?? _userSession.AccountUserName)}",
                        PosCapabilitesMatrix = "0000"
                    }
                }
            };


            var result = await _client.TransactionAsync(request, Guid.NewGuid().ToString(), token);
            // A null result throws in HandleResponse; unlike PurchaseTransaction, missing analysis
            // data is not checked.
            HandleResponse(result?.Response);

            return true;
        }

        private void HandleResponse(TransactionResponseData response)
        {
            if (response == null) throw new Exception("Response was empty.");

            // On success the prompt shows the refunded purchase amount converted from cents. The
            // callback is passed to both the prompt and ShowTemporaryPrompt but runs _accepted at
            // most once.
            if (response.Success)
            {
                var purchase = response.PurchaseAmount.AmountToDecimal();

                Action callback = () =>
                {
                    _accepted?.Invoke();
                    _accepted = null;
                };

                Action hideCallback = HidePrompt;

                ShowTemporaryPrompt(PromptParameters.Accepted(purchase, hideCallback, callback), callback, _systemSettings.Values.SuccessMessageDuration);
            }
            else
            {
                // The error text is shown untrimmed for FailedMessageDuration.
                ShowTemporaryPrompt(PromptParameters.Error($"{response.ResponseText ?? "Blank Response Text"}"), _systemSettings.Values.FailedMessageDuration);
            }
        }

    }
}
