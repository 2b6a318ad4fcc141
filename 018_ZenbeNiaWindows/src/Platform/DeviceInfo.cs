using System;
using ZenbeNia.Public.AppLogic.Platform;
using ZenbeNia.Public.AppLogic.Settings;
using ZenbeNia.Public.AppLogic.Settings.Parameters;
using Parameter = ZenbeNia.Public.AppLogic.Settings.Parameters.Parameter;

namespace ZenbeNia.Windows.Platform
{
    /// <summary>
    /// Fixed capabilities for the Windows till: it reports itself as a tablet, allows surcharge and
    /// remote support, and cannot exit.
    /// </summary>
    public class DeviceInfo : IDeviceInfo
    {
        public bool IsPhone => false;
        public bool IsTablet => true;
        public Platforms Platform => Platforms.Windows;
        public string OSVersion => Environment.OSVersion.ToString();
        public bool AllowsSurcharge => true;
        public DisplayOverride DisplayOverride { get; set; }
        public bool CanStartRemoteSupport => true;
        /// <summary>
        /// A new empty array on each read, because this platform has no parameters of its own.
        /// </summary>
        public Parameter[] Parameters => new Parameter[0];
        public bool SupportsExit => false;
        public SalesMode[] SupportedModes => new[] { SalesMode.Touch, SalesMode.Kiosk };

        public void RestartApp()
        {
            App.Restart();
        }

        public void StartRemoteSupport()
        {
            RemoteSupport.Start();
        }
    }
}
