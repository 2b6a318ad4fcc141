/*
 * Holds the result of a staff sign-in and can turn it into a Staff entity for use elsewhere.
 */
namespace ZenbeNia.Public.Model.Auth
{

    public class SuccessfulStaffAuth
    {
        public string AccessKey { get; set; }
        public int UserId { get; set; }
        public string Username { get; set; }
        public string FullName { get; set; }
        public string QuickCode { get; set; }
        public Staff.StaffPermission Permissions { get; set; }
        public string Picture { get; set; }
        public StaffCustomPermissions CustomPermissions { get; set; }
        
        /// <summary>
        /// Builds a Staff from the user id, names and permissions only, so the quick code, picture,
        /// access key and custom permissions are not carried over.
        /// </summary>
        public Staff ConvertToStaff()
        {
            return new Staff(UserId)
            {
                FullName = FullName,
                UserName = Username,
                Permission = Permissions
            };
        }
    }
}
