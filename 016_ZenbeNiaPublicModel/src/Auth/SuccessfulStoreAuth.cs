/*
 * Plain settable data holder pairing a user's numeric id and name with two separate access key
 * strings.
 */
namespace ZenbeNia.Public.Model.Auth
{
    public class SuccessfulStoreAuth
    {
        public int UserId { get; set; }
        public string Username { get; set; }
        public string AccessKey { get; set; }
        public string BusinessProfileAccessKey { get; set; }
    }
}
