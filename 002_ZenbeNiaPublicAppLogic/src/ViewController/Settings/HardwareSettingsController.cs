using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using ZenbeNia.Public.AppLogic.Api;
using ZenbeNia.Public.AppLogic.Controls;
using ZenbeNia.Public.AppLogic.Ecommerce;
using ZenbeNia.Public.AppLogic.Hardware;
using ZenbeNia.Public.AppLogic.Hardware.BarcodeScanner;
using ZenbeNia.Public.AppLogic.Hardware.CardReader;
using ZenbeNia.Public.AppLogic.Hardware.CashDrawer;
using ZenbeNia.Public.AppLogic.Hardware.CustomerDisplay;
using ZenbeNia.Public.AppLogic.Hardware.EftposContracts;
using ZenbeNia.Public.AppLogic.Hardware.Printing;
using ZenbeNia.Public.AppLogic.Hardware.Scales;
using ZenbeNia.Public.AppLogic.Helpers;
using ZenbeNia.Public.AppLogic.Logging;
using ZenbeNia.Public.AppLogic.MasterX;
using ZenbeNia.Public.AppLogic.Platform;
using ZenbeNia.Public.AppLogic.RemoteDisplay.KitchenDisplay;
using ZenbeNia.Public.AppLogic.Stores;
using ZenbeNia.Public.AppLogic.Sync;
using ZenbeNia.Public.AppLogic.UserSession;
using ZenbeNia.Public.AppLogic.View;
using ZenbeNia.Public.AppLogic.ViewModel;
using ZenbeNia.Public.AppLogic.Settings;
using ZenbeNia.Public.AppLogic.SaleManager;
using ZenbeNia.Public.AppLogic.Tables;
using System.Net;
using ZenbeNia.Public.Model;
using ZenbeNia.Public.Model.Settings;

namespace ZenbeNia.Public.AppLogic.ViewController.Settings
{
    public class HardwareSettingsController : ViewControllerBase<IHardwareSettingsView>
    {
        private readonly ISystemSettings _systemSettings;
        private readonly IEftposService _eftposService;
        private readonly IBarcodeScannerManager _barcodeScanner;
        private readonly IPrinterManager _printService;
        private readonly IStoreManager _storeManager;
        private readonly ICustomerDisplayManager _customerDisplayManager;
        private readonly IMessageBox _messageBox;
        private readonly ISyncService _syncService;
        private readonly ISettings _settings;
        private readonly IEcommerceOrderSync _ecommerceOrderSync;
        private readonly IDeviceInfo _deviceInfo;
        private readonly IApiFunctionsAsync _apiFunctionsAsync;
        private readonly ScaleViewModel[] _scales;
        private readonly CashDrawerViewModel[] _cashDrawers;
        private readonly CustomerDisplayViewModel[] _customerDisplays;
        private readonly List<StoreViewModel> _stores;
        private readonly IScaleManager _scaleManager;
        private readonly ICashDrawerManager _cashDrawerManager;
        private readonly object[] _printDisplaySettingsLabels = new object[] { "Ask - Off by default", "Ask - On by default", "Always", "Never" };
        private readonly PrintDisplaySettings[] _printDisplaySettingsValues = new PrintDisplaySettings[] { PrintDisplaySettings.AskDefaultOff, PrintDisplaySettings.AskDefaultOn, PrintDisplaySettings.Always, PrintDisplaySettings.Never };
        private readonly object[] _displayOverrideValues = new object[] { "None", "Tablet", "Phone" };
        private readonly object[] _masterRoles = new object[] { "Stand-alone", "Server", "Client" };
        private readonly IDiningChoiceManager _diningChoiceManager;
        private readonly ITableManager _tableManager;
        private readonly IExtendedSettingsHelper _extendedSettingsHelper;
        private readonly KitchenPrinterNames _kitchenPrinterNames;
        private readonly ICardReaderManager _cardReaderManager;
        private ViewPropertyChangedDetect _changeDetect;
        private bool _konamiMode;

        public HardwareSettingsController(ISyncService syncService, ISystemSettings systemSettings, IMessageBox messageBox, IViewService viewService, IEftposService eftposService, IBarcodeScannerManager barcodeScanner, IPrinterManager printService, IStoreManager storeManager, ICustomerDisplayManager customerDisplayManager, ISettings settings, IEcommerceOrderSync ecommerceOrderSync, IDeviceInfo deviceInfo, IApiFunctionsAsync apiFunctionsAsync, IScaleManager scaleManager, ICashDrawerManager cashDrawerManager, IDiningChoiceManager diningChoiceManager, ITableManager tableManager, IExtendedSettingsHelper extendedSettingsHelper, ICardReaderManager cardReaderManager) : base (viewService, messageBox)
        {
            _systemSettings = systemSettings;
            _eftposService = eftposService;
            _barcodeScanner = barcodeScanner;
            _printService = printService;
            _storeManager = storeManager;
            _customerDisplayManager = customerDisplayManager;
            _messageBox = messageBox;
            _syncService = syncService;
            _settings = settings;
            _ecommerceOrderSync = ecommerceOrderSync;
            _deviceInfo = deviceInfo;
            _apiFunctionsAsync = apiFunctionsAsync;
            _scaleManager = scaleManager;
            _cashDrawerManager = cashDrawerManager;
            _diningChoiceManager = diningChoiceManager;
            _tableManager = tableManager;
            _extendedSettingsHelper = extendedSettingsHelper;
            _cardReaderManager = cardReaderManager;

            _scales = scaleManager.AvailableScales.Select(s => new ScaleViewModel(s)).ToArray();
            _cashDrawers = cashDrawerManager.Available.Select(cd => new CashDrawerViewModel(cd)).ToArray();
            _customerDisplays = customerDisplayManager.Available.Select(cd => new CustomerDisplayViewModel(cd)).ToArray();
            _kitchenPrinterNames = GetKitchenPrinterNames();
            var storeModels = new List<Store> { Store.MainStore };
            storeModels.AddRange(syncService.Stores);
            storeModels = Store.GroupByParent(storeModels);
            _stores = storeModels.Select(s => new StoreViewModel(s)).ToList();            
        }

