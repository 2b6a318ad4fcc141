/*
 * Holds the merchant code, which defaults to "01", and the reseller logon id and passcode for a
 * request.
 */
namespace ZenbeNia.Eftpos.Jalrera.Model.Request
{
    internal class RkiRequest
    {
        public string Merchant { get; set; } = "01";

        public string ResellerLogonId { get; set; }

        public string ResellerLogonPasscode { get; set; }
    }
}
