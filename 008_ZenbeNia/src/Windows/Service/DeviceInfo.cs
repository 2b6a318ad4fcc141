/*
 * Reports a non-phone tablet device running on the Windows platform.
 */
using ZenbeNia.Public.AppLogic.Platform;

namespace ZenbeNia.Windows.Service
{
    public class DeviceInfo : IDeviceInfo
    {
        public bool IsPhone => false;

        public bool IsTablet => true;

        public Platforms Platform
        {
            get => Platforms.Windows;
        }
    }
}
