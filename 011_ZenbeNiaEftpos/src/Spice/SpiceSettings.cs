/*
 * Wraps the app's ISettings store in typed Spice properties. Each property reads or writes a fixed
 * key with the "Spice_" prefix on every access, so no value is cached here. Setters are internal.
 * The configure screen writes the server and print choices, and payment classes write the
 * reference id, amount, recovery flag and last receipts.
 */
using ZenbeNia.Public.AppLogic.Settings;
using System.Text;

namespace ZenbeNia.Eftpos.Spice
{
    internal class SpiceSettings
    {
        #region Defaults

        public const string DefaultServer = "http://localhost:8282/";

        #endregion

        private ISettings _settings;

        public SpiceSettings(ISettings settings)
        {
            _settings = settings;
        }

        #region Properties

        public bool CheckLastTransactionResultRequired
        {
            // Defaults to false, so no check is required until a purchase sets the flag.
            get => _settings.GetBool("Spice_CheckLastResult", false);
            internal set => _settings.Save("Spice_CheckLastResult", value);
        }

        public bool PrintCustomerReceipt
        {
            // Both print flags default to true when nothing has been saved.
            get => _settings.GetBool("Spice_PrintCustomerReceipt", true);
            internal set => _settings.Save("Spice_PrintCustomerReceipt", value);
        }

        public bool PrintMerchantReceipt
        {
            get => _settings.GetBool("Spice_PrintMerchantReceipt", true);
            internal set => _settings.Save("Spice_PrintMerchantReceipt", value);
        }

        public string Server
        {
            // No default is passed, so a missing key yields whatever GetString returns.
            get => _settings.GetString("Spice_Server");
            internal set => _settings.Save("Spice_Server", value);
        }

        public int LastPurchaseAmount
        {
            // Holds the value produced by DecimalToAmount, and SpiceCheckLastResult converts it
            // back with AmountToDecimal; it defaults to 0.
            get => _settings.GetInt("Spice_LastPurchaseAmount", 0);
            internal set => _settings.Save ("Spice_LastPurchaseAmount", value);
        }

        public string LastRefId
        {
            // Holds the id SpicePurchase generates before sending, which SpiceCheckLastResult uses
            // to query that purchase.
            get => _settings.GetString("Spice_LastRefId");
            internal set => _settings.Save("Spice_LastRefId", value);
        }

        public string LastCustomerReceipt
        {
            get => _settings.GetString("Spice_LastCustomerReceipt");
            internal set => _settings.Save("Spice_LastCustomerReceipt", value);
        }

        public string LastMerchantReceipt
        {
            get => _settings.GetString("Spice_LastMerchantReceipt");
            internal set => _settings.Save("Spice_LastMerchantReceipt", value);
        }

        #endregion
    }
}
