/*
 * Base for transactions that end in an approval or a decline. After connecting it first sends the
 * printing setting. When the terminal answers, the subclass sends its own first command and result
 * polling starts. While the transaction runs it answers the terminal's printer-ready and print
 * requests through the caller's PrinterReadyCheck and Print delegates, and turns approved,
 * declined, busy and other results into events, closing the connection after each. Lost
 * connections and long processing lead to prompts where the operator picks the outcome.
 */
using ZenbeNia.Eftpos.Helpers;
using ZenbeNia.Eftpos.Verifone.VXLink.Messages;
using ZenbeNia.Public.AppLogic.Hardware.EftposContracts;
using System;

namespace ZenbeNia.Eftpos.Verifone.VXLink.Transactions
{
    public abstract class AcceptDeclineTransaction : Transaction
    {
        #region Events

        /// <summary>
        /// Raised through OnAccept, and through the ACCEPTED buttons of the timeout prompts.
        /// </summary>
        public event Action<EftposAmount> Accepted;

        /// <summary>
        /// Raised directly from the result handlers, not through OnAccept, so subclass overrides of
        /// OnAccept do not see signature approvals.
        /// </summary>
        public event Action<EftposAmount> AcceptedWithSignature;

        public event Action Declined;

        /// <summary>
        /// Raised when the terminal reports busy; the connection is closed and neither Accepted nor
        /// Declined is raised.
        /// </summary>
        public event Action Busy;
        #endregion

        #region Properties

        /// <summary>
        /// Static, so it is shared by every instance; it holds the printing setting of the last
        /// transaction whose configure-printing request was answered.
        /// </summary>
        private static bool? LastPrintingSupported;

        protected bool PrintingSupported { get; }

        /// <summary>
        /// With this default, a transaction with printing supported stops at Start with PRINTER
        /// UNAVAILABLE until the caller supplies a real check.
        /// </summary>
        public Func<bool> PrinterReadyCheck { get; set; } = () => { return false; };

        /// <summary>
        /// The default reports failure, so every print request is answered with PrinterError until
        /// replaced.
        /// </summary>
        public Func<string, bool> Print { get; set; } = (string s) => { return false; };

        #endregion

        #region Constructors

        public AcceptDeclineTransaction(bool printingSupported, string server, int port, int transactionId, int total, bool supportsExtras) :
            base(server, port, transactionId, total, supportsExtras)
        {
            PrintingSupported = printingSupported;
        }

        public AcceptDeclineTransaction(bool printingSupported, string server, int port, int transactionId, bool supportsExtras) :
            base(server, port, transactionId, supportsExtras)
        {
            PrintingSupported = printingSupported;
        }

        #endregion

        #region Overrides

        public override void Start()
        {
            // The printer is checked before any connection is made. If PrinterReadyCheck is null,
            // the comparison yields null rather than false, so Start goes ahead.
            if (PrintingSupported)
            {
                if (PrinterReadyCheck?.Invoke() == false)
                {
                    OnError("PRINTER UNAVAILABLE");
                    return;
                }
            }

            base.Start();
        }

        protected override void OnFirstConnect()
        {
            // The first message in every fresh session; the subclass command waits for the
            // terminal's reply to this.
            Send(new VXLinkConfigurePrintingRequest(PrintingSupported));
        }

