/*
 * Exposes the driver's stored options as typed properties over ISettings. No value is cached: each
 * getter reads the store and each setter saves at once, so every JalreraSettings over the same
 * ISettings sees the others' writes. Only Port (5643), TimeoutDuration (300) and Async (true)
 * supply their own defaults; the rest use the getter overloads without one.
 */
using ZenbeNia.Public.AppLogic.Settings;

namespace ZenbeNia.Eftpos.Jalrera
{
    public class JalreraSettings
    {
        /// <summary>
        /// These keys are the stored names, so renaming one leaves values saved under the old key
        /// unread.
        /// </summary>
        private const string HostSettingsKey = "Jalrera_Host";
        private const string PortSettingsKey = "Jalrera_Port";
        private const string TimeoutDurationSettingsKey = "Jalrera_TimeoutDuration";
        private const string CustomerReceiptSettingsKey = "Jalrera_CustomerReceipt";
        private const string LastCustomerReceiptSettingsKey = "Jalrera_LastCustomerReceipt";
        private const string LastCustomerReceiptTypeSettingsKey = "Jalrera_LastCustomerReceiptType";
        private const string CheckLastTransactionResultKey = "Jalrera_CheckLastTransactionResult";
        private const string LastTransactionIdtKey = "Jalrera_LastTransactionId";
        private const string AlwaysPrintSettlementKey = "Jalrera_AlwaysPrintSettlement";
        private const string LastSettlementReceiptKey = "Jalrera_LastSettlementReceipt";
        private const string AsyncKey = "Jalrera_Async";

        private readonly ISettings _settings;

        public JalreraSettings(ISettings settings)
        {
            _settings = settings;
        }

        public int Port
        {
            get => _settings.GetInt(PortSettingsKey, 5643);
            set => _settings.Save(PortSettingsKey, value);
        }

        public string Host
        {
            get => _settings.GetString(HostSettingsKey);
            set => _settings.Save(HostSettingsKey, value);
        }
        
        public int TimeoutDuration
        {
            get => _settings.GetInt(TimeoutDurationSettingsKey, 300);
            set => _settings.Save(TimeoutDurationSettingsKey, value);
        }

        public JalreraPrintSettings CustomerReceipt
        {
            // Stored as an int and cast back; a stored number with no matching
            // JalreraPrintSettings member still casts without error.
            get => (JalreraPrintSettings) _settings.GetInt(CustomerReceiptSettingsKey);
            set => _settings.Save(CustomerReceiptSettingsKey, (int) value);
        }

        public string LastCustomerReceipt
        {
            get => _settings.GetString(LastCustomerReceiptSettingsKey);
            set => _settings.Save(LastCustomerReceiptSettingsKey, value);
        }
        
        public string LastCustomerReceiptType
        {
            get => _settings.GetString(LastCustomerReceiptTypeSettingsKey);
            set => _settings.Save(LastCustomerReceiptTypeSettingsKey, value);
        }
        
        public string LastSettlementReceipt
        {
            get => _settings.GetString(LastSettlementReceiptKey);
            set => _settings.Save(LastSettlementReceiptKey, value);
        }

        /// <summary>
        /// Read together with Async by JalreraEftpos.CheckLastTransactionResultRequired, and set to
        /// false by CheckLastTransactionResultAsync after a final result.
        /// </summary>
        public bool CheckLastTransactionResult
        {
            get => _settings.GetBool(CheckLastTransactionResultKey);
            set => _settings.Save(CheckLastTransactionResultKey, value);
        }
        
        /// <summary>
        /// CheckLastTransactionResultAsync reads this when it is constructed to choose which
        /// transaction to query.
        /// </summary>
        public string LastTransactionId
        {
            get => _settings.GetString(LastTransactionIdtKey);
            set => _settings.Save(LastTransactionIdtKey, value);
        }

        public bool Async
        {
            // Defaults to true, so the async purchase path is used until this is saved as false.
            get => _settings.GetBool(AsyncKey, true);
            set => _settings.Save(AsyncKey, value);
        }


        public bool AlwaysPrintSettlement
        {
            get => _settings.GetBool(AlwaysPrintSettlementKey);
            set => _settings.Save(AlwaysPrintSettlementKey, value);
        }
    }
}
