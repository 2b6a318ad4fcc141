// ZenbeNia.Public.AppLogic.UserSession.CredentialsStorageItem

using ZenbeNia.Public.Model.Staff;

#nullable disable
namespace ZenbeNia.Public.AppLogic.UserSession
{
  /// <summary>
  /// Holds the same staff fields as CredentialsCheckResult plus Password, as plain settable
  /// properties with no conversion between the two types.
  /// </summary>
  public class CredentialsStorageItem
  {
    public string Username { get; set; }

    public string Password { get; set; }

    public string FullName { get; set; }

    public StaffPermission Permissions { get; set; }

    public int UserId { get; set; }

    public string Picture { get; set; }
  }
}
