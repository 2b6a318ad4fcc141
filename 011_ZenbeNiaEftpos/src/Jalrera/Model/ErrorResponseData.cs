/*
 * Holds an error reply's message, read from JSON key ErrMessage, and status code.
 */
using Newtonsoft.Json;

namespace ZenbeNia.Eftpos.Jalrera.Model
{
    internal class ErrorResponseData
    {
        [JsonProperty("ErrMessage")]
        public string ErrorMessage { get; set; }
        public string StatusCode { get; set; }
    }
}
