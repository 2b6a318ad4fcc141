/*
 * Builds a plain-text crash report from an exception and posts it to a reporting endpoint over
 * HTTP. Every failure is swallowed, so reporting never throws into the caller. Report assembles
 * the text from the app version, the account id, machine details and the whole exception chain,
 * then sends it as one URL-encoded form field. The endpoint comes from system settings resolved
 * through IoC, with a fixed fallback address when that resolution throws. The version and account
 * helpers return the error message in place of a value, so one failed lookup still leaves a report
 * to send.
 */
using System;
using System.IO;
using System.Net;
using System.Text;
using ZenbeNia.Public.AppLogic.Settings;
using ZenbeNia.Public.AppLogic.UserSession;

namespace ZenbeNia.Public.AppLogic.Logging
{
    public static class CrashReporter
    {
        public static void Report(Exception exception)
        {
            try
            {
                // The report is built by appending one labelled line per fact, each ending in
                // CRLF, in the order they appear below.
                string x = string.Empty;
                x += "Version: " + TryGetVersion() + "\r\n";
                x += "Account: " + TryGetAccount() + "\r\n";
                x += String.Format("OS: {0}\r\n Processor count: {1}\r\nCurrent Directory: {2}\r\n\r\n",
                                   Environment.OSVersion.VersionString,
                                   Environment.ProcessorCount,
                                   Environment.CurrentDirectory);
                x += "Exception:\"" + exception.Message + "\"\r\n";
                x += String.Format("Exception Type:\"{0}\"\r\n", exception.GetType());
                x += String.Format("TargetSite: {0}\r\n", exception.TargetSite);
                x += "Source: " + exception.Source + "\r\n";
                x += "Exception stack trace:\r\n----\r\n" + exception.StackTrace + "\r\n----\r\n";
                // GetBaseException returns the innermost exception in the chain, or the exception
                // itself when it has no inner one, so this section can repeat the top-level
                // details.
                var basEx = exception.GetBaseException();
                x += "Base Exception: " + basEx.Message + "\r\n";
                x += String.Format("Base Exception Type:\"{0}\"\r\n", basEx.GetType());
                x += String.Format("TargetSite: {0}\r\n", basEx.TargetSite);
                x += "Source: " + basEx.Source + "\r\n";
                x += "Inner exception stack trace:\r\n" + basEx.StackTrace + "\r\n----\r\n";
                Exception innerException;
                // Walks each inner exception from the first down to the innermost, so the last
                // entry written here describes the same exception as the base section above.
                for (innerException = exception.InnerException; innerException != null; innerException = innerException.InnerException)
                {
                    x += "Inner Exception: " + innerException.Message + "\r\n";
                    x += String.Format("Inner Exception Type:\"{0}\"\r\n",
                                       innerException.GetType());
                    x += String.Format("TargetSite: {0}\r\n", innerException.TargetSite);
                    x += "Source: " + innerException.Source + "\r\n";
                    x += "Inner exception stack trace:\r\n" + innerException.StackTrace + "\r\n----\r\n";
                }

                var request = (HttpWebRequest)WebRequest.Create(GetReportEndpoint());

                //Set properties of the request
                request.AllowWriteStreamBuffering = false;
                request.AllowAutoRedirect = false;
                request.Method = "POST";
                request.ContentType = "application/x-www-form-urlencoded";

                // Setup POST request
                string postData = "&report=" + Uri.EscapeDataString(x);
                // EscapeDataString leaves only ASCII characters in postData, so ASCII encoding
                // loses nothing.
                byte[] bytes = new ASCIIEncoding().GetBytes(postData);
                // With write buffering off, HttpWebRequest sends the body as it is written, so
                // ContentLength must be set before the request stream is opened.
                request.ContentLength = bytes.Length;
                Stream requestStream = request.GetRequestStream();
                requestStream.Write(bytes, 0, bytes.Length);
                requestStream.Close();

                // Get the response
                WebResponse myResponse = request.GetResponse();
                StreamReader reader = new StreamReader(myResponse.GetResponseStream());

                // Read the entire response stream
                string results = reader.ReadToEnd();
            }
            catch (Exception)
            {
                // do nothing if this fails
            }
        }

        private static string GetReportEndpoint()
        {
            try
            {
                // The base URI string is joined straight to the path, so it must end with a slash.
                // Any exception while resolving settings falls through to the default below.
                return EnvironmentHelper.GetBaseUri(IoC.Resolve<ISystemSettings>(), "")?.ToString() + "api/utility/crash";
            }
            catch
            {
            }

            return "https://crash-reports.example/api/utility/crash"; // default
        }

        private static string TryGetVersion()
        {
            try
            {
                return IoC.Resolve<ISystemSettings>().Version;
            }
            catch (Exception e)
            {
                return e.Message;
            }
        }

        private static string TryGetAccount()
        {
            try
            {
                return IoC.Resolve<IUserSession>().AccountId.ToString();
            }
            catch (Exception e)
            {
                return e.Message;
            }
        }
    }
}
