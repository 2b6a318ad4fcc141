/*
 * Gives every terminal payment here shared error wording and a polling step that finishes at once.
 * It maps known failures to short operator messages and leaves all others to the base class.
 */
using System;
using System.Net;
using System.Net.Sockets;
using ZenbeNia.Public.AppLogic.Hardware;
using ZenbeNia.Public.AppLogic.Payments;
using ZenbeNia.Public.AppLogic.Settings;
using System.Threading.Tasks;

namespace ZenbeNia.Eftpos.Jalrera.Payments
{
    internal abstract class JalreraPaymentBase : CloudPaymentBase
    {
        public JalreraPaymentBase(IEftposPrompt prompt) : base(prompt)
        {
        }

        /// <summary>
        /// The socket check comes first: a refused connection is reported as such even if the outer
        /// exception is also a CloudPaymentException.
        /// </summary>
        protected override string TranslateException(Exception ex)
        {
            if (ex.InnerException != null && ex.InnerException is SocketException socketException)
            {
                if (socketException.SocketErrorCode == SocketError.ConnectionRefused)
                {
                    return $"Connection failed. Check terminal."; 
                }
            }
            
            // An HTTP 403 from the cloud call is shown as the terminal being busy, not as a
            // general failure.
            if (ex is CloudPaymentException { HttpErrorCode: HttpStatusCode.Forbidden })
            {
                return "Terminal is busy.";
            }

            return base.TranslateException(ex);
        }
        /// <summary>
        /// Reports completion immediately; the outcome is already handled in InitiateTransaction.
        /// </summary>
        protected override Task<bool> PollTransaction()
        {
            return Task.FromResult(true);
        }
    }
}
