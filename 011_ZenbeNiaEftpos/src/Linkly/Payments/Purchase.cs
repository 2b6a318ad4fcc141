/*
 * Runs one Linkly purchase as a CloudPaymentBase flow. InitiateTransaction builds the request from
 * the stored amounts, makes a single call to the API client and handles the reply at once.
 * PollTransaction therefore has nothing to wait for and reports completion straight away. On
 * success the accepted callback runs after the success prompt, with the amount taken from the
 * reply.
 */
using System;
using System.Threading.Tasks;
using ZenbeNia.Eftpos.Linkly.Model;
using ZenbeNia.Public.AppLogic.Hardware;
using ZenbeNia.Public.AppLogic.Payments;
using ZenbeNia.Public.AppLogic.Settings;

namespace ZenbeNia.Eftpos.Linkly.Payments;

internal class Purchase : CloudPaymentBase
{
    private readonly LinklyApiClient _apiClient;
    private readonly ISystemSettings _systemSettings;
    private readonly decimal _amount;
    private readonly decimal _cash;
    private readonly Action<decimal> _accepted;

    public Purchase(
        LinklyApiClient apiClient,
        IEftposPrompt prompt,
        ISystemSettings systemSettings,
        decimal amount,
        decimal cash,
        Action<decimal> accepted
    )
        : base(prompt)
    {
        _apiClient = apiClient;
        _systemSettings = systemSettings;
        _amount = amount;
        _cash = cash;
        _accepted = accepted;
    }

    protected override async Task<bool> InitiateTransaction()
    {
        ShowPrompt("Starting");
        var request = new PurchaseRequest();
        request.Request.Amount = AmountHelpers.DecimalToAmount(_amount);
        request.Request.Cash = AmountHelpers.DecimalToAmount(_cash);
        request.Request.Reference = "123456";
        var response = await _apiClient.Purchase(request);
        // A null envelope and a null Response both reach HandleResponse as null and lead to the
        // exception thrown there.
        HandleResponse(response?.Response);
        return true;
    }

    private void HandleResponse(PurchaseResponseData response)
    {
        if (response == null)
        {
            throw new System.Exception("Response was empty.");
        }
        // Example: a reply with Success true and PurchaseAmount 1250 shows "Accepted", then passes
        // AmountToDecimal(1250) to the callback.
        if (response.Success)
        {
            ShowTemporaryPrompt(
                "Accepted",
                () => _accepted.Invoke(AmountHelpers.AmountToDecimal(response.PurchaseAmount)),
                _systemSettings.Values.SuccessMessageDuration
            );
            return;
        }
        // A decline shows the terminal's ResponseText, or a fixed text when it is null, and never
        // calls the accepted callback.
        ShowTemporaryPrompt(
            response.ResponseText ?? "Blank Response Text",
            _systemSettings.Values.FailedMessageDuration
        );
    }

    protected override Task<bool> PollTransaction()
    {
        return Task.FromResult(true);
    }
}
