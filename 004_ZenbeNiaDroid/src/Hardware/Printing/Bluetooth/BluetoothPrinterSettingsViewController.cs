/*
 * Builds the settings screen for a Bluetooth ESC/POS printer. SetupView loads the stored settings,
 * adds the text boxes and a device combo box, then fills the combo asynchronously from the device
 * list, with an "Any" entry first. The Test button sends the current field text and the selected
 * device's address to BluetoothPrinter.Instance without saving anything. Accept reloads the stored
 * settings, overwrites only the fields whose text parses, copies the device and the start/end byte
 * text, and saves. _settings is set in SetupView before UpdateBluetoothList reads it.
 */
using Newtonsoft.Json;
using ZenbeNia.Public.AppLogic.Controls;
using ZenbeNia.Public.AppLogic.Hardware.Printing;
using ZenbeNia.Public.AppLogic.Hardware.Printing.EscPosPrinter;
using ZenbeNia.Public.AppLogic.Platform;
using System;
using System.Linq;
using Android.Bluetooth;

namespace ZenbeNia.Droid.Hardware.Printing.Bluetooth
{
    public class BluetoothPrinterSettingsViewController
        : EscPosPrinterSettingsViewController
    {
        /// <summary>
        /// Inserted at the top of the list and selected when no listed device matches the saved
        /// address. If it is chosen, Accept stores its address as DeviceAddress.
        /// </summary>
        private readonly BluetoothPrinterDevice _anyDevice = new BluetoothPrinterDevice
        {
            DeviceName = "Any",
            Address = ""
        };

        private readonly PrinterSettingsHelper<BluetoothPrinterSettings>
            _settingsHelper;

        private ITextBox _characterWidth;
        private ITextBox _copies;
        private ITextBox _topMargin;
        private ITextBox _bottomMargin;
        private IComboBox _device;
        private ITextBox _barcodeType;
        private ITextBox _startBytes;
        private ITextBox _endBytes;

        /// <summary>
        /// Set in SetupView and read by UpdateBluetoothList to preselect the saved device. Accept
        /// loads a fresh copy instead of using this one.
        /// </summary>
        private BluetoothPrinterSettings _settings;

        public BluetoothPrinterSettingsViewController(
            IViewService viewService,
            IMessageBox messageBox,
            PrinterSettingsHelper<BluetoothPrinterSettings> settingsHelper)
            : base(viewService, messageBox)
        {
            _settingsHelper = settingsHelper;
        }

        protected override void SetupView()
        {
            _settings = _settingsHelper.GetSettings(PrinterType);
            AddImageRenderComboBox(_settings);
            _copies = AddCopies(_settings.Copies);
            _characterWidth = AddCharacterWidthHelper(_settings.CharacterWidth);
            _topMargin = AddTopMargin(_settings.TopMargin);
            _bottomMargin = AddBottomMargin(_settings.BottomMargin);
            _barcodeType = AddBarcodeType(_settings.BarcodeType);
            _startBytes = AddStartBytes(_settings.StartBytes);
            _endBytes = AddEndBytes(_settings.EndBytes);
            // The combo box must exist before UpdateBluetoothList runs, because that method
            // assigns its Items and SelectedItem.
            _device = AddComboBox();
            _device.Text = "Device";
            // UpdateBluetoothList is async void, so SetupView returns before the list is filled.
            // Load errors appear in a message box and are not thrown.
            UpdateBluetoothList();

            var buttonTest = AddButton();
            buttonTest.Text = "Test";
            buttonTest.Clicked += (s, e) =>
            {
                // The text is read when the button is clicked, before the async task starts, so
                // the test uses the values shown at that moment.
                var characterWidth = _characterWidth.Text;
                var topMargin = _topMargin.Text;
                var bottomMargin = _bottomMargin.Text;
                var barcodeType = _barcodeType.Text;
                var selectedItem = _device.SelectedItem;
                var startBytes = _startBytes.Text;
                var endBytes = _endBytes.Text;
                RunAsyncUiTask(async () =>
                {
                    // With no selection, the test task ends with this exception and nothing is
                    // sent.
                    if (selectedItem == null)
                        throw new Exception("No device selected.");

                    // int.Parse and byte.Parse throw on bad text and end the test. For example, a
                    // barcode type of "300" is outside byte range and raises OverflowException.
                    // Copies is not set here.
                    await BluetoothPrinter.Instance.Test(
                        new BluetoothPrinterSettings
                        {
                            DeviceAddress = ((BluetoothPrinterDevice)_device.SelectedItem).Address,
                            CharacterWidth = int.Parse(characterWidth),
                            TopMargin = int.Parse(topMargin),
                            BottomMargin = int.Parse(bottomMargin),
                            BarcodeType = byte.Parse(barcodeType),
                            StartBytes = startBytes,
                            EndBytes = endBytes
                        });
                }, "Testing Printer", "Printer Test Failed");
            };
        }

        /// <summary>
        /// Maps each device from BluetoothPrinter.Instance to a name and address pair for the combo
        /// box.
        /// </summary>
        private async void UpdateBluetoothList()
        {
            try
            {
                var bluetoothDevices = (await BluetoothPrinter.Instance.GetDeviceListAsync(
                    true))
                    .Select(i => new BluetoothPrinterDevice
                    {
                        DeviceName = i.Name,
                        Address = i.Address
                    })
                    .ToList();
                bluetoothDevices.Insert(0, _anyDevice);
                _device.Items = bluetoothDevices.ToArray();
                // Preselects the entry whose address equals the saved DeviceAddress, using the
                // first match. Otherwise it falls back to the "Any" entry.
                if (bluetoothDevices.Any(d => d.Address == _settings.DeviceAddress))
                {
                    _device.SelectedItem = bluetoothDevices.First(d => d.Address == _settings.DeviceAddress);
                }
                else
                {
                    _device.SelectedItem = _anyDevice;
                }
            }
            catch (Exception e)
            {
                await MessageBox.ShowMessage(
                    "Error",
                    "Failed to load bluetooth devices: " + e.Message);
            }
        }

        protected override void Accept()
        {
            // Settings are reloaded from storage, so a field whose text fails to parse keeps its
            // stored value. For example, copies "two" leaves the saved Copies unchanged.
            var settings = _settingsHelper.GetSettings(PrinterType);
            if (int.TryParse(_copies.Text, out var copies))
            {
                settings.Copies = copies;
            }
            if (int.TryParse(_characterWidth.Text, out var characterWidth))
            {
                settings.CharacterWidth = characterWidth;
            }
            if (int.TryParse(_topMargin.Text, out var topMargin))
            {
                settings.TopMargin = topMargin;
            }
            if (int.TryParse(_bottomMargin.Text, out var bottomMargin))
            {
                settings.BottomMargin = bottomMargin;
            }
            if (byte.TryParse(_barcodeType.Text, out var barcodeType))
            {
                settings.BarcodeType = barcodeType;
            }
            // The `as` cast gives null when nothing is selected, which leaves the stored address
            // untouched.
            var device = _device.SelectedItem as BluetoothPrinterDevice;
            if (device != null)
            {
                settings.DeviceAddress = device.Address;
            }
            // Start and end byte text is saved exactly as typed, without parsing.
            settings.StartBytes = _startBytes.Text;
            settings.EndBytes = _endBytes.Text;
            // The render choice is written into the same settings object before it is saved.
            SaveRender(settings);
            _settingsHelper.SaveSettings(PrinterType, settings);
            base.Accept();
        }

        protected override IViewControl[] NonRenderControls()
        {
            return new IViewControl[]
            {
                _characterWidth
            };
        }

        /// <summary>
        /// No check is made here. Bad numeric text is handled by the TryParse calls in Accept.
        /// </summary>
        protected override bool Validate()
        {
            return true;
        }
    }
}
