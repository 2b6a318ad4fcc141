/*
 * Answers the shared device queries for Windows with fixed values (tablet, not phone, POS and
 * kiosk modes). It also does live lookups of screen count, OS version and the BIOS maker and model
 * from the registry, and toggles system sleep through the Win32 SetThreadExecutionState call.
 */
using System;
using System.Runtime.InteropServices;
using Microsoft.Win32;
using ZenbeNia.Public.AppLogic.Platform;
using ZenbeNia.Public.AppLogic.Settings;
using ZenbeNia.Public.AppLogic.Settings.Parameters;
using Parameter = ZenbeNia.Public.AppLogic.Settings.Parameters.Parameter;

namespace ZenbeNia.Windows.Platform
{
    public class DeviceInfo : IDeviceInfo
    {
        public bool IsPhone => false;
        public bool IsTablet => true;
        /// <summary>
        /// Re-read on every access, so attaching a second monitor changes the answer.
        /// </summary>
        public bool HasMultipleDisplays => System.Windows.Forms.Screen.AllScreens.Length > 1;
        public Platforms Platform => Platforms.Windows;
        public string OSVersion => Environment.OSVersion.ToString();
        public bool AllowsSurcharge => true;
        public DisplayOverride DisplayOverride { get; set; }
        public bool CanStartRemoteSupport => true;
        public Parameter[] Parameters => new Parameter[0];
        public bool SupportsExit => false;
        public SalesMode[] SupportedModes => new[] { SalesMode.Pos, SalesMode.Kiosk };

        public void RestartApp()
        {
            App.Restart();
        }

        public void StartRemoteSupport()
        {
            RemoteSupport.Start();
        }

        public string Manufacturer => ReadBios("SystemManufacturer");
        public string Model => ReadBios("SystemProductName");

        /// <summary>
        /// Returns an empty string when the BIOS key or the named value is missing.
        /// </summary>
        private static string ReadBios(string name)
        {
            using var key = Registry.LocalMachine.OpenSubKey(@"HARDWARE\DESCRIPTION\System\BIOS");
            return key?.GetValue(name)?.ToString() ?? string.Empty;
        }

        private const uint EsContinuous = 0x80000000, EsSystemRequired = 0x1, EsDisplayRequired = 0x2;

        [DllImport("kernel32.dll")]
        private static extern uint SetThreadExecutionState(uint flags);

        /// <summary>
        /// Keeps the display and the machine awake until RestoreSleep.
        /// </summary>
        public void PreventSleep() => SetThreadExecutionState(EsContinuous | EsSystemRequired | EsDisplayRequired);

        /// <summary>
        /// Passing only the continuous flag clears the system-required and display-required flags
        /// set by PreventSleep, letting normal sleep timeouts apply again.
        /// </summary>
        public void RestoreSleep() => SetThreadExecutionState(EsContinuous);
    }
}
