using Newtonsoft.Json;
using ZenbeNia.Api;
using ZenbeNia.BackgroundSync;
using ZenbeNia.Controls.General;
using ZenbeNia.Controls.SalesScreen;
using ZenbeNia.Eftpos;
using ZenbeNia.Eftpos.DPS;
using ZenbeNia.Eftpos.ENZ;
using ZenbeNia.Eftpos.SmartPay;
using ZenbeNia.Eftpos.Verifone.VXLink;
using static ZenbeNia.Extensions;
using ZenbeNia.Helpers;
using ZenbeNia.Hardware.BarcodeScanner;
using ZenbeNia.Legacy.BusinessLogic;
using ZenbeNia.Legacy.BusinessLogic.Master;
using ZenbeNia.Legacy.BusinessLogic.Settings;
using ZenbeNia.Legacy.BusinessLogic.Staff;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing.Printing;
using System.IO;
using System.IO.Ports;
using System.Linq;
using System.Printing;
using System.Reflection;
using System.Threading;
using System.Web;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using ZenbeNia.Hardware.Scales;

namespace ZenbeNia
{
    /// <summary>
    /// Interaction logic for HardwareSetup.xaml
    /// </summary>
    public partial class HardwareSetup : UserControl
    {
        private bool _restart;
        private bool _restartDeleteData;
        private string _lastSettingsError;

        private bool _isUnlocked;
        private bool _hasChanges;

        private bool _loading;
        private readonly string CashDrawerPortUseReceiptPrinter = "Receipt Printer";

        public HardwareSetup()
        {
            _loading = true;
            InitializeComponent();

            cbKitchenPrinterMethod.ItemsSource = cbKitchenPrinterAuxillaryMethod.ItemsSource = cbAuxKitchenPrinter2Method.ItemsSource = cbAuxKitchenPrinter3Method.ItemsSource = new[] { "Image", "Raw" };

            _loading = false;
        }

        private void LoadAdvancedSettings()
        {
            PriceEmbeddedStart.IntValue = LocalSettings.Values.Barcode.PriceStart;
            PriceEmbeddedLength.IntValue = LocalSettings.Values.Barcode.PriceLength;

            CardReaderCharacterReplace.Text = LocalSettings.Values.CardReaderCharacterReplace;
            LowSyncRate.IsChecked = LocalSettings.Values.LowSyncRate;
            ParkedDuration.IntValue = LocalSettings.Values.ParkedDialogTimeout;
            CompletedDuration.IntValue = LocalSettings.Values.CompletedDialogTimeout;
        }

        private void SaveAdvancedSettings()
        {
            LocalSettings.Update(s =>
            {
                s.Barcode.PriceStart = PriceEmbeddedStart.IntValue;
                s.Barcode.PriceLength = PriceEmbeddedLength.IntValue;

                s.CardReaderCharacterReplace = CardReaderCharacterReplace.Text;
                s.LowSyncRate = LowSyncRate.IsChecked == true;
                s.ParkedDialogTimeout = ParkedDuration.IntValue;
                s.CompletedDialogTimeout = CompletedDuration.IntValue;
            });
        }

