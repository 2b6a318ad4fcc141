/*
 * Turns keyboard input from registered HID devices into barcode scans. HidBarcodeScannerManager
 * subscribes to foreground raw input and turns each event's device name into a HidId. It then
 * either hands that HidId to a pending callback or, while a scan listener or override is active,
 * gathers translated characters in one shared buffer until Enter raises the text as a scan.
 * Registered devices are kept in settings under a single key. HidId equality uses only the three
 * name parts and ignores BarcodeType.
 */
using ZenbeNia.Public.AppLogic.Hardware.BarcodeScanner;
using ZenbeNia.Public.AppLogic.Settings;
using System.Linq;
using ZenbeNia.RawInputProcessor;
using System.Collections.Generic;
using ZenbeNia.RawInputProcessor.Win32;
using ZenbeNia.Windows.Hardware.BarcodeScanner.RawInputProcessor;
using System;
using System.Text;

namespace ZenbeNia.Windows.Service.Hardware.BarcodeScanner;

internal class HidBarcodeScannerManager
{
    private const string DeviceIdSettingsKey = "HidDeviceIds";
    /// <summary>
    /// The length of a braced GUID string (38 characters), used in GetDevice as the minimum length
    /// of a device name.
    /// </summary>
    private readonly int _deviceIdLength = "{884b96c3-56ef-11d1-bc8c-00a0c91405dd}".Length;
    private readonly ISettings _settings;
    private readonly BarcodeScannerManager _barcodeScannerService;
    private readonly List<HidId> _devices;
    /// <summary>
    /// One buffer serves every registered device; only ProcessBuffer clears it.
    /// </summary>
    private readonly StringBuilder _buffer = new();
    private readonly RawPresentationInput _rawInput;
    /// <summary>
    /// Cleared after the first Enter-down it fires for, while _nextKeyEvent stays set until it is
    /// replaced.
    /// </summary>
    private Action<HidId> _nextEnterKeyEvent;
    private Action<HidId> _nextKeyEvent;

    public IEnumerable<HidId> Devices => _devices;

    public HidBarcodeScannerManager(ISettings settings, BarcodeScannerManager barcodeScannerService)
    {
        _rawInput = new RawPresentationInput(MainWindow.Current, RawInputCaptureMode.Foreground);
        _rawInput.KeyPressed += _rawInput_KeyPressed;
        _settings = settings;
        _barcodeScannerService = barcodeScannerService;
        // A missing setting gives an empty list, so _devices is never null.
        _devices = _settings.GetObject<List<HidId>>(DeviceIdSettingsKey) ?? new List<HidId>();
    }

    public void SetNextEnterKeyEvent(Action<HidId> nextEnterKeyEvent)
    {
        _nextEnterKeyEvent = nextEnterKeyEvent;
    }

    public void SetNextKeyEvent(Action<HidId> nextKeyEvent)
    {
        _nextKeyEvent = nextKeyEvent;
    }

    public void AddDevice(HidId d)
    {
        // Removing first keeps one entry per Part1–Part3 triple, so re-adding a device replaces
        // its stored BarcodeType.
        RemoveDevice(d);
        _devices.Add(d);
        SaveDevices();
    }

    public void RemoveDevice(HidId d)
    {
        _devices.RemoveAll(dd => DeviceMatches(d, dd));
        SaveDevices();
    }

    public void SaveDevices()
    {
        _settings.SaveObject(DeviceIdSettingsKey, _devices);
    }

    private void _rawInput_KeyPressed(object sender, RawInputEventArgs e)
    {
        // Names that GetDevice cannot parse end processing, so such devices never reach the
        // callbacks or the buffer.
        var senderDevice = GetDevice(e.Device.Name);
        if (senderDevice == null)
            return;

        // This is checked before _nextKeyEvent, so an Enter-down goes only to the Enter callback
        // and is not marked handled.
        if (_nextEnterKeyEvent != null && e.Key == System.Windows.Input.Key.Enter && e.KeyPressState == KeyPressState.DOWN)
        {
            var device = GetDevice(e.Device.Name);
            if (device != null)
            {
                _nextEnterKeyEvent(device);
                _nextEnterKeyEvent = null;
            }
            return;
        }

        if (_nextKeyEvent != null && e.KeyPressState == KeyPressState.DOWN)
        {
            _nextKeyEvent?.Invoke(senderDevice);
            // The key is swallowed only when it comes from a device that is already registered.
            if (_devices.Any(d => DeviceMatches(d, senderDevice)))
                e.Handled = true;
            return;
        }

        // With no listener and no override, the key passes through unhandled and the buffer is
        // untouched.
        if (_barcodeScannerService.GetCurrentListener() == null && _barcodeScannerService.ScanOverride == null)
            return;

        var registeredDevice = _devices.FirstOrDefault(d => DeviceMatches(d, senderDevice));
        if (registeredDevice == null)
            return;

        if (e.Key == System.Windows.Input.Key.Enter && e.KeyPressState == KeyPressState.DOWN)
        {
            ProcessBuffer(registeredDevice);
        }
        else if (e.KeyPressState == KeyPressState.DOWN && IsAllowedKey(e.Key))
        {
            _buffer.Append(GetCharFromKey(e.Key));
        }

        // Every event from a registered device reaching here is marked handled, including key-ups
        // and modifiers.
        e.Handled = true;
    }

