/*
 * Carries the HTTP status of a failed Centrapay call and, when the service sent one, its parsed
 * ApiError. ErrorResult stays null unless the three-argument constructor is used, and the
 * status-only constructor keeps the base default message.
 */
using System;
using System.Net;
using ZenbeNia.Public.AppLogic.Payments.Centrapay.Model;

namespace ZenbeNia.Public.AppLogic.Payments.Centrapay
{
    class CentrapayApiException : Exception
    {
        public CentrapayApiException(string? message, HttpStatusCode statusCode) : base(message)
        {
            StatusCode = statusCode;
        }
        public CentrapayApiException(HttpStatusCode statusCode) 
        {
            StatusCode = statusCode;
        }

        public CentrapayApiException(string? message, ApiError errorResult, HttpStatusCode statusCode) : base(message)
        {
            ErrorResult = errorResult;
            StatusCode = statusCode;
        }

        public HttpStatusCode StatusCode { get;  }
        public ApiError? ErrorResult { get; }
    }
}
