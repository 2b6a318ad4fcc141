/*
 * Keeps the terminal's error code and message as separate properties while the base message joins
 * them, so code "E1" with message "Busy" reads "Busy (E1)".
 */
using ZenbeNia.Public.AppLogic.Payments;

namespace ZenbeNia.Eftpos.Jalrera
{
    public class JalreraException : CloudPaymentException
    {
        public JalreraException(string errorCode, string errorMessage) : base($"{errorMessage} ({errorCode})")
        {
            ErrorCode = errorCode;
            ErrorMessage = errorMessage;
        }
        
        /// <summary>
        /// canRetry is passed through to CloudPaymentException; the other constructor leaves it to
        /// the base.
        /// </summary>
        public JalreraException(string errorCode, string errorMessage, bool canRetry) : base($"{errorMessage} ({errorCode})", canRetry)
        {
            ErrorCode = errorCode;
            ErrorMessage = errorMessage;
        }

        public string ErrorCode { get; }
        public string ErrorMessage { get; }
    }
}
