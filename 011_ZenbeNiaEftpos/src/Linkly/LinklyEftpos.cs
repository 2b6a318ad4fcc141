/*
 * Connects the Linkly terminal to the app's EFTPOS contract. The constructor wraps the app
 * settings in a single LinklySettings instance and shares it with the API client and the configure
 * controller. Settings saved through the controller are therefore what the client reads on its
 * next request. Purchase hands the amounts to a Purchase flow and wraps the decimal amount that
 * flow reports in an EftposAmount for the caller. Cash out is offered only together with a
 * purchase.
 */
using System;
using ZenbeNia.Eftpos.Linkly.Payments;
using ZenbeNia.Public.AppLogic.Hardware;
using ZenbeNia.Public.AppLogic.Hardware.EftposContracts;
using ZenbeNia.Public.AppLogic.Platform;
using ZenbeNia.Public.AppLogic.Settings;

namespace ZenbeNia.Eftpos.Linkly;

public class LinklyEftpos : EftposBase
{
    private readonly ISystemSettings _systemSettings;
    private readonly LinklySettings _linklySettings;
    private readonly LinklyApiClient _apiClient;

    public LinklyEftpos(IEftposPrompt prompt, ISettings settings, ISystemSettings systemSettings)
        : base(prompt)
    {
        _linklySettings = new LinklySettings(settings);
        _apiClient = new LinklyApiClient(_linklySettings);
        _systemSettings = systemSettings;
    }

    public override bool RequiresPrinter => false;
    public override bool AllowsCashOut => true;
    public override bool AllowsCashOutWithoutPurchase => false;
    public override string Name => "Linkly";
    public override bool CheckLastTransactionResultRequired => false;
    public override bool HasConfigController => true;

    public override void CheckLastTransactionResult(Action<EftposAmount> accepted)
    {
        throw new NotImplementedException();
    }

    public override bool ConfigIsValid()
    {
        return true;
    }

    public override EftposConfigureController CreateConfigureController(
        IViewService viewService,
        IMessageBox messageBox
    )
    {
        return new LinklyConfigureController(_linklySettings, viewService, messageBox);
    }

    public override void Purchase(decimal amount, decimal cash, Action<EftposAmount> accepted)
    {
        // The amount passed on is the one in the terminal's reply, not the amount that was
        // requested.
        new Purchase(_apiClient, EftposPrompt, _systemSettings, amount, cash, a => accepted(new EftposAmount(a))).Start();
    }

    public override void Refund(decimal amount, Action accepted)
    {
        throw new NotImplementedException();
    }
}
