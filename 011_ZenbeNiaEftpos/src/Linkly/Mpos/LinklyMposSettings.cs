/*
 * Wraps the host's key-value settings store in typed properties for the terminal connection,
 * printing, request logging and last-transaction state. Every property reads or writes its own key
 * directly with no caching, so a value saved through one LinklyMposSettings instance is what any
 * later read through the store returns.
 */
using ZenbeNia.Public.AppLogic.Settings;

namespace ZenbeNia.Eftpos.Linkly.Mpos
{
    internal class LinklyMposSettings
    {
        private const string HostSettingsKey = "LinklyMpos_Host";
        private const string PortSettingsKey = "LinklyMpos_Port";

        private const string LastTransactionIdSettingsKey = "LinklyMpos_LastTransactionId";
        private const string LastTransactionSuccessSettingsKey = "LinklyMpos_LastTransactionSuccess";
        private const string PrintOnReceiptPrinterSettingsKey = "LinklyMpos_PrintOnReceiptPrinter";
        private const string LogRequestsSettingsKey = "LinklyMpos_LogRequests";
        private const string HttpsSettingsKey = "LinklyMpos_Https";

        private readonly ISettings _settings;

        public LinklyMposSettings(ISettings settings)
        {
            _settings = settings;
        }

        public int Port
        {
            // Falls back to 8000 when no port has been saved.
            get => _settings.GetInt(PortSettingsKey, 8000);
            set => _settings.Save(PortSettingsKey, value);
        }

        public string Host
        {
            // No default is given, so an unconfigured host comes back as whatever GetString
            // returns for a missing key.
            get => _settings.GetString(HostSettingsKey);
            set => _settings.Save(HostSettingsKey, value);
        }
        
        public bool Https
        {
            get => _settings.GetBool(HttpsSettingsKey, false);
            set => _settings.Save(HttpsSettingsKey, value);
        }

        public string LastTransactionId
        {
            get => _settings.GetString(LastTransactionIdSettingsKey);
            set => _settings.Save(LastTransactionIdSettingsKey, value);
        }

        public bool LastTransactionSuccess
        {
            // Defaults to true so that, before any purchase has run, no last-transaction check is
            // requested.
            get => _settings.GetBool(LastTransactionSuccessSettingsKey, true);
            set => _settings.Save(LastTransactionSuccessSettingsKey, value);
        }

        public bool PrintOnReceiptPrinter
        {
            get => _settings.GetBool(PrintOnReceiptPrinterSettingsKey, false);
            set => _settings.Save(PrintOnReceiptPrinterSettingsKey, value);
        }

        public bool LogRequestsToFile
        {
            get => _settings.GetBool(LogRequestsSettingsKey, false);
            set => _settings.Save(LogRequestsSettingsKey, value);
        }
    }
}
