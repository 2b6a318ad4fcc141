/*
 * Sends ESC/POS print data to a bonded Bluetooth device whose class marks it as a printer. Send
 * loads the per-printer settings from the settings helper, passes the payload and copy count
 * through DuplicateBytes, and calls SendData. SendData picks the device by its saved address, or
 * falls back to the first printer-class device. It then writes through a cached
 * BluetoothConnection, or through a raw RFCOMM socket with one retry. The socket path is used when
 * the standard path throws an IOException or when a socket is already cached for that address. Two
 * dictionaries keyed by device address keep connections between calls, and a failed socket write
 * closes and removes its entry. Before devices are listed, the runtime Bluetooth permission is
 * checked on SDK levels above 30.
 */
using Android.Bluetooth;
using Java.IO;
using Java.Util;
using ZenbeNia.Public.AppLogic.Hardware.Printing;
using ZenbeNia.Public.AppLogic.ImageCache;
using ZenbeNia.Public.AppLogic.Platform;
using ZenbeNia.Public.AppLogic.Settings;
using ZenbeNia.Public.AppLogic.Stores;
using ZenbeNia.Public.AppLogic.Sync;
using ZenbeNia.Public.AppLogic.UserSession;
using ZenbeNia.Public.AppLogic.ViewController.Settings;
using ZenbeNia.Public.Logic.Receipt;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Xamarin.Essentials;
using ZenbeNia.Public.AppLogic.Hardware.Printing.EscPosPrinter;
using ZenbeNia.Public.AppLogic.Hardware.PrinterDataBuilders;
using ZenbeNia.Droid.Views.Framework;
using IOException = Java.IO.IOException;

namespace ZenbeNia.Droid.Hardware.Printing.Bluetooth;

public class BluetoothPrinter : EscPosPrinterBase
{
    /// <summary>
    /// Set only by the seven-argument constructor after it chains, so a printer built directly with
    /// a custom name does not replace it.
    /// </summary>
    internal static BluetoothPrinter Instance { get; private set; }
    public BluetoothPrinter(
           IMessageBox messageBox,
           ISyncService syncService,
           IUserSession userSession,
           IImageCache imageCache,
           ISettings settings,
           IStoreManager storeManager,
           ISystemSettings systemSettings) : this(messageBox,
               syncService,
               userSession,
               imageCache,
               settings,
               storeManager,
               systemSettings,
               "Bluetooth ESC/POS")
    {
        Instance = this;
    }
    /// <summary>
    /// Full device-class value accepted, besides the bare Imaging major class, when filtering
    /// bonded devices.
    /// </summary>
    private const int ImagingPrinterDeviceClass = 0x0680;
    /// <summary>
    /// Devices with a null address are never cached here and get a new connection on every send.
    /// </summary>
    private readonly Dictionary<string, BluetoothConnection> _standardConnections = [];
    /// <summary>
    /// An entry here makes SendData skip the standard connection path for that address until a
    /// failed write removes it.
    /// </summary>
    private readonly Dictionary<string, BluetoothSocket> _v2DeviceConnections = [];
    private readonly PrinterSettingsHelper<BluetoothPrinterSettings> _settingsHelper;
    /// <summary>
    /// Lazy, so the adapter lookup and its "not supported" exception happen on first use rather
    /// than during construction.
    /// </summary>
    private readonly Lazy<BluetoothAdapter> _adapter = new(CreateAdaptor);

    public BluetoothPrinter(
        IMessageBox messageBox,
        ISyncService syncService,
        IUserSession userSession,
        IImageCache imageCache,
        ISettings settings,
        IStoreManager storeManager,
        ISystemSettings systemSettings,
        string name)
        : base(messageBox, syncService, userSession, imageCache, storeManager, systemSettings, name)
    {
        _settingsHelper = new PrinterSettingsHelper<BluetoothPrinterSettings>(this, settings);
    }

    private static BluetoothAdapter CreateAdaptor()
    {
        if (BluetoothAdapter.DefaultAdapter is not { } adapter)
        {
            throw new InvalidOperationException("Bluetooth is not supported on this device.");
        }
        return adapter;
    }