        public void Show(int tabIndex = 0, Action done = null)
        {
            _isUnlocked = false;
            _hasChanges = false;
            _restart = false;

            _loading = true;

            _done = done;

            tiAdvanced.Visibility = Visibility.Hidden;
            LoadAdvancedSettings();

            cbPrinter.Items.Clear();
            cbTokenPrinter.Items.Clear();

            cbKitchenPrinter.Items.Clear();
            cbKitchenPrinterAuxillary.Items.Clear();
            cbKitchenPrinterAuxillary2.Items.Clear();
            cbKitchenPrinterAuxillary3.Items.Clear();

            CashDrawerPort.Items.Clear();
            CashDrawerPort.Items.Add(CashDrawerPortUseReceiptPrinter);
            CashDrawerPort.SelectedIndex = 0;

            MachineName.Text = LocalSettings.Values.PointName;

            foreach (string printerName in PrinterSettings.InstalledPrinters)
            {
                if (printerName == "Microsoft XPS Document Writer")
                    continue;
                if (printerName == "Fax")
                    continue;

                cbPrinter.Items.Add(printerName);
                cbKitchenPrinter.Items.Add(printerName);
                cbKitchenPrinterAuxillary.Items.Add(printerName);
                cbKitchenPrinterAuxillary2.Items.Add(printerName);
                cbKitchenPrinterAuxillary3.Items.Add(printerName);
                CashDrawerPort.Items.Add(printerName);
                cbTokenPrinter.Items.Add(printerName);
                if (printerName == LocalSettings.Values.ModernReceiptEngineSettings.PrinterName)
                    cbPrinter.SelectedIndex = cbPrinter.Items.Count - 1;

                if (printerName == Properties.Settings.Default.KitchenPrinterName)
                    cbKitchenPrinter.SelectedIndex = cbKitchenPrinter.Items.Count - 1;

                if (printerName == Properties.Settings.Default.KitchenPrinterAuxillaryName)
                    cbKitchenPrinterAuxillary.SelectedIndex = cbKitchenPrinterAuxillary.Items.Count - 1;

                if (printerName == LocalSettings.Values.ModernKitchenPrinterSettings.AuxillaryPrinter2Name)
                    cbKitchenPrinterAuxillary2.SelectedIndex = cbKitchenPrinterAuxillary2.Items.Count - 1;

                if (printerName == LocalSettings.Values.ModernKitchenPrinterSettings.AuxillaryPrinter3Name)
                    cbKitchenPrinterAuxillary3.SelectedIndex = cbKitchenPrinterAuxillary3.Items.Count - 1;

                if (printerName == LocalSettings.Values.TokenPrinter.Name)
                    cbTokenPrinter.SelectedIndex = cbTokenPrinter.Items.Count - 1;

                if(printerName == LocalSettings.Values.CashDrawerPort)
                    CashDrawerPort.SelectedIndex = CashDrawerPort.Items.Count - 1;

            }

            foreach (string cdp in SerialPort.GetPortNames())
            {
                CashDrawerPort.Items.Add(cdp);

                if (cdp == LocalSettings.Values.CashDrawerPort)
                    CashDrawerPort.SelectedIndex = CashDrawerPort.Items.Count - 1;
                
            }

            var info = FileVersionInfo.GetVersionInfo(Assembly.GetExecutingAssembly().Location);
            tbVersion.Text = "Version: " + info.ProductVersion;
            sFullScreen.IsChecked = Properties.Settings.Default.FullScreen;
            SelectBarcodeScannerMessage.Visibility = Visibility.Hidden;
            SelectCardReaderMessage.Visibility = Visibility.Hidden;
            btnSelectCardReader.Visibility = Visibility.Visible;
            SelectBarcodeScannerButton.Visibility = Visibility.Visible;
            ucNoBarcodeScanner.Visibility = VisualHelpers.BoolToVisible(string.IsNullOrEmpty(LocalSettings.Values.BarcodeScannerDeviceId));
            ucNoCardReader.Visibility = VisualHelpers.BoolToVisible(string.IsNullOrEmpty(LocalSettings.Values.CardReaderDeviceId));

            CalibrateTouchScreen.Visibility = VisualHelpers.BoolToVisible(File.Exists(@"C:\Program Files\TouchKit\xAuto4PtsCal.exe") || File.Exists(@"C:\Program Files\eGalaxTouch\xAuto4PtsCal.exe"));
            HideCursor.IsChecked = Properties.Settings.Default.HideCursor;
            cbProductGrid.SelectedIndex = (int)LocalSettings.Values.ProductGrid;
            cbProductGridButtonStyle.SelectedIndex = (int)LocalSettings.Values.ProductGridButtonStyle;

            AutoProductGridContainer.Visibility = VisualHelpers.BoolToVisible(!BusinessProfile.Settings.HasFlag(BusinessSettings.CustomGridLayout));

            ntbLeftMargin.IntValue = LocalSettings.Values.ModernReceiptEngineSettings.LeftMargin;
            ntbRightMargin.IntValue = LocalSettings.Values.ModernReceiptEngineSettings.RightMargin;
            ntbPrintPreLines.IntValue = LocalSettings.Values.ModernReceiptEngineSettings.TopMargin;
            ntbPrintPostLines.IntValue = LocalSettings.Values.ModernReceiptEngineSettings.BottomMargin;
            CashDrawerCommand.Text = LocalSettings.Values.CashDrawerCommand;
            LoadReceiptSettings();
            PrintMonitor.IsChecked = LocalSettings.Values.ModernReceiptEngineSettings.Monitor;
            PrintMonitor.Visibility = Visibility.Hidden;

            ntbKitchenPrintPreLines.IntValue = LocalSettings.Values.ModernKitchenPrinterSettings.TopMargin;
            ntbKitchenPrintPostLines.IntValue = LocalSettings.Values.ModernKitchenPrinterSettings.BottomMargin;
            ntbKitchenPrintLeftMargin.IntValue = LocalSettings.Values.ModernKitchenPrinterSettings.LeftMargin;
            ntbKitchenPrintRightMargin.IntValue = LocalSettings.Values.ModernKitchenPrinterSettings.RightMargin;
            cbAuxKitchenPrinterCopies.IntValue = Properties.Settings.Default.AuxKitchen_PrintCopies;
            cbAuxKitchenPrinter2Copies.IntValue = LocalSettings.Values.ModernKitchenPrinterSettings.AuxillaryPrinter2Copies;
            cbAuxKitchenPrinter3Copies.IntValue = LocalSettings.Values.ModernKitchenPrinterSettings.AuxillaryPrinter3Copies;
            cbKitchenPrinterCopies.IntValue = Properties.Settings.Default.Kitchen_PrintCopies;
            cbPrinterCopies.IntValue = Properties.Settings.Default.Receipt_PrintCopies;
            cbKitchenPrinterMethod.SelectedIndex = (int)LocalSettings.Values.ModernKitchenPrinterSettings.KitchenPrinterMethod;
            cbKitchenPrinterAuxillaryMethod.SelectedIndex = (int)LocalSettings.Values.ModernKitchenPrinterSettings.AuxillaryPrinterMethod;
            cbAuxKitchenPrinter2Method.SelectedIndex = (int)LocalSettings.Values.ModernKitchenPrinterSettings.AuxillaryPrinter2Method;
            cbAuxKitchenPrinter3Method.SelectedIndex = (int)LocalSettings.Values.ModernKitchenPrinterSettings.AuxillaryPrinter3Method;
            cbCurrentStore.SelectedIndex = 0;
            while (cbCurrentStore.Items.Count > 2)
            {
                cbCurrentStore.Items.RemoveAt(2);
            }

            foreach (Store store in BusinessProfile.Stores ?? new List<Store>())
            {
                if (store == Store.MainStore)
                    continue;

                cbCurrentStore.Items.Add(store);
                if (Api.Settings.StoreID == store.ID)
                    cbCurrentStore.SelectedItem = store;
            }

            if (BusinessProfile.Stores != null && BusinessProfile.Stores.Count > 1)
                cbCurrentStore.Visibility = Visibility.Visible;
            else
                cbCurrentStore.Visibility = Visibility.Hidden;

            EftposOpenCashDrawer.IsChecked = Properties.Settings.Default.EftposOpenCashDrawer;

            cbEftposProvider.SelectedItem = NoIntegratedEftpos;

            foreach (object o in cbEftposProvider.Items)
            {
                var providerItem = o as ComboBoxItem;

                if (providerItem != null && (string) providerItem.Content == Properties.Settings.Default.EftposProvider)
                    cbEftposProvider.SelectedItem = o;
            }

            txtDPSServer.Text = Properties.Settings.Default.EftposDPS_Server;
            ntbDPSPort.IntValue = Properties.Settings.Default.EftposDPS_Port;

            txtENZServer.Text = Properties.Settings.Default.EnzIP;
            ntbENZPort.IntValue = Properties.Settings.Default.EnzPort;
            EftposNewZealandPrintReceipt.IsChecked = LocalSettings.Values.EftposNewZealandSettings.PrintingEnabled;

            VxTerminalAddress.Text = LocalSettings.Values.VerifoneVxLinkSettings.TerminalIp;
            VxTerminalPort.IntValue = LocalSettings.Values.VerifoneVxLinkSettings.TerminalPort;
            VxPrintingEnabled.IsChecked = LocalSettings.Values.VerifoneVxLinkSettings.PrintingEnabled;
            VxTerminalSerialPort.Text = LocalSettings.Values.VerifoneVxLinkSettings.SerialPort;

            SmartPayIP.Text = LocalSettings.Values.SmartPaySettings.TerminalIp;
            SmartPayPort.IntValue = LocalSettings.Values.SmartPaySettings.TerminalPort;

            CustomerDisplayEnabled.IsChecked = LocalSettings.Values.CustomerDisplay.Enabled;
            CustomerDisplayTopMost.IsChecked = LocalSettings.Values.CustomerDisplay.TopMost;
            txtSlideShowFolder.Text = LocalSettings.Values.CustomerDisplay.BackgroundFolder;
            sliderSlideShowInterval.Value = LocalSettings.Values.CustomerDisplay.BackgroundInterval;
            SaleDetailsPosition.SelectedIndex = (int) LocalSettings.Values.CustomerDisplay.SaleDetailsPosition;

            UpdateSlideShowTimerLabel();
            
            tiCustomerDisplay.Visibility = VisualHelpers.BoolToVisible(System.Windows.Forms.Screen.AllScreens.Length > 1);

            ScalesSetting.Text = Properties.Settings.Default.ScalesComPortName;
            ScaleManufacturer.Items.Clear();
            ScaleManufacturer.Items.Add("None");
            ScaleManufacturer.Items.Add(new Separator());
            foreach (var reader in ScalesManager.Readers)
            {
                ScaleManufacturer.Items.Add(reader.Name);
                if (Properties.Settings.Default.ScalesProduct == reader.Name)
                    ScaleManufacturer.SelectedIndex = ScaleManufacturer.Items.Count - 1;
            }
            if (ScaleManufacturer.SelectedIndex == -1)
                ScaleManufacturer.SelectedIndex = 0;

            BarcodeScannersSetting.Text = Properties.Settings.Default.BarcodeScannerSettings;
            BarcodeScannerManufacturer.Items.Clear();
            BarcodeScannerManufacturer.Items.Add("None");
            BarcodeScannerManufacturer.Items.Add(new Separator());
            foreach (var scanner in BarcodeScannerManager.Scanners)
            {
                BarcodeScannerManufacturer.Items.Add(scanner.Name);
                if (Properties.Settings.Default.BarcodeScannerManufacturer == scanner.Name)
                    BarcodeScannerManufacturer.SelectedIndex = BarcodeScannerManufacturer.Items.Count - 1;
            }
            if (BarcodeScannerManufacturer.SelectedIndex == -1)
                BarcodeScannerManufacturer.SelectedIndex = 0;

            PermissionOpenCashBox.IsChecked = Properties.Settings.Default.PermissionOpenCashBox;
            PermissionClearSingleItem.IsChecked = Properties.Settings.Default.PermissionClearSingleItem;
            PermissionClearAllItems.IsChecked = Properties.Settings.Default.PermissionClearAllItems;
            PermissionChangeItemPrice.IsChecked = Properties.Settings.Default.PermissionChangeItemPrice;
            PermissionChangeItemQuantity.IsChecked = Properties.Settings.Default.PermissionChangeItemQuantity;
            PermissionWithdrawCash.IsChecked = Properties.Settings.Default.PermissionWithdrawCash;
            PermissionRefund.IsChecked = Properties.Settings.Default.PermissionRefund;
            PermissionIDVerify.IsChecked = LocalSettings.Values.GetRequiredPermission(PermissionsFlags.GiftCard);

            SecurityButtonLogic();
            
            BarcodeScannersSetting.AutoComplete = SerialPort.GetPortNames().Union(new[] { "SCRS232Scanner", "RS232Scanner" }).ToArray();
            ScalesSetting.AutoComplete = SerialPort.GetPortNames().Union(new[] { "SCRS232Scale", "RS232Scale" }).ToArray();

            cbPointRole.SelectedIndex = (int)LocalSettings.Values.PointRole;
            txtMasterAddress.Text = LocalSettings.Values.MasterAddress;

            NonIntegratedEftposAcceptDecline.IsChecked = LocalSettings.Values.NonIntegratedEftposAcceptDecline;

            KitchenPrintDialog.SelectedIndex = (int)LocalSettings.Values.KitchenPrintDialog;

            EcommerceOrders.IsChecked = LocalSettings.Values.EcommerceOrders;
            PrintEcommerceOrders.IsChecked = LocalSettings.Values.PrintEcommerceOrders;

            tkKeyboard.Visibility = VisualHelpers.BoolToVisible(Properties.Settings.Default.HideCursor);

            _loading = false;

            RootTabs.SelectedIndex = tabIndex;
            Visibility = Visibility.Visible;
        }

