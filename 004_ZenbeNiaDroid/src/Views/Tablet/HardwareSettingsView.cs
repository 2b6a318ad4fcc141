/*
 * Builds a full-screen, tabbed hardware settings screen and exposes its controls through
 * IHardwareSettingsView so other code can fill and read them. OnViewLoaded creates five tabs
 * (General, Printing, EFTPOS, Peripherals, Advanced) and assigns each control field. The interface
 * properties return those fields, so they stay null until it has run. LoadPlatformSettings and
 * SavePlatformSettings handle the full-screen mode choice on its own, and each save first destroys
 * the EFTPOS service. Tapping the version label enough times raises KonamiCode.
 */
using Android.Views;
using Android.Widget;
using ZenbeNia.Public.AppLogic;
using ZenbeNia.Droid.Platform;
using ZenbeNia.Droid.Platform.Logging;
using ZenbeNia.Droid.UI;
using ZenbeNia.Droid.Views.Framework;
using ZenbeNia.Droid.UI.Crud.Deferred;
using ZenbeNia.Droid.Views.Crud;
using ZenbeNia.Droid.Views.Crud.Deferred;
using ZenbeNia.Droid.Views.Dynamic;
using ZenbeNia.Public.AppLogic.Controls;
using ZenbeNia.Public.AppLogic.Controls.Placeholder;
using ZenbeNia.Public.AppLogic.Hardware;
using ZenbeNia.Public.AppLogic.Hardware.BarcodeScanner;
using ZenbeNia.Public.AppLogic.Printing;
using ZenbeNia.Public.AppLogic.Settings;
using ZenbeNia.Public.AppLogic.View;
using ZenbeNia.Public.Model;
using System;
using System.Diagnostics;

namespace ZenbeNia.Droid.Views.Tablet
{
    public class HardwareSettingsView : DynamicTabbedView, IHardwareSettingsView
    {
        /// <summary>
        /// Resolved once in the constructor, so the view holds one service instance;
        /// SavePlatformSettings destroys it on every save.
        /// </summary>
        private readonly IEftposService _eftposService;

        /// <summary>
        /// Control fields stay null until OnViewLoaded assigns them; the interface properties below
        /// hand them out directly.
        /// </summary>
        private CrudTextBoxControl _pointName;
        private DeferredComboBox _mode;
        private DeferredComboBox _role;
        private CrudTextBoxControl _masterAddress;
        private CrudButtonControl _findMaster;
        private DeferredCheckBoxControl _saleCompletedDialog;
        private DeferredCheckBoxControl _kitchenPrintDialog;
        private CrudButtonControl _advanced;
        private DeferredCheckBoxControl _eftposOpenCashDrawer;
        private DeferredComboBox _store;
        private CrudLabelTextBlock _versionLabel;
        private DeferredComboBox _printSettings;
        private DeferredCheckBoxControl _cameraBarcodeScanner;
        private CrudMultiComboBox _cameraBarcodeScannerSymbologies;
        private DeferredCheckBoxControl _keyboardBarcodeScanner;
        private DeferredComboBoxSettingControl _hardwareBarcodeScanner;
        private DeferredCheckBoxControl _currencyInput;
        private DeferredComboBox _displayOverride;
        private DeferredComboBox _fullScreenMode;
        private DeferredComboBoxSettingControl _receipt;
        private DeferredComboBoxSettingControl _kitchen1;
        private DeferredComboBoxSettingControl _kitchen2;
        private DeferredComboBoxSettingControl _kitchen3;
        private DeferredComboBoxSettingControl _kitchen4;
        private DeferredComboBoxSettingControl _kitchen5;
        private DeferredComboBoxSettingControl _token;
        private DeferredComboBoxSettingControl _eftpos;
        private DeferredComboBoxSettingControl _eftposBackup;
        private DeferredComboBoxSettingControl _customerDisplay;
        private DeferredCheckBoxControl _ecommerce;
        private DeferredComboBoxSettingControl _scales;
        private DeferredComboBoxSettingControl _cashDrawer;
        private DeferredComboBoxSettingControl _cardReader;

        /// <summary>
        /// Cancel and Save reuse the base view's back and accept buttons rather than controls added
        /// here.
        /// </summary>
        public IButton Cancel => BackButton;
        public IButton Save => Accept;

