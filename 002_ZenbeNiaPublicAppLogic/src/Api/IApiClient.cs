/*
 * Contract for the client the services use: a settable auth, a timeout, extra headers, and typed
 * or raw-JSON calls on an absolute Uri.
 */
using ZenbeNia.Public.Model.Auth;
using System;

namespace ZenbeNia.Public.AppLogic.Api
{
    public interface IApiClient
    {
        UserAuth Auth { get; set; }

        TResponse Post<TPost, TResponse>(Uri uri, TPost post);

        void Put<TPost>(Uri uri, TPost post);

        void Post<TPost>(Uri uri, TPost post);

        string PostJson(Uri uri, string json);

        void AddHeader(string key, string value);

        TResponse Get<TResponse>(Uri uri);

        void Get(Uri uri);

        int Timeout { get; set; }
    }
}