    /// <summary>
    /// SendData passes false because it has already checked permissions itself.
    /// </summary>
    public async Task<IEnumerable<BluetoothDevice>> GetDeviceListAsync(bool checkPermissions)
    {
        if (checkPermissions)
        {
            await CheckBluetoothPermissions();
        }
        List<BluetoothDevice> result = [];
        foreach (BluetoothDevice device in GetEnabledDevices())
        {
            // Devices that report no class are skipped rather than treated as printers.
            if (device.BluetoothClass is not { } deviceClass)
            {
                continue;
            }
            MajorDeviceClass deviceType = deviceClass.MajorDeviceClass;
            int classType = (int)deviceClass.DeviceClass;
            if (deviceType != MajorDeviceClass.Imaging)
            {
                continue;
            }
            // Keeps a device only when its full class equals ImagingPrinterDeviceClass or the
            // Imaging major value itself, so other imaging subclasses are dropped.
            if (classType is
                ImagingPrinterDeviceClass or
                (int)MajorDeviceClass.Imaging)
            {
                result.Add(device);
            }
        }
        return result;
    }

    private IEnumerable<BluetoothDevice> GetEnabledDevices()
    {
        // A disabled adapter yields an empty sequence instead of an error, so SendData then fails
        // with "No bluetooth device found."
        if (_adapter.Value.IsEnabled && _adapter.Value.BondedDevices is not null)
        {
            foreach (BluetoothDevice device in _adapter.Value.BondedDevices)
            {
                yield return device;
            }
        }
    }

    public override bool HasConfigController => true;

    public override bool CanOpenCashDrawer(TargetPrinter printer)
    {
        return true;
    }

    public override bool ConfigIsValid(TargetPrinter printer)
    {
        return true;
    }

    public override PrinterSettingsViewController CreateConfigureController(IViewService viewService, IMessageBox messageBox)
    {
        return new BluetoothPrinterSettingsViewController(viewService, messageBox, _settingsHelper);
    }

    protected override IPrinterDataBuilder CreatePrinterDataBuilder(TargetPrinter printer)
    {
        BluetoothPrinterSettings settings = _settingsHelper.GetSettings(printer);
        return new EscPosDataBuilder(settings.CharacterWidth, settings.TopMargin, settings.BottomMargin, settings.BarcodeType);
    }

    protected override async Task Send(TargetPrinter printer, byte[] bytes)
    {
        BluetoothPrinterSettings settings = _settingsHelper.GetSettings(printer);
        await SendData(settings.DeviceAddress, DuplicateBytes(bytes, settings.Copies));
    }

    private async Task SendData(string targetAddress, byte[] bytes)
    {
        await CheckBluetoothPermissions();
        List<BluetoothDevice> devices = [.. await GetDeviceListAsync(false)];
        // If the saved address is not among the bonded printers, the first one listed is used
        // instead. For example, a stale saved address with one printer bonded still prints to that
        // printer.
        BluetoothDevice? targetDevice = devices.FirstOrDefault(d => d.Address == targetAddress) ?? devices.FirstOrDefault();
        if (targetDevice == null) throw new InvalidOperationException("No bluetooth device found.");

        // Once an address has a cached socket, the standard path is bypassed for it while the
        // socket stays cached.
        if (targetDevice.Address is { } address && _v2DeviceConnections.ContainsKey(address))
        {
            await WriteToV2DeviceWithRetry(targetDevice, bytes);
        }
        else
        {
            try
            {
                // An IOException from connecting or sending here falls through to the socket path
                // with the same bytes.
                BluetoothConnection connection = ConnectStandard(targetDevice);
                connection.Connect();
                connection.Send(bytes);
                OnDataSent();
            }
            catch (Exception e) when (e is IOException)
            {
                Logger.Info("Failed to send data to device, trying v2 connection");
                await WriteToV2DeviceWithRetry(targetDevice, bytes);
            }
            catch (Exception e)
            {
                Logger.Exception("Failed to send data to device", e);
                throw;
            }
        }
    }

