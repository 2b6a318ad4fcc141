/*
 * Windows-specific hardware and display settings dialog: other code reaches the shared controls
 * through the IHardwareSettingsView properties, while this code-behind handles the local-only
 * settings and scanner setup. LoadPlatformSettings must run first, because it fills the controls
 * from WindowsSettings and ThemeManager, stores the barcode scanner manager and registers the HID
 * key callback. The add, delete, save and close handlers all rely on that stored manager.
 * SavePlatformSettings writes the controls back, saves the scanner devices and starts backups, and
 * can queue an app restart. ViewClosed clears the scanner callbacks.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using ZenbeNia.Public.AppLogic.Controls;
using ZenbeNia.Public.AppLogic.Hardware.BarcodeScanner;
using ZenbeNia.Public.AppLogic.Hardware;
using ZenbeNia.Public.AppLogic.Platform;
using ZenbeNia.Public.AppLogic.Settings;
using ZenbeNia.Public.AppLogic.View;
using ZenbeNia.Windows.Controls;
using ZenbeNia.Windows.Platform;
using ZenbeNia.Windows.Service.Hardware.BarcodeScanner;
using ZenbeNia.Windows.Hardware.Printing;
using ZenbeNia.Windows.ViewModels;
using ComboBox = System.Windows.Controls.ComboBox;
using Label = System.Windows.Controls.Label;
using Button = System.Windows.Controls.Button;
using ZenbeNia.Public.AppLogic;

namespace ZenbeNia.Windows.Views;

public partial class HardwareSettingsView : DialogView, IHardwareSettingsView
{
    /// <summary>
    /// Taken from the manager passed to LoadPlatformSettings and null until that call; its Hid
    /// member backs the scanner list and both key callbacks.
    /// </summary>
    private BarcodeScannerManager _barcodeScanner;
    /// <summary>
    /// True from the add-device click until a scanner sends Enter or the user cancels;
    /// UpdateWaitingHidScan shows either the add button or the waiting message from this flag.
    /// </summary>
    private bool _waitingHidScan;
    /// <summary>
    /// Counts clicks on the version label; the advanced section opens only when it reaches exactly
    /// 3, so later clicks do nothing more.
    /// </summary>
    private int _konamiCount;
    private bool _restartRequired;
    /// <summary>
    /// These flags make each combo box ignore its first SelectedItemChanged, so only later changes
    /// set _restartRequired, which SavePlatformSettings checks.
    /// </summary>
    private bool _cbScalesFirstChange;
    private bool _cbButtonStyleFirstChange;
    public event EventHandler KonamiCode;

    public IButton Cancel => btnCancel;
    public IButton Save => btnSave;
    public IComboBox PrintSettings => cbPrintSettings;
    public ITextBox PointName => txtPointName;
    public IComboBox Store => cbStores;
    public IComboBoxSetting Eftpos => cbEftpos;
    public IComboBoxSetting EftposSecondary => cbEftposSecondary;
    public ICheckBox EftposOpenCashDrawer => cbEftposOpenCashDrawer;
    public IComboBox MasterXRole => cbMasterXRole;
    public ITextBox MasterXServerAddress => txtMasterXServerAddress;
    public ICheckBox CameraBarcodeScanner => cbCameraBarcodeScanner;
    public IButton FindMaster => btnFindMaster;
    public IComboBoxSetting Receipt => cbaReceipt;
    public IComboBoxSetting Kitchen1 => cbaKitchen1;
    public IComboBoxSetting Kitchen2 => cbaKitchen2;
    public IComboBoxSetting Kitchen3 => cbaKitchen3;
    public IComboBoxSetting Kitchen4 => cbaKitchen4;
    public IComboBoxSetting Kitchen5 => cbaKitchen5;
    public IComboBoxSetting TokenPrinter => cbaToken;
    public ICheckBox SaleCompletedDialog => cbSaleCompletedDialog;
    public ICheckBox KeyboardBarcodeScanner { get; } = new SettingsToggle();
    public ICheckBox CurrencyInput => cbCurrencyInput;
    public ICheckBox NewSaleScreenLayout => cbNewSaleScreenLayout;
    public IComboBoxSetting CustomerDisplay => cbCustomerDisplay;
    public IMultiComboBox CameraBarcodeScannerSymbologies => _cameraBarcodeScannerSymbologies;
    public ILabelTextBlock Version => ltVersion;
    public ICheckBox KitchenPrintDialog => cbKitchenPrintDialog;
    public ICheckBox Ecommerce => cbEcommerce;
    public IComboBox DisplayOverride => new ExtendedComboBox();
    public IButton Advanced => btnAdvanced;
    public IButton ForgetAccount => btnForgetStore;
    public IComboBoxSetting Scales => cbScales;
    protected override bool FocusFirstTextBox => false;
    public IComboBoxSetting CashDrawer => cbCashDrawer;
    public IComboBoxSetting BarcodeScanner => pscScanner;
    public ITextBlock MasterXCurrentIp => txtCurrentIp;
    public IComboBoxSetting CardReader => cbCardReader;
    public IComboBox Mode => cbMode;

    /// <summary>
    /// Index order matters: load and save both treat 0 as Auto, 1 as Light and 2 as Dark.
    /// </summary>
    private readonly string[] DarkModeOptions = { "Auto", "Light", "Dark" };
    private IMultiComboBox _cameraBarcodeScannerSymbologies = new MultiComboBox();
    /// <summary>
    /// Last list built by UpdateHidList; the key callback set in LoadPlatformSettings searches it
    /// to highlight a device, and the ?. there covers the null state before the first build.
    /// </summary>
    private List<HidViewModel> _hidList;

    public HardwareSettingsView()
    {
        InitializeComponent();
        // The backup settings and restore button stay hidden until the version label has been
        // clicked three times.
        bdAdvancedBackupSettingsContainer.SetVisibility(false);
        btnRestoreBackup.SetVisibility(false);
        cbScales.SelectedItemChanged += (s, e) =>
        {
            if (!_cbScalesFirstChange)
            {
                _cbScalesFirstChange = true;
                return;
            }
            _restartRequired = true;
        };
        cbButtonStyle.SelectedItemChanged += (s, e) =>
        {
            if (!_cbButtonStyleFirstChange)
            {
                _cbButtonStyleFirstChange = true;
                return;
            }
            _restartRequired = true;
        };
    }

    /// <summary>
    /// Sets a one-shot Enter-key callback: the next scanner that sends Enter is reported, added,
    /// shown in the list, and the waiting state is cleared.
    /// </summary>
    void btnAddDevice_Click(object sender, EventArgs e)
    {
        _waitingHidScan = true;
        UpdateWaitingHidScan();
        _barcodeScanner.Hid.SetNextEnterKeyEvent(d =>
        {
            IoC.Resolve<IMessageBox>().ShowMessage("Success", "Barcode Scanner Detected");
            _barcodeScanner.Hid.AddDevice(d);
            UpdateHidList();
            _waitingHidScan = false;
            UpdateWaitingHidScan();
        });
    }

    void UpdateWaitingHidScan()
    {
        btnAddDevice.SetVisibility(!_waitingHidScan);
        grdAddDeviceMessage.SetVisibility(_waitingHidScan);
    }

    void UpdateHidList()
    {
        // Each device gets a view model bound to this Dispatcher; keeping the list in _hidList
        // lets the key callback find the row for a device.
        icHidDevices.ItemsSource = (_hidList = _barcodeScanner.Hid.Devices.Select(d => new HidViewModel(d, Dispatcher)).ToList());
    }

    public void LoadPlatformSettings(ISettings settings, IBarcodeScannerManager barcodeScanner)
    {
        cbKeyboard.IsChecked = WindowsSettings.TouchScreenKeyboard;
        cbFullScreen.IsChecked = MainWindow.Current.FullScreen;
        cbLeftAlign.IsChecked = WindowsSettings.LeftAlignProductButtons;
        cbButtonStyle.Items = new object[] { ProductButtonStyle.Light.ToString(), ProductButtonStyle.Filled.ToString() };
        cbButtonStyle.SelectedItem = WindowsSettings.ProductButtonStyle.ToString();
        cbTransitionAnimation.IsChecked = WindowsSettings.Animations;
        cbClockDate.IsChecked = WindowsSettings.ClockHasDate;
        cbRequireIdDate.IsChecked = WindowsSettings.RequireIdDate;
        cbUpdates.IsChecked = WindowsSettings.CheckForUpdates;
        cbBackups.IsChecked = WindowsSettings.BackupEnabled;
        txtBackupDuration.Text = WindowsSettings.BackupDuration.ToString();
        txtBackupMaxCount.Text = WindowsSettings.BackupMaxCount.ToString();
        // Expects a BarcodeScannerManager, since the Hid member used below exists only on that
        // type.
        _barcodeScanner = barcodeScanner as BarcodeScannerManager;
        // Any key from a listed device selects its row, showing which scanner is active; keys from
        // unlisted devices find no match and change nothing.
        _barcodeScanner.Hid.SetNextKeyEvent(d => _hidList?.FirstOrDefault(dvm => dvm.Device == d)?.Select());
        UpdateHidList();
        UpdateWaitingHidScan();
        cbDarkMode.Items = DarkModeOptions;
        // Dark selects option 2 and Light selects option 1; any other theme, such as Auto, selects
        // option 0.
        if (ThemeManager.Theme == ThemeManager.Themes.Dark)
            cbDarkMode.SelectedItem = DarkModeOptions[2];
        else if (ThemeManager.Theme == ThemeManager.Themes.Light)
            cbDarkMode.SelectedItem = DarkModeOptions[1];
        else
            cbDarkMode.SelectedItem = DarkModeOptions[0];
        if (!PrinterManager.ServiceAvailable)
            IoC.Resolve<IMessageBox>().ShowMessage("Error", "Print service is unavailable. Check spooler service.");
    }

    public void SavePlatformSettings(ISettings settings, IBarcodeScannerManager barcodeScanner)
    {
        WindowsSettings.TouchScreenKeyboard = cbKeyboard.IsChecked == true;
        MainWindow.Current.FullScreen = cbFullScreen.IsChecked == true;
        WindowsSettings.LeftAlignProductButtons = cbLeftAlign.IsChecked == true;
        // Works because the combo items are the enum names written by ToString in
        // LoadPlatformSettings, for example "Filled" parses back to ProductButtonStyle.Filled.
        WindowsSettings.ProductButtonStyle = (ProductButtonStyle)Enum.Parse(typeof(ProductButtonStyle), cbButtonStyle.SelectedItem.ToString());
        WindowsSettings.Animations = cbTransitionAnimation.IsChecked == true;
        WindowsSettings.ClockHasDate = cbClockDate.IsChecked == true;
        WindowsSettings.RequireIdDate = cbRequireIdDate.IsChecked == true;
        WindowsSettings.CheckForUpdates = cbUpdates.IsChecked == true;
        WindowsSettings.BackupEnabled = cbBackups.IsChecked == true;
        // Text that is not a number keeps the stored value: "abc" leaves BackupDuration unchanged,
        // while "30" stores 30.
        if (int.TryParse(txtBackupDuration.Text, out var backupDuration))
            WindowsSettings.BackupDuration = backupDuration;
        if (int.TryParse(txtBackupMaxCount.Text, out var backupMaxCount))
            WindowsSettings.BackupMaxCount = backupMaxCount;
        // Reverses the load mapping: Auto and Light are matched by text, and everything else
        // becomes Dark.
        if (cbDarkMode.SelectedItem.ToString() == DarkModeOptions[0])
            ThemeManager.Theme = ThemeManager.Themes.Auto;
        else if (cbDarkMode.SelectedItem.ToString() == DarkModeOptions[1])
            ThemeManager.Theme = ThemeManager.Themes.Light;
        else
            ThemeManager.Theme = ThemeManager.Themes.Dark;
        BackupService.Instance.Start();
        _barcodeScanner.Hid.SaveDevices();
        // BeginInvoke runs the prompt after this method returns; App.Restart is reached only once
        // the message box task finishes.
        if (_restartRequired)
            Dispatcher.BeginInvoke(new Action(async () =>
            {
                await IoC.Resolve<IMessageBox>().ShowMessage("Restart Required", "A setting has changed that requires restarting ZenbeNia.");
                App.Restart();
            }));
    }

    public override void ViewClosed()
    {
        base.ViewClosed();
        // Passing null removes both callbacks, so scanner input after closing no longer reaches
        // this view's list or add-device logic.
        _barcodeScanner.Hid.SetNextKeyEvent(null);
        _barcodeScanner.Hid.SetNextEnterKeyEvent(null);
    }

    void HidDelete_Click(object sender, EventArgs e)
    {
        try
        {
            // The clicked element's DataContext is the row's HidViewModel, whose Device is removed
            // before the list is rebuilt.
            _barcodeScanner.Hid.RemoveDevice(((sender as System.Windows.FrameworkElement).DataContext as HidViewModel).Device);
            UpdateHidList();
        }
        catch { }
    }

    void CanHidButton_Click(object sender, EventArgs e)
    {
        // Only hides the waiting message and shows the add button again.
        _waitingHidScan = false;
        UpdateWaitingHidScan();
    }

    void ltVersion_PreviewMouseDown(object sender, System.Windows.Input.MouseButtonEventArgs e)
    {
        // For example, clicks one and two only count up, click three opens the advanced section
        // and raises KonamiCode, and click four skips the block.
        _konamiCount++;
        if (_konamiCount == 3)
        {
            KonamiCode?.Invoke(this, EventArgs.Empty);
            ltVersion.Label = "Advanced Settings";
            ltVersion.Text = "Enabled";
            bdAdvancedBackupSettingsContainer.SetVisibility(true);
            // The restore button appears only when BackupService already holds at least one
            // backup.
            btnRestoreBackup.SetVisibility(BackupService.Instance.Backups.Any());
        }
    }

    public void OpenLogView()
    {
        // Opens a File Explorer window on the log directory.
        Process.Start("explorer.exe", FileLogger.LogDirectoryPath);
    }

    void btnRestoreBackup_Click(object sender, EventArgs e)
    {
        BackupService.Instance.ShowRestoreMenu();
    }

    private void cbButtonStyle_SelectedItemChanged(object sender, EventArgs e)
    {
    }
}
