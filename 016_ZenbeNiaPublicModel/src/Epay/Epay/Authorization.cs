/*
 * The username and password pair carried in EpayRequestBase's AUTHORIZATION field.
 */
namespace ZenbeNia.Public.Model.Epay.Epay
{
    public class Authorization
    {
        public string USERNAME { get; set; }
        public string PASSWORD { get; set; }
    }
}
