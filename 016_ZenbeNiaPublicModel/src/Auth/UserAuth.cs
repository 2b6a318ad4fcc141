/*
 * Holds the signed-in user's identity, access key and permissions, built from one of three kinds
 * of successful sign-in result. The account owner's record reuses its user id as the account id,
 * and the members below rely on that equality to tell the owner apart.
 */
namespace ZenbeNia.Public.Model.Auth
{
    public class UserAuth
    {
        public Staff.StaffPermission Permissions { get; set; }
        public StaffCustomPermissions CustomPermissions { get; set; }
        public int UserId { get; set; }
        public string Username { get; set; }
        public string AccessKey { get; set; }
        public int AccountId { get; set; }
        public string QuickCode { get; set; }
        public string Picture { get; set; }
        public string FullName { get; set; }
        public bool IsAccountOwner => UserId == AccountId;
        /// <summary>
        /// Offline means there is no access key to send; a null key and an empty key count alike.
        /// </summary>
        public bool IsOffline => string.IsNullOrEmpty(AccessKey);

        #region Constructors
        public UserAuth()
        {
        }

        public UserAuth(SuccessfulAccountOwnerAuth auth)
        {
            Permissions = Staff.StaffPermission.Admin;
            UserId = auth.UserId;
            Username = auth.Username;
            AccessKey = auth.AccessKey;
            // Setting AccountId to the user's own id makes IsAccountOwner true, which GetStaffId
            // relies on.
            AccountId = auth.UserId;
            FullName = auth.FullName;
        }

        public UserAuth(int accountId, SuccessfulStaffAuth auth)
        {
            Permissions = auth.Permissions;
            UserId = auth.UserId;
            Username = auth.Username;
            AccessKey = auth.AccessKey;
            AccountId = accountId;
            FullName = auth.FullName;
            QuickCode = auth.QuickCode;
            Picture = auth.Picture;
            CustomPermissions = auth.CustomPermissions;
        }

        public UserAuth(SuccessfulStoreAuthExtended auth)
        {
            Permissions = auth.Permissions;
            UserId = auth.UserId;
            Username = auth.Username;
            AccessKey = auth.AccessKey;
            AccountId = auth.StoreId;
            FullName = auth.FullName;
            Picture = auth.Picture;
        } 
        #endregion

        /// <summary>
        /// Gives a Staff with no id that carries only the name and picture; permissions and ids are
        /// not copied.
        /// </summary>
        public Staff ToStaff()
        {
            return new Staff(EntityBase.NoId)
            {
                FullName = FullName,
                Picture = Picture,
            };
        }

        /// <summary>
        /// The owner gets null and anyone else gets their user id. UserId 7 with AccountId 7 gives
        /// null; UserId 9 with AccountId 7 gives 9.
        /// </summary>
        public int? GetStaffId()
        {
            if (IsAccountOwner)
            {
                return null;
            }

            return UserId;
        }
    }
}
