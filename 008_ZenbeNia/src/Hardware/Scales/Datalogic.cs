/*
 * Start builds the OPOS wrapper, hooks its weight and error events and opens it. From then on,
 * each event becomes a new Value, and an Error when there is one, through SetValue. Stop closes
 * the wrapper, which lets Start run again.
 */
using System;

namespace ZenbeNia.Hardware.Scales
{
    /// <summary>
    /// The Datalogic scale through its OPOS driver (DatalogicScalesWrapper); the setting is the OPOS device name.
    /// Weights come in grams.
    /// </summary>
    public class Datalogic : IScaleReader
    {
        private DatalogicScalesWrapper _scales;

        public string Name => "Datalogic";
        public ScaleReading Value { get; private set; } = new ScaleReading { Stable = true };
        public ErrorReading Error { get; private set; }
        public bool Enabled => _scales != null;

        public event EventHandler ValueUpdated;
        public event EventHandler ErrorUpdated;

        public void Start(string setting)
        {
            // While a wrapper exists, Start does nothing.
            if (Enabled)
                return;
            try
            {
                _scales = new DatalogicScalesWrapper(setting);
                // The wrapper's weight is in grams, so 1250 becomes 1.25 kg.
                _scales.WeightUpdated += weight => SetValue(new ScaleReading { Stable = true, Value = weight / 1000m }, null);
                // 114/201 and 114/202 are over and under weight; 114 otherwise, and 112 (timeout), mean no weight yet.
                _scales.Error += (code, extended) => SetValue(
                    new ScaleReading { Stable = false, Overweight = code == 114 && extended == 201, Underweight = code == 114 && extended == 202 },
                    code == 112 || code == 114 ? null : new ErrorReading { Error = code == 107 ? "Scale hardware not found" : "Read Error: " + code });
                _scales.Open();
            }
            catch (Exception e)
            {
                // Clearing the wrapper leaves Enabled false, so a later Start can try again.
                _scales = null;
                SetValue(new ScaleReading(), new ErrorReading { Error = "Claim Error: " + e.Message });
            }
        }

        private void SetValue(ScaleReading value, ErrorReading error)
        {
            Value = value;
            ValueUpdated?.Invoke(this, EventArgs.Empty);
            // Errors are compared by reference, so each new ErrorReading fires ErrorUpdated, while
            // null following null does not. ValueUpdated fires on every call.
            if (Error != error)
            {
                Error = error;
                ErrorUpdated?.Invoke(this, EventArgs.Empty);
            }
        }

        public void Stop()
        {
            _scales?.Close();
            _scales = null;
        }
    }
}
