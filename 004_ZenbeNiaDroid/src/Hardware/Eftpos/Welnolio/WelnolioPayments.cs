/*
 * Implements the EFTPOS service on top of the terminal library. GetTerminal creates a single
 * ITerminal on first use and caches it until it is disposed on Destroy or when the terminal app
 * cannot be found. Purchases and refunds are handed to their own process objects on a background
 * task, and this class supplies their prompt and error display callbacks. A prepare-transaction
 * call is issued on start, on each new sale and when sales start. Provisioning and querying are
 * reached from the configure controller; they show prompts, call the terminal and report results
 * through ShowError or a message box.
 */
using System;
using System.Threading.Tasks;
using Android.App;
using Android.Widget;
using Com.Cydarex.Retail.Library.Api;
using Com.Cydarex.Retail.Library.Api.Models;
using Java.Util;
using ZenbeNia.Droid.Hardware.Eftpos.Welnolio.Logic;
using ZenbeNia.Droid.Hardware.Eftpos.Welnolio.Model;
using ZenbeNia.Droid.Hardware.Eftpos.Welnolio.Process;
using ZenbeNia.Droid.Views.Framework;
using ZenbeNia.Eftpos;
using ZenbeNia.Public.AppLogic.Hardware;
using ZenbeNia.Public.AppLogic.Hardware.BarcodeScanner;
using ZenbeNia.Public.AppLogic.Hardware.EftposContracts;
using ZenbeNia.Public.AppLogic.Logging;
using ZenbeNia.Public.AppLogic.Platform;
using ZenbeNia.Public.AppLogic.SaleManager;
using ZenbeNia.Public.AppLogic.Settings;
using Object = Java.Lang.Object;
using PromptParameters = ZenbeNia.Public.AppLogic.Hardware.PromptParameters;

namespace ZenbeNia.Droid.Hardware.Eftpos.Welnolio {
	class WelnolioPayments : EftposBase {

		#region Properties
		readonly ZenbeNia.Public.AppLogic.Logging.ILogger _logger = LogManager.Get<WelnolioPayments>();
		readonly ISystemSettings _systemSettings;
		readonly IViewService _viewService;
		readonly IMessageBox _messageBox;
		readonly ISaleManager _saleManager;
		readonly IBarcodeScannerManager _barcodeScannerManager;
		readonly WelnolioPaymentsSettings _settings;
		/// <summary>
		/// Cached terminal. It is null until GetTerminal succeeds and again after DestroyTerminal,
		/// so the next GetTerminal builds a new one from the current package-name setting.
		/// </summary>
		ITerminal _terminal;
		#endregion

		#region Constructor
		public WelnolioPayments(IEftposPrompt eftposPrompt, ISettings settings, ISystemSettings systemSettings, IViewService viewService, IMessageBox messageBox, ISaleManager saleManager, IBarcodeScannerManager barcodeScannerManager)
			: base(eftposPrompt) {
			_settings = new WelnolioPaymentsSettings(settings);
			_systemSettings = systemSettings;
			_viewService = viewService;
			_messageBox = messageBox;
			_saleManager = saleManager;
			_barcodeScannerManager = barcodeScannerManager;
		}
		#endregion

		#region Methods
		/// <summary>
		/// Subscribes before the first prepare call so each later new sale triggers another
		/// prepare. Stop removes the same handler.
		/// </summary>
		public override void Start() {
			_saleManager.NewSaleCreated += _saleManager_NewSaleCreated;
			this.RunPrepareTransaction();
			base.Start();
		}

		public override void Stop() {
			_saleManager.NewSaleCreated -= _saleManager_NewSaleCreated;
			base.Stop();
		}

		void _saleManager_NewSaleCreated(object sender, EventArgs e) {
			this.RunPrepareTransaction();
		}

		public override void StartSales(Action<EftposAmount> lastTransactionResult) {
			this.RunPrepareTransaction();
			base.StartSales(lastTransactionResult);
		}

