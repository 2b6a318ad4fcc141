/*
 * PIN, serial, code and expiry values from an Epay response, all kept as strings.
 */
namespace ZenbeNia.Public.Model.Epay.Epay.Response
{
    public class PinCredentials
    {
        public string PIN { get; set; }
        public string SERIAL { get; set; }
        public string SCODE { get; set; }
        public string VALIDTO { get; set; }
    }
}