        protected override void ViewLoaded()
        {
            View.Title = "Register Settings";

            View.Cancel.Text = "Cancel";
            View.Cancel.Clicked += async (s, e) => await Cancel();

            View.Save.Clicked += (s, e) => Save();
            View.Save.Text = "Save";

            View.Version.Label = "Version";
            var version = _systemSettings.Version;
            #if iMin
            version = "IMIN-" + version;
            #endif
            #if SumUp
            version = "SUMUP-" + version;
            #endif
            #if DEV
            version = "DEV-" + version;
            #endif
            View.Version.Text = version;

            View.Store.Text = "Store";
            View.Store.Items = _stores.ToArray();
            View.Store.SelectedItem = _stores.FirstOrDefault(s => s.Model == _storeManager.CurrentStore); 
            View.Store.Visible = _stores.Count > 1;
            View.Store.Enabled = false;

            View.PrintSettings.Text = "Print Receipt";
            View.PrintSettings.Items = _printDisplaySettingsLabels;
            View.PrintSettings.SelectedItem = _printDisplaySettingsLabels[Array.IndexOf(_printDisplaySettingsValues, _systemSettings.Values.PrintDisplay)];

            SetupPrinter(View.Receipt, TargetPrinter.Receipt);
            SetupPrinter(View.Kitchen1, TargetPrinter.Kitchen1);
            SetupPrinter(View.Kitchen2, TargetPrinter.Kitchen2);
            SetupPrinter(View.Kitchen3, TargetPrinter.Kitchen3);
            SetupPrinter(View.Kitchen4, TargetPrinter.Kitchen4);
            SetupPrinter(View.Kitchen5, TargetPrinter.Kitchen5);
            SetupPrinter(View.TokenPrinter, TargetPrinter.Token);
            View.TokenPrinter.Visible = _deviceInfo.Platform == Platforms.Windows && TokenPrinterHelper.IsConfigured(_extendedSettingsHelper);

            View.PointName.Label = "Point Name";
            View.PointName.Text = _systemSettings.Values.PointName;

            View.CurrencyInput.Text = "Currency Input";
            View.CurrencyInput.Checked = _systemSettings.Values.CurrencyInputEnabled;

            View.NewSaleScreenLayout.Text = "New Sale Screen Layout";
            View.NewSaleScreenLayout.Checked = _systemSettings.Values.UseNewSaleScreen;

            var availableBarcodeScannerItems = _barcodeScanner.Available.Select(e => new BarcodeScannerComboBoxItem(e)).ToArray();
            View.BarcodeScanner.Text = _deviceInfo.Platform == Platforms.Windows ? "Other Barcode Scanner" : "Barcode Scanner";
            View.BarcodeScanner.Visible = _barcodeScanner.Available.Count() > 1;
            View.BarcodeScanner.Items = availableBarcodeScannerItems.ToArray();
            View.BarcodeScanner.SelectedItem = availableBarcodeScannerItems.FirstOrDefault(s => s.Scanner == _barcodeScanner.Selected);
            View.BarcodeScanner.SelectedItemChanged += (s, e) => UpdateBarcodeScannerControls();
            View.BarcodeScanner.Button.Clicked += BarcodeScannerConfigureButton_Clicked;


            var availableCardReaderItems = _cardReaderManager.Available.Select(e => new CardReaderComboBoxItem(e)).ToArray();
            View.CardReader.Text = "Card Reader";
            View.CardReader.Visible = availableCardReaderItems.Length > 1;
            View.CardReader.Items = availableCardReaderItems.ToArray();
            View.CardReader.SelectedItem = availableCardReaderItems.FirstOrDefault(s => s.Reader == _cardReaderManager.Selected);
            View.CardReader.SelectedItemChanged += (s, e) => UpdateCardReaderControls();

            const string CODE = "CODE";
            const string EAN = "EAN";
            const string UPC = "UPC";
            const string ITF = "Interleaved 2 of 5";
            const string DATAMATRIX = "Data Matrix";
            const string PDF417 = "PDF417";
            const string QR = "QR";

            View.CameraBarcodeScanner.Text = "Camera Barcode Scanner";
            View.CameraBarcodeScanner.Visible = _barcodeScanner.CameraScannerAvailable;
            View.CameraBarcodeScanner.Checked = _barcodeScanner.CameraScannerEnabled;
            View.CameraBarcodeScanner.CheckedChanged += (s, e) => UpdateCameraBarcodeScannerSymbologiesLabel();

            View.CameraBarcodeScannerSymbologies.Text = "Camera Barcode Scanner Symbologies";
            View.CameraBarcodeScannerSymbologies.Items = new[] { CODE, EAN, UPC, ITF, QR, DATAMATRIX, PDF417 };
            View.CameraBarcodeScannerSymbologies.NoSelectionValid = false;
            View.CameraBarcodeScannerSymbologies.SelectedItems = GetCameraScannerSymbologies();
            UpdateCameraBarcodeScannerSymbologiesLabel();

            View.KeyboardBarcodeScanner.Text = "Keyboard Barcode Scanner";
            View.KeyboardBarcodeScanner.Visible = _barcodeScanner.KeyboardScannerAvailable;
            View.KeyboardBarcodeScanner.Checked = _barcodeScanner.KeyboardScannerEnabled;

            View.Eftpos.Text = "EFTPOS";
            View.Eftpos.Items = _eftposService.Available.Select(e => e).OrderBy(e => e.ToString() == "Manual" ? "aaaaa" : e.ToString()).ToArray();
            View.Eftpos.SelectedItem = _eftposService.Current;
            View.Eftpos.SelectedItemChanged += (s, e) => UpdateEftposControls();
            View.Eftpos.Button.Clicked += (s, e) => EftposConfigureButton_Clicked(View.Eftpos.SelectedItem);
            View.Eftpos.Button.Text = "Settings";

            var noProvider = new NoEftposProvider();
            View.EftposSecondary.Text = "Secondary EFTPOS";
            View.EftposSecondary.Items = _eftposService.Available.Select(e => (object)e).Where(e => e.ToString() != "Manual").Union(new object[] { noProvider }).OrderBy(e => e.ToString() == "None" ? "aaaaa" : e.ToString()).ToArray();
            View.EftposSecondary.SelectedItem = (object)_eftposService.Secondary ?? noProvider;
            View.EftposSecondary.SelectedItemChanged += (s, e) => UpdateEftposControls();
            View.EftposSecondary.Button.Clicked += (s, e) => EftposConfigureButton_Clicked(View.EftposSecondary.SelectedItem);
            View.EftposSecondary.Button.Text = "Settings";

            View.EftposOpenCashDrawer.Text = "Open Cash Drawer on Payment";
            View.EftposOpenCashDrawer.Checked = _eftposService.OpenCashDrawer;
    
            View.MasterXRole.Text = "Role";
            View.MasterXRole.Items = _masterRoles;
            View.MasterXRole.SelectedItem = _masterRoles[(int)MasterManagerX.Role];
            View.MasterXRole.SelectedItemChanged += (s, e) => UpdateMasterXControls();

            View.MasterXServerAddress.Label = "Server Address";
            View.MasterXServerAddress.Text = MasterManagerX.ServerAddress ?? String.Empty;
            View.MasterXServerAddress.Hint = "Enter Server Address";

            View.FindMaster.Clicked += FindMaster_Clicked;

            View.SaleCompletedDialog.Text = "Show 'Sale Completed' Dialog";
            View.SaleCompletedDialog.Checked = _systemSettings.Values.SaleCompletedDialog;

            View.KitchenPrintDialog.Text = "Show 'Kitchen Print' Dialog";
            View.KitchenPrintDialog.Checked = _systemSettings.Values.KitchenPrintDialog;

            UpdateMasterXControls();

            View.LoadPlatformSettings(_settings, _barcodeScanner);

            View.Advanced.Visible = false;
            View.Advanced.Text = "Advanced Menu";
            View.Advanced.Clicked += (s, e) => ShowAdvancedMenu();

            View.Ecommerce.Text = "Load E-commerce Orders";
            View.Ecommerce.Checked = _ecommerceOrderSync.Enabled;
            View.Ecommerce.Visible = _ecommerceOrderSync.Enabled;

            View.DisplayOverride.Visible = false;
            View.DisplayOverride.Items = _displayOverrideValues;
            View.DisplayOverride.Text = "Display Override";
            if (_deviceInfo.DisplayOverride == DisplayOverride.Tablet) View.DisplayOverride.SelectedItem = _displayOverrideValues[1];
            else if (_deviceInfo.DisplayOverride == DisplayOverride.Phone) View.DisplayOverride.SelectedItem = _displayOverrideValues[2];
            else View.DisplayOverride.SelectedItem = _displayOverrideValues[0];

            if (_scaleManager.Supported)
            {
                View.Scales.Text = "Scales";
                View.Scales.Items = _scales.ToArray();
                View.Scales.SelectedItem = _scales.FirstOrDefault(s => s.Scale == _scaleManager.SelectedScale);
                View.Scales.SelectedItemChanged += (s, e) => UpdateScalesControl();
                View.Scales.Button.Clicked += ScalesConfigureButton_Clicked;
                View.Scales.Visible = _deviceInfo.Platform == Platforms.Windows; // allows phones to ship without 'no scale' showing 
            }
            else
            {
                View.Scales.Visible = false;
            }

            View.CashDrawer.Text = "Cash Drawer";
            View.CashDrawer.Items = _cashDrawers.ToArray();
            View.CashDrawer.SelectedItem = _cashDrawers.FirstOrDefault(s => s.CashDrawer == _cashDrawerManager.Selected);
            View.CashDrawer.SelectedItemChanged += (s, e) => UpdateCashDrawerControl();
            View.CashDrawer.Button.Clicked += CashDrawerConfigureButton_Clicked;

            View.CustomerDisplay.Text = "Customer Display";
            View.CustomerDisplay.Items = _customerDisplays.ToArray();
            View.CustomerDisplay.SelectedItem = _customerDisplays.FirstOrDefault(s => s.CustomerDisplay == _customerDisplayManager.Selected);
            View.CustomerDisplay.SelectedItemChanged += (s, e) => UpdateCustomerDisplayControl();
            View.CustomerDisplay.Button.Clicked += CustomerDisplayConfigureButton_Clicked;

            var modes = _deviceInfo.SupportedModes.Select(m => new ModeComboBoxItem(m)).ToArray();
            View.Mode.Text = "Mode";
            View.Mode.Items = modes.ToArray();
            View.Mode.Visible = _deviceInfo.SupportedModes.Length > 1;
            View.Mode.SelectedItem = modes.FirstOrDefault(m => m.Value == _systemSettings.Mode);

            View.ForgetAccount.Text = "Forget Account";
            View.ForgetAccount.Clicked += (s, e) => PermissionsHelper.PermissionCheck(PointRequiredPermissions.ForgetStore, () => ForgetAccount.AskForget(MessageBox, _storeManager, _deviceInfo, ViewService, _tableManager, _diningChoiceManager));

            View.KonamiCode += (s, e) =>
            {
                View.Ecommerce.Visible = true;
                View.Advanced.Visible = true;
                View.DisplayOverride.Visible = _deviceInfo.Platform == Platforms.Android;
                View.Store.Enabled = true;
                _konamiMode = true;
            };

            _changeDetect = new ViewPropertyChangedDetect().Save(View);
        }

