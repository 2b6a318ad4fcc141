// Stands in for the OPOS common control objects' interop (OposScale_CCO, OposScanner_CCO, OPOSCONSTANTSLib):
// the device interfaces the tills call. The objects themselves come from the COM class a driver
// registers on Windows; where none is registered, creating them fails and the till reports it.
using System.Runtime.InteropServices;

namespace OPOSCONSTANTSLib
{
    /// <summary>
    /// Only three result codes are named here, unlike the OPOS constants library, which names many
    /// more, so any other code a device returns shows only as its number.
    /// </summary>
    public enum OPOS_Constants
    {
        OPOS_SUCCESS = 0,
        OPOS_E_CLAIMED = 102,
        OPOS_E_NOHARDWARE = 107,
    }
}

namespace OposScale_CCO
{
    public delegate void _IOPOSScaleEvents_DataEventEventHandler([In] int Status);
    public delegate void _IOPOSScaleEvents_ErrorEventEventHandler([In] int ResultCode, [In] int ResultCodeExtended, [In] int ErrorLocus, [In][Out] ref int pErrorResponse);
    public delegate void _IOPOSScaleEvents_StatusUpdateEventEventHandler([In] int Data);

    [ComImport, Guid("CCB90171-B81E-11D2-AB74-0040054C3719"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface OPOSScale
    {
        int Open(string DeviceName);
        int ClaimDevice(int Timeout);
        int Close();
        bool DeviceEnabled { get; set; }
        bool DataEventEnabled { get; set; }
        int ReadWeight(out int pWeightData, int Timeout);
        int ResultCode { get; }
        int ScaleLiveWeight { get; }
        int WeightUnits { get; }
        int StatusNotify { get; set; }
        event _IOPOSScaleEvents_DataEventEventHandler DataEvent;
        event _IOPOSScaleEvents_ErrorEventEventHandler ErrorEvent;
        event _IOPOSScaleEvents_StatusUpdateEventEventHandler StatusUpdateEvent;
    }
}

namespace OposScanner_CCO
{
    public delegate void _IOPOSScannerEvents_DataEventEventHandler([In] int Status);
    public delegate void _IOPOSScannerEvents_ErrorEventEventHandler([In] int ResultCode, [In] int ResultCodeExtended, [In] int ErrorLocus, [In][Out] ref int pErrorResponse);

    [ComImport, Guid("CCB90181-B81E-11D2-AB74-0040054C3719"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface OPOSScanner
    {
        int Open(string DeviceName);
        int ClaimDevice(int Timeout);
        int Close();
        bool DeviceEnabled { get; set; }
        bool DataEventEnabled { get; set; }
        bool DecodeData { get; set; }
        string ScanDataLabel { get; }
        event _IOPOSScannerEvents_DataEventEventHandler DataEvent;
        event _IOPOSScannerEvents_ErrorEventEventHandler ErrorEvent;
    }
}
