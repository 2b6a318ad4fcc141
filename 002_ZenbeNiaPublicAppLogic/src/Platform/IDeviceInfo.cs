/*
 * Reports the device's form factor, platform, OS version, manufacturer and model, and offers
 * actions to restart the app, start remote support, and prevent or restore sleep. DisplayOverride
 * is its only settable member.
 */
using ZenbeNia.Public.AppLogic.Settings;

namespace ZenbeNia.Public.AppLogic.Platform
{
    public interface IDeviceInfo
    {
        bool IsPhone { get; }
        bool IsTablet { get; }
        bool HasMultipleDisplays { get; }
        Platforms Platform { get; }
        string OSVersion { get; }
        DisplayOverride DisplayOverride { get; set; }
        bool CanStartRemoteSupport { get; }
        void RestartApp();
        void StartRemoteSupport();
        void PreventSleep();
        void RestoreSleep();
        bool SupportsExit { get; }
        SalesMode[] SupportedModes { get; }
        string Manufacturer { get; }
        string Model { get; }
    }
}
