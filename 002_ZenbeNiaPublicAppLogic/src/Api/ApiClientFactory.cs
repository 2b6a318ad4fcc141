/*
 * Hands out IApiClient instances resolved from the IoC container on each call.
 */
namespace ZenbeNia.Public.AppLogic.Api
{
    public class ApiClientFactory : IApiClientFactory
    {
        public IApiClient CreateClient()
        {
            return IoC.Resolve<IApiClient>();
        }
    }
}
