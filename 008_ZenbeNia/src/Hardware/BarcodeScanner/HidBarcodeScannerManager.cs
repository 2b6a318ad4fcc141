/*
 * Captures raw keyboard input from the foreground window and turns keystrokes from configured
 * barcode-scanner and card-reader devices into strings passed to registered handlers. Key presses
 * arrive through the RawPresentationInput KeyPressed event. Key-down characters from matching
 * devices collect in one shared buffer until Return, when ProcessBuffer cleans the text and hands
 * it to the top handler of the card-reader or barcode stack, depending on the sending device.
 * Callers push a handler while a screen wants scans and pop it afterwards. A one-shot Enter
 * callback reports the name of the next device that presses Return.
 */
namespace ZenbeNia.Hardware.BarcodeScanner
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Runtime.InteropServices;
    using System.Text;
    using System.Windows.Input;
    using System.Windows.Media;

    using ZenbeNia.Legacy.BusinessLogic.Settings;
    using ZenbeNia.RawInputProcessor;
    using ZenbeNia.Windows.Hardware.BarcodeScanner.RawInputProcessor;

    public class HidBarcodeScannerManager
    {
        /// <summary>
        /// Shared by every matched device; replaced with a new builder only after a non-empty
        /// cleaned value has been dispatched.
        /// </summary>
        private StringBuilder _buffer = new StringBuilder();

        private readonly List<Device> _deviceIds = new List<Device>();
        /// <summary>
        /// Only the top entry (Peek) is ever invoked, so a newly pushed handler takes over and the
        /// previous one resumes after a pop.
        /// </summary>
        private readonly Stack<Action<string>> _barcodeReaderStack = new Stack<Action<string>>();
        private readonly Stack<Action<string>> _cardReaderStack = new Stack<Action<string>>();
        /// <summary>
        /// Length of a braced GUID string, 38 characters, used as the minimum length a device name
        /// must have before GetDevice parses it.
        /// </summary>
        private readonly int _deviceIdLength = "{884b96c3-56ef-11d1-bc8c-00a0c91405dd}".Length;


        private RawPresentationInput _rawInput;
        private Action<string> _nextEnterKeyEvent;

        public static HidBarcodeScannerManager Instance { get; private set; }

        /// <summary>
        /// Creates the singleton only on the first call; later calls keep the original window and
        /// just reload both device IDs from settings.
        /// </summary>
        public static HidBarcodeScannerManager Initialize(Visual source)
        {
            if (Instance == null)
            {
                Instance = new HidBarcodeScannerManager(source);
            }

            return Instance.SetDeviceIds(
                LocalSettings.Values.BarcodeScannerDeviceId,
                LocalSettings.Values.CardReaderDeviceId);
        }

        public void PushBarcodeReader(Action<string> action)
        {
            this._barcodeReaderStack.Push(action);
        }

        public void PushCardReader(Action<string> action)
        {
            this._cardReaderStack.Push(action);
        }

        /// <summary>
        /// Popping an empty stack is ignored rather than throwing.
        /// </summary>
        public void PopBarcodeReader()
        {
            if (this._barcodeReaderStack.Count == 0)
            {
                return;
            }

            this._barcodeReaderStack.Pop();
        }

        public void PopCardReader()
        {
            if (this._cardReaderStack.Count == 0)
            {
                return;
            }

            this._cardReaderStack.Pop();
        }

        /// <summary>
        /// Relies on Instance, so Initialize must have run first or this throws
        /// NullReferenceException.
        /// </summary>
        public static void ReInitialize()
        {
            Instance.SetDeviceIds(
                LocalSettings.Values.BarcodeScannerDeviceId,
                LocalSettings.Values.CardReaderDeviceId);
        }

        public HidBarcodeScannerManager(Visual source)
        {
            if (this._rawInput != null)
            {
                return;
            }

            // The cast throws InvalidCastException unless source is a Window.
            this._rawInput = new RawPresentationInput((System.Windows.Window)source, RawInputCaptureMode.Foreground);
            this._rawInput.KeyPressed += this._rawInput_KeyPressed;
        }

        public HidBarcodeScannerManager SetDeviceIds(params string[] deviceIds)
        {
            this._deviceIds.Clear();
            // IDs that GetDevice rejects are dropped, so an empty or malformed setting leaves that
            // device unmatched and its keystrokes unhandled.
            this._deviceIds.AddRange(deviceIds.Select(this.GetDevice).Where(d => d != null));
            return this;
        }

        public void SetNextEnterKeyEvent(Action<string> nextEnterKeyEvent)
        {
            this._nextEnterKeyEvent = nextEnterKeyEvent;
        }

        /// <summary>
        /// Splits on '&amp;' and keeps the first, second and last segments. For example,
        /// "A&amp;B&amp;C&amp;D" padded to at least 38 characters gives Part1 "A", Part2 "B", Part3
        /// "D", so middle segments never affect matching.
        /// </summary>
        private Device GetDevice(string deviceId)
        {
            if (string.IsNullOrEmpty(deviceId) || deviceId.Length < this._deviceIdLength)
            {
                return null;
            }

            var parts = deviceId.Split('&');
            if (parts.Length < 3)
            {
                return null;
            }

            return new Device { Part1 = parts[0], Part2 = parts[1], Part3 = parts.Last() };
        }

        private void _rawInput_KeyPressed(object sender, RawInputEventArgs e)
        {
            var device = this.GetDevice(e.Device.Name);
            if (device == null)
            {
                return;
            }

            // Checked before the handler and device filters, so it works with no handlers pushed
            // and for devices not in the configured list; it fires once and is then cleared, and
            // the key is not marked handled.
            if (this._nextEnterKeyEvent != null && e.Key == Key.Return && e.KeyPressState == KeyPressState.DOWN)
            {
                this._nextEnterKeyEvent.Invoke(e.Device.Name);
                this._nextEnterKeyEvent = null;
                return;
            }

            // With no handlers registered, input from scanners is left for normal processing.
            if (this._barcodeReaderStack.Count == 0 && this._cardReaderStack.Count == 0)
            {
                return;
            }

            if (!this._deviceIds.Any(d => this.DeviceMatches(d, device)))
            {
                return;
            }

            e.Handled = true;

            if (e.Key == Key.Return && e.KeyPressState == KeyPressState.DOWN)
            {
                this.ProcessBuffer(device);
                return;
            }

            // Key-up events and modifier keys add nothing, although a held Shift still changes
            // case through the keyboard state read in GetCharFromKey.
            if (e.KeyPressState == KeyPressState.DOWN && IsAllowedKey(e.Key))
            {
                var nextChar = GetCharFromKey(e.Key);
                this._buffer.Append(nextChar);
            }
        }


        private bool IsAllowedKey(Key key)
        {
            if (key == Key.LeftShift || key == Key.RightShift)
            {
                return false;
            }
            if (key == Key.LeftAlt || key == Key.RightAlt)
            {
                return false;
            }
            if (key == Key.LeftCtrl || key == Key.RightCtrl)
            {
                return false;
            }

            return true;
        }

        private bool DeviceMatches(Device device1, Device device2)
        {
            if (device1 == null || device2 == null)
            {
                return false;
            }

            return device1.Part1 == device2.Part1
                && device1.Part2 == device2.Part2
                && device1.Part3 == device2.Part3;

        }

        private void ProcessBuffer(Device device)
        {
            if (this._buffer.Length == 0)
            {
                return;
            }

            var value = this._buffer.ToString();
            // Every character listed in the setting is removed wherever it occurs, for barcode
            // input too, and the result is then trimmed. For example, the setting ";?" turns
            // ";1234?" into "1234".
            var charReplace = LocalSettings.Values.CardReaderCharacterReplace ?? string.Empty;
            foreach (var c in charReplace)
            {
                value = value.Replace(c.ToString(), "");
            }
            value = value.Trim();

            if (string.IsNullOrEmpty(value))
            {
                return;
            }

            var cardDevice = this.GetDevice(LocalSettings.Values.CardReaderDeviceId);
            var barcodeDevice = this.GetDevice(LocalSettings.Values.BarcodeScannerDeviceId);

            // If both settings resolve to the same device, the card reader wins. If the matching
            // stack is empty, the value is discarded but the buffer is still reset.
            if (cardDevice != null && this.DeviceMatches(cardDevice, device) && this._cardReaderStack.Count > 0)
            {
                this._cardReaderStack.Peek().Invoke(value);
            }
            else if (barcodeDevice != null && this.DeviceMatches(barcodeDevice, device) && this._barcodeReaderStack.Count > 0)
            {
                this._barcodeReaderStack.Peek().Invoke(value);
            }

            this._buffer = new StringBuilder();
        }

        [DllImport("user32.dll")]
        private static extern int ToUnicode(uint wVirtKey, uint wScanCode, byte[] lpKeyState, [Out, MarshalAs(UnmanagedType.LPWStr)] StringBuilder pwszBuff, int cchBuff, uint wFlags);

        [DllImport("user32.dll")]
        private static extern bool GetKeyboardState(byte[] lpKeyState);

        [DllImport("user32.dll")]
        private static extern uint MapVirtualKey(uint uCode, MapType uMapType);

        public enum MapType : uint
        {
            MAPVK_VK_TO_VSC = 0x0, MAPVK_VSC_TO_VK = 0x1, MAPVK_VK_TO_CHAR = 0x2, MAPVK_VSC_TO_VK_EX = 0x3,
        }

        /// <summary>
        /// Translates the key using the current keyboard state and layout. Results 0 (no character)
        /// and -1 (dead key) leave the default space, and when several characters come back only
        /// the first is kept.
        /// </summary>
        private static char GetCharFromKey(Key key)
        {
            char ch = ' ';

            var virtualKey = KeyInterop.VirtualKeyFromKey(key);

            var keyboardState = new byte[256];
            GetKeyboardState(keyboardState);

            var scanCode = MapVirtualKey((uint)virtualKey, MapType.MAPVK_VK_TO_VSC);
            var stringBuilder = new StringBuilder(2);

            switch (ToUnicode((uint)virtualKey, scanCode, keyboardState, stringBuilder, stringBuilder.Capacity, 0))
            {
                case -1:
                    break;
                case 0:
                    break;
                case 1:
                    {
                        ch = stringBuilder[0];
                        break;
                    }
                default:
                    {
                        ch = stringBuilder[0];
                        break;
                    }
            }

            return ch;
        }


        /// <summary>
        /// Holds the three '&amp;'-separated segments that DeviceMatches compares with ordinal
        /// string equality.
        /// </summary>
        private class Device
        {
            public string Part1 
            { 
                get; 
                set;
            }

            public string Part2 
            { 
                get; 
                set;
            }

            public string Part3 
            { 
                get; 
                set;
            }
        }
    }
}
