/*
 * Sits between the shared polling process base and the JALRERA processes and holds the API client
 * used for signature replies. Error handling is split: TransformException turns a
 * CloudPaymentException into a JalreraException whose code is the numeric HTTP status, and
 * TranslateException chooses the text shown, falling back to the base for anything it does not
 * recognise. The signature flow is driven by polling. A subclass calls StartSignatureOk on each
 * poll that still reports a pending signature, and two flags decide whether that call shows the
 * choice, does nothing, or shows a waiting spinner.
 */
using System;
using System.Net;
using System.Net.Sockets;
using System.Threading.Tasks;
using ZenbeNia.Public.AppLogic.Hardware;
using ZenbeNia.Public.AppLogic.Payments;

namespace ZenbeNia.Eftpos.Jalrera.Processes
{
    /// <summary>
    /// Shared base for the JALRERA processes: maps connection and cloud failures to short operator
    /// messages and runs the on-screen signature accept/decline flow.
    /// </summary>
    internal abstract class JalreraProcessBase : PollingEftposProcessBase
    {
        private readonly JalreraApiClient _apiClient;

        /// <summary>
        /// True while the accept/decline prompt is on screen, so repeated polls do not redraw it.
        /// Pressing either button clears it.
        /// </summary>
        private bool _hasShownAcceptSignature;
        /// <summary>
        /// Set only after the signature reply has been sent successfully. A failed send leaves it
        /// false, so the next poll offers the choice again.
        /// </summary>
        private bool _hasSentSignatureResult;

        public JalreraProcessBase(IEftposPrompt prompt, JalreraApiClient apiClient) : base(prompt)
        {
            _apiClient = apiClient;
        }

        protected override string TranslateException(Exception ex)
        {
            // Only the inner exception is examined, so a SocketException thrown directly falls
            // through to the later checks.
            if(ex.InnerException is SocketException se)
            {
                if(se.SocketErrorCode == SocketError.ConnectionRefused)
                {
                    return "Connection failed. Check terminal.";
                }
            }

            if(ex is CloudPaymentException cpe)
            {
                if(cpe.HttpErrorCode == HttpStatusCode.Forbidden)
                    return "Terminal is busy.";
            }

            return base.TranslateException(ex);
        }

        protected override Exception TransformException(Exception ex)
        {
            if(ex is JalreraException)
                return ex;

            if(ex is CloudPaymentException cpe)
                return new JalreraException(((int)cpe.HttpErrorCode!).ToString(), ex.Message, true);

            return base.TransformException(ex);
        }

        protected void StartSignatureOk(decimal? amount, string transactionId, string signatureBase64)
        {
            // This check comes first: once a reply is sent, later polls that still report a
            // pending signature show a spinner instead of asking again.
            if(_hasSentSignatureResult)
            {
                ShowPrompt(PromptParameters.Spinner("Awaiting Signature Result", amount));
                return;
            }

            if(_hasShownAcceptSignature)
                return;

            _hasShownAcceptSignature = true;

            var pp = new PromptParameters
            {
                Title = "Accept Signature?",
                SubTitle = "Please confirm the signature.",
                Button1 = "Decline",
                Button1CallBack = () => SendSignatureResponse(false, amount, transactionId),
                Button2 = "Accept Signature",
                Button2CallBack = () => SendSignatureResponse(true, amount, transactionId),
                ImageBase64 = signatureBase64
            };

            ShowPrompt(pp);
        }

        private void SendSignatureResponse(bool accepted, decimal? amount, string transactionId)
        {
            _hasShownAcceptSignature = false;
            ShowPrompt(PromptParameters.Spinner("Sending Signature Response", amount));

            // The send runs in the background so the button callback returns at once. Its outcome
            // reaches the screen through later polls, and a failure is only logged.
            Task.Run(async () =>
            {
                try
                {
                    await _apiClient.SignatureResponse(transactionId, accepted);
                    _hasSentSignatureResult = true;
                }
                catch(Exception ex)
                {
                    Logger.Exception("SendSignatureResponse Error", ex);
                }
            });
        }

        /// <summary>
        /// Completes at once with true. PurchaseAsync overrides this to query the terminal, where
        /// true marks a finished transaction and false means keep waiting.
        /// </summary>
        protected override Task<bool> PollTransaction()
        {
            return Task.FromResult(true);
        }
    }
}
