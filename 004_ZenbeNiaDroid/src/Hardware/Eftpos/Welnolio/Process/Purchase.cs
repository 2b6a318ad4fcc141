/*
 * Runs a card purchase on the payment terminal as three chained terminal calls: query the terminal
 * app state, prepare the transaction, then start the purchase. Each step is a TaskRunner, and its
 * success handler builds and runs the next step, passing it through HandleQueryResult or
 * HandlePrepareResult. Any failure shows an error and ends the chain. A running barcode scanner is
 * stopped before the first call, and _restartBarcodeScanner lets every failure or result path
 * start it again. The type of the final result decides the message shown and whether the accepted
 * callback is passed on.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Com.Cydarex.Retail.Library.Api;
using Com.Cydarex.Retail.Library.Api.Models;
using Java.Lang;
using ZenbeNia.Droid.Hardware.Eftpos.Welnolio.Logic;
using ZenbeNia.Droid.Hardware.Eftpos.Welnolio.Model;
using ZenbeNia.Eftpos.Helpers;
using ZenbeNia.Public.AppLogic.Hardware;
using ZenbeNia.Public.AppLogic.Hardware.BarcodeScanner;
using ZenbeNia.Public.AppLogic.Hardware.EftposContracts;
using ZenbeNia.Public.AppLogic.Logging;
using Object = Java.Lang.Object;
using ILogger = ZenbeNia.Public.AppLogic.Logging.ILogger;

namespace ZenbeNia.Droid.Hardware.Eftpos.Welnolio.Process
{
    /// <summary>
    /// Holds the state of one purchase run. Run sets _restartBarcodeScanner and nothing clears it,
    /// and every completion path reads it through ResumeBarcodeScanner.
    /// </summary>
    internal class Purchase
    {
        private readonly WelnolioPayments _welnolioPayments;
        private readonly ITerminal _terminal;
        private readonly IBarcodeScannerManager _barcodeScannerManager;
        private readonly ILogger _logger;
        private readonly Action<PromptParameters> _showPrompt;
        private readonly Action<string, Object> _showError;
        private readonly Action<string, string, Action, int> _displayTempMessageSub;
        private readonly Action<EftposAmount> _accepted;
        /// <summary>
        /// The purchase portion, and the only figure reported to _accepted, so the cash-out in
        /// _cash is not included there.
        /// </summary>
        private readonly decimal _amount;
        private readonly decimal _cash;
        /// <summary>
        /// True only when the scanner was running as Run began, so ResumeBarcodeScanner restarts
        /// only a scanner that this purchase stopped.
        /// </summary>
        private bool _restartBarcodeScanner;

        public Purchase(
            WelnolioPayments welnolioPayments,
            ITerminal terminal,
            IBarcodeScannerManager barcodeScannerManager,
            ILogger logger,
            Action<PromptParameters> showPrompt,
            Action<string, Object> showError,
            Action<string, string, Action, int> displayTempMessageSub,
            Action<EftposAmount> accepted,
            decimal amount,
            decimal cash)
        {
            _welnolioPayments = welnolioPayments;
            _terminal = terminal;
            _barcodeScannerManager = barcodeScannerManager;
            _logger = logger;
            _showPrompt = showPrompt;
            _showError = showError;
            _displayTempMessageSub = displayTempMessageSub;
            _accepted = accepted;
            _amount = amount;
            _cash = cash;
        }

        internal async Task Run()
        {
            _logger.Info("Starting Purchase Transaction");
            _showPrompt(new PromptParameters
            {
                Title = "Starting Transaction",
            });

            if (_barcodeScannerManager.Started)
            {
                _logger.Info($"Stopping Scanner");

                // The flag is set before the synchronous stop so that the failure and result
                // handlers restart the scanner afterwards.
                _restartBarcodeScanner = true;
                _barcodeScannerManager.StopSelectedScanner();

                _logger.Info($"Stopped Scanner");
            }

            // First step: query the terminal's app state. Its result goes to HandleQueryResult
            // together with the continuation that prepares the transaction.
            var queryTerminalAwaiter = new TaskRunner()
            {
                OnFailure = r => HandlePurscheFailure(r, "Failed To Query Terminal"),
                OnSuccess = r => _welnolioPayments.HandleQueryResult(r, async () =>
                {
                    _logger.Info("Query terminal success");
                    _showPrompt(new PromptParameters
                    {
                        Title = "Preparing Transaction",
                    });

                    // Second step, built only inside the query step's continuation.
                    // PrepareTransaction reports no value, so it takes the SuccessWithoutResult
                    // callback.
                    var prepareTransactionAwaiter = new TaskRunner()
                    {
                        OnFailure = o => HandlePurscheFailure(o, "Failed To Prepare Transaction"),
                        OnSuccess = o => _welnolioPayments.HandlePrepareResult(o, async () => 
                        {
                            _logger.Info("Start transaction success");
                            _showPrompt(new PromptParameters
                            {
                                Title = "Starting Purchase",
                            });

                            // Final step. The accepted callback wraps _amount alone, so an amount
                            // of 20 with cash of 50 reports EftposAmount(20).
                            var purchaseAwaiter = new TaskRunner
                            {
                                OnFailure = o1 => HandlePurscheFailure(o1, "Failed To Start Purchase Transaction"),
                                OnSuccess = o1 => HandlePurchaseSuccess(
                                    o1,
                                    () => _accepted(new EftposAmount(_amount))),
                            };

                            // The cash-out entry goes in before the purchase entry, and any zero
                            // or negative value is skipped. For example, _cash 0 with _amount
                            // 12.50 gives one Purchase entry, and both at zero give an empty list.
                            var amounts = new List<PurchaseAmount>();
                            if (_cash > 0)
                                amounts.Add(new PurchaseAmount(PurchaseAmountType.CashOut, _cash.DecimalToAmount()));

                            if (_amount > 0)
                                amounts.Add(new PurchaseAmount(PurchaseAmountType.Purchase, _amount.DecimalToAmount()));

                            await purchaseAwaiter.Run(() => _terminal.StartPurchaseTransaction(
                                amounts,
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

            // The chain begins with this call; the later steps are started from inside the success
            // handlers above.
            await queryTerminalAwaiter.Run(() => _terminal.QueryTerminalAppState(
                queryTerminalAwaiter.Success,
                queryTerminalAwaiter.Failure
            ));
        }

        /// <summary>
        /// Shows the step's message with the library's failure object, then restarts the scanner if
        /// Run stopped it.
        /// </summary>
        private void HandlePurscheFailure(Object o1, string message)
        {
            _showError(message, o1);
            ResumeBarcodeScanner();
        }

        /// <summary>
        /// The scanner restarts before any outcome message. Approved, approved-with-signature and
        /// unknown results pass on the accepted callback, while a not-approved result gets an empty
        /// action.
        /// </summary>
        private void HandlePurchaseSuccess(Object r, Action accepted)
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
                _displayTempMessageSub(
                    "Accepted",
                    string.Empty,
                    accepted,
                    1
                );
            }
            else if (r is TransactionProcessingResultApprovedWithSignature withSignature)
            {
                _displayTempMessageSub(
                    withSignature.AuthorisationResponse,
                    withSignature.AuthorisationResponseDetails,
                    accepted,
                    2
                );
            }
            else
            {
                // Any other result type goes to a manual check, which still carries the accepted
                // callback and receives the result's runtime type.
                _welnolioPayments.ShowManualCheck(
                    "Unknown Result Type",
                    accepted, 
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