        private void Close()
        {
            HidBarcodeScannerManager.Instance.SetNextEnterKeyEvent(null);
            if (_restart)
            {
#if RELEASE
                if (_restartDeleteData)
                {
                    ActiveSessions.Reset();
                    ObjectStorage.Delete("SavedSales");
                    ObjectStorage.Delete("CompletedSales");
                    LocalSettings.Reset();
                    CashDrawerBalance.Reset();
                    Properties.Settings.Default.StoreID = Store.MainStore.ID;
                    Properties.Settings.Default.PermissionPin = string.Empty;
                    StaffCredentialCache.Clear();
                    MasterStatus.ClearCaches();
                    BackgroundSyncManager.ClearCaches();
                    BackgroundSaleSync.Clear();
                    LastCompletedSaleHolder.Clear();
                    SalesScreenState.Clear();

                    try
                    {
                        Helpers.SafeSettingsHelper.Save();
                    }
                    catch (Exception ex)
                    {
                        ExceptionHandler.Handle("Error saving settings", ex);
                    }
                    App.SetupApiValues();

                    try
                    {
                        if (File.Exists(FileCache.BusinessProfilePath))
                            File.Delete(FileCache.BusinessProfilePath);

                        if (Directory.Exists(FileCache.AppCacheDirectory))
                            foreach (var file in new DirectoryInfo(FileCache.AppCacheDirectory).GetFiles())
                                try
                                {
                                    File.Delete(file.FullName);
                                }
                                catch { }
                    }
                    catch { }
                }
#endif
                App.Restart();
            }

            Visibility = Visibility.Hidden;
        }