        private KitchenPrinterNames GetKitchenPrinterNames()
        {
            _extendedSettingsHelper.TryGetObject("KitchenPrinterNames", out KitchenPrinterNames names);

            if (names == null) names = new KitchenPrinterNames();

            if (string.IsNullOrWhiteSpace(names.KitchenPrinter1)) names.KitchenPrinter1 = "Kitchen Printer 1";
            if (string.IsNullOrWhiteSpace(names.KitchenPrinter2)) names.KitchenPrinter2 = "Kitchen Printer 2";
            if (string.IsNullOrWhiteSpace(names.KitchenPrinter3)) names.KitchenPrinter3 = "Kitchen Printer 3";
            if (string.IsNullOrWhiteSpace(names.KitchenPrinter4)) names.KitchenPrinter4 = "Kitchen Printer 4";
            if (string.IsNullOrWhiteSpace(names.KitchenPrinter5)) names.KitchenPrinter5 = "Kitchen Printer 5";

            return names;
        }
        
        private void ShowAdvancedMenu()
        {
            ViewService.ShowSelector("Advanced Menu", new[]
            {
                new ContextMenuItem("Ping Server", () => RunAsyncUiTask(PingServerAsync, "Pinging Server", "Failed To Ping Server")),
                new ContextMenuItem("View Logs", () => DoSafe(View.OpenLogView, "Error")),
                new ContextMenuItem("Upload Logs", () => DoSafe(LogUpload, "Error")),
                new ContextMenuItem("Upload App Data", () => DoSafe(DataUpload, "Error")),
                new ContextMenuItem("Edit Price Embedded Barcode", ()=> DoSafe(()=> PushViewController<PriceEmbeddedBarcodeSettingsController>(true), "Error")),
                new ContextMenuItem("Edit Parameters", () => DoSafe(() => PushViewController<ParameterEditController>(true), "Error"))
            });
        }

