/*
 * Keeps this point's settings in one cached object. The first read of Values loads it from
 * ObjectStorage, or creates a default object when nothing is stored. Update applies the caller's
 * change to that cached object and saves the whole object, and Reset deletes the stored copy and
 * replaces the cache with defaults. A single lock guards loading, updating and resetting. Values
 * returns the cached instance itself, so a change made on it outside Update is seen by all readers
 * but is written to storage only when a later Update saves the whole object.
 */
using System;
using System.Collections.Generic;
using ZenbeNia.Helpers;

namespace ZenbeNia.Legacy.BusinessLogic.Settings
{
    /// <summary>
    /// This point's own settings, kept as one object in ObjectStorage under "LocalSettings". Values is read
    /// freely; Update changes it and saves.
    /// </summary>
    public static class LocalSettings
    {
        private const string Key = "LocalSettings";
        private static readonly object SyncObj = new object();
        private static LocalSettingsValues _values;

        public static LocalSettingsValues Values
        {
            get
            {
                // The lock is re-entrant, so Update can read Values while it already holds
                // SyncObj.
                lock (SyncObj)
                    return _values ?? (_values = ObjectStorage.Load<LocalSettingsValues>(Key) ?? new LocalSettingsValues());
            }
        }

        public static void Update(Action<LocalSettingsValues> update)
        {
            lock (SyncObj)
            {
                // Reading through Values loads the object first, so _values is never null when it
                // is saved on the next line.
                update(Values);
                // Saves the whole object, including any earlier unsaved changes to the cached
                // instance.
                ObjectStorage.Save(_values, Key);
            }
        }

        public static void Reset()
        {
            lock (SyncObj)
            {
                // The new defaults are not saved here; they reach storage with the next Update.
                ObjectStorage.Delete(Key);
                _values = new LocalSettingsValues();
            }
        }
    }

    /// <summary>
    /// The settings object that is saved as a whole; the initializers supply the defaults for a
    /// point with nothing stored.
    /// </summary>
    public class LocalSettingsValues
    {
        public string AccountId { get; set; }
        public string ProfileAccessKey { get; set; }
        public string Store { get; set; }
        public string PointName { get; set; }
        public string MachineId { get; set; }
        /// <summary>
        /// Client makes MasterStatus.UseLocalMaster false, so the point's table and sale-history
        /// calls go over TCP.
        /// </summary>
        public PointRole PointRole { get; set; }
        public string MasterAddress { get; set; }
        public string BarcodeScannerDeviceId { get; set; }
        public string CardReaderDeviceId { get; set; }
        public string CardReaderCharacterReplace { get; set; }
        public string CashDrawerCommand { get; set; }
        public string CashDrawerPort { get; set; }
        public int CashInOut { get; set; }
        public int CompletedDialogTimeout { get; set; } = 5;
        public int ParkedDialogTimeout { get; set; } = 5;
        public bool EcommerceOrders { get; set; }
        public bool PrintEcommerceOrders { get; set; }
        public KitchenPrintDialogSetting KitchenPrintDialog { get; set; }
        public string LabelFont { get; set; } = "Arial";
        public bool LowSyncRate { get; set; }
        public bool NonIntegratedEftposAcceptDecline { get; set; }
        public ProductGridLayout ProductGrid { get; set; }
        public ProductGridButtonStyle ProductGridButtonStyle { get; set; }
        public int TakeAwayIndex { get; set; }
        public int TakeAwayOrderNumber { get; set; }
        public int TemporaryTableCurrentId { get; set; }
        public bool WebBrowserHackV2 { get; set; }
        public string WeighLabelFooter { get; set; }
        public string WeighLabelPrinterName { get; set; }
        public PermissionsFlags RequiredPermissions { get; set; }
        /// <summary>
        /// These initializers keep each nested group non-null on a new object, so its fields can be
        /// read without a check.
        /// </summary>
        public BarcodeSettings Barcode { get; set; } = new BarcodeSettings();
        public CustomerDisplaySettings CustomerDisplay { get; set; } = new CustomerDisplaySettings();
        public LabelSettings LabelSettings { get; set; } = new LabelSettings();
        public ModernPrinterSettings ModernReceiptEngineSettings { get; set; } = new ModernPrinterSettings();
        public ModernKitchenPrinterSettings ModernKitchenPrinterSettings { get; set; } = new ModernKitchenPrinterSettings();
        public TokenPrinterSettings TokenPrinter { get; set; } = new TokenPrinterSettings();
        public TerminalSettings EftposNewZealandSettings { get; set; } = new TerminalSettings();
        public TerminalSettings VerifoneVxLinkSettings { get; set; } = new TerminalSettings();
        public TerminalSettings SmartPaySettings { get; set; } = new TerminalSettings();