        private Action _done;

        private void SaveButton_Click(object sender, RoutedEventArgs e)
        {
            if (SaveSettings())
            {
                App.SetupApiValues();
                Close();
            }
            _done?.Invoke();
        }

        private bool SaveSettings()
        {
            if (cbPointRole.SelectedItem == cbiClient && string.IsNullOrEmpty(txtMasterAddress.Text))
            {
                ErrorMessageBox.ShowAsync("Please enter a server address", (Action)null);
                return false;
            }

            if (ScaleManufacturer.SelectedItem.ToString().ToLower().Contains("datalogic"))
            {
                if (ScaleManufacturer.SelectedIndex > 0 && sFullScreen.IsChecked)
                {
                    ErrorMessageBox.ShowAsync("Full screen cannot be enabled when datalogic scales are being used.", (Action)null);
                    return false;
                }

                if (Environment.Is64BitProcess)
                {
                    ErrorMessageBox.ShowAsync("Process cannot run as 64-bit when datalogic scales are being used.", (Action)null);
                    return false;
                }
            }

            if (VerifoneVXLinkItem.IsSelected && VxPrintingEnabled.IsChecked)
            {
                if (cbPrinter.SelectedItem == null || string.IsNullOrEmpty(cbPrinter.SelectedItem.ToString()))
                {
                    ErrorMessageBox.ShowAsync("For Verifone printing to work please select a receipt printer", (Action)null);
                    return false;
                }
            }

            if (VerifoneVXLinkSerialItem.IsSelected && VxPrintingEnabled.IsChecked)
            {
                if (cbPrinter.SelectedItem == null || string.IsNullOrEmpty(cbPrinter.SelectedItem.ToString()))
                {
                    ErrorMessageBox.ShowAsync("For Verifone printing to work please select a receipt printer", (Action)null);
                    return false;
                }
            }

            if (ENZEftposItem.IsSelected && EftposNewZealandPrintReceipt.IsChecked)
            {
                if (cbPrinter.SelectedItem == null || string.IsNullOrEmpty(cbPrinter.SelectedItem.ToString()))
                {
                    ErrorMessageBox.ShowAsync("For EFTPOS NZ printing to work please select a receipt printer", (Action)null);
                    return false;
                }
            }

            if (Properties.Settings.Default.HideCursor != HideCursor.IsChecked)
                _restart = true;

            if (Properties.Settings.Default.FullScreen != sFullScreen.IsChecked)
                _restart = true;

            Properties.Settings.Default.HideCursor = HideCursor.IsChecked;
            Properties.Settings.Default.FullScreen = sFullScreen.IsChecked;

            SaveReceiptSettings();

            Properties.Settings.Default.AuxKitchen_PrintCopies = cbAuxKitchenPrinterCopies.IntValue;
            Properties.Settings.Default.Kitchen_PrintCopies = cbKitchenPrinterCopies.IntValue;
            Properties.Settings.Default.Receipt_PrintCopies = cbPrinterCopies.IntValue;

            if (cbPrinter.SelectedIndex != -1)
                LocalSettings.Update(v => v.ModernReceiptEngineSettings.PrinterName = (string)cbPrinter.SelectedItem);

            if (cbKitchenPrinter.SelectedIndex != -1)
                Properties.Settings.Default.KitchenPrinterName = (string)cbKitchenPrinter.SelectedItem;

            if (cbKitchenPrinterAuxillary.SelectedIndex != -1)
                Properties.Settings.Default.KitchenPrinterAuxillaryName = (string)cbKitchenPrinterAuxillary.SelectedItem;

            if (cbTokenPrinter.SelectedIndex != -1)
                LocalSettings.Update(v => v.TokenPrinter.Name = (string)cbTokenPrinter.SelectedItem);

            if (cbKitchenPrinterAuxillary2.SelectedIndex != -1)
                LocalSettings.Update(v => v.ModernKitchenPrinterSettings.AuxillaryPrinter2Name = (string)cbKitchenPrinterAuxillary2.SelectedItem);

            if (cbKitchenPrinterAuxillary3.SelectedIndex != -1)
                LocalSettings.Update(v => v.ModernKitchenPrinterSettings.AuxillaryPrinter3Name = (string)cbKitchenPrinterAuxillary3.SelectedItem);

            LocalSettings.Update(v =>
            {
                v.ModernKitchenPrinterSettings.AuxillaryPrinter2Copies = cbAuxKitchenPrinter2Copies.IntValue;
                v.ModernKitchenPrinterSettings.AuxillaryPrinter3Copies = cbAuxKitchenPrinter3Copies.IntValue;
                v.ModernKitchenPrinterSettings.KitchenPrinterMethod = (PrinterPrintMethod)cbKitchenPrinterMethod.SelectedIndex;
                v.ModernKitchenPrinterSettings.AuxillaryPrinterMethod = (PrinterPrintMethod)cbKitchenPrinterAuxillaryMethod.SelectedIndex;
                v.ModernKitchenPrinterSettings.AuxillaryPrinter2Method = (PrinterPrintMethod)cbAuxKitchenPrinter2Method.SelectedIndex;
                v.ModernKitchenPrinterSettings.AuxillaryPrinter3Method = (PrinterPrintMethod)cbAuxKitchenPrinter3Method.SelectedIndex;
            });

            LocalSettings.Update(v =>
            {
                v.CashDrawerPort = CashDrawerPort.SelectedItem.ToString() == CashDrawerPortUseReceiptPrinter ? string.Empty : CashDrawerPort.SelectedItem.ToString();
                v.CashDrawerCommand = CashDrawerCommand.Text;
            });

            Properties.Settings.Default.EftposOpenCashDrawer = EftposOpenCashDrawer.IsChecked;

            if (cbEftposProvider.SelectedItem == null || cbEftposProvider.SelectedItem == NoIntegratedEftpos)
                Properties.Settings.Default.EftposProvider = string.Empty;
            else
                Properties.Settings.Default.EftposProvider = (string)(cbEftposProvider.SelectedItem as ComboBoxItem).Content;

            Properties.Settings.Default.EftposDPS_Port = ntbDPSPort.IntValue;
            Properties.Settings.Default.EftposDPS_Server = txtDPSServer.Text;
            Properties.Settings.Default.EnzIP = txtENZServer.Text;
            Properties.Settings.Default.EnzPort = ntbENZPort.IntValue;

            LocalSettings.Update(s =>
            {
                s.EftposNewZealandSettings.PrintingEnabled = EftposNewZealandPrintReceipt.IsChecked;
                s.VerifoneVxLinkSettings.TerminalIp = VxTerminalAddress.Text.Trim();
                s.VerifoneVxLinkSettings.TerminalPort = VxTerminalPort.IntValue;
                s.VerifoneVxLinkSettings.PrintingEnabled = VxPrintingEnabled.IsChecked;
                s.VerifoneVxLinkSettings.SerialPort = VxTerminalSerialPort.Text.Trim();
                s.SmartPaySettings.TerminalIp = SmartPayIP.Text;
                s.SmartPaySettings.TerminalPort = SmartPayPort.IntValue;
            });

            Helpers.EftposProvider.Reload();

            LocalSettings.Update(s =>
            {
                s.CustomerDisplay.Enabled = CustomerDisplayEnabled.IsChecked;
                s.CustomerDisplay.TopMost = CustomerDisplayTopMost.IsChecked;
                s.CustomerDisplay.BackgroundFolder = txtSlideShowFolder.Text;
                s.CustomerDisplay.BackgroundInterval = (int)sliderSlideShowInterval.Value;
                s.CustomerDisplay.SaleDetailsPosition = (SaleDetailsPositions)SaleDetailsPosition.SelectedIndex;
            });

            CustomerDisplay.Reload();

            Properties.Settings.Default.ScalesComPortName = ScalesSetting.Text ?? string.Empty;
            Properties.Settings.Default.ScalesProduct = ScaleManufacturer.SelectedItem as string ?? string.Empty;
            Properties.Settings.Default.BarcodeScannerSettings = BarcodeScannersSetting.Text ?? string.Empty;
            Properties.Settings.Default.BarcodeScannerManufacturer = BarcodeScannerManufacturer.SelectedItem as string ?? string.Empty;

            Properties.Settings.Default.PermissionClearSingleItem = PermissionClearSingleItem.IsChecked;
            Properties.Settings.Default.PermissionClearAllItems = PermissionClearAllItems.IsChecked;
            Properties.Settings.Default.PermissionChangeItemPrice = PermissionChangeItemPrice.IsChecked;
            Properties.Settings.Default.PermissionChangeItemQuantity = PermissionChangeItemQuantity.IsChecked;
            Properties.Settings.Default.PermissionOpenCashBox = PermissionOpenCashBox.IsChecked;
            Properties.Settings.Default.PermissionWithdrawCash = PermissionWithdrawCash.IsChecked;
            Properties.Settings.Default.PermissionRefund = PermissionRefund.IsChecked;
            LocalSettings.Update(s => s.SetRequiredPermission(PermissionsFlags.GiftCard, PermissionIDVerify.IsChecked));

            var selectedStore = cbCurrentStore.SelectedItem as Store;
            var storeId = selectedStore == null ? Store.MainStore.ID : selectedStore.ID;
            Properties.Settings.Default.StoreID = storeId;
            Api.Settings.StoreID = storeId;

            LocalSettings.Update(s =>
            {
                s.PointRole = (PointRole)cbPointRole.SelectedIndex;
                s.MasterAddress = txtMasterAddress.Text;
            });

            MasterConfiguration.Load();

            LocalSettings.Update(s =>
            {
                s.NonIntegratedEftposAcceptDecline = NonIntegratedEftposAcceptDecline.IsChecked;
                s.KitchenPrintDialog = (KitchenPrintDialogSetting)KitchenPrintDialog.SelectedIndex;
                s.ProductGrid = (ProductGridLayout)cbProductGrid.SelectedIndex;
                s.ProductGridButtonStyle = (ProductGridButtonStyle)cbProductGridButtonStyle.SelectedIndex;
                s.ModernKitchenPrinterSettings.TopMargin = ntbKitchenPrintPreLines.IntValue;
                s.ModernKitchenPrinterSettings.BottomMargin = ntbKitchenPrintPostLines.IntValue;
                s.ModernKitchenPrinterSettings.LeftMargin = ntbKitchenPrintLeftMargin.IntValue;
                s.ModernKitchenPrinterSettings.RightMargin = ntbKitchenPrintRightMargin.IntValue;
                s.ModernReceiptEngineSettings.TopMargin = ntbPrintPreLines.IntValue;
                s.ModernReceiptEngineSettings.BottomMargin = ntbPrintPostLines.IntValue;
                s.ModernReceiptEngineSettings.LeftMargin = ntbLeftMargin.IntValue;
                s.ModernReceiptEngineSettings.RightMargin = ntbRightMargin.IntValue;
                s.EcommerceOrders = EcommerceOrders.IsChecked;
                s.PrintEcommerceOrders = PrintEcommerceOrders.IsChecked;
                s.PointName = MachineName.Text;
            });

            SaveAdvancedSettings();

            try
            {
                Helpers.SafeSettingsHelper.Save();
            }
            catch (Exception ex)
            {
                ExceptionHandler.Handle("Error saving settings", ex);
            }

            return true;
        }

