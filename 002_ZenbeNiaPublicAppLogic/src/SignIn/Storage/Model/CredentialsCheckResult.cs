/*
 * Data shapes for staff credentials kept on the device. CredentialsCheckResult is what a
 * credential lookup returns and has no password. CredentialsStorageItem is the stored record, and
 * ToStaff turns it into a Staff model keyed by UserId.
 */
using ZenbeNia.Public.Model;

namespace ZenbeNia.Public.AppLogic.SignIn.Storage.Model
{
	public class CredentialsCheckResult
	{
		public string FullName { get; set; }
		public ZenbeNia.Public.Model.Staff.StaffPermission Permissions { get; set; }

		public StaffCustomPermissions CustomPermissions { get; set; }

		public string Username { get; set; }
		public int UserId { get; set; }
		public string Picture { get; set; }
	}

	public class CredentialsStorageItem
	{
		public string Username { get; set; }
		public string Password { get; set; }
		public string FullName { get; set; }

		public ZenbeNia.Public.Model.Staff.StaffPermission Permissions { get; set; }

		public StaffCustomPermissions CustomPermissions { get; set; }

		public int UserId { get; set; }
		public string Picture { get; set; }

		/// <summary>
		/// Copies every field except Password into a new Staff built from UserId; Permissions is
		/// mapped onto Staff.Permission.
		/// </summary>
		internal ZenbeNia.Public.Model.Staff ToStaff()
		{
			var staff = new ZenbeNia.Public.Model.Staff(UserId)
			{
				FullName = FullName,
				UserName = Username,
				Picture = Picture,
				Permission = Permissions,
				CustomPermissions = CustomPermissions
			};

			return staff;
		}
	}
}
