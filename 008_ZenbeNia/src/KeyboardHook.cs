using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows;
using ZenbeNia.RawInputProcessor;
using ZenbeNia.RawInputProcessor.Win32;
using ZenbeNia.Windows.Hardware.BarcodeScanner.RawInputProcessor;

namespace ZenbeNia
{
    /// <summary>A key typed on one keyboard device: the device's name and the text the key gives.</summary>
    public class KeyPressedEventArgs : EventArgs
    {
        public KeyPressedEventArgs(string deviceId, string text)
        {
            DeviceId = deviceId;
            Text = text;
        }

        public string DeviceId { get; }
        public string Text { get; }
    }

    /// <summary>
    /// Reports the keys typed on chosen keyboard devices (a scanner, a card reader) in a window, telling the
    /// device apart through raw input; keys of the filtered devices are kept from the window.
    /// </summary>
    public class KeyboardHook
    {
        private readonly List<string> _deviceFilter = new List<string>();
        private RawPresentationInput _input;

        public event EventHandler<KeyPressedEventArgs> KeyPressed;

        /// <summary>The names of the keyboard devices attached now.</summary>
        public static List<string> GetKeyboardDevices()
        {
            uint count = 0, size = (uint)Marshal.SizeOf<RawInputDeviceList>();
            Win32Methods.GetRawInputDeviceList(null, ref count, size);
            var list = new RawInputDeviceList[count];
            Win32Methods.GetRawInputDeviceList(list, ref count, size);
            return list.Where(d => d.dwType == DeviceType.RimTypekeyboard).Select(d => Win32Methods.GetDeviceName(d.hDevice)).ToList();
        }

        public void AddDeviceFilter(string deviceId)
        {
            if (!string.IsNullOrEmpty(deviceId))
                _deviceFilter.Add(deviceId);
        }

        public void AddHook(Window window)
        {
            _input = new RawPresentationInput(window, RawInputCaptureMode.Foreground);
            _input.KeyPressed += Input_KeyPressed;
        }

        public void RemoveHook()
        {
            if (_input != null)
                _input.KeyPressed -= Input_KeyPressed;
            _input = null;
        }

        private void Input_KeyPressed(object sender, RawInputEventArgs e)
        {
            if (e.KeyPressState != KeyPressState.DOWN || !_deviceFilter.Contains(e.Device.Name))
                return;
            e.Handled = true;
            var state = new byte[256];
            Win32Methods.GetKeyboardState(state);
            var text = new StringBuilder(4);
            var scanCode = Win32Methods.MapVirtualKey((uint)e.VirtualKey, MapType.MAPVK_VK_TO_VSC);
            var length = Win32Methods.ToUnicode((uint)e.VirtualKey, scanCode, state, text, text.Capacity, 0);
            KeyPressed?.Invoke(this, new KeyPressedEventArgs(e.Device.Name, length > 0 ? text.ToString(0, length) : string.Empty));
        }
    }

    public delegate void ProductSearchResultHandler(object sender, List<Product> results);
}