        private void CancelButton_Click(object sender, RoutedEventArgs e)
        {
            if (_hasChanges)
            {
                DeleteMessageBox.ShowAsync("Discard Changes", "You have made changes, do you want to discard these changes?", "Discard Changes", "Cancel", Close, null, true);
                return;
            }

            Close();
        }

        private void ResetButton_Click(object sender, RoutedEventArgs e)
        {
            DeleteMessageBox.ShowAsync("Are you sure you want to delete all local data?", "Uploaded product, sales and customer data will not be effected.", "Delete Local Data", "Cancel", () =>
            {
                _restart = true;
                _restartDeleteData = true;
                Close();
            }, null, true);
        }

        private void Button_Click_5(object sender, RoutedEventArgs e)
        {
            if (File.Exists(@"C:\Program Files\TouchKit\xAuto4PtsCal.exe"))
            {
                Process.Start(@"C:\Program Files\TouchKit\xAuto4PtsCal.exe");
                return;
            }

            if (File.Exists(@"C:\Program Files\eGalaxTouch\xAuto4PtsCal.exe"))
            {
                Process.Start(@"C:\Program Files\eGalaxTouch\xAuto4PtsCal.exe");
                return;
            }

            ErrorMessageBox.ShowAsync("Error", "ZenbeNia cannot find the touch screen calibration application.\r\n\r\nPlease contact us for help.", null);
        }