        private async Task PingServerAsync()
        {
            var result = await _apiFunctionsAsync.PingAsync();
            UpdateUi(() => MessageBox.ShowMessage("Response", result));
        }

        private void LogUpload()
        {
            IoC.Resolve<ILogHistory>().UploadLogHistory();
            MessageBox.ShowMessage("Success","Logs Uploaded");
        }

        private void DataUpload()
        {
            IoC.Resolve<ILogHistory>().UploadAppData();
            MessageBox.ShowMessage("Success", "App Data Uploaded");
        }

        private void EftposConfigureButton_Clicked(object item)
        {
            try
            {
                if (item is IEftposProvider provider && provider.HasConfigController)
                {
                    var controller = provider.CreateConfigureController(ViewService, MessageBox);
                    controller.KonamiMode = _konamiMode;
                    ViewService.PushViewController(controller, true);
                }
                else throw new Exception("Non EFTPOS configure triggered");
            }
            catch (Exception ex)
            {
                HandleException("Error Configuring EFTPOS", ex);
            }
        }

        private void BarcodeScannerConfigureButton_Clicked(object sender, EventArgs e)
        {
            try
            {
                if (View.BarcodeScanner.SelectedItem is BarcodeScannerComboBoxItem item && item.Scanner.HasConfigController)
                {
                    var controller = item.Scanner.CreateConfigureController(ViewService, MessageBox);
                    controller.KonamiMode = _konamiMode;
                    ViewService.PushViewController(controller, true);
                }
            }
            catch (Exception ex)
            {
                HandleException("Error Configuring Barcode Scanner", ex);
            }
        }

        private void ScalesConfigureButton_Clicked(object sender, EventArgs e)
        {
            try
            {
                if (View.Scales.SelectedItem is ScaleViewModel item && item.Scale.HasConfigController)
                {
                    var controller = item.Scale.CreateConfigureController(ViewService, MessageBox);
                    controller.KonamiMode = _konamiMode;
                    ViewService.PushViewController(controller, true);
                }
            }
            catch (Exception ex)
            {
                HandleException("Error Configuring Scales", ex);
            }
        }

