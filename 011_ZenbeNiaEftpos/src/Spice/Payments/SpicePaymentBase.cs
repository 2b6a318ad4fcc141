/*
 * Provides the shared Spice transaction flow on top of the polling EFTPOS process. Start shows a
 * "Connecting" prompt. InitiateTransaction then hands off to the subclass's
 * InitiateSpiceTransaction. PollTransaction completes at once, so each subclass does all its work
 * in that one call. Subclasses wrap the first request in StartTransaction, which turns a
 * connection failure wrapped around an IOException into a null result after a short pause. They
 * can then call RetryTransaction, which repeats a call until it returns. PrintReceipt stores both
 * receipt texts in SpiceSettings before printing the enabled ones, so they stay available for
 * later reprinting.
 */
using ZenbeNia.Eftpos.Spice.Model;
using ZenbeNia.Public.AppLogic.Hardware;
using ZenbeNia.Public.AppLogic.Hardware.EftposContracts;
using ZenbeNia.Public.AppLogic.Hardware.Printing;
using ZenbeNia.Public.AppLogic.Logging;
using ZenbeNia.Public.AppLogic.Payments;
using ZenbeNia.Public.AppLogic.Platform;
using System;
using System.IO;
using System.Net.Http;
using System.Net.Sockets;
using System.Threading.Tasks;

namespace ZenbeNia.Eftpos.Spice.Payments
{
    internal abstract class SpicePaymentBase : PollingEftposProcessBase
    {
        #region Fields

        private readonly IPrinterManager _printerManager;
        private readonly IMessageBox _messageBox;

        private readonly SpiceSettings _spiceSettings;

        #endregion

        protected SpicePaymentBase(IEftposPrompt prompt,
            IPrinterManager printerManager,
            IMessageBox messageBox,
            SpiceSettings spiceSettings)
            : base(prompt)
        {
            _printerManager = printerManager;
            _messageBox = messageBox;
            _spiceSettings = spiceSettings;
            // The logger is named after the concrete subclass through GetType, so log entries
            // identify the specific payment class rather than this base.
            Logger = LogManager.Get(GetType());
        }

        #region Properties

        public ILogger Logger { get; }

        #endregion

        public override void Start()
        {
            ShowPrompt("Connecting");
            base.Start();
        }

        /// <summary>
        /// Both receipts are saved to settings even when their print flag is off, so the admin
        /// "Print Last Receipt" function can still reprint them; a null text is stored as given and
        /// Print skips it.
        /// </summary>
        protected void PrintReceipt(string customerReceipt, string merchantReceipt)
        {
            _spiceSettings.LastCustomerReceipt = customerReceipt;
            if (_spiceSettings.PrintCustomerReceipt)
            {
                Print(customerReceipt);
            }

            _spiceSettings.LastMerchantReceipt = merchantReceipt;
            if (_spiceSettings.PrintMerchantReceipt)
            {
                Print(merchantReceipt);
            }
        }

        protected void Print(string receiptText)
        {
            try
            {
                // A null or empty receipt prints nothing and shows no message.
                if (string.IsNullOrEmpty(receiptText))
                {
                    return;
                }

                var (printer, _) = _printerManager.GetPrinterSafe(TargetPrinter.Receipt);
                printer.PrintText(TargetPrinter.Receipt, receiptText);
            }
            catch (Exception ex)
            {
                // Any exception from fetching the printer or printing is shown to the operator and
                // not rethrown, so a printer problem does not change the transaction outcome.
                _messageBox.ShowMessage("Error Printing", ex.Message);
            }
        }

        protected override async Task<bool> InitiateTransaction()
        {
            return await InitiateSpiceTransaction();
        }

        protected override Task<bool> PollTransaction()
        {
            // Spice calls are awaited in full inside InitiateSpiceTransaction, so this step has no
            // work to do.
            return Task.FromResult(true);
        }

        protected async Task<T> StartTransaction<T>(Func<Task<T>> func) where T : class
        {
            try
            {
                return await func();
            }
            catch (Exception ex)
            {
                Logger.Exception("StartTransaction Exception", ex);
                // Seems to be a no-way to tell if the exception was connection related
                if (ex.InnerException is IOException)
                {
                    ShowPrompt("Reconnecting To Spice");
                    await Task.Delay(500);
                    // A null result tells the caller to recover the outcome another way;
                    // SpicePurchase, for example, then queries the purchase by its reference id.
                    return null;
                }

                throw;
            }
        }

        /// <summary>
        /// Logs each failure, waits 500 ms and tries again until func completes without throwing;
        /// there is no attempt limit and no cancellation parameter.
        /// </summary>
        protected async Task<T> RetryTransaction<T>(Func<Task<T>> func)
        {
            while (true)
            {
                try
                {
                    return await func();
                }
                catch (Exception ex)
                {
                    Logger.Exception("Reconnect exception", ex);
                    await Task.Delay(500);
                }
            }
        }

        protected override string TranslateException(Exception ex)
        {
            // Only a refused socket connection, meaning nothing is listening at the server
            // address, gets this specific message; every other error falls through to the base
            // translation.
            if (ex is HttpRequestException httpEx
                && httpEx.InnerException is SocketException
                && (httpEx.InnerException as SocketException).SocketErrorCode == SocketError.ConnectionRefused)
                {
                    return "Failed to connect to Spice server.\r\nPlease check server is running.";
                }

            return base.TranslateException(ex);
        }

        protected abstract Task<bool> InitiateSpiceTransaction();
    }
}