        private void SelectBarcodeScannerButton_Click(object sender, RoutedEventArgs e)
        {
            SelectBarcodeScannerMessage.Visibility = Visibility.Visible;
            SelectBarcodeScannerButton.Visibility = Visibility.Hidden;
            ucNoBarcodeScanner.Visibility = Visibility.Hidden;
            LocalSettings.Values.BarcodeScannerDeviceId = string.Empty;
            HidBarcodeScannerManager.ReInitialize();
            HidBarcodeScannerManager.Instance.SetNextEnterKeyEvent(deviceId =>
            {
                LocalSettings.Values.BarcodeScannerDeviceId = deviceId;
                HidBarcodeScannerManager.ReInitialize();
                InfoMessageBox.ShowAsync("Scanner Detected", "Your barcode scanner has been detected and is now set as the barcode scanner for this point.", "Ok", null);
                ucNoBarcodeScanner.Visibility = Visibility.Hidden;
                SelectBarcodeScannerMessage.Visibility = Visibility.Hidden;
                SelectBarcodeScannerButton.Visibility = Visibility.Visible;
            });
        }

        private void btnSelectCardReader_Click(object sender, RoutedEventArgs e)
        {
            btnSelectCardReader.Visibility = Visibility.Hidden;
            SelectCardReaderMessage.Visibility = Visibility.Visible;
            btnSelectCardReader.Visibility = Visibility.Hidden;
            ucNoCardReader.Visibility = Visibility.Hidden;
            LocalSettings.Values.CardReaderDeviceId = string.Empty;
            HidBarcodeScannerManager.ReInitialize();
            HidBarcodeScannerManager.Instance.SetNextEnterKeyEvent(deviceId =>
            {
                LocalSettings.Values.CardReaderDeviceId = deviceId;
                HidBarcodeScannerManager.ReInitialize();
                InfoMessageBox.ShowAsync("Card Reader Detected", "Your card reader has been detected and is now set as the card reader for this point.", "Ok", null);
                ucNoCardReader.Visibility = Visibility.Hidden;
                SelectCardReaderMessage.Visibility = Visibility.Hidden;
                btnSelectCardReader.Visibility = Visibility.Visible;
            });
        }

        private void btnDpsTest_Click(object sender, RoutedEventArgs e)
        {
            var server = txtDPSServer.Text;
            var port = ntbDPSPort.IntValue;

            new AsyncActionDialog
            {
                ActionMessage = "Waiting For Windcave Terminal",
                FailureMessage = "Failed To Connect To Windcave",
                Action = () =>
                {
                    var eftpos = new DpsEftpos();
                    eftpos.SetSetting("port", port);
                    eftpos.SetSetting("server", server);
                    eftpos.Start();

                    var waited = 0;
                    while (!eftpos.IsAvailable)
                    {
                        Thread.Sleep(1);
                        waited++;
                        if (waited > 1000)
                            throw new Exception("Connection timeout. " + (eftpos.UnavailableMessage ?? string.Empty));
                    }
                },
                ActionSuccess = () =>
                {
                    InfoMessageBox.ShowAsync("Success", "Eftpos appears to be configured correctly.", "Ok", null);
                }
            }.Act();
        }

        private void btnSmartPayTest_Click(object sender, RoutedEventArgs e)
        {
            var success = false;
            string fail = null;
            var server = SmartPayIP.Text;
            var port = SmartPayPort.IntValue;

            new AsyncActionDialog
            {
                ActionMessage = "Waiting For Smartpay",
                FailureMessage = "Failed To Connect To Smartpay",
                Action = () =>
                {
                    var eftpos = new SmartPayEftpos();
                    eftpos.SetSetting("port", port);
                    eftpos.SetSetting("server", server);
                    eftpos.Test(f => { fail = f; }, () => { success = true; });

                    var waited = 0;
                    while (!eftpos.IsAvailable)
                    {
                        Thread.Sleep(1);
                        waited++;
                        if (waited > 10000)
                            throw new Exception("Connect Timeout");
                        if (!string.IsNullOrEmpty(fail))
                            throw new Exception(fail);
                        if (success)
                            return;
                    }
                },
                ActionSuccess = () =>
                {
                    InfoMessageBox.ShowAsync("Success", "EFTPOS appears to be configured correctly.", "Ok", null);
                }
            }.Act();
        }

        private void btnSecondaryDisplaySlideShowFolder_OnClick(object sender, RoutedEventArgs e)
        {
            var dialog = new System.Windows.Forms.FolderBrowserDialog();
            dialog.SelectedPath = txtSlideShowFolder.Text;
            if (dialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                txtSlideShowFolder.Text = dialog.SelectedPath;
        }

        private void UpdateSlideShowTimerLabel()
        {
            if (tbSlideShowInterval == null)
                return;

            var interval = TimeSpan.FromSeconds((int)sliderSlideShowInterval.Value);
            tbSlideShowInterval.Text = string.Format("{0} minutes, {1} seconds", interval.Minutes, interval.Seconds);
        }

        private void SliderSlideShowInterval_OnValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            UpdateSlideShowTimerLabel();
        }