        private void CashDrawerConfigureButton_Clicked(object sender, EventArgs e)
        {
            try
            {
                if (View.CashDrawer.SelectedItem is CashDrawerViewModel item && item.CashDrawer.HasConfigController)
                {
                    var controller = item.CashDrawer.CreateConfigureController(ViewService, MessageBox);
                    controller.KonamiMode = _konamiMode;
                    ViewService.PushViewController(controller, true);
                }
            }
            catch (Exception ex)
            {
                HandleException("Error Configuring Cash Drawer", ex);
            }
        }

        private void CustomerDisplayConfigureButton_Clicked(object sender, EventArgs e)
        {
            try
            {
                if (View.CustomerDisplay.SelectedItem is CustomerDisplayViewModel item && item.CustomerDisplay.HasConfigController)
                {
                    var controller = item.CustomerDisplay.CreateConfigureController(ViewService, MessageBox);
                    controller.KonamiMode = _konamiMode;
                    ViewService.PushViewController(controller, true);
                }
            }
            catch (Exception ex)
            {
                HandleException("Error Configuring Customer Display", ex);
            }
        }

        public override void ViewDidShow()
        {
            base.ViewDidShow();
            UpdateEftposControls();
            UpdateBarcodeScannerControls();
            UpdateScalesControl();
            UpdateCashDrawerControl();
            UpdateCustomerDisplayControl();
            UpdateCardReaderControls();
        }

        private const string CODE = "CODE";
        private const string EAN = "EAN";
        private const string UPC = "UPC";
        private const string ITF = "Interleaved 2 of 5";
        private const string DATAMATRIX = "Data Matrix";
        private const string PDF417 = "PDF417";
        private const string QR = "QR";

        private object[] GetCameraScannerSymbologies()
        {
            var list = new List<object>();

            if (_barcodeScanner.CameraBarcodeSymbologies.HasFlag(CameraBarcodeSymbology.Code)) list.Add(CODE);
            if (_barcodeScanner.CameraBarcodeSymbologies.HasFlag(CameraBarcodeSymbology.Ean)) list.Add(EAN);
            if (_barcodeScanner.CameraBarcodeSymbologies.HasFlag(CameraBarcodeSymbology.Upc)) list.Add(UPC);
            if (_barcodeScanner.CameraBarcodeSymbologies.HasFlag(CameraBarcodeSymbology.Interleaved2of5)) list.Add(ITF);
            if (_barcodeScanner.CameraBarcodeSymbologies.HasFlag(CameraBarcodeSymbology.Qr)) list.Add(QR);
            if (_barcodeScanner.CameraBarcodeSymbologies.HasFlag(CameraBarcodeSymbology.DataMatrix)) list.Add(DATAMATRIX);
            if (_barcodeScanner.CameraBarcodeSymbologies.HasFlag(CameraBarcodeSymbology.Pdf417)) list.Add(PDF417);

            return list.ToArray();            
        }

        private CameraBarcodeSymbology GetSelectedSymbologies()
        {
            CameraBarcodeSymbology symbologies = CameraBarcodeSymbology.None;
            if (View.CameraBarcodeScannerSymbologies.SelectedItems.Any(i => (string)i == CODE)) symbologies |= CameraBarcodeSymbology.Code;
            if (View.CameraBarcodeScannerSymbologies.SelectedItems.Any(i => (string)i == EAN)) symbologies |= CameraBarcodeSymbology.Ean;
            if (View.CameraBarcodeScannerSymbologies.SelectedItems.Any(i => (string)i == UPC)) symbologies |= CameraBarcodeSymbology.Upc;
            if (View.CameraBarcodeScannerSymbologies.SelectedItems.Any(i => (string)i == ITF)) symbologies |= CameraBarcodeSymbology.Interleaved2of5;
            if (View.CameraBarcodeScannerSymbologies.SelectedItems.Any(i => (string)i == QR)) symbologies |= CameraBarcodeSymbology.Qr;
            if (View.CameraBarcodeScannerSymbologies.SelectedItems.Any(i => (string)i == DATAMATRIX)) symbologies |= CameraBarcodeSymbology.DataMatrix;
            if (View.CameraBarcodeScannerSymbologies.SelectedItems.Any(i => (string)i == PDF417)) symbologies |= CameraBarcodeSymbology.Pdf417;
            return symbologies;
        }

        private void SetupPrinter(IComboBoxSetting comboBox, TargetPrinter targetPrinter)
        {
            if (targetPrinter == TargetPrinter.Receipt || targetPrinter == TargetPrinter.Token)
            {
                // Receipt printer and 'no printer' cannot be a kitchen display
                comboBox.Items = _printService.Printers.Where(p => !(p is KitchenDisplayPrinter)).ToArray();
            }
            else
            {
                comboBox.Items = _printService.Printers.ToArray();
            }

            comboBox.Text = PrinterFriendlyName(targetPrinter);
            comboBox.SelectedItem = _printService.GetPrinterOrNone(targetPrinter);
            comboBox.SelectedItemChanged += (s, e) =>
            {
                comboBox.Button.Visible = PrinterHasConfigure(comboBox.SelectedItem);
                UpdateWarning(comboBox, targetPrinter);
            };
            comboBox.Button.Visible = PrinterHasConfigure(comboBox.SelectedItem);
            comboBox.Button.Text = "Settings";
            comboBox.Button.Clicked += (s, e) =>
            {
                var controller = _printService.ShowConfigure(ViewService, MessageBox, comboBox.SelectedItem, targetPrinter, _konamiMode);
                if (controller != null) controller.Done = () => UpdateWarning(comboBox, targetPrinter);
            };

            UpdateWarning(comboBox, targetPrinter);
        }

