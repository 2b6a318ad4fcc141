/*
 * Username, password and pair code carried together in one pairing request body.
 */
namespace ZenbeNia.Eftpos.Linkly.Cloud.Model.Request
{
    internal class PairRequest
    {
        public string Username { get; set; }
        public string Password { get; set; }
        public string PairCode { get; set; }
    }
}
