/*
 * Start opens the port and starts a timer, and each tick of that timer runs Read. Read publishes a
 * new Value only when the weight or its stability changes. It clears Error after the next good
 * reply and sets it when a read throws. The subclasses only pick the name, request bytes, baud
 * rate, parity and data bits.
 */
using System;
using System.Globalization;
using System.IO.Ports;
using System.Text.RegularExpressions;
using System.Threading;

namespace ZenbeNia.Hardware.Scales
{
    /// <summary>
    /// A scale on a serial port (the setting names the port): twice a second it is sent the model's weight
    /// request and its reply is read; the first number in the reply is the weight in kilograms (grams where the
    /// reply says g), and a reply marked as in motion ("US", "M" or "?") is unstable.
    /// </summary>
    public abstract class SerialScaleReader : IScaleReader
    {
        /// <summary>
        /// Matches the first signed number with an optional decimal part: in "ST,GS,  1.234kg" it
        /// matches "1.234".
        /// </summary>
        private static readonly Regex WeightPattern = new Regex(@"-?\d+(\.\d+)?");
        private readonly string _request;
        private readonly int _baudRate;
        private readonly Parity _parity;
        private readonly int _dataBits;
        private SerialPort _port;
        private Timer _timer;

        protected SerialScaleReader(string name, string request, int baudRate, Parity parity, int dataBits)
        {
            Name = name;
            _request = request;
            _baudRate = baudRate;
            _parity = parity;
            _dataBits = dataBits;
        }

        public string Name { get; }
        public ScaleReading Value { get; private set; } = new ScaleReading { Stable = true };
        public ErrorReading Error { get; private set; }
        public bool Enabled => _timer != null;

        public event EventHandler ValueUpdated;
        public event EventHandler ErrorUpdated;

        public void Start(string setting)
        {
            // A port that failed to open leaves no timer, so Enabled stays false and Start may be
            // called again.
            if (Enabled)
                return;
            try
            {
                _port = new SerialPort(setting, _baudRate, _parity, _dataBits, StopBits.One) { ReadTimeout = 500, WriteTimeout = 500 };
                _port.Open();
                // The first tick fires at once, then one every 500 ms on a thread-pool thread, so
                // the events are raised off the UI thread.
                _timer = new Timer(_ => Read(), null, 0, 500);
            }
            catch (Exception ex)
            {
                SetError("Claim Error: " + ex.Message);
            }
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
                // Old bytes are thrown away first so they cannot mix into this reply. The 150 ms
                // pause gives the scale time to answer, and ReadExisting takes whatever has
                // arrived without waiting.
                _port.DiscardInBuffer();
                _port.Write(_request);
                Thread.Sleep(150);
                var reply = _port.ReadExisting();
                var match = WeightPattern.Match(reply);
                // A reply with no number leaves both Value and Error as they were.
                if (!match.Success)
                    return;
                var weight = decimal.Parse(match.Value, CultureInfo.InvariantCulture);
                // A reply with a number followed by g and no "kg" is read as grams: "  850 g"
                // gives 850, which becomes 0.85. In "1.234kg" the digit is followed by k, so no
                // conversion happens.
                if (Regex.IsMatch(reply, @"\d\s*g\b", RegexOptions.IgnoreCase) && !Regex.IsMatch(reply, "kg", RegexOptions.IgnoreCase))
                    weight /= 1000m;
                // The markers are searched anywhere in the reply and are case-sensitive, so any
                // capital M in the reply marks the reading as unstable.
                var reading = new ScaleReading { Value = weight, Stable = !(reply.Contains("US") || reply.Contains("M") || reply.Contains("?")) };
                if (Error != null)
                    SetError(null);
                // Polling twice a second with an unchanged weight raises no events.
                if (reading.Value != Value.Value || reading.Stable != Value.Stable)
                {
                    Value = reading;
                    ValueUpdated?.Invoke(this, EventArgs.Empty);
                }
            }
            catch (Exception ex)
            {
                // Timeouts and port faults end up here; the last Value is kept, and the next good
                // reply clears the error.
                SetError("Read Error: " + ex.Message);
            }
        }

        private void SetError(string error)
        {
            Error = error == null ? null : new ErrorReading { Error = error };
            ErrorUpdated?.Invoke(this, EventArgs.Empty);
        }
    }

    /// <summary>CAS scales answer ENQ with their weight line ("ST,GS,  1.234kg"; "US" while settling).</summary>
    public class CasType3Reader : SerialScaleReader
    {
        public CasType3Reader() : base("CAS Type 3", "\x05", 9600, Parity.None, 8) { }
    }

    public class CasType6Reader : SerialScaleReader
    {
        public CasType6Reader() : base("CAS Type 6", "\x05\x11", 9600, Parity.None, 8) { }
    }

    public class CasType7Reader : SerialScaleReader
    {
        public CasType7Reader() : base("CAS Type 7", "W", 9600, Parity.None, 8) { }
    }

    public class CasTypeSamsungReader : SerialScaleReader
    {
        public CasTypeSamsungReader() : base("CAS Type Samsung", "\x05", 9600, Parity.None, 8) { }
    }

    public class CasEr : SerialScaleReader
    {
        public CasEr() : base("CAS ER", "\x05\x11", 9600, Parity.None, 8) { }
    }

    /// <summary>Mettler Toledo Viva: the Toledo "W" request, 9600 baud, 7 data bits, even parity.</summary>
    public class MettlerViva : SerialScaleReader
    {
        public MettlerViva() : base("Mettler Toledo Viva", "W", 9600, Parity.Even, 7) { }
    }

    public class DigiCas : SerialScaleReader
    {
        public DigiCas() : base("DIGI CAS", "W", 2400, Parity.Even, 7) { }
    }
}
