/*
 * Stores the last EziPay merchant receipt rows and the merchant receipt choice in ISettings under
 * two fixed keys, and prints the stored rows on the receipt printer. Nothing is held in the
 * object: each property read or write goes straight to settings. As a result,
 * PrintLastEziPayMerchantReceipt prints whatever rows were saved last, even ones saved by an
 * earlier run.
 */
using System;
using ZenbeNia.Public.AppLogic.Hardware.Printing;
using ZenbeNia.Public.AppLogic.Settings;

namespace ZenbeNia.Public.AppLogic.ThirdParty
{
    /// <summary>
    /// Keeps the last EziPay merchant receipt and the merchant receipt choice in settings, so both
    /// last between launches.
    /// </summary>
    internal class EziPayManager : IEziPayManager
    {
        /// <summary>
        /// Changing either key leaves values already saved under the old key unread.
        /// </summary>
        private const string LastMerchantReceiptSettingsKey = "EziPay_LastMerchantReceipt";
        private const string MerchantReceiptSettingsKey = "EziPay_MerchantReceipt";
        private readonly ISettings _settings;

        public EziPayManager(ISettings settings)
        {
            _settings = settings;
        }

        public string[] LastEziPayMerchantReceiptRows
        {
            get => _settings.GetObject<string[]>(LastMerchantReceiptSettingsKey);
            set => _settings.SaveObject(LastMerchantReceiptSettingsKey, value);
        }

        public EziPayMerchantReceiptSettings MerchantReceipt
        {
            // Stored as an int; when nothing is saved, the default 0 is cast to the enum, so the
            // enum's zero value is the fallback.
            get => (EziPayMerchantReceiptSettings)_settings.GetInt(MerchantReceiptSettingsKey, 0);
            set => _settings.Save(MerchantReceiptSettingsKey, (int)value);
        }

        public void PrintLastEziPayMerchantReceipt(IPrinterManager printerManager, bool isDuplicate)
        {
            var receiptPrinter = printerManager.GetPrinter(TargetPrinter.Receipt);
            // The exception reaches the caller instead of the print being skipped.
            if (receiptPrinter == null)
                throw new Exception("Receipt printer not configured.");

            // The rows are read from settings at print time; isDuplicate is passed to the printer
            // unchanged.
            receiptPrinter.PrintEziPayMerchant(LastEziPayMerchantReceiptRows, isDuplicate);
        }
    }
}