        /// <summary>
        /// True only when every bit of permission is set. For example, with RequiredPermissions =
        /// A|C, asking for A gives (A|C)&amp;A = A, which is true. Asking for A|B gives A, which is
        /// not A|B, so it is false.
        /// </summary>
        public bool GetRequiredPermission(PermissionsFlags permission) => (RequiredPermissions & permission) == permission;

        /// <summary>
        /// Setting ORs the bits in, and clearing ANDs with their complement. Bits outside
        /// permission are left as they are.
        /// </summary>
        public void SetRequiredPermission(PermissionsFlags permission, bool required) =>
            RequiredPermissions = required ? RequiredPermissions | permission : RequiredPermissions & ~permission;
    }

    public class BarcodeSettings
    {
        public int PriceStart { get; set; } = 7;
        public int PriceLength { get; set; } = 5;
        public string StartCharacter { get; set; } = "2";
    }

    public class CustomerDisplaySettings
    {
        public bool Enabled { get; set; }
        public bool TopMost { get; set; }
        public SaleDetailsPositions SaleDetailsPosition { get; set; }
        public string BackgroundFolder { get; set; }
        public int BackgroundInterval { get; set; } = 10;
    }

    public class LabelSettings
    {
        public bool ExpiryEnabled { get; set; }
        public bool PackedOnEnabled { get; set; }
    }

    public class TokenPrinterSettings
    {
        public string Name { get; set; }
    }

    public class ModernPrinterSettings
    {
        public string PrinterName { get; set; }
        public int LeftMargin { get; set; }
        public int RightMargin { get; set; }
        public int TopMargin { get; set; }
        public int BottomMargin { get; set; }
        public bool Monitor { get; set; }
    }

    /// <summary>
    /// Adds the auxiliary printers to the base class's printer name and margins.
    /// </summary>
    public class ModernKitchenPrinterSettings : ModernPrinterSettings
    {
        public string AuxillaryPrinter2Name { get; set; }
        public string AuxillaryPrinter3Name { get; set; }
        /// <summary>
        /// Both extra printers default to one copy.
        /// </summary>
        public int AuxillaryPrinter2Copies { get; set; } = 1;
        public int AuxillaryPrinter3Copies { get; set; } = 1;
        public PrinterPrintMethod KitchenPrinterMethod { get; set; }
        public PrinterPrintMethod AuxillaryPrinterMethod { get; set; }
        public PrinterPrintMethod AuxillaryPrinter2Method { get; set; }
        public PrinterPrintMethod AuxillaryPrinter3Method { get; set; }
    }

    /// <summary>
    /// An eftpos terminal's address, receipt printing, and the amounts of the transaction under way, kept so
    /// that its result can still be checked after a restart.
    /// </summary>
    public class TerminalSettings
    {
        public string TerminalIp { get; set; }
        public int TerminalPort { get; set; }
        public string SerialPort { get; set; }
        public bool PrintingEnabled { get; set; }
        public bool TransactionCanAcceptDecline { get; set; }
        public bool LastTransactionSuccessful { get; set; }
        /// <summary>The id of the terminal's transaction under way, and whether its outcome was recorded.</summary>
        public int CurrentTransactionId { get; set; }
        /// <summary>
        /// Defaults to true, so a new terminal starts with no pending outcome.
        /// </summary>
        public bool CurrentTransactionIdSuccesful { get; set; } = true;
        public decimal CurrentTransactionAmount { get; set; }
        public decimal CurrentTransactionCashAmount { get; set; }
    }
}