        protected override void OnMessageReceived(VXLinkMessage message)
        {
            if (message is VXLinkConfigurePrintingResponse)
            {
                // The reply unlocks the transaction: the subclass command is sent, and the first
                // result poll follows 1200 ms later.
                LastPrintingSupported = PrintingSupported;
                SendFirstCommand();
                StartRequestNextStatusTimer(1200);
                return;
            }

            if (message is VXLinkPrinterReadyRequest)
            {
                // A null check or a false result both answer NotReady.
                if (PrinterReadyCheck?.Invoke() == true)
                {
                    Send(new VXLinkPrinterReadyResponse(VXLinkPrintResult.OK));
                }
                else
                {
                    Send(new VXLinkPrinterReadyResponse(VXLinkPrintResult.NotReady));
                }
                return;
            }

            if (message is VXLinkPrintRequest printTextRequest)
            {
                if (Print != null && Print(printTextRequest.PrintText))
                {
                    Send(new VXLinkPrintResponse(VXLinkPrintResult.OK));
                }
                else
                {
                    Send(new VXLinkPrintResponse(VXLinkPrintResult.PrinterError));
                }
                return;
            }

            if (message is VXLinkResultExtrasResponse resultExtras)
            {
                switch (resultExtras.Result)
                {
                    case VXLinkResult.Approved:
                        // Example: if Total converts to 10.00, with surcharge 0.50 and tip 1.00,
                        // the amount carries 11.50 and also records 0.50 and 1.00 separately.
                        OnAccept(new EftposAmount(AmountHelpers.AmountToDecimal(Total.GetValueOrDefault()) + resultExtras.Surcharge + resultExtras.Tip, resultExtras.Surcharge, resultExtras.Tip, TransactionId.ToString()));
                        break;
                    case VXLinkResult.Declined:
                        OnDeclined();
                        break;
                    case VXLinkResult.Busy:
                        Busy?.Invoke();
                        CloseConnection();
                        break;
                    case VXLinkResult.ApprovedWithSig:
                        AcceptedWithSignature?.Invoke(new EftposAmount(AmountHelpers.AmountToDecimal(Total.GetValueOrDefault()) + resultExtras.Surcharge + resultExtras.Tip, resultExtras.Surcharge, resultExtras.Tip, TransactionId.ToString()));
                        CloseConnection();
                        break;
                    default:
                        // Any other result value is reported as an error using the enum name, then
                        // the connection is closed.
                        OnError(resultExtras.Result.ToString());
                        CloseConnection();
                        break;
                }

                return;
            }
            if (message is VXLinkResultResponse result)
            {
                switch (result.Result)
                {
                    case VXLinkResult.Approved:
                        // A plain result carries no extras, so the amount is the converted Total
                        // alone.
                        OnAccept(new EftposAmount(AmountHelpers.AmountToDecimal(Total.GetValueOrDefault())));
                        break;
                    case VXLinkResult.Declined:
                        OnDeclined();
                        break;
                    case VXLinkResult.Busy:
                        Busy?.Invoke();
                        CloseConnection();
                        break;
                    case VXLinkResult.ApprovedWithSig:
                        AcceptedWithSignature?.Invoke(new EftposAmount(AmountHelpers.AmountToDecimal(Total.GetValueOrDefault())));
                        CloseConnection();
                        break;
                    default:
                        OnError(result.Result.ToString());
                        CloseConnection();
                        break;
                }

                return;
            }

            // Unhandled message types are ignored, except that an attached debugger breaks here.
            if (System.Diagnostics.Debugger.IsAttached)
                System.Diagnostics.Debugger.Break();
        }

        protected override void OnReconnectError()
        {
            // Replaces the default error with the lost-connection prompt. ACCEPTED reports Total
            // without extras, and RETRY reconnects.
            DisplayTimeoutError(() => Accepted?.Invoke(new EftposAmount(AmountHelpers.AmountToDecimal(Total.GetValueOrDefault()))), () => Declined?.Invoke());
        }

        protected override void OnProcessingTimeOut()
        {
            // Abort comes first so that a later Start does nothing. The accept or decline then
            // goes through the overridable OnAccept or OnDeclined.
            DisplayProcessingTimeoutError(() => { Abort(); OnAccept(new EftposAmount(AmountHelpers.AmountToDecimal(Total.GetValueOrDefault()))); }, () => { Abort(); OnDeclined(); });
        }
        #endregion

        #region Helpers

        /// <summary>
        /// Called once the terminal has answered the configure-printing request.
        /// </summary>
        protected abstract void SendFirstCommand();

        protected virtual void OnAccept(EftposAmount amount)
        {
            // The event is raised before the connection closes.
            Accepted?.Invoke(amount);
            CloseConnection();
        }

        protected virtual void OnDeclined()
        {
            Declined?.Invoke();
            CloseConnection();
        }

        #endregion
    }
}
