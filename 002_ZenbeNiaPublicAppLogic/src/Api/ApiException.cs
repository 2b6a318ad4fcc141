/*
 * Exception carrying an ApiErrorTypes category with its message, thrown by ApiClient for HTTP
 * errors.
 */
using System;

namespace ZenbeNia.Public.AppLogic.Api
{
    public class ApiException : Exception
    {
        public ApiErrorTypes Type { get; }

        public ApiException(ApiErrorTypes type, string message) : base(message)
        {
            Type = type;
        }
    }
}