		/// <summary>
		/// Async void and not awaited by Start, StartSales or the new-sale handler. The outer try
		/// keeps exceptions from escaping to those callers.
		/// </summary>
		async private void RunPrepareTransaction() {
			try {
				_logger.Debug("Non purchase prepare transaction");

				// Returns without further action when no terminal can be built, because
				// GetTerminal has already logged the cause.
				var terminal = GetTerminal();
				if (terminal == null) {
					_logger.Info("Failed to get terminal");
					return;
				}

				// Both outcomes are only logged; the prepare result does not change what the
				// caller does next.
				var prepareTransactionAwaiter = new TaskRunner {
					OnSuccess = (Object result) => {
						_logger.Debug("Non purchase prepare transaction success");
					},
					OnFailure = (Object result) => {
						_logger.Debug($"Non purchase prepare transaction failure {result}");
					}
				};


				// SuccessWithoutResult is passed because prepare reports no result object. The
				// await ends when either callback completes the runner's task.
				await prepareTransactionAwaiter.Run(() => {
					terminal.PrepareTransaction(prepareTransactionAwaiter.SuccessWithoutResult, prepareTransactionAwaiter.Failure);
				});
			} catch {
				//Go ahead with sales if the above fails for some reason...
			}
		}

		public override bool RequiresPrinter {
			get {
				return false;
			}
		}

		public override bool AllowsCashOut {
			get {
				return true;
			}
		}

		public override bool AllowsCashOutWithoutPurchase {
			get {
				return true;
			}
		}

		public override string Name {
			get {
				return "PaySuite Flex";
			}
		}

		public override bool CheckLastTransactionResultRequired {
			get {
				return false;
			}
		}

		public override bool HasConfigController {
			get {
				return true;
			}
		}

		public override bool ConfigIsValid() {
			return true;
		}

		public override void CheckLastTransactionResult(Action<EftposAmount> accepted) {
			throw new NotSupportedException();
		}

		public override EftposConfigureController CreateConfigureController(IViewService viewService, IMessageBox messageBox) {
			return new WelnolioPaymentsConfigureController(
				this,
				_settings,
				viewService,
				messageBox
			);
		}
		#endregion

		public override void Destroy(EftposServiceDestroyReason reason) {
			base.Destroy(reason);

			// Runs after base.Destroy. The terminal is disposed and cleared so a later GetTerminal
			// starts fresh.
			DestroyTerminal();
		}

		private void DestroyTerminal() {
			if(_terminal == null) {
				return;
			}

			_terminal.Dispose();
			_terminal = null;
		}

		public override void Purchase(decimal amount, decimal cash, Action<EftposAmount> accepted) {
			var terminal = GetTerminal();

			var purchaseInstance = new Purchase(this, terminal, _barcodeScannerManager,
				_logger, ShowPrompt, ShowError, DisplayTempMessageSub, accepted, amount, cash);
			// Run is started on the thread pool and not awaited, so this method returns before the
			// transaction finishes and the outcome arrives through the callbacks.
			Task.Run(purchaseInstance.Run);		
		}

		public override void Refund(decimal amount, Action accepted) {
			var terminal = GetTerminal();

			var refundInstance = new Refund(this, terminal, _barcodeScannerManager, _logger, ShowPrompt,
				ShowError, DisplayTempMessage, DisplayTempMessageSub, accepted, amount);

			Task.Run(refundInstance.Run);
		}

		/// <summary>
		/// Asks the operator whether an unconfirmed transaction was approved. Approved invokes
		/// accepted and then hides the prompt. Cancel and Declined both just hide it, so accepted
		/// is not called in those cases. unknownType is used only for logging.
		/// </summary>
		internal void ShowManualCheck(string title, Action accepted, Type unknownType = null) {
			if (unknownType != null) {
				_logger.Info(@"Showing Manual Check For Type {0}", unknownType);
			}

			var parameters = new PromptParameters {
				Title = title,
				SubTitle = "Was the transaction approved?",

				Button1 = "Cancel",
				Button1CallBack = HidePrompt,

				Button2 = @"Approved",
				Button2CallBack = () => {
					if (accepted != null) {
						accepted();
					}
					HidePrompt();
				},

				Button3 = @"Declined",
				Button3CallBack = HidePrompt
			};

			ShowPrompt(parameters);
		}

