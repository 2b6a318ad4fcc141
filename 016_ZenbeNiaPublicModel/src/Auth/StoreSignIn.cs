/*
 * Carries a store string and password, with no username, for a sign-in.
 */
namespace ZenbeNia.Public.Model.Auth
{
    public class StoreSignIn
    {
        public string Store { get; set; }
        public string Password { get; set; }
    }
}
