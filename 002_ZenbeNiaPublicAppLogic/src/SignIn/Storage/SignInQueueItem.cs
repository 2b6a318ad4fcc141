// ZenbeNia.Public.AppLogic.SignIn.Storage.SignInQueueItem

using Newtonsoft.Json;

#nullable disable
namespace ZenbeNia.Public.AppLogic.SignIn.Storage
{
  /// <summary>
  /// Holds one queued sign-in's username, password and quick code as plain settable properties.
  /// </summary>
  public class SignInQueueItem
  {
    public string Username { get; set; }

    public string Password { get; set; }

    public string QuickCode { get; set; }
  }
}
