/*
 * Turns an OPOS result code into an exception unless it is success, written as an extension on
 * int. A claimed device gets a hint about another application. A no-hardware code names the
 * expected splitter executable path when that file is missing; otherwise, the generic message with
 * the code's name and number is used.
 */
using System;
using System.IO;

namespace ZenbeNia.Windows.Service.Hardware.Datalogic
{
    internal static class DatalogicHelper
    {
        internal static void CheckResult(this int hr)
        {
            var result = (OPOSCONSTANTSLib.OPOS_Constants) hr;
            
            if (result == OPOSCONSTANTSLib.OPOS_Constants.OPOS_SUCCESS)
            {
                return;
            }

            if (result == OPOSCONSTANTSLib.OPOS_Constants.OPOS_E_CLAIMED)
            {
                throw new Exception("Already claimed. Check another application isn't using the resource.");
            }
            
            if (result == OPOSCONSTANTSLib.OPOS_Constants.OPOS_E_NOHARDWARE)
            {
                string path = Path.GetFullPath(@"..\Splitter\SingleCableSpliter.exe");
                if (!File.Exists(path))
                {
                    throw new Exception($"Error {result}\r\nCannot find {path}");
                }
            }

            throw new Exception(result.ToString()+" ("+hr+")");
        }
    }
}
