/*
 * TCP endpoint for the Skyzer terminal. Host and port are read from and saved to application
 * settings on every access.
 */
using ZenbeNia.Eftpos.Raw;
using ZenbeNia.Public.AppLogic.Settings;

namespace ZenbeNia.Eftpos.Skyzer
{
    class SkyzerTcpInterface : TcpInterfaceBase
    {
        private readonly ISettings _settings;

        public SkyzerTcpInterface(ISettings settings)
        {
            _settings = settings;
        }

        protected override string Host 
        {
            get => _settings.GetString("SkyzerIpAddress");
            set
            {
                // An unchanged value returns early, so setting the same host neither saves nor
                // disconnects. A real change drops the current connection.
                if (Host == value) return;

                _settings.Save("SkyzerIpAddress", value);
                Disconnect();
            }
        }

        protected override int Port 
        {
            // Port reads as 0 until one is saved.
            get => _settings.GetInt("SkyzerIpPort", 0);
            set
            {
                if (Port == value) return;

                _settings.Save("SkyzerIpPort", value);
                Disconnect();
            }
        }
    }
}
