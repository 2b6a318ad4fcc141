using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace OposScale_CCO
{
    // Summary:
    //     OposScale_CCO.DataEvent event handler.
    [TypeIdentifier("ccb90170-b81e-11d2-ab74-0040054c3719", "OposScale_CCO._IOPOSScaleEvents_DataEventEventHandler")]
    public delegate void _IOPOSScaleEvents_DataEventEventHandler([In] int Status);

    //
    // Summary:
    //     OposScale_CCO.ErrorEvent event handler.
    [TypeIdentifier("ccb90170-b81e-11d2-ab74-0040054c3719", "OposScale_CCO._IOPOSScaleEvents_ErrorEventEventHandler")]
    public delegate void _IOPOSScaleEvents_ErrorEventEventHandler([In] int ResultCode, [In] int ResultCodeExtended, [In] int ErrorLocus, [In][Out] ref int pErrorResponse);
    //
    // Summary:
    //     OposScale_CCO.StatusUpdateEvent event handler.
    [TypeIdentifier("ccb90170-b81e-11d2-ab74-0040054c3719", "OposScale_CCO._IOPOSScaleEvents_StatusUpdateEventEventHandler")]
    public delegate void _IOPOSScaleEvents_StatusUpdateEventEventHandler([In] int Data);
}

namespace OposScanner_CCO
{
    // Summary:
    //     OposScanner_CCO.DataEvent event handler.
    //
    // Parameters:
    //   Status:
    //     Supplies the number of characters remaining in the device's input queue.
    [TypeIdentifier("ccb90180-b81e-11d2-ab74-0040054c3719", "OposScanner_CCO._IOPOSScannerEvents_DataEventEventHandler")]
    public delegate void _IOPOSScannerEvents_DataEventEventHandler([In] int Status);

    //
    // Summary:
    //     OposScanner_CCO.ErrorEvent event handler.
    //
    // Parameters:
    //   ResultCode:
    //     Supplies the error code.
    //
    //   ResultCodeExtended:
    //     Provides extended error information. This parameter is valid only when the
    //     ResultCode parameter is OPOS_E_EXTENDED.
    //
    //   ErrorLocus:
    //     Indicates where the error occurred.
    //
    //   pErrorResponse:
    //     Points to the action that the error handling method should take.
    [TypeIdentifier("ccb90180-b81e-11d2-ab74-0040054c3719", "OposScanner_CCO._IOPOSScannerEvents_ErrorEventEventHandler")]
    public delegate void _IOPOSScannerEvents_ErrorEventEventHandler([In] int ResultCode, [In] int ResultCodeExtended, [In] int ErrorLocus, [In][Out] ref int pErrorResponse);
}