        public IComboBox Store => _store;
        public IComboBox PrintSettings => _printSettings;
        public IComboBoxSetting Eftpos => _eftpos;
        public IComboBoxSetting CardReader => _cardReader;

        public ITextBox PointName => _pointName;
        public ICheckBox CameraBarcodeScanner => _cameraBarcodeScanner;
        public ICheckBox KeyboardBarcodeScanner => _keyboardBarcodeScanner;

        public IComboBox MasterXRole => _role;
        /// <summary>
        /// NewSaleScreenLayout, ForgetAccount and MasterXCurrentIp are placeholders not backed by
        /// any control on these tabs.
        /// </summary>
        public ICheckBox NewSaleScreenLayout { get; } = new CheckBoxPlaceholder();
        public ITextBox MasterXServerAddress => _masterAddress;
        public IButton FindMaster => _findMaster;
        public ICheckBox SaleCompletedDialog => _saleCompletedDialog;
        public ICheckBox CurrencyInput => _currencyInput;
        public ICheckBox EftposOpenCashDrawer => _eftposOpenCashDrawer;

        public IButton ForgetAccount { get; } = new ButtonPlaceholder();

        public IComboBoxSetting Receipt => _receipt;
        public IComboBoxSetting Kitchen1 => _kitchen1;
        public IComboBoxSetting Kitchen2 => _kitchen2;
        public IComboBoxSetting Kitchen3 => _kitchen3;
        public IComboBoxSetting Kitchen4 => _kitchen4;
        public IComboBoxSetting Kitchen5 => _kitchen5;
        public IComboBoxSetting TokenPrinter => _token;
        public IComboBoxSetting CustomerDisplay => _customerDisplay;

        public IMultiComboBox CameraBarcodeScannerSymbologies => _cameraBarcodeScannerSymbologies;

        public ILabelTextBlock Version => _versionLabel;

        public ITextBlock MasterXCurrentIp { get; } = new TextBlockPlaceholder();
        public ICheckBox KitchenPrintDialog => _kitchenPrintDialog;
        public ICheckBox Ecommerce => _ecommerce;

        public IComboBox DisplayOverride => _displayOverride;

        public IButton Advanced => _advanced;
        public IComboBoxSetting Scales => _scales;
        public IComboBoxSetting BarcodeScanner => _hardwareBarcodeScanner;
        public IComboBoxSetting CashDrawer => _cashDrawer;
        public IComboBox Mode => _mode;
        public IComboBoxSetting EftposSecondary => _eftposBackup;

        public HardwareSettingsView()
        {
            _eftposService = IoC.Resolve<IEftposService>();
            FullScreen = true;
        }

        /// <summary>
        /// Raised when the version label's multi-tap gesture completes.
        /// </summary>
        public event EventHandler KonamiCode;

