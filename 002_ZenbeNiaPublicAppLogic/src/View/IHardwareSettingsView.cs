/*
 * Describes the hardware settings screen. It has device settings for the receipt printer, five
 * kitchen printers, a token printer, scales, a cash drawer, primary and secondary Eftpos, a card
 * reader, a customer display and a barcode scanner, plus check boxes for individual options. It
 * also has MasterX role and server address fields with a FindMaster button. LoadPlatformSettings
 * and SavePlatformSettings move platform values between the view and ISettings, using the barcode
 * scanner manager. Save and Cancel end the screen, Advanced and ForgetAccount are further buttons,
 * and OpenLogView is a direct call.
 */
using ZenbeNia.Public.AppLogic.Controls;
using ZenbeNia.Public.AppLogic.Hardware.BarcodeScanner;
using ZenbeNia.Public.AppLogic.Settings;
using System;

namespace ZenbeNia.Public.AppLogic.View
{
    public interface IHardwareSettingsView : IView
    {
        IButton Cancel { get; }

        IButton Save { get; }

        IComboBox Store { get; }

        IComboBox PrintSettings { get; }

        /// <summary>
        /// Store, PrintSettings, MasterXRole, Mode and DisplayOverride are plain IComboBox, while
        /// device slots such as this one use IComboBoxSetting.
        /// </summary>
        IComboBoxSetting Receipt { get; }

        IComboBoxSetting Kitchen1 { get; }

        IComboBoxSetting Kitchen2 { get; }

        IComboBoxSetting Kitchen3 { get; }

        IComboBoxSetting Kitchen4 { get; }

        IComboBoxSetting Kitchen5 { get; }

        IComboBoxSetting TokenPrinter { get; }

        IComboBoxSetting Scales { get; }

        IComboBoxSetting CashDrawer { get; }

        ILabelTextBlock Version { get; }

        IComboBox MasterXRole { get; }

        ITextBox MasterXServerAddress { get; }

        ITextBlock MasterXCurrentIp { get; }

        IButton FindMaster { get; }

        IComboBoxSetting Eftpos { get; }

        IComboBoxSetting EftposSecondary { get; }

        ICheckBox EftposOpenCashDrawer { get; }

        ITextBox PointName { get; }

        ICheckBox CurrencyInput { get; }

        ICheckBox NewSaleScreenLayout { get; }

        IComboBoxSetting BarcodeScanner { get; }
        void LoadPlatformSettings(ISettings settings, IBarcodeScannerManager barcodeScanner);

        void SavePlatformSettings(ISettings settings, IBarcodeScannerManager barcodeScanner);

        ICheckBox CameraBarcodeScanner { get; }

        IMultiComboBox CameraBarcodeScannerSymbologies { get; }

        void OpenLogView();

        ICheckBox KeyboardBarcodeScanner { get; }

        IComboBoxSetting CardReader { get; }

        ICheckBox SaleCompletedDialog { get; }

        ICheckBox KitchenPrintDialog { get; }

        ICheckBox Ecommerce { get; }

        IComboBox Mode { get; }

        IComboBoxSetting CustomerDisplay { get; }

        event EventHandler KonamiCode;

        IComboBox DisplayOverride { get; }

        IButton Advanced { get; }

        IButton ForgetAccount { get; }
    }
}
