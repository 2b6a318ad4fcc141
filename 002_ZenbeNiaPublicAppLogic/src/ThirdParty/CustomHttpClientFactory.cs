/*
 * Builds a new HttpClient on each call from the ThirdPartyApiOptions stored under the given client
 * name. The client gets that base address, a timeout of TimeoutSeconds seconds and a JSON Accept
 * header.
 */
using System;
using System.Net.Http;
using System.Net.Http.Headers;
using ZenbeNia.Public.AppLogic.ThirdParty.Interfaces;

namespace ZenbeNia.Public.AppLogic.ThirdParty;

public class CustomHttpClientFactory : ICustomHttpClientFactory
{
    private readonly IAppConfigurationProvider _appConfiguration;

    public CustomHttpClientFactory(
        IAppConfigurationProvider appConfiguration)
    {
        _appConfiguration = appConfiguration ?? throw new ArgumentNullException(nameof(appConfiguration));
    }

    public HttpClient CreateClient(string clientName)
    {
        var options = _appConfiguration.GetOptions<ThirdPartyApiOptions>(clientName);

        // This check runs before the Uri is built, so a missing address fails with a message that
        // names the client. A malformed but non-empty address still throws from the Uri
        // constructor.
        if (string.IsNullOrEmpty(options.BaseAddress))
        {
            throw new ArgumentNullException($"{clientName}:BaseAddress is required");
        }

        // Nothing here keeps or disposes the client; the caller owns it.
        var httpClient = new HttpClient
        {
            BaseAddress = new Uri(options.BaseAddress),
            Timeout = TimeSpan.FromSeconds(options.TimeoutSeconds),
            DefaultRequestHeaders = { Accept = { new MediaTypeWithQualityHeaderValue("application/json") } }
        };

        return httpClient;
    }
}
