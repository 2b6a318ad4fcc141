// The till's user settings (kept per user by ApplicationSettingsBase); each setting is also reachable by
// name through the indexer, as the settings upgrade in App does.
using System.Configuration;
using System.Runtime.CompilerServices;

namespace ZenbeNia.Properties
{
    internal sealed class Settings : ApplicationSettingsBase
    {
        public static Settings Default { get; } = (Settings)Synchronized(new Settings());
        [UserScopedSetting, DefaultSettingValue("False")] public bool HideCursor { get => Get<bool>(); set => Set(value); }
        [UserScopedSetting, DefaultSettingValue("-1")] public int StoreID { get => Get<int>(); set => Set(value); }
        [UserScopedSetting, DefaultSettingValue("")] public string PermissionPin { get => Get<string>(); set => Set(value); }
        [UserScopedSetting, DefaultSettingValue("False")] public bool PermissionChangeItemPrice { get => Get<bool>(); set => Set(value); }
        [UserScopedSetting, DefaultSettingValue("False")] public bool PermissionChangeItemQuantity { get => Get<bool>(); set => Set(value); }
        [UserScopedSetting, DefaultSettingValue("False")] public bool PermissionClearAllItems { get => Get<bool>(); set => Set(value); }
        [UserScopedSetting, DefaultSettingValue("False")] public bool PermissionClearSingleItem { get => Get<bool>(); set => Set(value); }
        [UserScopedSetting, DefaultSettingValue("False")] public bool PermissionOpenCashBox { get => Get<bool>(); set => Set(value); }
        [UserScopedSetting, DefaultSettingValue("False")] public bool PermissionRefund { get => Get<bool>(); set => Set(value); }
        [UserScopedSetting, DefaultSettingValue("False")] public bool PermissionWithdrawCash { get => Get<bool>(); set => Set(value); }
        [UserScopedSetting, DefaultSettingValue("1")] public int Receipt_PrintCopies { get => Get<int>(); set => Set(value); }
        [UserScopedSetting, DefaultSettingValue("0")] public int Receipt_PrintOnSale { get => Get<int>(); set => Set(value); }
        [UserScopedSetting, DefaultSettingValue("0")] public int Receipt_PreLines { get => Get<int>(); set => Set(value); }
        [UserScopedSetting, DefaultSettingValue("0")] public int Receipt_PostLines { get => Get<int>(); set => Set(value); }
        [UserScopedSetting, DefaultSettingValue("1")] public int Kitchen_PrintCopies { get => Get<int>(); set => Set(value); }
        [UserScopedSetting, DefaultSettingValue("1")] public int AuxKitchen_PrintCopies { get => Get<int>(); set => Set(value); }
        [UserScopedSetting, DefaultSettingValue("-1")] public double WindowWidth { get => Get<double>(); set => Set(value); }
        [UserScopedSetting, DefaultSettingValue("-1")] public double WindowHeight { get => Get<double>(); set => Set(value); }
        [UserScopedSetting, DefaultSettingValue("-1")] public double WindowLeft { get => Get<double>(); set => Set(value); }
        [UserScopedSetting, DefaultSettingValue("-1")] public double WindowTop { get => Get<double>(); set => Set(value); }
        [UserScopedSetting, DefaultSettingValue("False")] public bool WindowMaximized { get => Get<bool>(); set => Set(value); }
        [UserScopedSetting, DefaultSettingValue("False")] public bool FullScreen { get => Get<bool>(); set => Set(value); }
        [UserScopedSetting, DefaultSettingValue("")] public string EmployerUserId { get => Get<string>(); set => Set(value); }
        [UserScopedSetting, DefaultSettingValue("")] public string EmployerUserName { get => Get<string>(); set => Set(value); }
        [UserScopedSetting, DefaultSettingValue("")] public string ProfileAccessKey { get => Get<string>(); set => Set(value); }
        [UserScopedSetting, DefaultSettingValue("")] public string MachineName { get => Get<string>(); set => Set(value); }
        [UserScopedSetting, DefaultSettingValue("")] public string MachineId { get => Get<string>(); set => Set(value); }
        [UserScopedSetting, DefaultSettingValue("")] public string PoleDisplayComPortName { get => Get<string>(); set => Set(value); }
        [UserScopedSetting, DefaultSettingValue("")] public string KitchenPrinterName { get => Get<string>(); set => Set(value); }
        [UserScopedSetting, DefaultSettingValue("")] public string KitchenPrinterAuxillaryName { get => Get<string>(); set => Set(value); }
        [UserScopedSetting, DefaultSettingValue("")] public string RawPrinterName { get => Get<string>(); set => Set(value); }
        [UserScopedSetting, DefaultSettingValue("False")] public bool PrintServer { get => Get<bool>(); set => Set(value); }
        [UserScopedSetting, DefaultSettingValue("")] public string ScalesProduct { get => Get<string>(); set => Set(value); }
        [UserScopedSetting, DefaultSettingValue("")] public string ScalesComPortName { get => Get<string>(); set => Set(value); }
        [UserScopedSetting, DefaultSettingValue("")] public string BarcodeScannerManufacturer { get => Get<string>(); set => Set(value); }
        [UserScopedSetting, DefaultSettingValue("")] public string BarcodeScannerSettings { get => Get<string>(); set => Set(value); }
        [UserScopedSetting, DefaultSettingValue("")] public string BarcodeScannerDeviceID { get => Get<string>(); set => Set(value); }
        [UserScopedSetting, DefaultSettingValue("")] public string CardReaderDeviceID { get => Get<string>(); set => Set(value); }
        [UserScopedSetting, DefaultSettingValue("")] public string CardReaderPrefix { get => Get<string>(); set => Set(value); }
        [UserScopedSetting, DefaultSettingValue("")] public string CardReaderSuffix { get => Get<string>(); set => Set(value); }
        [UserScopedSetting, DefaultSettingValue("")] public string EftposProvider { get => Get<string>(); set => Set(value); }
        [UserScopedSetting, DefaultSettingValue("False")] public bool EftposOpenCashDrawer { get => Get<bool>(); set => Set(value); }
        [UserScopedSetting, DefaultSettingValue("0")] public int EftposTransactionId { get => Get<int>(); set => Set(value); }
        [UserScopedSetting, DefaultSettingValue("")] public string EftposDPS_Server { get => Get<string>(); set => Set(value); }
        [UserScopedSetting, DefaultSettingValue("0")] public int EftposDPS_Port { get => Get<int>(); set => Set(value); }
        [UserScopedSetting, DefaultSettingValue("")] public string EnzIP { get => Get<string>(); set => Set(value); }
        [UserScopedSetting, DefaultSettingValue("0")] public int EnzPort { get => Get<int>(); set => Set(value); }
        [UserScopedSetting, DefaultSettingValue("0")] public int PrintLabelSize { get => Get<int>(); set => Set(value); }
        [UserScopedSetting, DefaultSettingValue("")] public string PrintLabelPrinter { get => Get<string>(); set => Set(value); }
        [UserScopedSetting, DefaultSettingValue("True")] public bool SettingsNeeedUpgrade { get => Get<bool>(); set => Set(value); }

        private T Get<T>([CallerMemberName] string name = null) => (T)this[name];
        private void Set(object value, [CallerMemberName] string name = null) => this[name] = value;
    }
}
