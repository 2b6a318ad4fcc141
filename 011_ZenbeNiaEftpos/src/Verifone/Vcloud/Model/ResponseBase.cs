/*
 * Result and final message fields common to the replies; the payment handlers treat only "SUCCESS"
 * as success.
 */
using Newtonsoft.Json;

namespace ZenbeNia.Eftpos.Verifone.Vcloud.Model
{
    public abstract class ResponseBase
    {
        [JsonProperty("result")]
        public string Result { get; set; }
        [JsonProperty("final_message")]
        public string FinalMessage { get; set; }
    }
}
