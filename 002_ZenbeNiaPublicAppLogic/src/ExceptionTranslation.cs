/*
 * Turns exceptions into messages. Translate gives short user-facing text for a few known web and
 * API failures, and otherwise returns the exception's own message. FullFormat builds a detailed
 * dump that includes every inner exception.
 */
using System;
using System.Net;
using ZenbeNia.Public.AppLogic.Api;

namespace ZenbeNia.Public.AppLogic
{
    public static class ExceptionTranslation
    {
        public static string Translate(Exception exception)
        {
            // WebException is tested before ApiException; any other type falls through to its
            // Message.
            var webException = exception as WebException;
            if (webException != null)
            {
                return TranslateWebException(webException);
            }

            var apiException = exception as ApiException;
            if (apiException != null)
            {
                return TranslateApiException(apiException);
            }

            // Default response.
            return exception.Message;
        }

        static string TranslateApiException(ApiException exception)
        {
            if (exception.Type == ApiErrorTypes.Unauthorized)
            {
                return "Permission denied. You might be signed in somewhere else.";
            }

            return exception.Message;
        }

        static string TranslateWebException(WebException exception)
        {
            // The status is compared by its enum name, so only a DNS lookup failure gets the Wifi
            // hint.
            if (exception.Status.ToString() == "NameResolutionFailure")
            {
                return "Connection error. Please check your Wifi.";
            }

            // Default response.
            return exception.Message;
        }

        public static string FullFormat(Exception ex)
        {
            var result = ex.GetType()?.ToString() + ": " + ex.Message + Environment.NewLine + ex.StackTrace;

            var inner = ex.InnerException;
            // Walks the InnerException chain to its end; for each level it adds a dashed header
            // with the type name, then the message and stack trace.
            while(inner != null)
            {
                result += Environment.NewLine;
                result += new string('-', 10);
                result += $" Inner Exception ({inner.GetType()}) ";
                result += new string('-', 10);
                result += Environment.NewLine;
                result += inner.Message;
                result += Environment.NewLine;
                result += inner.StackTrace;
                inner = inner.InnerException;
            }

            return result;
        }
    }
}