        private void UpdateWarning(IComboBoxSetting comboBox, TargetPrinter targetPrinter)
        {
            comboBox.SettingsWarningVisible = comboBox.SelectedItem is IPrinter p ? !p.ConfigIsValid(targetPrinter) : false;
        }

        private static bool PrinterHasConfigure(object printer)
        {
            return printer is IPrinter p && p.HasConfigController;
        }

        private async void FindMaster_Clicked(object sender, EventArgs e)
        {
            try
            {
                await RunAsyncUiTaskAsync(FindMaster, "Searching", "Failed to search");
            }
            catch { }
        }

        private async Task FindMaster()
        {
            var matches = await MasterXDiscoverer.Search();
            if (matches.Count == 0)
            {
                await MessageBox.ShowMessage("Error", "No servers found.\r\nMake sure server is switch on and ZenbeNia is running.");
            }
            else
            {
                ViewService.ShowSelector("Select Server", matches.Select(m => new ContextMenuItem(m.ToString(), () => SetMaster(m))).ToArray());
            }           
        }

        private void SetMaster(MasterXResult master)
        {
            View.MasterXServerAddress.Text = master.MachineNameIsValidTarget ? master.MachineName : master.HostName;
        }

        private void UpdateMasterXControls()
        {
            View.FindMaster.Visible = View.MasterXServerAddress.Visible = (string)View.MasterXRole.SelectedItem == (string)_masterRoles[(int)MasterXRole.Client];

            if (_deviceInfo.Platform == Platforms.Windows)
            {
                if ((string)View.MasterXRole.SelectedItem == (string)_masterRoles[(int)MasterXRole.Server])
                {
                    try
                    {
                        var entries = Dns.GetHostEntry(Dns.GetHostName())
                                .AddressList.Where(a => !a.IsIPv6LinkLocal && !a.IsIPv6Multicast && !a.IsIPv6SiteLocal)
                                .SelectMany(a => new[] { Dns.GetHostEntry(a).HostName, a.ToString() })
                                .Distinct();

                        View.MasterXCurrentIp.Visible = true;
                        View.MasterXCurrentIp.Text = String.Join(Environment.NewLine, entries);
                    }
                    catch 
                    {
                        View.MasterXCurrentIp.Visible = false;
                    }                                        
                }
                else
                {
                    View.MasterXCurrentIp.Visible = false;
                }
            }
        }

        private void UpdateBarcodeScannerControls()
        {
            if (View.BarcodeScanner.SelectedItem is BarcodeScannerComboBoxItem item && !(item.Scanner is NoBarcodeScanner))
            {
                View.BarcodeScanner.Button.Visible = item.Scanner.HasConfigController;
                View.BarcodeScanner.SettingsWarningVisible = !item.Scanner.ConfigIsValid();
            }
            else
            {
                View.BarcodeScanner.Button.Visible = false;
                View.BarcodeScanner.SettingsWarningVisible = false;
            }            
        }


        private void UpdateCardReaderControls()
        {
            if (View.CardReader.SelectedItem is CardReaderComboBoxItem item)
            {
                View.CardReader.Button.Visible = item.Reader.HasConfigController;
                View.CardReader.SettingsWarningVisible = !item.Reader.ConfigIsValid();
            }
            else
            {
                View.CardReader.Button.Visible = false;
                View.CardReader.SettingsWarningVisible = false;
            }
        }

        private void UpdateEftposControls()
        {
            if (View.Eftpos.SelectedItem is IEftposProvider item)
            {
                View.Eftpos.Button.Visible = item.HasConfigController;
                View.Eftpos.SettingsWarningVisible = !item.ConfigIsValid();
                View.EftposSecondary.Visible = item.Name != "Manual";
            }
            else
            {
                View.Eftpos.Button.Visible = false;
                View.Eftpos.SettingsWarningVisible = false;
                View.EftposSecondary.Visible = false;
            }

            if (View.EftposSecondary.SelectedItem is IEftposProvider item2)
            {
                View.EftposSecondary.Button.Visible = item2.HasConfigController;
                View.EftposSecondary.SettingsWarningVisible = !item2.ConfigIsValid();
            }
            else
            {
                View.EftposSecondary.Button.Visible = false;
                View.EftposSecondary.SettingsWarningVisible = false;
            }
        }

        private void UpdateScalesControl()
        {
            if (!_scaleManager.Supported) return;
            if (View.Scales.SelectedItem is ScaleViewModel item)
            {
                View.Scales.Button.Visible = item.Scale.HasConfigController;
                View.Scales.SettingsWarningVisible = !item.Scale.ConfigIsValid();
            }
            else
            {
                View.Scales.Button.Visible = View.Scales.SettingsWarningVisible = false;
                View.Scales.SettingsWarningVisible = false;
            }
        }

