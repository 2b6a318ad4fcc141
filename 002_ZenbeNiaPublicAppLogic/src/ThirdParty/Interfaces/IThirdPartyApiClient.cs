/*
 * Declares a generic client for a third-party HTTP API, with typed GET and POST calls built from a
 * path, optional query parameters and route segments.
 */
using System.Collections.Generic;
using System.Threading.Tasks;

namespace ZenbeNia.Public.AppLogic.ThirdParty.Interfaces;

public interface IThirdPartyApiClient
{
    /// <summary>
    /// Because queryParams comes before the params array, a caller who passes route segments
    /// positionally must supply queryParams first, even if only as null.
    /// </summary>
    Task<T> GetAsync<T>(
        string path,
        Dictionary<string, string> queryParams = null,
        params string[] routeSegments);

    Task<TResponseModel> PostAsync<TPayload, TResponseModel>(
        string path,
        TPayload payload,
        params string[] routeSegments);
}
