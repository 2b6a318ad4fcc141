/*
 * Hands out an HttpClient selected by a client name string, so callers get clients through this
 * interface instead of creating them directly.
 */
using System.Net.Http;

namespace ZenbeNia.Public.AppLogic.ThirdParty.Interfaces;

public interface ICustomHttpClientFactory
{
    HttpClient CreateClient(string clientName);
}
