/*
 * Wraps the stored customer display address and announces when it changes.
 */
using System;
using ZenbeNia.Public.AppLogic.Settings;

namespace ZenbeNia.Public.AppLogic.RemoteDisplay.CustomerDisplay
{
    class RemoteCustomerDisplaySettings
    {
        private readonly ISettings _settings;

        public event EventHandler IpAddressChanged;

        public RemoteCustomerDisplaySettings(ISettings settings)
        {
            _settings = settings;
        }

        public string IpAddress
        {
            get => _settings.GetString("CustomerDisplayIpAddress");
            set
            {
                // The old value is read before saving. Save runs every time, but IpAddressChanged
                // fires only on a real change and only after the new value is stored, so handlers
                // read the new address.
                var changed = IpAddress != value;
                _settings.Save("CustomerDisplayIpAddress", value);
                if (changed)
                {
                    IpAddressChanged?.Invoke(this, EventArgs.Empty);
                }
            }
        }

        public bool IsValid => !string.IsNullOrEmpty(IpAddress);
    }
}
