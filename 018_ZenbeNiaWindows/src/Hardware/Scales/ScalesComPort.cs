/*
 * Polls a serial scale on a timer: each tick opens the port if needed, sends a weight request,
 * waits briefly and parses the first number in the reply. A parsed weight replaces Value and
 * raises ValueUpdated. Any failure closes the port, stores the message in Error and raises
 * ErrorUpdated, so the next tick reopens the port. Port name, interval and debug logging come from
 * ScalesComSettings on each use.
 */
using System;
using System.Globalization;
using System.IO.Ports;
using System.Text.RegularExpressions;
using System.Threading;
using ZenbeNia.Public.AppLogic.Hardware.Scales;
using ZenbeNia.Public.AppLogic.Logging;
using ZenbeNia.Public.AppLogic.Platform;
using ZenbeNia.Windows.Hardware.Scales.Settings;

namespace ZenbeNia.Windows.Hardware.Scales;

/// <summary>
/// A scale on a serial port that answers a "W" request with its weight in kilograms, e.g.
/// "  1.234kg"; a reply that names a motion flag ("M" or "?") is read as unstable.
/// </summary>
internal class ScalesComPort : IScale
{
    private static readonly Regex WeightPattern = new Regex(@"-?\d+(\.\d+)?");
    private readonly ILogger _log = LogManager.Get<ScalesComPort>();
    private Timer _timer;
    private SerialPort _port;

    public string Name => "COM Port";
    public bool HasConfigController => true;
    public event EventHandler ValueUpdated;
    public event EventHandler ErrorUpdated;
    public ScaleReading Value { get; private set; } = new ScaleReading();
    public ScaleErrorReading Error { get; private set; }

    public bool ConfigIsValid() => !string.IsNullOrEmpty(ScalesComSettings.ComPort);

    public ScaleConfigControllerBase CreateConfigureController(IViewService viewService, IMessageBox messageBox)
        => new ScalesComPortConfigController(viewService, messageBox);

    public void Start()
    {
        Stop();
        // Stopping first means a second Start leaves one timer; the timer fires at once, then
        // every ReadInterval milliseconds on a thread-pool thread.
        _timer = new Timer(_ => Read(), null, 0, ScalesComSettings.ReadInterval);
    }

    public void Stop()
    {
        _timer?.Dispose();
        _timer = null;
        _port?.Dispose();
        _port = null;
    }

    private void Read()
    {
        try
        {
            if (_port == null)
            {
                _port = new SerialPort(ScalesComSettings.ComPort, 9600, Parity.None, 8, StopBits.One) { ReadTimeout = 1000, WriteTimeout = 1000 };
                _port.Open();
            }

            // Stale bytes are dropped before asking, and ReadExisting returns only what arrived
            // within the 100 ms wait.
            _port.DiscardInBuffer();
            _port.Write("W\r");
            Thread.Sleep(100);
            var reply = _port.ReadExisting();
            if (ScalesComSettings.DebugOutput)
                _log.Debug($"Scale reply: {reply}");

            // The first signed decimal wins: "  1.234kg" gives 1.234, stable since it has no M or
            // question mark.
            var match = WeightPattern.Match(reply);
            // A reply with no number leaves Value and Error unchanged and raises no event.
            if (!match.Success)
                return;

            Value = new ScaleReading
            {
                Value = decimal.Parse(match.Value, CultureInfo.InvariantCulture),
                Stable = reply.IndexOf('M') < 0 && reply.IndexOf('?') < 0
            };
            ValueUpdated?.Invoke(this, EventArgs.Empty);
        }
        catch (Exception ex)
        {
            // Disposing and clearing the port makes the next tick open it afresh.
            _port?.Dispose();
            _port = null;
            Error = new ScaleErrorReading { Message = ex.Message };
            ErrorUpdated?.Invoke(this, EventArgs.Empty);
        }
    }
}
