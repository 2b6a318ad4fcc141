/*
 * Supplies a Polly IAsyncPolicy, which callers apply to asynchronous work through its ExecuteAsync
 * methods.
 */
using Polly;

namespace ZenbeNia.Public.AppLogic.ThirdParty;

public interface IResiliencePolicyProvider
{
    IAsyncPolicy GetResiliencePolicy();
}
