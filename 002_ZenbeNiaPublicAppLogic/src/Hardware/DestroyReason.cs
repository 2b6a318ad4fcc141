/*
 * Reasons for tearing down hardware: signing out or a settings update.
 */
namespace ZenbeNia.Public.AppLogic.Hardware
{
    public enum DestroyReason
    {
        SignOut,
        SettingsUpdate
    }
}
