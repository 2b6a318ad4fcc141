/*
 * Adapts an OPOS scale control, created through COM, to the app's IScale interface. Start opens
 * and claims the device named in settings and turns on status notification; from then on, each
 * status event becomes either a ScaleReading or a ScaleErrorReading. SetValue and SetError keep
 * the two exclusive: publishing one clears the other, and each raises its own event only when the
 * stored object changes. Stop closes the control and drops it.
 */
using System;
using OPOSCONSTANTSLib;
using OposScale_CCO;
using ZenbeNia.Public.AppLogic.Hardware.Scales;
using ZenbeNia.Public.AppLogic.Platform;
using ZenbeNia.Public.AppLogic.Settings;

namespace ZenbeNia.Windows.Service.Hardware.Datalogic
{
    internal class DatalogicScales : IScale
    {
        /// <summary>
        /// Status values delivered through StatusUpdateEvent. WeightUnitKilogram is compared with
        /// the control's WeightUnits, and ScaleStatusNotifyEnabled is the StatusNotify value that
        /// turns those events on.
        /// </summary>
        private const int StatusStableWeight = 11;
        private const int StatusWeightUnstable = 12;
        private const int StatusWeightZero = 13;
        private const int StatusOverweight = 14;
        private const int StatusNotReady = 15;
        private const int StatusUnderZero = 16;
        private const int WeightUnitKilogram = 2;
        private const int ScaleStatusNotifyEnabled = 2;

        private readonly IMessageBox _messageBox;
        private readonly DatalogicSettings _datalogicSettings;
        private OPOSScale _scale;

        public ScaleReading Value { get; private set; } = new ScaleReading();

        public DatalogicScales(IMessageBox messageBox, ISettings settings)
        {
            _messageBox = messageBox;
            _datalogicSettings = new DatalogicSettings(settings);
        }

        public string Name => "Datalogic";

        public event EventHandler ValueUpdated;

        public ScaleErrorReading Error { get; private set; }

        public event EventHandler ErrorUpdated;

        public bool HasConfigController => true;

        /// <summary>
        /// Requires a saved scale name and a 32-bit process; in a 64-bit process this always
        /// returns false.
        /// </summary>
        public bool ConfigIsValid()
        {
            return !string.IsNullOrEmpty(_datalogicSettings.ScalesName) && !Environment.Is64BitProcess;
        }

        public ScaleConfigControllerBase CreateConfigureController(IViewService viewService, IMessageBox messageBox)
        {
            return new DatalogicScaleConfigController(viewService, messageBox, _datalogicSettings);
        }

        /// <summary>
        /// Runs for each status event from the control. Stable and unstable statuses read and
        /// convert the live weight. Zero, overweight and under-zero publish a stable reading of 0
        /// with the matching flag, while not-ready and any other code become errors. Any exception,
        /// including the one GetWeight throws for non-kilogram units, becomes an error reading
        /// instead of escaping into the control's event.
        /// </summary>
        private void _scale_StatusUpdateEvent(int value)
        {
            try
            {
                var resultcode = _scale.ResultCode;
                if (value == StatusStableWeight)
                {
                    var weight = GetWeight(_scale.ScaleLiveWeight);

                    SetValue(new ScaleReading
                    {
                        Stable = true,
                        Value = weight
                    });
                }
                else if (value == StatusWeightUnstable)
                {
                    var weight = GetWeight(_scale.ScaleLiveWeight);

                    SetValue(new ScaleReading
                    {
                        Stable = false,
                        Value = weight
                    });
                }
                else if (value == StatusWeightZero)
                {
                    SetValue(new ScaleReading
                    {
                        Stable = true,
                        Value = 0
                    });
                }
                else if (value == StatusOverweight)
                {
                    SetValue(new ScaleReading
                    {
                        Stable = true,
                        Overweight = true,
                        Value = 0
                    });
                }
                else if (value == StatusNotReady)
                {
                    SetError(new ScaleErrorReading {Message = "SUE NOT READY"});
                }
                else if (value == StatusUnderZero)
                {
                    SetValue(new ScaleReading
                    {
                        Stable = true,
                        Underweight = true,
                        Value = 0
                    });
                }
                else
                {
                    SetError(new ScaleErrorReading {Message = $"UNKNOWN STAUTS {resultcode}"});
                }
            }
            catch (Exception ex)
            {
                SetError(new ScaleErrorReading {Message = ex.Message});
            }
        }

        /// <summary>
        /// Skips the update when the new reading is == to the current one. A non-null reading then
        /// clears the error. SetError(null) does not call back here, so the pair cannot loop:
        /// SetError(err) calls SetValue(null), which stores null and stops there because the
        /// reading is null.
        /// </summary>
        private void SetValue(ScaleReading scaleReading)
        {
            if (Value == scaleReading)
                return;

            Value = scaleReading;
            ValueUpdated?.Invoke(this, EventArgs.Empty);

            if (scaleReading != null)
                SetError(null);
        }

        private void SetError(ScaleErrorReading scaleErrorReading)
        {
            if (Error == scaleErrorReading)
                return;

            Error = scaleErrorReading;
            ErrorUpdated?.Invoke(this, EventArgs.Empty);

            if (scaleErrorReading != null)
                SetValue(null);
        }

        /// <summary>
        /// Scales the control's integer weight by 0.001 when the units are kilograms, so 1234
        /// becomes 1.234. The product is computed as a double and cast to decimal. Any other unit
        /// throws, which the status handler turns into an error reading.
        /// </summary>
        private decimal GetWeight(int weight)
        {
            var scaleWeightUnits = _scale.WeightUnits;
            double w;

            switch (scaleWeightUnits)
            {
                case WeightUnitKilogram:
                    // kg
                    w = 0.001*weight;
                    break;
                default:
                    throw new Exception($"Units must be kg, is {scaleWeightUnits}");
            }

            return (decimal)w;
        }

        /// <summary>
        /// Opens and claims the scale named in the settings, with live weight reported through
        /// status events; a failure shows as an error reading.
        /// </summary>
        public void Start()
        {
            try
            {
                _scale = (OPOSScale)Activator.CreateInstance(Type.GetTypeFromCLSID(new Guid("CCB90172-B81E-11D2-AB74-0040054C3719")));
                _scale.StatusUpdateEvent += _scale_StatusUpdateEvent;
                // ClaimDevice is skipped when Open fails; the 1000 passed to ClaimDevice is its
                // timeout in milliseconds.
                if (_scale.Open(_datalogicSettings.ScalesName) != (int)OPOS_Constants.OPOS_SUCCESS || _scale.ClaimDevice(1000) != (int)OPOS_Constants.OPOS_SUCCESS)
                    throw new Exception($"Cannot open scale {_datalogicSettings.ScalesName}: {_scale.ResultCode}");
                // Live weight status (stable, unstable, zero...) needs status notify enabled
                // before the device is.
                _scale.StatusNotify = ScaleStatusNotifyEnabled;
                _scale.DeviceEnabled = true;
            }
            catch (Exception ex)
            {
                // Clearing the control makes a later Stop do nothing; the error reading also
                // clears any earlier value.
                _scale = null;
                SetError(new ScaleErrorReading { Message = ex.Message });
            }
        }

        /// <summary>
        /// The null check means a second call, or a call after a failed Start, finds no control and
        /// does nothing.
        /// </summary>
        public void Stop()
        {
            _scale?.Close();
            _scale = null;
        }
    }
}