        private void btnEnzTest_Click(object sender, RoutedEventArgs e)
        {
            var server = txtENZServer.Text;
            var port = ntbENZPort.IntValue;

            new AsyncActionDialog
            {
                ActionMessage = "Waiting For EFTPOS",
                FailureMessage = "Failed To Connect To EFTPOS",
                Action = () =>
                {
                    bool? success = null;
                    var errorMessage = "No error given";

                    new EftposNewZealand(App.IncreaseEftposTransactionId).Test(server, port, () =>
                    {
                        success = true;
                    }, error =>
                    {
                        success = false;
                        errorMessage = error ?? "No error given";
                    });

                    WaitForResult(ref success);

                    if (success == false && !string.IsNullOrEmpty(errorMessage))
                        throw new Exception(errorMessage);
                },
                ActionSuccess = () =>
                {
                    InfoMessageBox.ShowAsync("Success", "EFTPOS appears to be configured correctly.", "Ok", null);
                }
            }.Act();
        }

        private void btnVxTest_Click(object sender, RoutedEventArgs e)
        {
            var server = VxTerminalAddress.Text;
            var port = VxTerminalPort.IntValue;

            new AsyncActionDialog
            {
                ActionMessage = "Waiting For EFTPOS",
                FailureMessage = "Failed To Connect To EFTPOS",
                Action = () =>
                {
                    bool? success = null;
                    var errorMessage = "No error given";

                    new VerifoneVXLink(null, null, null, null, null).Test(server, port, () =>
                    {
                        success = true;
                    }, error =>
                    {
                        success = false;
                        errorMessage = error ?? "No error given";
                    });

                    WaitForResult(ref success);

                    if (success == false && !string.IsNullOrEmpty(errorMessage))
                        throw new Exception(errorMessage);
                },
                ActionSuccess = () =>
                {
                    InfoMessageBox.ShowAsync("Success", "EFTPOS appears to be configured correctly.", "Ok", null);
                }
            }.Act();
        }

        private void btnVxSerialTest_Click(object sender, RoutedEventArgs e)
        {
            var port = VxTerminalSerialPort.Text;

            new AsyncActionDialog
            {
                ActionMessage = "Waiting For EFTPOS",
                FailureMessage = "Failed To Connect To EFTPOS",
                Action = () =>
                {
                    bool? success = null;
                    var errorMessage = "No error given";

                    new VerifoneVXLinkSerial().Test(port, () =>
                    {
                        success = true;
                    }, error =>
                    {
                        success = false;
                        errorMessage = error ?? "No error given";
                    });

                    WaitForResult(ref success);

                    if (success == false && !string.IsNullOrEmpty(errorMessage))
                        throw new Exception(errorMessage);
                },
                ActionSuccess = () =>
                {
                    InfoMessageBox.ShowAsync("Success", "EFTPOS appears to be configured correctly.", "Ok", null);
                }
            }.Act();
        }

        private void WaitForResult(ref bool? success)
        {
            var waited = 0;
            while (!success.HasValue)
            {
                Thread.Sleep(1);
                waited++;
                if (waited > 10000)
                {
                    success = false;
                    throw new Exception("Timeout");
                }
            }
        }

        private int ConvertReceiptValue(int selectedIndex)
        {
            if (selectedIndex == 4)
                return 3;
            if (selectedIndex == 3)
                return 2;
            if (selectedIndex == 1)
                return 1;
            return 0;
        }

        private int ConvertReceiptValueBack(int settingsValue)
        {
            if (settingsValue == 3)
                return 4;
            if (settingsValue == 2)
                return 3;
            if (settingsValue == 1)
                return 1;
            return 0;
        }

        private void SaveReceiptSettings()
        {
            Properties.Settings.Default.Receipt_PrintOnSale = ConvertReceiptValue(Receipt_PrintOnSale.SelectedIndex);
            LocalSettings.Update(s => s.ModernReceiptEngineSettings.Monitor = PrintMonitor.IsChecked);

            try
            {
                Helpers.SafeSettingsHelper.Save();
            }
            catch (Exception ex)
            {
                HandleSaveSettingsError(ex, "Error saving settings");
            }
        }

        private void HandleSaveSettingsError(Exception ex, string message = "")
        {
            var error = message + ": " + ex.Message;
            if (error == _lastSettingsError)
                return;

            _lastSettingsError = error;
            MessageBox2.Show("Save settings error", _lastSettingsError, MessageBoxButton.OK);
        }

        private void ReceiptSettings_CheckChange(object sender, RoutedEventArgs e)
        {
        }

        private void ReceiptSettings_TextChanged(object sender, TextChangedEventArgs e)
        {
        }

        private void Receipt_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            _hasChanges = true;
        }

        private void KitchenReceiptSettings_TextChanged(object sender, TextChangedEventArgs e)
        {
        }

        private void KitchenReceiptSettings_CheckChange(object sender, RoutedEventArgs e)
        {
        }

        private void LoadReceiptSettings()
        {
            Receipt_PrintOnSale.SelectedIndex = ConvertReceiptValueBack(Properties.Settings.Default.Receipt_PrintOnSale);
        }

        private void btnSecurityPassword_Click(object sender, RoutedEventArgs e)
        {
            if (!_isUnlocked && !string.IsNullOrEmpty(Properties.Settings.Default.PermissionPin))
            {
                dlgPassword.ShowPasswordInputAsync("Please enter your password", password =>
                {
                    if (password == null)
                        return;

                    if (password != Properties.Settings.Default.PermissionPin)
                        ErrorMessageBox.ShowAsync("Error", "Password is incorrect.", null);
                    else
                        _isUnlocked = true;

                    SecurityButtonLogic();
                });
                return;
            }

            SetNewPassword();
            SecurityButtonLogic();
        }

        private void SetNewPassword()
        {
            dlgPassword.ShowPasswordInputAsync("Please enter a password", newPassword =>
            {
                if (newPassword == null)
                    return;

                dlgPassword.ShowPasswordInputAsync("Please re-enter your password", newPasswordConfirmed =>
                {
                    if (newPasswordConfirmed == null)
                        return;

                    if (newPassword != newPasswordConfirmed)
                    {
                        ErrorMessageBox.ShowAsync("Error", "Passwords do not match.", null);
                        return;
                    }

                    Properties.Settings.Default.PermissionPin = newPassword;
                    Properties.Settings.Default.Save();
                    InfoMessageBox.ShowAsync("Success", "Password updated.", "Ok", null);
                });
            });
        }

