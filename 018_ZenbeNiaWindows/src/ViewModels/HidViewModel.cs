/*
 * Wraps one HID barcode device for binding. It translates between the device's BarcodeEntityType
 * and the display strings in _barcodeTypes, and writes each user selection straight back to the
 * device. It also drives a one-second highlight: Select starts a DispatcherTimer on the supplied
 * dispatcher, and the timer's tick runs DeSelect, which clears both the timer and Selected. Change
 * notifications for Selected are raised only by Select and DeSelect, not by the auto-property
 * setter.
 */
using System;
using System.Windows.Threading;
using ZenbeNia.Public.AppLogic.Hardware.BarcodeScanner;
using ZenbeNia.Public.AppLogic.ViewModel;
using ZenbeNia.Windows.Service.Hardware.BarcodeScanner;

namespace ZenbeNia.Windows.ViewModels
{
    /// <summary>
    /// View-model wrapper around a <see cref="HidId"/> device, exposing barcode-type
    /// selection and a short visual selection flash.
    /// </summary>
    public class HidViewModel : ViewModelBase
    {
        private readonly Dispatcher _dispatcher;
        /// <summary>
        /// Null when no highlight is pending. While it is non-null, Select returns without doing
        /// anything, so repeated selects within the second do not extend the flash.
        /// </summary>
        private DispatcherTimer _deselectTimer;
        /// <summary>
        /// The order is tied to ConvertBarcodeType: index 1 maps to Product, index 2 to Customer,
        /// and anything else to All.
        /// </summary>
        private readonly string[] _barcodeTypes = new string[]
        {
            "All",
            "Product",
            "Customer",
        };

        public HidViewModel(HidId device, Dispatcher dispatcher)
        {
            Device = device;
            _dispatcher = dispatcher;
            // Assigns the backing field, not the property, so construction neither writes back to
            // the device nor raises a change notification.
            _selectedBarcodeType = ConvertBarcodeType(device.BarcodeType);
        }

        public HidId Device { get; }
        public bool Selected { get; set; }

        public string FriendlyName => Device.FriendlyName;

        public string[] BarcodeTypes => _barcodeTypes;

        private string _selectedBarcodeType;
        public string SelectedBarcodeType
        {
            get => _selectedBarcodeType;
            set
            {
                _selectedBarcodeType = value;
                // Any string other than "Product" or "Customer", including null, is stored on the
                // device as All, while the getter still returns the string exactly as it was set.
                Device.BarcodeType = ConvertBarcodeType(value);
                OnPropertyChanged(nameof(SelectedBarcodeType));
            }
        }

        public void Select()
        {
            //prevent re-select
            if (_deselectTimer != null)
            {
                return;
            }

            // This constructor form starts the timer immediately, and its ticks run DeSelect on
            // _dispatcher's thread after one second.
            _deselectTimer = new DispatcherTimer(TimeSpan.FromSeconds(1), DispatcherPriority.Normal, DeSelect, _dispatcher);
            Selected = true;

            OnPropertyChanged(nameof(Selected));
        }

        private void DeSelect(object sender, EventArgs e)
        {
            // The timer would keep ticking every second unless it is stopped. Setting the field to
            // null lets the next Select start a new flash.
            _deselectTimer?.Stop();
            _deselectTimer = null;

            Selected = false;
            OnPropertyChanged(nameof(Selected));
        }

        /// <summary>
        /// Maps the enum to a display string by index, for example Customer gives _barcodeTypes[2],
        /// "Customer". Every other value gives "All".
        /// </summary>
        private string ConvertBarcodeType(BarcodeEntityType barcodeType)
        {
            if (barcodeType == BarcodeEntityType.Product)
            {
                return _barcodeTypes[1];
            }

            if (barcodeType == BarcodeEntityType.Customer)
            {
                return _barcodeTypes[2];
            }

            return _barcodeTypes[0];
        }

        /// <summary>
        /// The reverse of the overload above, using string value equality. Example: "Product" gives
        /// BarcodeEntityType.Product, and an unknown text gives All.
        /// </summary>
        private BarcodeEntityType ConvertBarcodeType(string value)
        {
            if (value == _barcodeTypes[1])
            {
                return BarcodeEntityType.Product;
            }

            if (value == _barcodeTypes[2])
            {
                return BarcodeEntityType.Customer;
            }

            return BarcodeEntityType.All;
        }
    }
}
