/*
 * Epay connection settings: terminal id, username and two password fields, endpoint and product
 * list strings, and an isEncrypted flag.
 */
namespace ZenbeNia.Public.Model.Epay.Epay
{
    public class EpayConfig
    {
        public string TerminalId { get; set; }
        public string Username { get; set; }
        public string Password { get; set; }
        /// <summary>
        /// Mus be used for live Windcave 
        /// </summary>
        public string Password_V2 { get; set; }
        public string Endpoints { get; set; }
        public string ProductList { get; set; }
        public bool isEncrypted { get; set; }
    }
}
