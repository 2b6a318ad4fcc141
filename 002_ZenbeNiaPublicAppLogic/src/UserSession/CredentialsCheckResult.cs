// ZenbeNia.Public.AppLogic.UserSession.CredentialsCheckResult

using ZenbeNia.Public.Model.Staff;

#nullable disable
namespace ZenbeNia.Public.AppLogic.UserSession
{
  /// <summary>
  /// Plain data holder for a checked staff member: display name, username, numeric id, picture
  /// string and StaffPermission value.
  /// </summary>
  public class CredentialsCheckResult
  {
    public string FullName { get; set; }

    public StaffPermission Permissions { get; set; }

    public string Username { get; set; }

    public int UserId { get; set; }

    public string Picture { get; set; }
  }
}
