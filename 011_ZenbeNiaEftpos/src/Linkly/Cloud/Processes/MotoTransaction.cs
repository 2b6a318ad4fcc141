/*
 * Runs a purchase that carries a card number and expiry given by the caller. It reuses
 * PurchaseTransaction, passing zero cash to its constructor, and overrides only StartTransaction.
 * That method builds the request with the card fields set through their internal setters, then
 * hands the reply to the inherited HandleResponse. The fields are copied here because the base
 * class keeps its own copies private.
 */
using ZenbeNia.Public.AppLogic.Hardware;
using ZenbeNia.Public.AppLogic.Hardware.EftposContracts;
using ZenbeNia.Public.AppLogic.SaleManager;
using ZenbeNia.Public.AppLogic.Settings;
using ZenbeNia.Public.AppLogic.UserSession;
using ZenbeNia.Eftpos.Helpers;
using ZenbeNia.Eftpos.Linkly.Cloud.Model.Request;
using System;
using System.Threading.Tasks;
using ZenbeNia.Public.Logic;

namespace ZenbeNia.Eftpos.Linkly.Cloud.Processes
{
    internal class MotoTransaction : PurchaseTransaction
    {
        private readonly ISaleManager _saleManager;
        private readonly IUserSession _userSession;
        private readonly LinklyCloudSettings _settings;
        private readonly LinklyCloudApiClient _client;
        private readonly decimal _amount;
        private readonly string _cardNumber;
        private readonly string _cardExpiry;

        public MotoTransaction(IEftposPrompt prompt, ISystemSettings systemSettings, ISaleManager saleManager, IUserSession userSession, LinklyCloudSettings settings, LinklyCloudApiClient client, decimal amount, Action<EftposAmount> accepted, string cardNumber, string cardExpiry)
            : base(prompt, systemSettings, saleManager, userSession, settings, client, amount, 0, accepted)
        {
            _saleManager = saleManager;
            _userSession = userSession;
            _settings = settings;
            _client = client;
            _amount = amount;
            _cardNumber = cardNumber;
            _cardExpiry = cardExpiry;
        }

        protected override async Task<bool> StartTransaction(string token)
        {
            // Cleared first, so any exception thrown below leaves it false, including
            // HandleResponse rejecting a null reply. It is set back to true only after the call
            // and the handling both finish.
            _settings.LastTransactionSuccess = false;

            // Matches the purchase request except that cash is fixed at zero. OperatorReference
            // joins StaffId (or AccountId) and the session's FullName (or AccountUserName) with a
            // pipe, giving "A7|kiosk" when there is no staff id or session.
            var request = new TransactionRequest()
            {
                Request =
                {
                    // Transaction Type
                    TransactionType = "P",
                    // Purchase amount in cents (min 1 cent).
                    PurchaseAmount       = AmountHelpers.DecimalToAmount(_amount),
                    // Cash Out in cents (no cash out so set amount to 0).
                    CashAmount           = AmountHelpers.DecimalToAmount(0),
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

            // Set after the initializer because these setters are internal; the PanSource code is
            // sent as is.
            request.Request.PanSource = "1";
            request.Request.DateExpiry = _cardExpiry;
            request.Request.Pan = _cardNumber;

            // Show transaction screen...
            _client.Connect += () =>
            {
                ShowPrompt(PromptParameters.Spinner("Waiting For Response", 0));
            };

            //Send Transaction request 
            var result = await _client.TransactionAsync(request, Id, token);
            // A null result reaches HandleResponse as null and throws there.
            HandleResponse(result?.Response);

            _settings.LastTransactionSuccess = true;
            return true;
        }
    }
}
