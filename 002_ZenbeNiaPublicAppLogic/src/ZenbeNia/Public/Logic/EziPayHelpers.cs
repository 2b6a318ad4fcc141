/*
 * Helpers for XML exchanges with EziPay: they serialize request objects, compute HMAC-SHA256
 * signatures, POST to configured endpoints, deserialize replies, check result codes and extract
 * receipt lines from the returned XML nodes. PostWithRetry ties these together by trying each
 * configured endpoint in order. Other exceptions move it on to the next endpoint, but an
 * EziPayException, raised for a non-OK status or an error code in the reply, stops it immediately.
 */
using System;
using System.Linq;
using System.Text;
using System.Xml.Serialization;
using System.Xml;
using System.Net;
using ZenbeNia.Public.Model.Epay.EziPay;
using ZenbeNia.Public.Model;
using ZenbeNia.Public.Model.Epay.Response;
using ZenbeNia.Public.AppLogic.Logging;
using System.Xml.Schema;
using System.Text.RegularExpressions;
using ZenbeNia.Public.Model.Epay.Epay;
using System.Security.Cryptography;
using ZenbeNia.Public.Model.Epay.EziPay.Config;
using EziPayException = ZenbeNia.Public.Model.Epay.EpayException;

namespace ZenbeNia.Public.Logic
{
    public static class EziPayHelpers
    {
        public const string DateFormat = "yyyy-MM-dd HH:mm:ss";

        public static string SerializeToString<T>(this T value)
        {
            // The single empty namespace entry keeps XmlSerializer from adding its default xsi and
            // xsd declarations to the root element.
            var ns = new XmlSerializerNamespaces(new[] { XmlQualifiedName.Empty });
            var serializer = new XmlSerializer(typeof(T));
            // With the settings below, the output is a single line of XML with no declaration.
            var xmlWriterSettings = new XmlWriterSettings { Indent = true, OmitXmlDeclaration = true };
            xmlWriterSettings.Indent = false;
            xmlWriterSettings.NewLineHandling = NewLineHandling.None;

            using (var textWriter = new System.IO.StringWriter())
            using (var xmlWriter = XmlWriter.Create(textWriter, xmlWriterSettings))
            {
                serializer.Serialize(xmlWriter, value, ns);
                return textWriter.ToString();
            }
        }

        /// <summary>
        /// Uses the salt as the HMAC-SHA256 key and hashes the plaintext; the 32-byte result
        /// becomes 64 lowercase hex characters.
        /// </summary>
        public static string Hmac256Hash(string plaintext, string salt)
        {
            Encoding encoding = Encoding.Default;

            byte[] key = encoding.GetBytes(plaintext);
            HMACSHA256 myhmacsha256 = new HMACSHA256(encoding.GetBytes(salt));
            byte[] hashValue = myhmacsha256.ComputeHash(key);

            return string.Join("", hashValue.ToList().Select(b => b.ToString("x2")));
        }

        /// <summary>
        /// Sends a synchronous POST and deserializes the reply into T. HttpWebRequest.GetResponse
        /// itself throws WebException for error statuses, while other non-OK statuses, or a missing
        /// body stream, end in EziPayException.
        /// </summary>
        public static T Post<T>(string destinationUrl, string requestXml, ILogger logger = null)
        {
            logger?.Info("Creating epay request to {0}", destinationUrl);
            var request = (HttpWebRequest)WebRequest.Create(destinationUrl);
            byte[] bytes = Encoding.ASCII.GetBytes(requestXml);

            request.ContentType = "text/xml; encoding='utf-8'";
            // ContentLength is set from this ASCII byte array, which is exactly what gets written
            // to the stream.
            request.ContentLength = bytes.Length;
            request.Method = "POST";
            var requestStream = request.GetRequestStream();
            requestStream.Write(bytes, 0, bytes.Length);
            requestStream.Close();

            HttpWebResponse response = (HttpWebResponse)request.GetResponse();
            if (response.StatusCode == HttpStatusCode.OK)
            {
                using (var responseStream = response.GetResponseStream())
                {
                    if (responseStream != null)
                    {
                        var receiveStream = new System.IO.StreamReader(responseStream);
                        var resultText = receiveStream.ReadToEnd();
                        // The full response body is logged before it is deserialized.
                        logger?.Info("Received ePay result {0}", resultText);
                        return Deserialize<T>(resultText);
                    }
                }
            }
            logger?.Info("Received ePay error {0}", response.StatusCode);
            throw new EziPayException("Error: " + response.StatusCode);
        }

