using System;

namespace ZenbeNia.Hardware.Scales
{
    /// <summary>
    /// A call to the OPOS scale that did not succeed, with the result code it gave.
    /// </summary>
    public class DatalogicException : Exception
    {
        public DatalogicException(DatalogicResultCodes resultCode, string message) : base(message)
        {
            ResultCode = resultCode;
        }

        public DatalogicResultCodes ResultCode { get; }
    }
}
