/*
 * Carries a store string, username and password for a store sign-in.
 */
namespace ZenbeNia.Public.Model.Auth
{
    public class StoreExtendedSignIn
    {
        public string Store { get; set; }
        public string Username { get; set; }
        public string Password { get; set; }
    }
}