    /// <summary>
    /// Shift, Ctrl and Alt add no character of their own; their effect reaches GetCharFromKey
    /// through the keyboard state.
    /// </summary>
    private bool IsAllowedKey(System.Windows.Input.Key key)
    {
        if (key == System.Windows.Input.Key.LeftShift || key == System.Windows.Input.Key.RightShift)
            return false;

        if (key == System.Windows.Input.Key.LeftCtrl || key == System.Windows.Input.Key.RightCtrl)
            return false;

        if (key == System.Windows.Input.Key.LeftAlt || key == System.Windows.Input.Key.RightAlt)
            return false;

        return true;
    }

    private void ProcessBuffer(HidId device)
    {
        if (_buffer.Length == 0) return;
        string key = _buffer.ToString();
        // BarcodeType comes from the registered entry, since a freshly parsed HidId carries the
        // default.
        _barcodeScannerService.RaiseBarcodeScanned(key, device.BarcodeType);
        _buffer.Clear();
    }

    private bool DeviceMatches(HidId device1, HidId device2)
    {
        if (device1 == null || device2 == null)
            return false;

        return device1.Part1 == device2.Part1 && device1.Part2 == device2.Part2 && device1.Part3 == device2.Part3;
    }

    private static char GetCharFromKey(System.Windows.Input.Key key)
    {
        char ch = ' ';

        int virtualKey = System.Windows.Input.KeyInterop.VirtualKeyFromKey(key);
        byte[] keyboardState = new byte[256];
        Win32Methods.GetKeyboardState(keyboardState);

        uint scanCode = Win32Methods.MapVirtualKey((uint)virtualKey, MapType.MAPVK_VK_TO_VSC);
        StringBuilder stringBuilder = new(2);

        // ToUnicode returns -1 for a dead key, 0 for no translation and the character count
        // otherwise; the first two cases leave the space character.
        int result = Win32Methods.ToUnicode((uint)virtualKey, scanCode, keyboardState, stringBuilder, stringBuilder.Capacity, 0);
        switch (result)
        {
            case -1:
                break;
            case 0:
                break;
            case 1:
                ch = stringBuilder[0];
                break;
            default:
                // With two or more characters, only the first is kept.
                ch = stringBuilder[0];
                break;
        }

        return ch;
    }

    private HidId GetDevice(string deviceId)
    {
        if (string.IsNullOrEmpty(deviceId) || deviceId.Length < _deviceIdLength)
            return null;

        // For example, "A&B&C&D" gives Part1 "A", Part2 "B" and Part3 "D"; middle segments are
        // ignored.
        string[] split = deviceId.Split('&');
        if (split.Length < 3) 
            return null;

        return new HidId {  Part1 = split[0], Part2 = split[1], Part3 = split[split.Length-1] };
    }
}

/// <summary>
/// Equals, the operators and GetHashCode all compare the same three parts, in line with
/// DeviceMatches.
/// </summary>
public class HidId
{
    public string Part1 { get; set; }
    public string Part2 { get; set; }
    public string Part3 { get; set; }
    public BarcodeEntityType BarcodeType { get; set; }

    public static bool operator ==(HidId b1, HidId b2)
    {
        // Two nulls compare equal; a null and a non-null compare unequal.
        if (b1 is null)
            return b2 is null;
        return b1.Equals(b2);
    }

    public static bool operator !=(HidId b1, HidId b2) => !(b1 == b2);

    public override bool Equals(object obj)
    {
        if (obj is null) return false;
        if (obj is not HidId id) return false;
        return Part1 == id.Part1 && Part2 == id.Part2 && Part3 == id.Part3;
    }

    public override int GetHashCode() => (Part1, Part2, Part3).GetHashCode();

    public string FriendlyName
    {
        get
        {
            // Braces are stripped, and if more than 10 characters remain, only the last 10 are
            // shown after Part1 and "\...". A 15-character remainder therefore shows its final 10
            // characters.
            string str = (Part3 ?? string.Empty);
            str = str.Replace("{", "");
            str = str.Replace("}", "");
            if (str.Length > 10)
                return Part1 + @"\" + "..." + str.Substring(str.Length - 10);
            return str;
        }
    }
}
