/*
 * Typed wrapper over the general settings store. Each property reads or writes one SC_-prefixed
 * key, so values persist and are read fresh on every access. The boolean settings default to
 * false.
 */
using ZenbeNia.Public.AppLogic.Settings;

namespace ZenbeNia.Eftpos.SmartConnect
{
    internal class SmartConnectSettings
    {
        private readonly ISettings _settings;

        public SmartConnectSettings(ISettings settings)
        {
            _settings = settings;
        }

        public bool DevEnvironment
        {
            get => _settings.GetBool("SC_DevEnvironment", false);
            set => _settings.Save("SC_DevEnvironment", value);
        }

        /// <summary>
        /// The service's address. The dev setting switches the whole host, so pairing and
        /// transactions go to one environment.
        /// </summary>
        public string ApiUrl => _settings.GetStringDefault("SC_ApiUrl", DevEnvironment ? "https://api-dev.smart-connect.cloud" : "https://api.smart-connect.cloud");

        /// <summary>
        /// The setters are internal, so only code in this assembly can change the pairing and check
        /// flags.
        /// </summary>
        public bool IsPaired
        {
            get => _settings.GetBool("SC_Paired", false);
            internal set => _settings.Save("SC_Paired", value);
        }

        public bool CheckLastTransactionResultRequired
        {
            get => _settings.GetBool("SC_CheckLastResult", false);
            internal set => _settings.Save("SC_CheckLastResult", value);
        }

        public string LastReceipt
        {
            get => _settings.GetString("SC_LastReceipt");
            internal set => _settings.Save("SC_LastReceipt", value);
        }

        /// <summary>
        /// Read by the last-result check, which skips polling when this value is null or empty.
        /// </summary>
        public string LastPollUrl
        {
            get => _settings.GetString("SC_LastPollUrl");
            internal set => _settings.Save("SC_LastPollUrl", value);
        }
    }
}
