/*
 * Creates an API client; the CRUD services ask for one per call.
 */
namespace ZenbeNia.Public.AppLogic.Api
{
    public interface IApiClientFactory
    {
        IApiClient CreateClient();
    }
}
