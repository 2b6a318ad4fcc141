/*
 * Adapts a DatalogicScalesWrapper2 to IScaleReader. Start creates and opens the wrapper and
 * subscribes to its weight and error callbacks, which translate device codes into ScaleReading and
 * ErrorReading values. Both values pass through property setters that raise ValueUpdated or
 * ErrorUpdated only when something changed. Stop closes the wrapper and clears Enabled so that
 * Start can run again.
 */
#region Using Directives

using System;

#endregion

namespace ZenbeNia.Hardware.Scales
{
    public class Datalogic2 : IScaleReader
    {
        private DatalogicScalesWrapper2 _scales;

        public event EventHandler ValueUpdated;

        public event EventHandler ErrorUpdated;

        public string Name
        {
            get { return "Datalogic (Test)"; }
        }

        public bool Enabled { get; private set; }

        /// <summary>
        /// Starts as a stable zero reading with no flags, so a first real reading of stable zero
        /// raises no event.
        /// </summary>
        private ScaleReading _value = new ScaleReading {Value = 0, Stable = true};

        /// <summary>
        /// The setter ignores readings equal in Value, Stable and the over- and underweight flags,
        /// so ValueUpdated fires only on change.
        /// </summary>
        public ScaleReading Value
        {
            get { return _value; }
            set
            {
                if (_value.Value != value.Value || _value.Stable != value.Stable
                    || _value.Overweight != value.Overweight || _value.Underweight != value.Underweight)
                {
                    _value = value;
                    RaiseValueUpdated();
                }
            }
        }

        private ErrorReading _error;

        public ErrorReading Error
        {
            get { return _error; }
            set
            {
                // ErrorUpdated is raised only when the new value differs from the current one by
                // ErrorReading's != operator; assigning null clears the error.
                if (_error != value)
                {
                    _error = value;
                    if (ErrorUpdated != null)
                        ErrorUpdated(this, new EventArgs());
                }
            }
        }

        private void RaiseValueUpdated()
        {
            // Exceptions thrown by ValueUpdated handlers are swallowed here, so a failing
            // subscriber cannot break the wrapper callback that set the value.
            try
            {
                if (ValueUpdated != null)
                    ValueUpdated(this, new EventArgs());
            }
            catch
            {
            }
        }

        public void Start(string setting)
        {
            // A second Start while enabled does nothing. On failure the catch records "Claim
            // Error: <message>", resets Enabled and drops the wrapper, so Start can be tried
            // again.
            if (Enabled)
                return;

            Enabled = true;
            try
            {
                _scales = new DatalogicScalesWrapper2(setting);
                _scales.WeightUpdated += _scales_WeightUpdated;
                _scales.Error += _scales_Error;
                _scales.Open();
            }
            catch (Exception e)
            {
                Error = new ErrorReading
                            {
                                Error = "Claim Error: " + e.Message
                            };

                Enabled = false;
                _scales = null;
            }
        }

        /// <summary>
        /// Maps device error codes to readings. 112 resets to an unstable zero and clears Error.
        /// 114 is split by the extended code: 201 and 202 flag overweight and underweight, 203
        /// leaves Value and Error unchanged, and any other code gives an unstable zero. 107 and
        /// every other code set an Error and an unstable zero. The 114 branch never touches Error,
        /// so an earlier error stays in place.
        /// </summary>
        private void _scales_Error(int ResultCode, int ResultCodeExtended)
        {
            if (ResultCode == 112)
            {
                Value = new ScaleReading { Stable = false, Value = 0 };
                Error = null;
            }
            else if (ResultCode == 114)
            {
                switch (ResultCodeExtended)
                {
                    case 201:
                        Value = new ScaleReading { Stable = false, Value = 0, Overweight = true };
                        return;
                    case 202:
                        Value = new ScaleReading { Stable = false, Value = 0, Underweight = true };
                        return;
                    case 203:
                        break;
                    default:
                        Value = new ScaleReading { Stable = false, Value = 0 };
                        return;
                }
            }
            else if (ResultCode == 107)//Hardware not found
            {
                Error = new ErrorReading { Error = "Scale hardware not found" };
                Value = new ScaleReading { Stable = false, Value = 0 };
            }
            else
            {
                // For example, code 999 produces "Read Error: 999".
                Error = new ErrorReading { Error = "Read Error: " + ResultCode.ToString() };
                Value = new ScaleReading { Stable = false, Value = 0 };
            }
        }

        private void _scales_WeightUpdated(int code, int weight)
        {
            // Weights arrive in thousandths, so 1250 becomes 1.25. Code 11 is stable, 12 unstable,
            // and 16 unstable and underweight; any other code leaves Value unchanged.
            if (code == 11)
            {
                Value = new ScaleReading { Stable = true, Value = weight / 1000m };
            }
            else if (code == 12) //Not stable
            {
                Value = new ScaleReading { Stable = false, Value = weight / 1000m };
            }
            else if (code == 16)
            {
                Value = new ScaleReading { Stable = false, Value = weight / 1000m, Underweight = true };
            }
        }

        /// <summary>
        /// Closes the wrapper, so a later Start opens the scale afresh.
        /// </summary>
        public void Stop()
        {
            // The null-conditional call makes Stop harmless before Start or after a failed Start.
            _scales?.Close();
            _scales = null;
            Enabled = false;
        }
    }
}
