/*
 * Runs one serial exchange with the terminal that ends in an accepted, declined, busy or error
 * outcome. Start checks the receipt printer first when printing is on. On the first connection the
 * printing setting is sent. Only after the terminal answers does the subclass send its own command
 * and status polling begin. Printer-ready and print requests from the terminal are answered
 * through the two injected delegates. A result response raises the matching event and closes the
 * connection. If reconnecting fails, the operator picks the outcome by hand or retries.
 */
namespace ZenbeNia.Windows.Service.Hardware.Eftpos.VxLinkSerial.Transactions
{

    using System;
    using ZenbeNia.Eftpos.Verifone.VXLink.Messages;
    using ZenbeNia.Public.AppLogic.Hardware;

    public abstract class AcceptDeclineSerialTransaction : SerialTransaction
    {
        private static bool? LastPrintingSupported = null;

        /// <summary>
        /// The owner replaces this. The default reports "not ready", so with printing on, Start
        /// fails until a real check is assigned.
        /// </summary>
        internal Func<bool> PrinterReadyCheck { get; set; } = () => false;
        /// <summary>
        /// The default returns false, so every print request is answered with PrinterError until a
        /// real printer delegate is assigned.
        /// </summary>
        internal Func<string, bool> Print { get; set; } = (s) => false;

        /// <summary>
        /// Called only after the configure-printing response arrives. Subclasses send the command
        /// that starts their terminal operation here.
        /// </summary>
        protected abstract void SendFirstCommand();

        public AcceptDeclineSerialTransaction(bool printingSupported, string port, int transactionId) : base(port, transactionId)
        {
            PrintingSupported = printingSupported;
        }

        public event Action Accepted;

        public event Action AcceptedWithSignature;

        public event Action Declined;

        public event Action Busy;

        protected bool PrintingSupported { get; }

        public override void Start()
        {
            if (PrintingSupported)
            {
                // Comparing with false means a null delegate gives null and skips the check, so
                // the transaction still starts.
                if(PrinterReadyCheck?.Invoke() == false)
                {
                    OnError("PRINTER UNAVAILABLE");
                    return;
                }
            }            

            base.Start();
        }

        protected override void OnFirstConnect()
        {
            // The printing configuration is the first message sent. Nothing else goes out until
            // the terminal acknowledges it.
            Send(new VXLinkConfigurePrintingRequest(PrintingSupported));
        }

        protected override void OnMessageReceived(VXLinkMessage message)
        {
            if (message is VXLinkConfigurePrintingResponse)
            {
                LastPrintingSupported = PrintingSupported;
                SendFirstCommand();
                // Status polling is only armed after the first command, so no status request comes
                // before the operation exists on the terminal.
                StartRequestNextStatusTimer(1000);
                return;
            }

            if (message is VXLinkPrinterReadyRequest)
            {
                if(PrinterReadyCheck?.Invoke() == true)
                {
                    Send(new VXLinkPrinterReadyResponse(VXLinkPrintResult.OK));
                }
                else
                {
                    // Any printer that is not ready is reported as not ready.
                    Send(new VXLinkPrinterReadyResponse(VXLinkPrintResult.NotReady));
                }
                return;
            }

            if (message is VXLinkPrintRequest p)
            {
                // A null delegate and a false return are treated alike and reported as
                // PrinterError.
                if(Print != null && Print(p.PrintText))
                {
                    Send(new VXLinkPrintResponse(VXLinkPrintResult.OK));
                }
                else
                {
                    Send(new VXLinkPrintResponse(VXLinkPrintResult.PrinterError));
                }
                return;
            }

            // Approved and Declined go through the virtual hooks, which close the connection in
            // this base version but may defer it in subclasses. The other branches close at once.
            // Any unlisted result, such as one unknown to these branches, is passed by name to
            // OnError.
            if (message is VXLinkResultResponse r)
            {
                if (r.Result == VXLinkResult.Approved)
                {
                    OnAccept();
                }
                else if (r.Result == VXLinkResult.Declined)
                {
                    OnDeclined();
                }
                else if (r.Result == VXLinkResult.Busy)
                {
                    Busy?.Invoke();
                    CloseConnection();
                }
                else if (r.Result == VXLinkResult.ApprovedWithSig)
                {
                    AcceptedWithSignature?.Invoke();
                    CloseConnection();
                }
                else
                {
                    OnError(r.Result.ToString());
                    CloseConnection();
                }

                return;
            }

            // Any other message type is ignored. It only pauses here when a debugger is attached.
            if (System.Diagnostics.Debugger.IsAttached)
                System.Diagnostics.Debugger.Break();
        }

        protected override void OnReconnectError()
        {
            // When the link cannot be restored, the outcome is unknown, so the operator is asked
            // instead of an error being raised.
            DisplayTimeoutError();
        }

        /// <summary>
        /// Subclasses override this to run steps before the event. Calling this base version raises
        /// Accepted and then closes.
        /// </summary>
        protected virtual void OnAccept()
        {
            this.Accepted?.Invoke();
            this.CloseConnection();
        }

        protected virtual void OnDeclined()
        {
            Declined?.Invoke();
            this.CloseConnection();
        }

        private void DisplayTimeoutError()
        {
            // Buttons 1 and 2 raise Accepted or Declined directly, skipping any
            // OnAccept/OnDeclined override, and close. Button 3 shows a waiting prompt and
            // reconnects, keeping the same transaction.
            OnPrompt(new PromptParameters { Title = "Communication with EFTPOS terminal lost.", SubTitle = "Please check terminal.", Button1 = "ACCEPTED", Button2 = "DECLINED", Button3 = "RETRY TRANSACTION", Button1CallBack = () => { Accepted?.Invoke(); CloseConnection(); }, Button2CallBack = () => { Declined?.Invoke(); CloseConnection(); }, Button3CallBack = () => { OnPrompt(new PromptParameters { Title = "WAITING FOR TERMINAL" }); Reconnect(); } });
        }
    }
}
