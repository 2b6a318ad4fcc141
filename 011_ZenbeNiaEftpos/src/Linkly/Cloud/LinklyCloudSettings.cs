/*
 * Stores Linkly Cloud pairing, token and transaction state in the app's key-value settings, with
 * one key per property under the LinklyCloud prefix. Nothing is cached here, so every read goes to
 * the settings store. When a key is unset, the expiry reads as DateTime.MinValue, the last
 * transaction counts as successful, sandbox is off and receipts default to the PIN pad printer.
 */
using System;
using System.ComponentModel;
using ZenbeNia.Public.AppLogic.Settings;

namespace ZenbeNia.Eftpos.Linkly.Cloud
{
    internal class LinklyCloudSettings
    {
        private readonly ISettings _settings;
        
        /// <summary>
        /// Saved as its integer value, so the numbers 0 and 1 identify the stored choice.
        /// </summary>
        public enum ReceiptOptions
        {
            [Description("PinPad Printer")]
            PinPadPrinter = 0,

            [Description("Receipt Printer")]
            PosPrinter = 1
        }

        public LinklyCloudSettings(ISettings settings)
        {
            _settings = settings;
        }

        public string Secret
        {
            get => _settings.GetString("LinklyCloud.Secret");
            set => _settings.Save("LinklyCloud.Secret", value);
        }
        
        public string Token
        {
            get => _settings.GetString("LinklyCloud.Token");
            set => _settings.Save("LinklyCloud.Token", value);
        }

        public DateTime TokenExpiry
        {
            get => _settings.GetDateTime("LinklyCloud.TokenExpiry") ?? DateTime.MinValue;
            set => _settings.Save("LinklyCloud.TokenExpiry", value);
        }
        
        public bool LastTransactionSuccess
        {
            // Defaults to true, so a device with no recorded transaction is not asked to check a
            // last result.
            get => _settings.GetBool("LinklyCloud.LastTransactionSuccess", true);
            set => _settings.Save("LinklyCloud.LastTransactionSuccess", value);
        }
        
        public string LastTransactionId
        {
            get => _settings.GetString("LinklyCloud.LastTransactionId");
            set => _settings.Save("LinklyCloud.LastTransactionId", value);
        }
        
        public bool Sandbox
        {
            get => _settings.GetBool("LinklyCloud.Sandbox", false);
            set => _settings.Save("LinklyCloud.Sandbox", value);
        }

        /// <summary>
        /// Addresses of the session and auth services; unset means those of the environment.
        /// </summary>
        public string UrlBase => _settings.GetString("LinklyCloud.UrlBase");

        public string AuthUrl => _settings.GetString("LinklyCloud.AuthUrl");

        public ReceiptOptions Receipt
        {
            // The stored integer is cast back to the enum; an unset key gives PinPadPrinter.
            get => (ReceiptOptions) _settings.GetInt("LinklyCloud.Receipt", (int)ReceiptOptions.PinPadPrinter);
            set => _settings.Save("LinklyCloud.Receipt", (int) value);
        }

        /// <summary>
        /// BeginChanges and CommitChanges clear the three keys together. Sandbox, address overrides
        /// and last-transaction state are kept.
        /// </summary>
        internal void Unpair()
        {
            _settings.BeginChanges();
            Secret = string.Empty;
            Token = string.Empty;
            TokenExpiry = DateTime.MinValue;
            _settings.CommitChanges();
        }
    }
}
