/*
 * Token reply holding the token string and its lifetime in seconds.
 */
namespace ZenbeNia.Eftpos.Linkly.Cloud.Model.Response
{
    public class TokenResponse
    {
        public string Token { get; set; }
        public int ExpirySeconds { get; set; }
    }
}
