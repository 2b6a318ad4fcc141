/*
 * Hosts an OPOS scale control created from its COM class id and forwards its data and error events
 * as plain delegates. Open claims the device and starts a one-second DispatcherTimer. On each tick
 * the timer re-enables data events and requests a weight. If no data event arrived since the
 * previous tick, it reports error 114 with extended code 202. Close stops the timer before closing
 * the control.
 */
#region Using Directives

using System;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Controls;
using System.Windows.Forms;
using System.Windows.Threading;

#endregion

namespace ZenbeNia.Hardware.Scales
{
    public class DatalogicScalesWrapper
    {
        private readonly string _config;
        private OposScale_CCO.OPOSScale _scales;

        private DispatcherTimer _reEnableTimer;

        public event Action<int> WeightUpdated;

        public event Action<int, int> Error;

        public DatalogicScalesWrapper(string config)
        {
            _config = config;

            var clid = new System.Guid("CCB90172-B81E-11D2-AB74-0040054C3719");
            var type = Marshal.GetTypeFromCLSID(clid);

            _scales = (OposScale_CCO.OPOSScale)Activator.CreateInstance(type);
        }

        /// <summary>
        /// Opens and claims the scale named by the configuration, enables its events, and asks it for the weight
        /// every second.
        /// </summary>
        public void Open()
        {
            _scales.DataEvent += Scales_DataEvent;
            _scales.ErrorEvent += Scales_ErrorEvent;
            _scales.StatusUpdateEvent += _scales_StatusUpdateEvent;
            CheckResult(_scales.Open(_config), "Open");
            CheckResult(_scales.ClaimDevice(1000), "Claim");
            _scales.DeviceEnabled = true;
            _scales.DataEventEnabled = true;
            // This DispatcherTimer constructor starts the timer on the calling thread's
            // dispatcher, so ticks arrive only while that thread runs a dispatcher loop.
            _refreshTimer = new DispatcherTimer(TimeSpan.FromSeconds(1), DispatcherPriority.Normal, RefreshTimer_Tick, Dispatcher.CurrentDispatcher);
        }

        public void Close()
        {
            _refreshTimer?.Stop();
            _scales.Close();
        }

        private void _scales_StatusUpdateEvent(int Data)
        {
        }

        private void Scales_ErrorEvent(int ResultCode, int ResultCodeExtended, int ErrorLocus, ref int pErrorResponse)
        {
            if (Error != null)
            {
                Error(ResultCode, ResultCodeExtended);
            }
        }

        private void Scales_DataEvent(int Status)
        {
            if (WeightUpdated != null)
            {
                WeightUpdated(Status);
            }

            // The flag is set after the handlers run and cleared at each tick, so it shows whether
            // any data event arrived within the last second.
            _lastWeightReceived = true;
        }

        internal static void CheckResult(int result, string message)
        {
            var res = (DatalogicResultCodes)result;
            if (res != DatalogicResultCodes.OPOS_SUCCESS)
            {
                // The message joins the step name, the result code's enum name and its raw number,
                // as in "Claim: <name> (<code>)".
                throw new DatalogicException(res, message + ": " + res.ToString() + " (" + result.ToString() + ")");
            }
        }

        private DispatcherTimer _refreshTimer;
        private bool _lastWeightReceived;

        private void RefreshTimer_Tick(object s, EventArgs e)
        {
            if (!_scales.DataEventEnabled)
            {
                // OPOS clears DataEventEnabled after delivering a data event, so each tick turns
                // it back on.
                _scales.DataEventEnabled = true;
            }

            if (_lastWeightReceived == false)
            {
                //Raise the connection error:
                if (Error != null)
                    Error(114, 202);
            }
            _lastWeightReceived = false;

            try
            {
                int WeightValue;
                // Waits up to 3000 ms for a weight and ignores the returned value, since weights
                // reach callers through the data event; any exception is swallowed.
                _scales.ReadWeight(out WeightValue, 3000);
            }
            catch (ThreadInterruptedException)
            {
            }
            catch
            {
            }
        }
    }
}
