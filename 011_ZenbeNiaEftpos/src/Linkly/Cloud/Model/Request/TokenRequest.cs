/*
 * Token request body: a Secret plus POS name, version, id and vendor id, serialized under their
 * own property names.
 */
using Newtonsoft.Json;

namespace ZenbeNia.Eftpos.Linkly.Cloud.Model.Request
{
    public class TokenRequest
    {
        public string Secret { get; set; }
        public string PosName { get; set; }
        public string PosVersion { get; set; }
        public string PosId { get; set; }
        public string PosVendorId { get; set; }
    }
}
