/*
 * Reports fixed capabilities of the Windows desktop build to the shared app logic: it counts as a
 * tablet, cannot exit, allows surcharges and remote support, and adds no parameters. Restart and
 * remote support are passed on to App and RemoteSupport.
 */
using System;
using System.Windows.Forms;

using ZenbeNia.Public.AppLogic.Platform;

namespace ZenbeNia.Windows.Service
{
    public class DeviceInfo : IDeviceInfo
    {
        public bool IsPhone => false;

        public bool IsTablet => true;

		public bool SupportsExit => false;

		public Platforms Platform => Platforms.Win32;

        public string OSVersion => Environment.OSVersion.ToString();

		public bool AllowsSurcharge => true;

		public DisplayOverride DisplayOverride { get; set; }

		public bool CanStartRemoteSupport => true;

		public ZenbeNia.Public.AppLogic.Settings.Parameters.Parameter[] Parameters => [];

        /// <summary>
        /// Read on every access, so attaching or removing a monitor is reflected.
        /// </summary>
        public bool HasMultipleDisplays => Screen.AllScreens.Length > 1;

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
