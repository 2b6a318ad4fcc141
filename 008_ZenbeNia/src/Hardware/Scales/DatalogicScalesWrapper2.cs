using System;
using System.Runtime.InteropServices;

namespace ZenbeNia.Hardware.Scales
{
    /// <summary>
    /// The OPOS scale with live weighing: the scale reports each change of its weight through status updates
    /// (11 stable, 12 moving, 16 under zero), passed on with the live weight in grams; errors are passed on with
    /// their result codes.
    /// </summary>
    public class DatalogicScalesWrapper2
    {
        private const int StatusNotifyEnabled = 2;
        private readonly string _config;
        private readonly OposScale_CCO.OPOSScale _scales;

        public event Action<int, int> WeightUpdated;

        public event Action<int, int> Error;

        public DatalogicScalesWrapper2(string config)
        {
            _config = config;
            _scales = (OposScale_CCO.OPOSScale)Activator.CreateInstance(Marshal.GetTypeFromCLSID(new Guid("CCB90172-B81E-11D2-AB74-0040054C3719")));
        }

        public void Open()
        {
            _scales.StatusUpdateEvent += status => WeightUpdated?.Invoke(status, _scales.ScaleLiveWeight);
            _scales.ErrorEvent += (int resultCode, int resultCodeExtended, int errorLocus, ref int errorResponse) => Error?.Invoke(resultCode, resultCodeExtended);
            DatalogicScalesWrapper.CheckResult(_scales.Open(_config), "Open");
            DatalogicScalesWrapper.CheckResult(_scales.ClaimDevice(1000), "Claim");
            _scales.DeviceEnabled = true;
            _scales.StatusNotify = StatusNotifyEnabled;
            _scales.DataEventEnabled = true;
        }

        public void Close()
        {
            _scales.Close();
        }
    }
}
