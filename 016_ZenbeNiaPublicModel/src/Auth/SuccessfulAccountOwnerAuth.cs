/*
 * Result data for an account owner sign-in: user id, username, full name, an access key and a
 * business profile access key.
 */
namespace ZenbeNia.Public.Model.Auth
{
    public class SuccessfulAccountOwnerAuth
    {
        public int UserId { get; set; }
        public string Username { get; set; }
        public string AccessKey { get; set; }
        public string BusinessProfileAccessKey { get; set; }
        public string FullName { get; set; }
    }
}
