/*
 * Holds the result of a store sign-in made with user credentials: user and store identity, access
 * keys, staff permissions and display details.
 */
namespace ZenbeNia.Public.Model.Auth
{

    public class SuccessfulStoreAuthExtended
    {
        public int UserId { get; set; }
        public string Store { get; set; }
        public int StoreId { get; set; }
        public string Username { get; set; }
        public string AccessKey { get; set; }
        /// <summary>
        /// Uses the same type as Staff.Permission, so it can be assigned to a Staff directly.
        /// </summary>
        public Staff.StaffPermission Permissions { get; set; }
        public string BusinessProfileAccessKey { get; set; }
        public string FullName { get; set; }
        public string Picture { get; set; }
    }
}