		/// <summary>
		/// Ignores the prepare result and runs the continuation unconditionally.
		/// </summary>
		internal void HandlePrepareResult(Object r, Action value) {
			value();
		}

		/// <summary>
		/// Returns the cached terminal, or builds one from the current activity's Application and
		/// the configured package name. Any exception is logged and swallowed, leaving _terminal
		/// null, so callers check for null. This includes a NullReferenceException when
		/// ViewBase.Current is not an Activity.
		/// </summary>
		ITerminal GetTerminal() {
			if (_terminal != null) {
				return _terminal;
			}

			try {
				var activity = ViewBase.Current as Activity;

				_terminal = TerminalFactory.CreateInstance(
					activity.Application,
					_settings.TerminalPackageName,
					new Logic.Logger(_logger)
				);

				// Turns a null factory result into an exception so that it is logged through the
				// same catch.
				if (_terminal == null) {
					throw new Exception("Failed to create terminal.");
				}
			} catch (Exception ex) {
				_logger.Exception("Failed to create terminal.", ex);
			}


			return _terminal;
		}

		/// <summary>
		/// Checks a query result before continuing. Any setup errors are shown and stop processing
		/// here. A not-provisioned terminal prompts for provisioning and passes value on as the
		/// success continuation. A provisioned terminal runs value straight away, and any other
		/// state shows a failure message.
		/// </summary>
		internal void HandleQueryResult(Object r, Action value) {
			var result = (QueryTerminalAppStateResult)r;
			if (result.DeviceSetupErrors != null && result.DeviceSetupErrors.Count > 0) {
				DisplayTempMessageSub("Setup Error", result.DeviceSetupErrors.FormatSetupErrors(), null, _systemSettings.Values.FailedMessageDuration);
				return;
			}

			switch (result.ProvisionedState) {
				case TerminalAppProvisionedStateNotProvisioned terminalAppProvisionedStateNotProvisioned:
					ShowPrompt(new PromptParameters {
						Title = "Terminal Not Provisioned",
						Button1 = "Provision",
						Button1CallBack = () => ShowProvision(_viewService, value),
						Button2 = "Cancel",
						Button2CallBack = HidePrompt
					});
					break;
				case TerminalAppProvisionedStateProvisioned terminalAppProvisionedStateProvisioned:
					value();
					break;
				default:
					DisplayTempMessage("Failed to create terminal.", null, _systemSettings.Values.FailedMessageDuration);
					break;
			}
		}

		/// <summary>
		/// Maps library error objects to messages. A cancelled error also hides the prompt.
		/// Terminal-app-not-found errors, from either a transaction or a query, drop the cached
		/// terminal so the next attempt rebuilds it with whatever package name is then configured.
		/// Unrecognised results show their ToString(), or "Error" when null, for a duration of 8.
		/// </summary>
		void ShowError(string title, Object result) {
			_logger.Info($"{result}: {result}");

			switch (result) {
				case TransactionProcessingErrorCancelled transactionCancelled:
					DisplayError(transactionCancelled.AuthorisationResponse, transactionCancelled.AuthorisationResponseDetails);
					HidePrompt();
					break;
				case TransactionProcessingErrorNotProvisioned transactionProcessingErrorNotProvisioned:
					DisplayError(transactionProcessingErrorNotProvisioned.AuthorisationResponse, transactionProcessingErrorNotProvisioned.AuthorisationResponseDetails);
					break;
				case TransactionProcessingErrorNetworkError transactionProcessingErrorNetworkError:
					DisplayError(transactionProcessingErrorNetworkError.AuthorisationResponse, transactionProcessingErrorNetworkError.AuthorisationResponseDetails);
					break;
				case TransactionProcessingErrorTerminalAppNotFound _:
				case QueryTerminalAppStateErrorTerminalAppNotFound _:
					DestroyTerminal();
					DisplayError(title, $"Terminal app not found.\nIs app package \"{_settings.TerminalPackageName}\" installed?");
					break;
				case TransactionProcessingErrorTerminalAppVersionNotSupported transactionProcessingErrorTerminalAppVersionNotSupported:
					DisplayError(transactionProcessingErrorTerminalAppVersionNotSupported.AuthorisationResponse, transactionProcessingErrorTerminalAppVersionNotSupported.AuthorisationResponseDetails);
					break;
				default:
					DisplayTempMessageSub(title, result?.ToString() ?? "Error", null, 8);
					break;
			}
		}