    /// <summary>
    /// Called after each successful write on either path; it does nothing here so subclasses can
    /// react.
    /// </summary>
    protected virtual void OnDataSent()
    {

    }
    private BluetoothConnection ConnectStandard(BluetoothDevice device)
    {
        // A cached connection that has dropped is reconnected before being returned.
        if (device.Address is { } address && _standardConnections.ContainsKey(address))
        {
            if (!_standardConnections[address].Connected)
            {
                _standardConnections[address].Connect();
            }
            return _standardConnections[address];
        }
        else
        {
            // A new connection is returned unconnected; the caller connects it.
            BluetoothConnection connection = new(device);
            if (device.Address != null)
            {
                _standardConnections.Add(device.Address, connection);
            }
            return connection;
        }
    }
    /// <summary>
    /// With maxRetries 1 there are up to two attempts. If attempt 0 fails, the socket is evicted
    /// and the code waits 250 ms; if attempt 1 also fails, it throws InvalidOperationException
    /// wrapping that last error.
    /// </summary>
    private async Task WriteToV2DeviceWithRetry(BluetoothDevice device, byte[] bytes, int maxRetries = 1)
    {
        int attempt = 0;

        while (attempt <= maxRetries)
        {
            try
            {
                BluetoothSocket socket = GetV2DeviceConnection(device);
                // When the socket has no output stream, nothing is written, yet the loop still
                // ends as a success and OnDataSent fires.
                if (socket.OutputStream is { } outputStream)
                {
                    await outputStream.WriteAsync(bytes, 0, bytes.Length);
                }
                OnDataSent();
                break;
            }
            catch (Exception e)
            {
                Logger.Exception("Failed to send data to device", e);
                // Evicting the socket makes the next attempt open a fresh one. Errors while
                // closing it are ignored because the entry is dropped either way.
                if (device.Address != null && _v2DeviceConnections.ContainsKey(device.Address))
                {
                    try
                    {
                        _v2DeviceConnections[device.Address].Close();
                    }
                    catch
                    {
                    }
                    _v2DeviceConnections.Remove(device.Address);
                }
                if (attempt == maxRetries)
                {
                    throw new InvalidOperationException("Failed to send data to device after retry.", e);
                }

                attempt++;
                await Task.Delay(250);
            }
        }
    }
    /// <summary>
    /// Returns the cached socket while it is connected, replaces it if it has dropped, and opens a
    /// new one when none is cached.
    /// </summary>
    public BluetoothSocket GetV2DeviceConnection(BluetoothDevice device)
    {
        if (device.Address is { } address && _v2DeviceConnections.TryGetValue(address, out BluetoothSocket? value))
        {
            return EnsureV2DeviceConnection(device, value);
        }
        return ConnectV2Device(device);
    }
    private BluetoothSocket EnsureV2DeviceConnection(BluetoothDevice device, BluetoothSocket socket)
    {
        if (socket.IsConnected)
        {
            return socket;
        }

        // The stale socket is closed and removed first so the Add in ConnectV2Device does not hit
        // a duplicate key.
        socket.Close();

        if (device.Address != null)
        {
            _v2DeviceConnections.Remove(device.Address);
        }

        return ConnectV2Device(device);
    }

    private BluetoothSocket ConnectV2Device(BluetoothDevice device)
    {
        UUID? uuid = UUID.FromString("00001101-0000-1000-8000-00805F9B34FB");
        var mmsocket = device.CreateRfcommSocketToServiceRecord(uuid);

        // The blocking connect throws on failure, and that exception reaches the retry loop in
        // WriteToV2DeviceWithRetry.
        mmsocket?.Connect();

        // Dictionary.Add throws on a duplicate key, so every caller removes any old entry before
        // reaching here.
        if (device.Address != null)
        {
            _v2DeviceConnections.Add(device.Address, mmsocket);
        }

        return mmsocket;
    }

    private async Task CheckBluetoothPermissions()
    {
        // On SDK level 30 or lower the method returns without any runtime permission check.
        if ((int)Android.OS.Build.VERSION.SdkInt <= 30)
        {
            return;
        }
        PermissionStatus status = await Permissions.CheckStatusAsync<BluetoothPermission>();
        if (status != PermissionStatus.Granted)
        {
            // The permission request runs on the UI thread and its result comes back through this
            // source. A failed request resolves to Unknown, so the await below still completes and
            // the method then throws.
            var tsc = new TaskCompletionSource<PermissionStatus>();

            ViewBase.Current.RunOnUiThread(async () =>
            {
                try
                {
                    status = await Permissions.RequestAsync<BluetoothPermission>();
                    tsc.SetResult(status);
                }
                catch
                {
                    tsc.SetResult(PermissionStatus.Unknown);
                }
            });

            status = await tsc.Task;
        }

        // Throws with the status in the message when permission is not granted, for example
        // "Bluetooth permission Denied".
        if (status != PermissionStatus.Granted)
        {
            throw new InvalidOperationException($"Bluetooth permission {status}");
        }
    }
    /// <summary>
    /// Uses the settings passed in rather than the stored per-printer ones, and sends a single copy
    /// without DuplicateBytes.
    /// </summary>
    public async Task Test(BluetoothPrinterSettings settings)
    {
        await SendData(settings.DeviceAddress,
            BuildTest(settings.CharacterWidth, settings.TopMargin, settings.BottomMargin, settings.BarcodeType, settings.StartBytes, settings.EndBytes));
    }

    /// <summary>
    /// Gives the base class the same helper-backed settings that Send and CreatePrinterDataBuilder
    /// read.
    /// </summary>
    protected override EscPosPrinterSettingsBase GetSettings(TargetPrinter printer)
    {
        return _settingsHelper.GetSettings(printer);
    }
}
