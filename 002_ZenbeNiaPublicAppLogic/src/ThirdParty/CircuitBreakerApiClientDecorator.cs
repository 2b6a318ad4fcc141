/*
 * Wraps another IThirdPartyApiClient so that each GET and POST runs inside an asynchronous Polly
 * policy. Path, query, payload and route segments pass through unchanged, and the inner call's
 * result or exception comes back through the policy.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Polly;
using ZenbeNia.Public.AppLogic.ThirdParty.Interfaces;

namespace ZenbeNia.Public.AppLogic.ThirdParty;

public class CircuitBreakerApiClientDecorator : IThirdPartyApiClient
{
    private readonly IThirdPartyApiClient _innerClient;
    private readonly IAsyncPolicy _resiliencePolicy;

    public CircuitBreakerApiClientDecorator(
        IThirdPartyApiClient innerClient,
        IResiliencePolicyProvider resiliencePolicy)
    {
        _innerClient = innerClient;
        // The policy is fetched once here, so any state it keeps is shared by every call made
        // through this instance.
        _resiliencePolicy = resiliencePolicy.GetResiliencePolicy();
    }

    public async Task<T> GetAsync<T>(string path, Dictionary<string, string> queryParams = null, params string[] routeSegments)
    {
        return await _resiliencePolicy.ExecuteAsync(async () =>
        {
            return await _innerClient.GetAsync<T>(path, queryParams, routeSegments);
        });
    }

    public async Task<TResponseModel> PostAsync<TPayload, TResponseModel>(string path, TPayload payload, params string[] routeSegments)
    {
        return await _resiliencePolicy.ExecuteAsync(async () =>
        {
            return await _innerClient.PostAsync<TPayload, TResponseModel>(path, payload, routeSegments);
        });
    }
}
