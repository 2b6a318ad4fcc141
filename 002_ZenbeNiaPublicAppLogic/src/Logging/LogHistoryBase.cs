using System.ComponentModel.DataAnnotations;
using System.IO;
using System.Net;
// ReSharper disable ClassNeverInstantiated.Global
// ReSharper disable UnusedAutoPropertyAccessor.Global

namespace ZenbeNia.Public.AppLogic.Logging
{
    /// <summary>
    /// Base for log upload types. The request posts the whole array in one body; splitting into
    /// pieces is left to callers.
    /// </summary>
    public class LogHistoryBase
    {
        /// <summary>
        /// Uploads the log bytes in pieces to avoid the maximum length for a post request
        /// </summary>
        /// <param name="bytes"></param>
        protected void UploadLogBytes(byte[] bytes)
        {
            // create request
            var u = EnvironmentHelper.GetBaseUri(IoC.Resolve<Settings.ISystemSettings>());
            var r = (HttpWebRequest)WebRequest.Create(u?.ToString() + "api/utility/logs");
            // Buffering is off, so the declared ContentLength must match the bytes written exactly
            // or the request fails.
            r.AllowWriteStreamBuffering = false;
            // A redirect response is returned as is rather than followed.
            r.AllowAutoRedirect = false;
            r.Method = "POST";
            r.ContentType = "application/x-www-form-urlencoded";
            r.ContentLength = bytes.Length;

            // write request body
            using (var requestStream = r.GetRequestStream())
            {
                // The response is read to its end so the request completes and errors from the
                // server raise here.
                requestStream.Write(bytes, 0, bytes.Length);
                requestStream.Close();

                // get response
                using (var sr = new StreamReader(r.GetResponse().GetResponseStream()))
                {
                    // Read end
                    sr.ReadToEnd();
                }
            }
        }
    }
}