        private static T Deserialize<T>(string xml)
        {
            var serializer = new XmlSerializer(typeof(T));
            using (var sreader = new System.IO.StringReader(xml))
            {
                return (T)serializer.Deserialize(sreader);
            }
        }

        public static void EnsureSuccessfulResult(EpayResponseBase result, SaleItem epayItem)
        {
            // An empty or "0" TransactionError means success. Any other code throws with
            // ResultText, or "Error" plus the code when ResultText is null, and the sale item is
            // attached.
            if (!string.IsNullOrEmpty(result.TransactionError) && result.TransactionError != "0")
                throw new EziPayException(result.ResultText ?? "Error " + result.TransactionError, result.TransactionError, epayItem);
        }


        public static T PostWithRetry<T>(EziPayConfig config, string payload, ILogger logger, SaleItem item) where T : EpayResponseBase
        {
            var endpoints = GetEndpoints(config.Endpoints);
            // A missing or empty endpoint configuration fails before any request is sent.
            if (endpoints.Length == 0) throw new Exception("Endpoints not configured.");

            foreach (var endpoint in endpoints)
            {
                try
                {
                    var result = EziPayHelpers.Post<T>(endpoint, payload, logger);
                    EziPayHelpers.EnsureSuccessfulResult(result, item);
                    return result;
                }
                catch (EziPayException)
                {
                    // Rethrown so that a status or result-code failure is not repeated on another
                    // endpoint.
                    throw;
                }
                catch (Exception e)
                {
                    // The error from the last endpoint propagates unchanged; errors from earlier
                    // endpoints are logged and the next endpoint is tried.
                    if (endpoint == endpoints.Last()) throw;
                    logger.Exception("Failed to make request to " + endpoint + " trying next endpoint.", e);
                }
            }
            throw new Exception("Failed to make request to any endpoint.");
        }

        /// <summary>
        /// The receipt is expected as an XmlNode array; it has a logo when any node is named LOGO.
        /// </summary>
        public static bool HasLogo(object receipt) => receipt is XmlNode[] nodes && nodes.Any(n => n.Name == "LOGO");

        /// <summary>
        /// For sale 42 with lines A and B the result is "Sale #42", "A", "B".
        /// </summary>
        public static string[] GetReceiptRows(object receipt, long saleId)
        {
            var rows = GetXmlReceiptRows(receipt);
            // Concat prepends the sale number and keeps every receipt line, repeated ones
            // included.
            return new[] { "Sale #" + saleId }.Concat(rows).ToArray();
        }

        /// <summary>
        /// The marker is placed as the first row only when isDuplicate is true.
        /// </summary>
        public static string[] AddDuplicateRow(string[] rows, bool isDuplicate = false) => (isDuplicate ? new[] { "* DUPLICATE *" } : Array.Empty<string>()).Concat(rows).ToArray();
        /// <summary>
        /// Keeps the text of the LINE nodes in their order; any other receipt shape throws.
        /// </summary>
        public static string[] GetXmlReceiptRows(object receipt) => receipt is XmlNode[] nodes ? nodes.Where(n => n.Name == "LINE").Select(n => n.InnerText).ToArray() : throw new Exception("Receipt not expected format.");
        /// <summary>
        /// The value is split only on CRLF, so a list separated by bare LF stays one entry. Entries
        /// are trimmed, blank ones and those not starting with "http" are dropped, and a trailing
        /// slash is appended when missing.
        /// </summary>
        public static string[] GetEndpoints(string endpoints) => string.IsNullOrEmpty(endpoints) ? Array.Empty<string>() : Regex.Split(endpoints, "\r\n").Select(e => e.Trim()).Where(e => !string.IsNullOrEmpty(e) && e.StartsWith("http")).Select(e => e.EndsWith("/") ? e : e + '/').ToArray();
    }
}
