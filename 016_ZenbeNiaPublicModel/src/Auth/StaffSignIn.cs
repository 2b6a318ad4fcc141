/*
 * Carries an account id, username, password and optional store id for a staff sign-in.
 */
namespace ZenbeNia.Public.Model.Auth
{
    public class StaffSignIn
    {
        public int AccountId { get; set; }
        public string Username { get; set; }
        public string Password { get; set; }
        public int? StoreId { get; set; }
    }
}
