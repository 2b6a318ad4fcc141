/*
 * Carries a cloud payment failure together with whether it may be retried and, when known, an HTTP
 * status code. CanRetry is true unless a constructor is passed false. HttpErrorCode is set only by
 * the status-code constructor, which sets no message, and stays null otherwise.
 */
using System;
using System.Net;
using System.Net.Http;

namespace ZenbeNia.Public.AppLogic.Payments
{
    public class CloudPaymentException : Exception
    {
        public bool CanRetry { get; } = true;

        public CloudPaymentException(string message) : base(message)
        {
            
        }

        public CloudPaymentException(HttpStatusCode statusCode)
        {
            HttpErrorCode = statusCode;
        }

        public CloudPaymentException(string message, bool canRetry) : base(message)
        {
            CanRetry = canRetry;
        }

        public CloudPaymentException(string message, Exception innerException)
            : base(message, innerException)
        {
            
        }

        public CloudPaymentException(string message, Exception innerException, bool canRetry)
            : base(message, innerException)
        {
            CanRetry = canRetry;
        }

        public HttpStatusCode? HttpErrorCode { get; }
    }
}
