/*
 * Manages the set of barcode scanners and the settings that control them, and routes each scanned
 * barcode to whoever should receive it. Scanner choice, enabled flags and replacement characters
 * are read from and written to settings on every access, not cached. A scan passes through
 * RaiseBarcodeScanned, which cleans the text, then hands it to ScanOverride if one is set, or else
 * to the current view that listens for barcodes. Start and stop calls act on whichever scanner is
 * selected at that moment, and they report failures in a message box instead of throwing.
 */
using ZenbeNia.Public.AppLogic.Logging;
using ZenbeNia.Public.AppLogic.Platform;
using ZenbeNia.Public.AppLogic.Settings;
using System.Threading.Tasks;
using System.Collections.Generic;
using System;
using System.Linq;

namespace ZenbeNia.Public.AppLogic.Hardware.BarcodeScanner;

public abstract class BarcodeScannerManagerBase : IBarcodeScannerManager
{
    /// <summary>
    /// Used as the symbology set when no value has been saved in settings.
    /// </summary>
    private const int DefaultCameraSymbologies = 14;
    private readonly ISettings _settings;
    private readonly IViewService _viewService;
    private readonly IMessageBox _messageBox;
    private readonly List<IBarcodeScanner> _scanners;
    /// <summary>
    /// Fallback whenever the saved scanner name matches nothing, so Selected never returns null.
    /// </summary>
    private readonly IBarcodeScanner _noScanner = new NoBarcodeScanner();
    private readonly ILogger _log = LogManager.Get<BarcodeScannerManagerBase>();

    protected BarcodeScannerManagerBase(ISettings settings, IViewService viewService, IMessageBox messageBox)
    {
        _settings = settings;
        _viewService = viewService;
        _messageBox = messageBox;
        // Seeding the list with the no-scanner entry keeps Available non-empty before derived
        // classes add real scanners.
        _scanners = new List<IBarcodeScanner>
        {
            _noScanner,
        };
    }

    public Action<string>? ScanOverride { get; set; }

    public abstract bool CameraScannerAvailable { get; }

    public bool CameraScannerEnabled
    {
        get => _settings.GetBool("CameraScannerEnabled");
        set => _settings.Save("CameraScannerEnabled", value);
    }

    public CameraBarcodeSymbology CameraBarcodeSymbologies
    {
        get => (CameraBarcodeSymbology)_settings.GetInt("CameraBarcodeSymbologies", DefaultCameraSymbologies);
        // Saving zero would leave no symbologies at all, so it is replaced with Ean, Code and Upc
        // combined.
        set => _settings.Save("CameraBarcodeSymbologies",
            (int)(value == 0
                ? CameraBarcodeSymbology.Ean | CameraBarcodeSymbology.Code | CameraBarcodeSymbology.Upc
                : value));
    }

    public abstract bool KeyboardScannerAvailable { get; }

    public bool KeyboardScannerEnabled
    {
        get => _settings.GetBool("KeyboardScannerEnabled");
        set => _settings.Save("KeyboardScannerEnabled", value);
    }

    public string ReplaceCharacters
    {
        get => _settings.GetString("ScannerReplaceCharacters") ?? string.Empty;
        set => _settings.Save("ScannerReplaceCharacters", value);
    }

    public bool AutoStartCameraScanner
    {
        get => _settings.GetBool("AutoStartCameraScanner");
        set => _settings.Save("AutoStartCameraScanner", value);
    }

    public IEnumerable<IBarcodeScanner> Available => _scanners;

    public IBarcodeScanner Selected
    {
        // The lookup runs on every read; a missing or unknown saved name yields the no-scanner
        // entry.
        get => _scanners.FirstOrDefault(s => s.Name == _settings.GetString("SelectedScanner")) ?? _noScanner;
        // A null value is stored as the no-scanner's name, "None".
        set => _settings.Save("SelectedScanner", (value ?? _noScanner).Name);
    }

    protected void AddBarcodeScanner(IBarcodeScanner scanner) => _scanners.Add(scanner);

    public IBarcodeScannerListener? GetCurrentListener()
    {
        return _viewService.GetCurrentViewOfType<IBarcodeScannerListener>();
    }

    public void RaiseBarcodeScanned(string barcode, BarcodeEntityType barcodeEntity)
    {
        if (string.IsNullOrEmpty(barcode))
            return;

        // Each listed character is removed wherever it appears; for example, with "-" configured,
        // " 12-34\r\n" becomes "12 34\r\n" minus the dash, then the trim gives "1234".
        var chars = ReplaceCharacters ?? string.Empty;
        for (var i = 0; i < chars.Length; i++)
        {
            var c = chars[i];
            barcode = barcode.Replace(c.ToString(), "");
        }
        
        // Trimming strips spaces and line breaks from the ends only.
        barcode = barcode.Trim([' ', '\r', '\n']);

        // When set, the override takes the barcode and the current view is not told.
        if (ScanOverride != null)
        {
            ScanOverride(barcode);
            return;
        }

        var currentListener = GetCurrentListener();
        // With no listening view, the barcode is dropped.
        currentListener?.HandleBarcode(barcode, barcodeEntity);
    }

    public bool Started { get; private set; }

    public abstract void StartCameraScanner();

    public void StartSelectedScanner()
    {
        try
        {
            Selected.Start();
            // Started is set only if Start returned without throwing.
            Started = true;
        }
        catch (Exception ex)
        {
            _log.Exception("StartSelectedScanner", ex);
            // A failure to load the OPOS scanner assembly gets extra advice about 64-bit mode and
            // drivers ahead of the raw message.
            if (ex.Message.Contains("Could not load file or assembly") && ex.Message.Contains("OposScanner_CCO"))
            {
                _messageBox.ShowMessage("Error Starting Scanner", "Ensure not running in 64bit mode and OPOS drivers are installed.\r\n\r\n" + ex.Message);
            }
            else
            {
                _messageBox.ShowMessage("Error Starting Scanner", ex.Message);
            }
        }
    }

    /// <summary>
    /// Handles failures the same way as starting, with the same log label and message titles;
    /// Started stays true if Stop throws.
    /// </summary>
    public void StopSelectedScanner()
    {
        try
        {
            Selected.Stop();
            Started = false;
        }
        catch (Exception ex)
        {
            _log.Exception("StartSelectedScanner", ex);
            if (ex.Message.Contains("Could not load file or assembly") && ex.Message.Contains("OposScanner_CCO"))
            {
                _messageBox.ShowMessage("Error Starting Scanner", "Ensure not running in 64bit mode and OPOS drivers are installed.\r\n\r\n" + ex.Message);
            }
            else
            {
                _messageBox.ShowMessage("Error Starting Scanner", ex.Message);
            }
        }
    }

    /// <summary>
    /// Same as StopSelectedScanner, but awaits both the scanner's stop and the message box.
    /// </summary>
    public async Task StopSelectedScannerAsync()
    {
        try
        {
            await Selected.StopAsync();
            Started = false;
        }
        catch (Exception ex)
        {
            _log.Exception("StartSelectedScanner", ex);
            if (ex.Message.Contains("Could not load file or assembly") && ex.Message.Contains("OposScanner_CCO"))
            {
                await _messageBox.ShowMessage("Error Starting Scanner", "Ensure not running in 64bit mode and OPOS drivers are installed.\r\n\r\n" + ex.Message);
            }
            else
            {
                await _messageBox.ShowMessage("Error Starting Scanner", ex.Message);
            }
        }
    }
}