        private void UpdateCashDrawerControl()
        {
            if (View.CashDrawer.SelectedItem is CashDrawerViewModel item)
            {
                View.CashDrawer.Button.Visible = item.CashDrawer.HasConfigController;
                View.CashDrawer.SettingsWarningVisible = !item.CashDrawer.ConfigIsValid();
            }
            else
            {
                View.CashDrawer.Button.Visible = View.CashDrawer.SettingsWarningVisible = false;
                View.CashDrawer.SettingsWarningVisible = false;
            }
        }

        private void UpdateCustomerDisplayControl()
        {
            if (View.CustomerDisplay.SelectedItem is CustomerDisplayViewModel item)
            {
                View.CustomerDisplay.Button.Visible = item.CustomerDisplay.HasConfigController;
                View.CustomerDisplay.SettingsWarningVisible = !item.CustomerDisplay.ConfigIsValid();
            }
            else
            {
                View.CustomerDisplay.Button.Visible = View.CustomerDisplay.SettingsWarningVisible = false;
                View.CustomerDisplay.SettingsWarningVisible = false;
            }
        }

        private async Task Cancel()
        {
            if (!_changeDetect.HasChanged(View))
            {
                PopViewController();
                return;
            }

            var result = await _messageBox.ShowQuestion("Cancel Changes", "Are you sure you want to cancel your changes?", "Cancel Changes", "Keep Changes", MessageBoxButtonStyle.Destructive, MessageBoxButtonStyle.Secondary);
            if (result == 0) PopViewController();
        }

        private void Save()
        {
            if (!PrinterConfigValid(View.Receipt, TargetPrinter.Receipt) ||
                !PrinterConfigValid(View.Kitchen1, TargetPrinter.Kitchen1) ||
                !PrinterConfigValid(View.Kitchen2, TargetPrinter.Kitchen2) ||
                !PrinterConfigValid(View.Kitchen3, TargetPrinter.Kitchen3) ||
                !PrinterConfigValid(View.Kitchen4, TargetPrinter.Kitchen4) ||
                !PrinterConfigValid(View.Kitchen5, TargetPrinter.Kitchen5) ||
                !PrinterConfigValid(View.TokenPrinter, TargetPrinter.Token))
            {
                return;
            }

            DoSafe(() =>
            {
                // first lets validate that everything will work.
                Validate();

                // lets apply the settings chosen                
                _storeManager.CurrentStore = ((StoreViewModel)View.Store.SelectedItem).Model;
                _systemSettings.Values.PointName = View.PointName.Text;
                _systemSettings.Values.PrintDisplay = _printDisplaySettingsValues[Array.IndexOf(_printDisplaySettingsLabels, (string)View.PrintSettings.SelectedItem)];
                _systemSettings.Values.SaleCompletedDialog = View.SaleCompletedDialog.Checked;
                _systemSettings.Values.KitchenPrintDialog = View.KitchenPrintDialog.Checked;
                _systemSettings.Values.CurrencyInputEnabled = View.CurrencyInput.Checked;
                _systemSettings.Values.UseNewSaleScreen = View.NewSaleScreenLayout.Checked;
                _systemSettings.Save();

                SavePrinter(View.Receipt, TargetPrinter.Receipt);
                SavePrinter(View.Kitchen1, TargetPrinter.Kitchen1);
                SavePrinter(View.Kitchen2, TargetPrinter.Kitchen2);
                SavePrinter(View.Kitchen3, TargetPrinter.Kitchen3);
                SavePrinter(View.Kitchen4, TargetPrinter.Kitchen4);
                SavePrinter(View.Kitchen5, TargetPrinter.Kitchen5);
                SavePrinter(View.TokenPrinter, TargetPrinter.Token);

                _barcodeScanner.Selected.Stop();
                _barcodeScanner.Selected = ((BarcodeScannerComboBoxItem)View.BarcodeScanner.SelectedItem).Scanner;
                _barcodeScanner.CameraScannerEnabled = View.CameraBarcodeScanner.Checked;
                _barcodeScanner.CameraBarcodeSymbologies = GetSelectedSymbologies();
                _barcodeScanner.KeyboardScannerEnabled = View.KeyboardBarcodeScanner.Checked;
                _barcodeScanner.StartSelectedScanner();

                _cardReaderManager.Selected.Stop();
                _cardReaderManager.Selected = ((CardReaderComboBoxItem)View.CardReader.SelectedItem).Reader;
                _cardReaderManager.StartSelectedReader();

                _eftposService.Current = View.Eftpos.SelectedItem as IEftposProvider;
                _eftposService.Secondary = View.EftposSecondary.SelectedItem as IEftposProvider;
                _eftposService.OpenCashDrawer = View.EftposOpenCashDrawer.Checked;

                MasterXRole role = (MasterXRole)Array.IndexOf(_masterRoles, (string)View.MasterXRole.SelectedItem);
                MasterManagerX.Role = role;
                MasterManagerX.ServerAddress = View.MasterXServerAddress.Text;                
                MasterManagerX.Start();

                _scaleManager.SelectedScale = (View.Scales.SelectedItem as ScaleViewModel)?.Scale;
                _cashDrawerManager.Selected = (View.CashDrawer.SelectedItem as CashDrawerViewModel)?.CashDrawer;
                _customerDisplayManager.Selected = (View.CustomerDisplay.SelectedItem as CustomerDisplayViewModel)?.CustomerDisplay;
                _customerDisplayManager.Selected?.Initialize();
                _ecommerceOrderSync.Enabled = View.Ecommerce.Checked;

                SaveDisplayOverride();

                _systemSettings.Mode = ((View.Mode.SelectedItem as ModeComboBoxItem) ?? throw new Exception("Type not ModeComboBoxItem")).Value;

                View.SavePlatformSettings(_settings, _barcodeScanner);
                PopViewController();

            }, "Error");
        }