        private void SecurityButtonLogic()
        {
            var enabled = false;
            if (!_isUnlocked && !string.IsNullOrEmpty(Properties.Settings.Default.PermissionPin))
            {
                btnSecurityPassword.Content = "Unlock";
            }
            else if (string.IsNullOrEmpty(Properties.Settings.Default.PermissionPin))
            {
                btnSecurityPassword.Content = "Set Password";
                enabled = true;
            }
            else
            {
                btnSecurityPassword.Content = "Change Password";
                enabled = true;
            }

            PermissionOpenCashBox.IsEnabled =
                PermissionClearSingleItem.IsEnabled =
                PermissionClearAllItems.IsEnabled =
                PermissionChangeItemPrice.IsEnabled =
                PermissionChangeItemQuantity.IsEnabled =
                PermissionWithdrawCash.IsEnabled =
                PermissionRefund.IsEnabled =
                PermissionIDVerify.IsEnabled = enabled;
        }

        private void DisableAdminLoginButton_Click(object sender, RoutedEventArgs e)
        {
            DeleteMessageBox.ShowAsync("Disable Admin Sign In", "Are you sure you want to disable admin sign in from this point?\r\n\r\nAny changes will not be saved.", "Disable Admin Sign In", "Keep Admin Sign In", () =>
            {
                InfoMessageBox.ShowAsync("Error", "To re-enable admin sign in you must reset this point.", "Ok", null);
                Helpers.SafeSettingsHelper.Save();
                Close();
            }, null, true);
        }

        private void UserControl_PreviewMouseDown(object sender, MouseButtonEventArgs e)
        {
            var source = (DependencyObject)e.OriginalSource;
            if (VisualHelpers.TryFindParent<CheckBox>(source) != null ||
                VisualHelpers.TryFindParent<ComboBox>(source) != null ||
                VisualHelpers.TryFindParent<TextBox>(source) != null)
            {
                _hasChanges = true;
            }
        }

        private void CbPointRole_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (_loading)
                return;

            _restart = true;
        }

        private void BtnDiscover_Click(object sender, RoutedEventArgs e)
        {
            string master = null;

            new AsyncActionDialog
            {
                ActionMessage = "Searching For Server",
                FailureMessage = "Failed To Find Server",
                Action = () =>
                {
                    master = MasterDiscoverer.Search();
                    if (string.IsNullOrEmpty(master))
                        throw new Exception("Nothing found.");
                },
                ActionSuccess = () =>
                {
                    txtMasterAddress.Text = master;
                    InfoMessageBox.ShowAsync("Success", "Server found!", "Ok", null);
                }
            }.Act();
        }

        private void BtnPingMaster_Click(object sender, RoutedEventArgs e)
        {
            var server = txtMasterAddress.Text;

            new AsyncActionDialog
            {
                ActionMessage = "Pinging Server",
                FailureMessage = "Failed To Ping Server",
                Action = () =>
                {
                    MasterTcpClient.Ping(server);
                },
                ActionSuccess = () =>
                {
                    InfoMessageBox.ShowAsync("Success", "Server appears to be working correctly.", "Ok", null);
                }
            }.Act();
        }

        private void VxLinkIPSearchButton_Click(object sender, RoutedEventArgs e)
        {
            PerformIPSearch(VxTerminalPort.IntValue, VxTerminalAddress);
        }

        private void SmartPayIPSearchButton_Click(object sender, RoutedEventArgs e)
        {
            PerformIPSearch(SmartPayPort.IntValue, SmartPayIP);
        }

        private void EnzIPSearchButton_Click(object sender, RoutedEventArgs e)
        {
            PerformIPSearch(ntbENZPort.IntValue, txtENZServer);
        }

        private void PerformIPSearch(int port, TouchTextBox txtResults)
        {
            string address = null;

            new AsyncActionDialog
            {
                ActionMessage = "Searching For EFTPOS",
                FailureMessage = "Failed To Find EFTPOS",
                Action = () =>
                {
                    address = EftposSearcher.Search(port).FirstOrDefault();
                    if (string.IsNullOrEmpty(address))
                        throw new Exception("Nothing found.");
                },
                ActionSuccess = () =>
                {
                    txtResults.Text = address;
                    InfoMessageBox.ShowAsync("Success", "EFTPOS potentially found. Please test.", "Ok", null);
                }
            }.Act();
        }

        private void Peripheral_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (_loading)
                return;

            _restart = true;
        }

        private void PeripheralSetting_TextChanged(object sender, TextChangedEventArgs e)
        {
            if (_loading)
                return;

            _restart = true;
        }

        private void EcommerceOrders_CheckChange(object sender, RoutedEventArgs e)
        {
            if (_loading)
                return;

            _restart = true;
        }

        private void tbVersion_MouseDown(object sender, MouseButtonEventArgs e)
        {
            CashDrawerCommand.Visibility = Visibility.Visible;
            PrintMonitor.Visibility = Visibility.Visible;
            tiAdvanced.Visibility = Visibility.Visible;
            cbTokenPrinter.Visibility = Visibility.Visible;
        }

        private void CashDrawerCommandTest_Click(object sender, RoutedEventArgs e)
        {
            if (CashDrawerPort.SelectedItem.ToString() == CashDrawerPortUseReceiptPrinter)
            {
                CashBox.Open(CashDrawerCommand.Text, (string)cbPrinter.SelectedItem);
                return;
            }

            CashBox.Open(CashDrawerCommand.Text, (string)CashDrawerPort.SelectedItem);
        }

        private void VxLinkResetButton_Click(object sender, RoutedEventArgs e)
        {
            ConfirmMessageBox.ShowAsync("Are you sure?", "Transaction data may be lost.", "Reset State", () =>
            {
                LocalSettings.Update(v =>
                {
                    v.VerifoneVxLinkSettings.CurrentTransactionAmount = 0m;
                    v.VerifoneVxLinkSettings.CurrentTransactionCashAmount = 0m;
                    v.VerifoneVxLinkSettings.CurrentTransactionId = 0;
                    v.VerifoneVxLinkSettings.CurrentTransactionIdSuccesful = true;
                });
                InfoMessageBox.ShowAsync("State reset", "Please restart ZenbeNia.", "Ok", null);
            }, null, "Cancel");
        }

        private void cbCurrentStore_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (_loading)
                return;

            _restart = true;
        }
    }
}