		/// <summary>
		/// A duration of 0 suppresses the message and null uses FailedMessageDuration. For example,
		/// DisplayError(a, b) shows for FailedMessageDuration, DisplayError(a, b, 3) shows for 3,
		/// and DisplayError(a, b, 0) shows nothing.
		/// </summary>
		void DisplayError(string line1, string line2, int? duration = null) {
			if (duration == 0) return;
			DisplayTempMessageSub(line1, line2, null, duration ?? _systemSettings.Values.FailedMessageDuration);
		}

		/// <summary>
		/// The progress prompt shown first is left for the outcome paths to deal with. A missing
		/// terminal replaces it with a temporary message. Success either hides it or hands control
		/// to success. Failure goes through ShowError.
		/// </summary>
		internal void Provision(string provisioningCode, Action success = null) {
			ShowPrompt(PromptParameters.Create("Provisioning Terminal"));

			var terminal = GetTerminal();
			if (terminal == null) {
				DisplayTempMessage("Failed to create terminal.", null, 5);
				return;
			}

			_logger.Info("Provisioning");
			terminal.Provision(provisioningCode, "ZenbeNia", new SuccessWithoutResult(() => {
				_logger.Info("Provisioning Success");
				if (success != null) {
					success();
				} else {
					HidePrompt();
				}
			}), new FailureResult((result) => {
				_logger.Info("Provisioning Failure");
				ShowError("Failed To Provision", result);
			}));
		}

		/// <summary>
		/// Blank codes are not accepted. The entered code goes to Provision together with the same
		/// success continuation, so a provision started from HandleQueryResult resumes the
		/// operation that was waiting on it.
		/// </summary>
		internal void ShowProvision(IViewService viewService, Action success = null) {
			var textEntryFlags = new TextEntryFlags {
				CanCancel = true,
				AcceptButtonText = "Provision",
				CancelButtonText = "Cancel",
				AllowBlank = false,
				Title = "Enter Provisioning Code"
			};

			viewService.ShowTextEntry(textEntryFlags, result => Provision(result, success), null);
		}

		/// <summary>
		/// The prompt is shown on the calling thread, while terminal creation and the query run on
		/// a background task. DisplayQueryResult or ShowError later replaces the prompt.
		/// </summary>
		internal void Query() {
			ShowPrompt(new PromptParameters {
				Title = "Querying Terminal"
			});

			Task.Run(() => {
				var terminal = GetTerminal();
				if (terminal == null) {
					DisplayTempMessage("Failed to create terminal.", null, this._systemSettings.Values.FailedMessageDuration);
					return;
				}

				terminal.QueryTerminalAppState(new SuccessResult(DisplayQueryResult), new FailureResult(result => {
					ShowError("Failed To Query", result);
				}));
			});
		}

		/// <summary>
		/// Hides the progress prompt, waits one second, then shows the provisioned state and any
		/// setup errors as two lines. With no errors the second line is empty. Exceptions are
		/// swallowed, including a cast failure on an unexpected result type.
		/// </summary>
		async private void DisplayQueryResult(Object r) {
			try {
				var result = (QueryTerminalAppStateResult)r;
				// Any state other than NotProvisioned is reported as provisioned.
				var provisionedText = result.ProvisionedState is TerminalAppProvisionedStateNotProvisioned ? "Terminal Not Provisioned" : "Terminal Provisioned";
				HidePrompt();

				var messages = new System.Collections.Generic.List<string> {
					provisionedText,
					result.DeviceSetupErrors.FormatSetupErrors()
				};

				await Task.Delay(1000);

				await _messageBox.ShowMessage("Result", string.Join(Environment.NewLine, messages));
			} catch { }
		}
	}
}
