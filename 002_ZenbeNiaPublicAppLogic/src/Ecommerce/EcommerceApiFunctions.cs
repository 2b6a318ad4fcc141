/*
 * Wraps the ecommerce web API calls for the signed-in profile: syncing, listing orders, changing
 * an order's state and setting a product's wait time. Each call builds a URI from the system
 * settings and the session's account ID and profile access key, then sends a GET through a new
 * client from the factory. Sync, UpdateStateAsync and GetOrdersAsync first run CheckProfileAccess,
 * so they throw before any request when the session lacks those values.
 */
using ZenbeNia.Public.AppLogic.Api;
using ZenbeNia.Public.AppLogic.Logging;
using ZenbeNia.Public.AppLogic.Settings;
using ZenbeNia.Public.AppLogic.UserSession;
using ZenbeNia.Public.Model;
using ZenbeNia.Public.Model.Ecommerce;
using System.Threading.Tasks;
using System;

namespace ZenbeNia.Public.AppLogic.Ecommerce;

public class EcommerceApiFunctions(IApiClientFactory apiClientFactory, IUserSession userSession, ISettings settings, ISystemSettings systemSettings) : IEcommerceApiFunctions
{
    private readonly IApiClientFactory _apiClientFactory = apiClientFactory;
    private readonly IUserSession _userSession = userSession;
    private readonly ISettings _settings = settings;
    private readonly ISystemSettings _systemSettings = systemSettings;
    private readonly ILogger _log = LogManager.Get<EcommerceApiFunctions>();

    public EcommerceSyncResult2 Sync()
    {
        CheckProfileAccess();

        // The doubled braces in the interpolated string come out as literal {0}, {1} placeholders,
        // and the values for them are passed as the following arguments.
        var uri = EnvironmentHelper.BuildApiUri(_systemSettings,
            $"Ecommerce/Sync2?account={{0}}&profile_key={{1}}", _userSession.AccountId, _userSession.ProfileAccessKey);

        var client = _apiClientFactory.CreateClient();
        return client.Get<EcommerceSyncResult2>(uri);
    }

    private void CheckProfileAccess()
    {
        // An empty access key or an account ID of 0 counts as not set up, and the caller gets a
        // plain Exception before any URI is built.
        if (string.IsNullOrEmpty(_userSession.ProfileAccessKey))
            throw new Exception("Profile access key not set up");
        if (_userSession.AccountId == 0)
            throw new Exception("Profile ID not set up");
    }

    public async Task UpdateStateAsync(EcommerceOrder order, EcommerceOrderState state)
    {
        // The one-millisecond delay is the only awaited step, so everything after it, including
        // the blocking client call, runs as the delay's continuation.
        await Task.Delay(1);
        CheckProfileAccess();

        // The new state is sent as its integer value and the order's current State alongside it;
        // the local order object is not changed here.
        var uri = EnvironmentHelper.BuildApiUri(_systemSettings,
            $"Ecommerce/UpdateState?orderId={{0}}&newState={{1}}&currentState={{2}}&account={{3}}&profile_key={{4}}",
            order.Id, (int)state, order.State, _userSession.AccountId, _userSession.ProfileAccessKey);

        var client = _apiClientFactory.CreateClient();
        client.Get(uri);
    }

    public async Task<EcommerceOrdersResult> GetOrdersAsync(EcommerceOrderState state, EcommerceOrdersSort sort)
    {
        await Task.Delay(1);
        CheckProfileAccess();

        var client = _apiClientFactory.CreateClient();
        // Count and skip are fixed, so this always asks for the first page of ten orders in the
        // given state and sort.
        var uri = EnvironmentHelper.BuildApiUri(_systemSettings,
            $"Ecommerce/Orders?account={{0}}&profile_key={{1}}&state={{2}}&count=10&skip=0&sort={{3}}",
            _userSession.AccountId, _userSession.ProfileAccessKey, state, sort);
        return client.Get<EcommerceOrdersResult>(uri);
    }


    public async Task UpdateWaitTimeAsync(Product item, int waitTime)
    {
        await Task.Delay(1);

        var client = _apiClientFactory.CreateClient();
        // Here the values are interpolated straight into the string rather than passed as
        // placeholder arguments.
        var uri = EnvironmentHelper.BuildApiUri(_systemSettings,
            $"ecommerce/updatewaittime?account={_userSession.AccountId}&profile_key={_userSession.ProfileAccessKey}&productId={item.Id}&minutes={waitTime}");

        client.Get<string>(uri);
        // The product's local wait time changes only after the request returns without throwing.
        item.SetScheduledWaitTime(waitTime);
    }
}