        private void SaveDisplayOverride()
        {
            if (_deviceInfo.Platform != Platforms.Android || !View.DisplayOverride.Visible) return;

            if ((string)View.DisplayOverride.SelectedItem == (string)_displayOverrideValues[1]) _deviceInfo.DisplayOverride = DisplayOverride.Tablet;
            else if (View.DisplayOverride.SelectedItem == _displayOverrideValues[2]) _deviceInfo.DisplayOverride = DisplayOverride.Phone;
            else _deviceInfo.DisplayOverride = DisplayOverride.None;
        }

        private bool PrinterConfigValid(IComboBoxSetting comboBox, TargetPrinter targetPrinter)
        {
            if (comboBox.SelectedItem is IPrinter p && !p.ConfigIsValid(targetPrinter))
            {
                MessageBox.ShowMessage("Error", $"Settings for {PrinterFriendlyName(targetPrinter)} is invalid.");
                return false;
            }
            return true;
        }

        private string PrinterFriendlyName(TargetPrinter targetPrinter)
        {
            switch (targetPrinter)
            {
                case TargetPrinter.Receipt:
                    return "Receipt Printer";
                case TargetPrinter.Kitchen1:
                    return _kitchenPrinterNames.KitchenPrinter1;
                case TargetPrinter.Kitchen2:
                    return _kitchenPrinterNames.KitchenPrinter2;
                case TargetPrinter.Kitchen3:
                    return _kitchenPrinterNames.KitchenPrinter3;
                case TargetPrinter.Kitchen4:
                    return _kitchenPrinterNames.KitchenPrinter4;
                case TargetPrinter.Kitchen5:
                    return _kitchenPrinterNames.KitchenPrinter5;
                case TargetPrinter.Token:
                    return "Token Printer";
                default:
                    return targetPrinter.ToString();
            }
        }

        private void SavePrinter(IComboBoxSetting comboBox, TargetPrinter targetPrinter)
        {
            _printService.Save(targetPrinter, comboBox.SelectedItem);
        }

        private void Validate()
        {
            if (string.IsNullOrEmpty(View.PointName.Text)) throw new Exception("Please enter a point name");
            if (View.EftposOpenCashDrawer.Checked)
            {
                if (View.Receipt.SelectedItem is IPrinter printer && !printer.CanOpenCashDrawer(TargetPrinter.Receipt)) 
                    throw new System.Exception("Selected printer does not support opening the cash drawer on EFTPOS payment");
            }

            if (View.Eftpos.SettingsWarningVisible) throw new System.Exception("There is an error with the current EFTPOS selection");

            if (View.EftposSecondary.Visible && View.EftposSecondary.SettingsWarningVisible)
                throw new System.Exception("There is an error with the secondary EFTPOS selection");

            if (View.Eftpos.SelectedItem.ToString() == View.EftposSecondary.SelectedItem.ToString())
                throw new Exception("Both EFTPOS selections cannot be the same.");

            if (View.BarcodeScanner.Visible && View.BarcodeScanner.Button.Visible && View.BarcodeScanner.SettingsWarningVisible) throw new System.Exception("There is an error with the current barcode scanner selection");
            if (View.CardReader.Visible && View.CardReader.Button.Visible && View.CardReader.SettingsWarningVisible) throw new System.Exception("There is an error with the current card reader selection");
            if (View.Scales.SelectedItem is ScaleViewModel scale && !scale.Scale.ConfigIsValid()) throw new System.Exception("There is an error with the current scale selection");
            if (View.CashDrawer.SelectedItem is CashDrawerViewModel cd && !cd.CashDrawer.ConfigIsValid()) throw new System.Exception("There is an error with the current cash drawer selection");
            if (View.CustomerDisplay.SelectedItem is CustomerDisplayViewModel customer && !customer.CustomerDisplay.ConfigIsValid()) throw new System.Exception("There is an error with the current customer display selection");

            if (View.Eftpos.SelectedItem != null)
            {
                if (View.Eftpos.SelectedItem is IEftposProvider provider)
                {
                    if (provider.RequiresPrinter)
                    {
                        if (View.Receipt.SelectedItem is NoPrinter) throw new System.Exception("Cannot print EFTPOS on receipt printer when no receipt printer is selected");
                        if (View.Receipt.SelectedItem is IPrinter printer && !printer.CanPrintText) throw new System.Exception("Selected printer cannot print text");
                        if (View.Receipt.SelectedItem is IPrinter printer2 && printer2.HasConfigController)
                        {
                            if (!printer2.ConfigIsValid(TargetPrinter.Receipt)) throw new System.Exception("Receipt printer settings are invalid");
                        }
                    }
                }
            }
        }

        private class NoEftposProvider
        {
            public override string ToString()
            {
                return "None";
            }
        }

        private void UpdateCameraBarcodeScannerSymbologiesLabel()
        {
            View.CameraBarcodeScannerSymbologies.Visible = View.CameraBarcodeScanner.Visible && View.CameraBarcodeScanner.Checked;
        }
    }
}
