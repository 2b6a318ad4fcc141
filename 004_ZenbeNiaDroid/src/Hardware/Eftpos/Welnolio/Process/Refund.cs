/*
 * Runs a refund on the payment terminal through three chained steps: query the terminal app state,
 * prepare the transaction, then start the refund for the single _amount. Each TaskRunner's success
 * handler builds and runs the next step, handing control through HandleQueryResult and
 * HandlePrepareResult, and each failure shows an error and stops the chain. A running barcode
 * scanner is stopped, with the stop awaited, before the first terminal call, and it is restarted
 * on every failure or result path. The result type decides the message shown and whether _accepted
 * is passed on.
 */
using System;
using System.Threading.Tasks;
using Com.Cydarex.Retail.Library.Api;
using Com.Cydarex.Retail.Library.Api.Models;
using Java.Lang;
using ZenbeNia.Droid.Hardware.Eftpos.Welnolio.Logic;
using ZenbeNia.Droid.Hardware.Eftpos.Welnolio.Model;
using ZenbeNia.Eftpos.Helpers;
using ZenbeNia.Public.AppLogic.Hardware;
using ZenbeNia.Public.AppLogic.Hardware.BarcodeScanner;
using ZenbeNia.Public.AppLogic.Logging;
using Object = Java.Lang.Object;
using ILogger = ZenbeNia.Public.AppLogic.Logging.ILogger;

namespace ZenbeNia.Droid.Hardware.Eftpos.Welnolio.Process
{
    /// <summary>
    /// Each instance carries one refund. Run writes _restartBarcodeScanner once, and every
    /// completion handler reads it.
    /// </summary>
    internal class Refund
    {
        private readonly WelnolioPayments _welnolioPayments;
        private readonly ITerminal _terminal;
        private readonly IBarcodeScannerManager _barcodeScannerManager;
        private readonly ILogger _logger;
        private readonly Action<PromptParameters> _showPrompt;
        private readonly Action<string, Object> _showError;
        /// <summary>
        /// The single-line variant, used only for a plain approval; the other results use
        /// _displayTempMessageSub with the response details.
        /// </summary>
        private readonly Action<string, Action, int> _displayTempMessage;
        private readonly Action<string, string, Action, int> _displayTempMessageSub;
        /// <summary>
        /// Takes no parameters, so the refunded amount is not passed back through it.
        /// </summary>
        private readonly Action _accepted;
        private readonly decimal _amount;

        /// <summary>
        /// Set only when the scanner was running as Run started; nothing clears it.
        /// </summary>
        private bool _restartBarcodeScanner;

        public Refund(
            WelnolioPayments welnolioPayments,
            ITerminal terminal,
            IBarcodeScannerManager barcodeScannerManager,
            ILogger logger,
            Action<PromptParameters> showPrompt,
            Action<string, Object> showError,
            Action<string, Action, int> displayTempMessage,
            Action<string, string, Action, int> displayTempMessageSub,
            Action accepted,
            decimal amount
        )
        {
            _welnolioPayments = welnolioPayments;
            _terminal = terminal;
            _barcodeScannerManager = barcodeScannerManager;
            _logger = logger;
            _showPrompt = showPrompt;
            _showError = showError;
            _displayTempMessage = displayTempMessage;
            _displayTempMessageSub = displayTempMessageSub;
            _accepted = accepted;
            _amount = amount;
        }

        public async Task Run()
        {
            _logger.Info("Starting Refund Transaction");
            _showPrompt(new PromptParameters
            {
                Title = "Starting Refund Transaction"
            });

            if (_barcodeScannerManager.Started)
            {
                // The flag is set first and the async stop is awaited, so the scanner is off
                // before the terminal is queried.
                _restartBarcodeScanner = true;
                await _barcodeScannerManager.StopSelectedScannerAsync();
            }

            var queryTerminalAwaiter = new TaskRunner()
            {
                OnFailure = r => HandleRefundFailure(r, "Failed To Query Terminal"),
                OnSuccess = r => _welnolioPayments.HandleQueryResult(r, async () =>
                {
                    _logger.Info("Query terminal success");
                    _showPrompt(new PromptParameters
                    {
                        Title = "Preparing Refund Transaction"
                    });

                    // Prepare step, created only inside the query continuation; its success
                    // callback takes no value.
                    var prepareTransactionAwaiter = new TaskRunner()
                    {
                        OnFailure = o => HandleRefundFailure(o, "Failed To Prepare Transaction"),
                        OnSuccess = o => _welnolioPayments.HandlePrepareResult(o, async () =>
                        {
                            _logger.Info("Start transaction success");
                            _showPrompt(new PromptParameters
                            {
                                Title = "Starting Refund"
                            });

                            // This runner drives the refund start, and any result object it
                            // receives goes to HandleRefundSuccess.
                            var purchaseAwaiter = new TaskRunner
                            {
                                OnFailure = o1 => HandleRefundFailure(o1, "Failed To Start Refund Transaction"),
                                OnSuccess = o1 => HandleRefundSuccess(o1),
                            };

                            // There is no cash-out list: the whole _amount goes through
                            // DecimalToAmount as one value, and each call gets a new GUID string.
                            await purchaseAwaiter.Run(() => _terminal.StartRefundTransaction(
                                _amount.DecimalToAmount(),
                                Helpers.GetNZD(),
                                Guid.NewGuid().ToString(),
                                purchaseAwaiter.Success,
                                purchaseAwaiter.Failure
                            ));
                        })
                    };

                    await prepareTransactionAwaiter.Run(() => _terminal.PrepareTransaction(
                        prepareTransactionAwaiter.SuccessWithoutResult,
                        prepareTransactionAwaiter.Failure
                    ));
                })
            };

            await queryTerminalAwaiter.Run(() => _terminal.QueryTerminalAppState(
                queryTerminalAwaiter.Success,
                queryTerminalAwaiter.Failure
            ));
        }

        /// <summary>
        /// Shows the message with the library's failure object, then restarts the scanner if Run
        /// had stopped it.
        /// </summary>
        private void HandleRefundFailure(Object o1, string message)
        {
            _showError(message, o1);
            ResumeBarcodeScanner();
        }

        /// <summary>
        /// The scanner restarts first. A not-approved result gets an empty action, so _accepted is
        /// passed on only through the approved, signature and manual-check paths.
        /// </summary>
        private void HandleRefundSuccess(Object r)
        {
            ResumeBarcodeScanner();

            if (r is TransactionProcessingResultNotApproved notApproved)
            {
                _displayTempMessageSub(
                    notApproved.AuthorisationResponse,
                    notApproved.AuthorisationResponseDetails,
                    () => { },
                    2
                );
            }
            else if (r is TransactionProcessingResultApproved)
            {
                _displayTempMessage("Accepted", _accepted, 1);
            }
            else if (r is TransactionProcessingResultApprovedWithSignature withSignature)
            {
                _displayTempMessageSub(
                    withSignature.AuthorisationResponse,
                    withSignature.AuthorisationResponseDetails,
                    _accepted,
                    2
                );
            }
            else
            {
                // Unrecognised result types go to a manual check, which receives _accepted and the
                // runtime type of the result.
                _welnolioPayments.ShowManualCheck(
                    "Unknown Result Type",
                    _accepted,
                    r.GetType()
                );
            }
        }

        private void ResumeBarcodeScanner()
        {
            if (_restartBarcodeScanner)
                _barcodeScannerManager.StartSelectedScanner();
        }
    }
}