        protected override void OnViewLoaded()
        {
            base.OnViewLoaded();
            var stopwatch = new Stopwatch();
            stopwatch.Start();

            // All five tabs are created first; each tab's controls are then added inside that
            // tab's BatchUpdate scope, which its using block disposes when the tab is done.
            var generalTab = AddTab("General");
            var printingTab = AddTab("Printing");
            var eftposTab = AddTab("EFTPOS");
            var peripheralsTab = AddTab("Peripherals");
            var advancedTab = AddTab("Advanced");

            using (generalTab.BatchUpdate())
            {

                _store = generalTab.AddDeferredComboBox();
                _pointName = generalTab.AddTextBoxControl();
                _mode = generalTab.AddDeferredComboBox();

                _role = generalTab.AddDeferredComboBox();
                _masterAddress = generalTab.AddMultiLineTextBoxControl();
                _findMaster = generalTab.AddButtonControl();
                // The Search button that the FindMaster property exposes.
                _findMaster.Text = "Search";

                _versionLabel = generalTab.AddLabelTextBlockControl();
                // Made clickable so the card can take taps for the multi-tap gesture below.
                _versionLabel.CardView.Clickable = true;

                // When the recogniser's tap condition is met, this raises KonamiCode, shows a
                // short toast and marks the card unclickable so later taps stop reaching it.
                var multiTap = new MultiTapRecogniser(
                    5, 5, () =>
                    {
                        KonamiCode?.Invoke(this, EventArgs.Empty);
                        Toast.MakeText(Context, "Advanced Settings Enabled", ToastLength.Short).Show();
                        _versionLabel.CardView.Clickable = false;
                    });

                // Each click on the version card counts as one tap.
                _versionLabel.CardView.Click += (s, e) => multiTap.Tap();
            }

            using (printingTab.BatchUpdate())
            {
                _printSettings = printingTab.AddDeferredComboBox();
                // One setting control each for the receipt printer, the five kitchen printers and
                // the token printer.
                _receipt = printingTab.AddDeferredComboBoxSetting();
                _kitchen1 = printingTab.AddDeferredComboBoxSetting();
                _kitchen2 = printingTab.AddDeferredComboBoxSetting();
                _kitchen3 = printingTab.AddDeferredComboBoxSetting();
                _kitchen4 = printingTab.AddDeferredComboBoxSetting();
                _kitchen5 = printingTab.AddDeferredComboBoxSetting();
                _token = printingTab.AddDeferredComboBoxSetting();
            }

            using (eftposTab.BatchUpdate())
            {
                // Primary and secondary EFTPOS settings, then the check box exposed as
                // EftposOpenCashDrawer.
                _eftpos = eftposTab.AddDeferredComboBoxSetting();
                _eftposBackup = eftposTab.AddDeferredComboBoxSetting();
                _eftposOpenCashDrawer = eftposTab.DefferedCheckBox();
            }
            using (peripheralsTab.BatchUpdate())
            {
                _cashDrawer = peripheralsTab.AddDeferredComboBoxSetting();
                _cardReader = peripheralsTab.AddDeferredComboBoxSetting();
                _scales = peripheralsTab.AddDeferredComboBoxSetting();
                _customerDisplay = peripheralsTab.AddDeferredComboBoxSetting();
                _cameraBarcodeScanner = peripheralsTab.DefferedCheckBox();
                _cameraBarcodeScannerSymbologies = peripheralsTab.AddMultiComboBoxControl();
                _keyboardBarcodeScanner = peripheralsTab.DefferedCheckBox();
                _hardwareBarcodeScanner = peripheralsTab.AddDeferredComboBoxSetting();
            }

            using (advancedTab.BatchUpdate())
            {
                _saleCompletedDialog = advancedTab.DefferedCheckBox();
                _kitchenPrintDialog = advancedTab.DefferedCheckBox();
                _ecommerce = advancedTab.DefferedCheckBox();
                _currencyInput = advancedTab.DefferedCheckBox();
                _displayOverride = advancedTab.AddDeferredComboBox();
                // Added with no text or items; LoadPlatformSettings fills it later.
                _fullScreenMode = advancedTab.AddDeferredComboBox();
                _advanced = advancedTab.AddButtonControl();
            }
        }

        public void LoadPlatformSettings(ISettings settings, IBarcodeScannerManager barcodeScanner)
        {
            // Only Android platform settings carry a full-screen mode; for any other ISettings
            // this combo box stays empty.
            if (settings is Droid.Platform.Settings androidSettings)
            {
                _fullScreenMode.Text = "Full Screen Mode";
                // Item order must match the FullScreenMode values, because the index is cast to
                // and from the enum. A saved mode 2 selects "Full Screen (No Status Bar)", and
                // selecting that item saves (FullScreenMode)2.
                _fullScreenMode.Items = new object[]
                {
                        "Normal",
                        "Full Screen",
                        "Full Screen (No Status Bar)",
                };
                _fullScreenMode.SelectedItemIndex = (int)androidSettings.FullScreenMode;
            }
        }

        public void SavePlatformSettings(ISettings settings, IBarcodeScannerManager barcodeScanner)
        {
            // The EFTPOS service is destroyed on every save, whatever the settings type, with
            // SettingsUpdate as the reason.
            _eftposService.Destroy(EftposServiceDestroyReason.SettingsUpdate);

            if (settings is Droid.Platform.Settings androidSettings)
            {
                // Reverse of the load cast: the selected position becomes the stored enum value.
                androidSettings.FullScreenMode = (FullScreenMode)_fullScreenMode.SelectedItemIndex;
            }
        }

        public void OpenLogView()
        {
            // Uses ViewBase.Current, not this view, as the context for the intent that opens
            // LogViewer.
            StartActivity(new Android.Content.Intent(ViewBase.Current, typeof(LogViewer)));
        }
    }
}
