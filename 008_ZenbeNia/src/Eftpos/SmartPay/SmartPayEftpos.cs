/*
 * Adapts the SmartPay payment library to the app's IEftposProvider. SetSetting supplies server and
 * port, and Start creates the provider and subscribes to its log and response events. Sales,
 * refunds and admin functions show a PROCESSING prompt and send requests. Replies return through
 * provider_OnResponse, which stops the one-minute timeout timer and shows a result that a
 * three-second clear timer wipes. Amounts and two flags are kept in LocalSettings so a later call
 * can query the terminal for the last transaction's outcome. A timeout, or an error while
 * accept/decline is enabled, lets the operator choose declined, accepted or retry.
 */
using ZenbeNia.Legacy.BusinessLogic;
using ZenbeNia.Legacy.BusinessLogic.Settings;
using Smartpay.Eftpos;
using Smartpay.Eftpos.Logging;
using System;
using System.Threading;

namespace ZenbeNia.Eftpos.SmartPay
{
    /// <summary>
    /// SmartPay EFTPOS implementation for ZenbeNia.
    /// </summary>
    public partial class SmartPayEftpos : IEftposProvider
    {
        /// <summary>
        /// SmartPay payment provider.
        /// </summary>
        private IMultiMerchantSimplePaymentProvider _provider;

        /// <summary>
        /// Read only by Start and Test, so SetSetting must run before Start for a changed server or
        /// port to be used.
        /// </summary>
        private string _server; // server IP address or Name
        private int _port;      // Port on which to connect to server

        /// <summary>
        /// Set by Process and ProcessRefund and cleared on the first acceptance, so
        /// TransactionAccepted fires at most once per transaction even if a dialog button repeats
        /// the acceptance.
        /// </summary>
        private bool _raiseAccepted = false;
        /// <summary>
        /// Callback set by CheckLastTransactionResult; while set, an acceptance calls it with the
        /// stored total instead of raising TransactionAccepted.
        /// </summary>
        private Action<decimal> _acceptedCheck = null;

        /// <summary>
        /// Separate locks for the two timers; Create* calls Cancel* while holding the same lock,
        /// which works because C# locks are reentrant on the same thread.
        /// </summary>
        private readonly object _timeoutTimerLock = new object();
        private readonly object _clearTimerLock = new object();

        /// <summary>
        /// One-shot display clear timer, replaced on every temporary message.
        /// </summary>
        private Timer _clearTimer = null;
        /// <summary>
        /// Sixty-second watchdog for a terminal reply, cancelled when any response arrives.
        /// </summary>
        private Timer _timeoutTimer = null;

        /// <summary>
        /// EFTPOS SmartPay admin functions
        /// </summary>
        public SmartPayEftpos()
        {
            // Each entry pairs a label with a method that turns off accept/decline, shows
            // PROCESSING and then sends one request to the terminal.
            AdminFunctions = new EftposAdminFunction[]
            {
                new EftposAdminFunction("Reprint Last Receipt", ReprintLastReceipt),
                new EftposAdminFunction("Log On", LogOn),
                new EftposAdminFunction("Settlement Inquiry", SettlementInquiry),
                new EftposAdminFunction("Settlement Cutover", SettlementCutover),
            };
        }

        /// <summary>
        /// Gets whether the current eftpos provider allows refunds.
        /// </summary>
        public bool AllowsRefund
        {
            get { return true; }
        }

        /// <summary>
        /// Gets whether the current eftpos provider allows cash outs when purchase amount is zero.
        /// </summary>
        public bool AllowsCashoutWithoutPurchase
        {
            get { return true; }
        }

        /// <summary>
        /// Gets the EFTPOS client provider name.
        /// </summary>
        public string Name
        {
            get { return "SmartPay"; }
        }

        /// <summary>
        /// Gets whether the current EFTPOS provider is available.
        /// </summary>
        public bool IsAvailable
        {
            // True only between Start and Stop, because Stop sets the provider back to null.
            get { return _provider != null; }
        }

        /// <summary>
        /// Gets a message to show when IsAvailable is false.
        /// </summary>
        public string UnavailableMessage
        {
            get { return _provider == null ? "Not initialized" : "Unknown"; }
        }

        public event EventHandler ClearDisplay;
        public event DisplayHandler Display;
        public event DisplayAsyncHandler DisplayAsync;
        public event EventHandler IsAvailableChanged;
        public event PrintReceiptHandler PrintReceipt;
        public event EventHandler TransactionAccepted;
        public event EventHandler TransactionDeclined;
        public event DisplayAsyncHandler UpdateButtonsAsync;

        /// <summary>
        /// Gets the path data of the logo shown with the admin functions.
        /// </summary>
        public string AdminFunctionsLogo
        {
            get { return "M 718.5,63.5 C716.5,75.5 714.5,85.5 712.5,94.5 713.5,95.5 715.5,95.5 753.5,96.5 737.5,108.5 714.5,116.5 704.5,133.5 693.5,150.5 693.5,190.5 693.5,193.5 693.5,202.5 699.5,211.5 716.5,209.5 716.5,209.5 716.5,214.5 716.5,214.5 714.5,224.5 712.5,234.5 709.5,244.5 709.5,244.5 690.5,244.5 690.5,244.5 674.5,242.5 656.5,226.5 656.5,211.5 656.5,211.5 656.5,185.5 656.5,185.5 656.5,185.5 681.5,63.5 681.5,63.5 681.5,63.5 718.5,63.5 718.5,63.5 zM 172.5,108.5 C174.5,110.5 185.5,127.5 185.5,132.5 185.5,132.5 185.5,141.5 185.5,141.5 185.5,141.5 147.5,141.5 147.5,141.5 145.5,131.5 130.5,129.5 125.5,129.5 122.5,129.5 99.5,130.5 99.5,141.5 99.5,160.5 178.5,144.5 178.5,189.5 178.5,233.5 130.5,247.5 104.5,247.5 94.5,247.5 87.5,247.5 76.5,242.5 65.5,238.5 47.5,220.5 47.5,212.5 47.5,212.5 47.5,196.5 47.5,196.5 47.5,196.5 83.5,196.5 83.5,196.5 86.5,209.5 102.5,213.5 112.5,213.5 118.5,213.5 139.5,210.5 139.5,198.5 139.5,194.5 138.5,192.5 131.5,189.5 120.5,185.5 60.5,184.5 60.5,149.5 60.5,141.5 63.5,131.5 68.5,124.5 88.5,97.5 110.5,96.5 130.5,96.5 145.5,96.5 155.5,93.5 172.5,108.5 zM 314.5,115.5 C338.5,97.5 342.5,96.5 364.5,96.5 391.5,96.5 412.5,104.5 416.5,144.5 416.5,144.5 397.5,243.5 397.5,243.5 397.5,243.5 360.5,243.5 360.5,243.5 360.5,243.5 378.5,152.5 378.5,152.5 376.5,136.5 366.5,132.5 356.5,132.5 346.5,132.5 333.5,135.5 326.5,150.5 321.5,160.5 321.5,172.5 318.5,183.5 314.5,203.5 311.5,223.5 307.5,244.5 307.5,244.5 270.5,244.5 270.5,244.5 269.5,243.5 269.5,242.5 269.5,241.5 269.5,241.5 286.5,152.5 286.5,152.5 286.5,136.5 275.5,132.5 265.5,132.5 252.5,132.5 236.5,139.5 232.5,158.5 226.5,185.5 221.5,215.5 214.5,244.5 214.5,244.5 179.5,244.5 179.5,244.5 179.5,244.5 179.5,235.5 179.5,235.5 182.5,220.5 185.5,204.5 188.5,189.5 195.5,125.5 225.5,96.5 271.5,96.5 286.5,96.5 295.5,94.5 314.5,115.5 zM 571.5,155.5 C571.5,178.5 558.5,228.5 556.5,244.5 556.5,244.5 521.5,244.5 521.5,244.5 520.5,243.5 520.5,244.5 520.5,241.5 520.5,239.5 521.5,235.5 521.5,231.5 506.5,243.5 490.5,247.5 476.5,247.5 457.5,247.5 436.5,239.5 424.5,212.5 423.5,208.5 421.5,202.5 421.5,200.5 421.5,200.5 421.5,173.5 421.5,173.5 435.5,120.5 471.5,96.5 510.5,96.5 548.5,96.5 571.5,118.5 571.5,155.5 zM 667.5,96.5 C666.5,104.5 663.5,112.5 662.5,120.5 661.5,122.5 661.5,127.5 659.5,130.5 641.5,126.5 618.5,149.5 618.5,166.5 618.5,169.5 617.5,173.5 616.5,176.5 612.5,197.5 608.5,221.5 602.5,244.5 602.5,244.5 567.5,244.5 567.5,244.5 567.5,244.5 567.5,234.5 567.5,234.5 580.5,186.5 575.5,106.5 646.5,96.5 646.5,96.5 667.5,96.5 667.5,96.5 zM 532.5,163.5 C532.5,184.5 514.5,211.5 488.5,211.5 469.5,211.5 460.5,197.5 460.5,180.5 460.5,158.5 477.5,132.5 504.5,132.5 524.5,132.5 532.5,148.5 532.5,163.5 zM 357.5,263.5 C393.5,272.5 401.5,299.5 401.5,322.5 401.5,365.5 364.5,415.5 316.5,415.5 304.5,415.5 290.5,413.5 278.5,400.5 278.5,400.5 262.5,476.5 262.5,476.5 262.5,476.5 226.5,476.5 226.5,476.5 226.5,476.5 226.5,464.5 226.5,464.5 229.5,448.5 233.5,432.5 235.5,416.5 238.5,405.5 240.5,393.5 242.5,381.5 244.5,373.5 246.5,364.5 247.5,355.5 248.5,352.5 249.5,348.5 249.5,344.5 248.5,315.5 288.5,265.5 322.5,263.5 328.5,263.5 337.5,263.5 339.5,263.5 342.5,263.5 351.5,261.5 357.5,263.5 zM 559.5,324.5 C559.5,324.5 542.5,412.5 542.5,412.5 542.5,412.5 508.5,412.5 508.5,412.5 508.5,412.5 507.5,412.5 507.5,410.5 507.5,407.5 508.5,404.5 508.5,400.5 492.5,411.5 480.5,415.5 464.5,415.5 443.5,415.5 427.5,410.5 412.5,382.5 410.5,378.5 408.5,370.5 408.5,368.5 408.5,368.5 408.5,342.5 408.5,342.5 423.5,288.5 457.5,264.5 498.5,264.5 528.5,264.5 554.5,273.5 559.5,324.5 zM 617.5,268.5 C617.5,268.5 601.5,356.5 601.5,356.5 600.5,373.5 612.5,376.5 621.5,376.5 650.5,376.5 654.5,344.5 657.5,325.5 661.5,307.5 665.5,288.5 668.5,268.5 668.5,268.5 705.5,268.5 705.5,268.5 705.5,268.5 705.5,270.5 705.5,270.5 703.5,281.5 700.5,292.5 698.5,303.5 690.5,342.5 684.5,384.5 674.5,424.5 671.5,436.5 656.5,458.5 641.5,466.5 629.5,472.5 615.5,476.5 604.5,476.5 589.5,476.5 596.5,477.5 575.5,469.5 568.5,467.5 553.5,449.5 553.5,442.5 553.5,442.5 553.5,426.5 553.5,426.5 553.5,426.5 590.5,426.5 590.5,426.5 592.5,439.5 600.5,441.5 610.5,441.5 621.5,441.5 636.5,434.5 639.5,416.5 639.5,414.5 642.5,410.5 642.5,408.5 642.5,408.5 642.5,404.5 642.5,404.5 642.5,404.5 642.5,403.5 640.5,403.5 633.5,403.5 627.5,411.5 609.5,411.5 585.5,411.5 563.5,399.5 563.5,364.5 563.5,364.5 580.5,268.5 580.5,268.5 580.5,268.5 617.5,268.5 617.5,268.5 zM 362.5,328.5 C362.5,349.5 345.5,378.5 317.5,378.5 305.5,378.5 290.5,366.5 290.5,356.5 290.5,356.5 290.5,337.5 290.5,337.5 298.5,311.5 315.5,299.5 333.5,299.5 352.5,299.5 362.5,313.5 362.5,328.5 zM 519.5,330.5 C519.5,352.5 501.5,379.5 475.5,379.5 457.5,379.5 447.5,365.5 447.5,349.5 447.5,326.5 464.5,300.5 491.5,300.5 512.5,300.5 519.5,316.5 519.5,330.5 z"; }
        }

        /// <summary>
        /// Gets the admin functions offered by this provider.
        /// </summary>
        public EftposAdminFunction[] AdminFunctions { get; }

        /// <summary>
        /// Process authorization.
        /// </summary>
        /// <param name="amount">The amount to charge (Purchase amount).</param>
        /// <param name="cash">The additional cash out amount.</param>
        public void Process(decimal amount, decimal cash)
        {
            _raiseAccepted = true;
            _acceptedCheck = null;
            // Shown before any request is sent, so the operator sees PROCESSING even if the
            // library call blocks.
            this.DisplayAsync?.Invoke(new PromptParameters()
            {
                Message = "PROCESSING",
            });

            // A purchase starts with the manual accept/decline choice off, so a terminal error
            // shows plain ERROR. The last result is marked unsuccessful until any response
            // arrives, which keeps CheckLastTransactionResultRequired true in the meantime.
            SetTransactionCanAcceptDecline(false);
            SetLastTransactionResult(false);

            // Started before sending so a terminal that never answers leads to the timeout dialog
            // after one minute.
            CreateTimeoutTimer();

            // Stored for OnAccepted, which adds them together when reporting to a last-transaction
            // check.
            LocalSettings.Update(v =>
            {
                v.SmartPaySettings.CurrentTransactionAmount = amount;
                v.SmartPaySettings.CurrentTransactionCashAmount = cash;
            });

            // Amounts go to the library in cents. For example, 12.50 plus 20 cash calls
            // PurchasePlusCash(1250, 2000), and 0 plus 20 calls CashAdvance(2000). When cash is 0,
            // Purchase is called with the amount, even if that amount is also 0.
            if (amount > 0 && cash > 0)
            {
                // The uint cast truncates fractions of a cent (12.345 becomes 1234) and throws
                // OverflowException for negative amounts.
                _provider.PurchasePlusCash((uint)(amount * 100), (uint)(cash * 100));
            }
            else if (cash > 0)
            {
                _provider.CashAdvance((uint)(cash * 100));
            }
            else
            {
                _provider.Purchase((uint)(amount * 100));
            }
        }

        /// <summary>
        /// Persisted flag: Process sets it false and every provider response sets it true.
        /// </summary>
        private void SetLastTransactionResult(bool value)
        {
            LocalSettings.Update(v => v.SmartPaySettings.LastTransactionSuccessful = value);
        }
        private bool GetLastTransactionResult()
        {
            return LocalSettings.Values.SmartPaySettings.LastTransactionSuccessful;
        }

        /// <summary>
        /// Chooses in provider_OnResponse whether a failed Result offers the accept/decline dialog
        /// or a plain ERROR message.
        /// </summary>
        private void SetTransactionCanAcceptDecline(bool value)
        {
            LocalSettings.Update(v => v.SmartPaySettings.TransactionCanAcceptDecline = value);
        }

        private bool GetTransactionCanAcceptDecline()
        {
            return LocalSettings.Values.SmartPaySettings.TransactionCanAcceptDecline;
        }

        /// <summary>
        /// Like the other admin functions, this starts no timeout timer, so only a provider
        /// response replaces the PROCESSING prompt.
        /// </summary>
        private void ReprintLastReceipt()
        {
            SetTransactionCanAcceptDecline(false);
            DisplayProcessing(() =>
            {
                // The request is built by name and sent asynchronously; its reply arrives through
                // provider_OnResponse like a sale reply.
                _provider.ProcessRequestAsync(_provider.CreateRequest("Terminal.ReprintReceipt"));
            });
        }

        private void LogOn()
        {
            SetTransactionCanAcceptDecline(false);
            DisplayProcessing(() =>
            {
                _provider.Logon();
            });
        }

        private void SettlementInquiry()
        {
            SetTransactionCanAcceptDecline(false);
            DisplayProcessing(() =>
            {
                _provider.ProcessRequestAsync(_provider.CreateRequest("Acquirer.Settlement.Inquiry"));
            });
        }
        private void SettlementCutover()
        {
            SetTransactionCanAcceptDecline(false);
            DisplayProcessing(() =>
            {
                _provider.ProcessRequestAsync(_provider.CreateRequest("Acquirer.Settlement.Cutover"));
            });
        }

        /// <summary>
        /// The prompt is raised before the optional action runs, so a null action just shows
        /// PROCESSING.
        /// </summary>
        private void DisplayProcessing(Action action = null)
        {
            this.DisplayAsync?.Invoke(new PromptParameters()
            {
                Message = "PROCESSING",
            });

            action?.Invoke();
        }

        /// <summary>
        /// Sets the zenbenia button state.
        /// </summary>
        /// <param name="button">The button to send to zenbenia.</param>
        public void SendButton(DisplayButtons button)
        {
        }

        /// <summary>
        /// Set a provider setting.
        /// </summary>
        /// <param name="name">The name of the setting.</param>
        /// <param name="setting">The value of the setting.</param>
        public void SetSetting(string name, object setting)
        {
            // Server/Port minimum requirements for SmartPay
            switch (name.ToLower())
            {
                // The name is lowercased first, so "Server" and "SERVER" both match; a null name
                // cannot be lowercased and throws.
                case "server":
                    // Any non-string value, such as a boxed int, throws instead of being
                    // converted.
                    _server = setting as string
                        ?? throw new Exception("Server setting must be a string.");
                    break;
                case "port":
                    // Only a boxed int is accepted: 8080 sets the port, while the string "8080" or
                    // a long gives null and throws.
                    _port = (setting as int?)
                        ?? throw new Exception("Port setting must be an integer.");
                    break;
                default:
                    // Other settings are ignored
                    break;
            }
        }

        /// <summary>
        /// Start/activate the eftpos client provider.
        /// </summary>
        public void Start()
        {
            // Calling Start again has no effect; new server or port values need Stop then Start,
            // as Restart does.
            if (_provider != null)
                return;

            // Requires Start before Process, ProcessRefund or any admin function, since those use
            // _provider directly.
            _provider = new SimplePaymentProvider(_server, _port, LogEventLevel.Debug);
            _provider.OnLog += provider_OnLog;
            _provider.OnResponse += provider_OnResponse;
        }

        /// <summary>
        /// Stop/deactivate the eftpos provider client.
        /// </summary>
        public void Stop()
        {
            if (_provider == null)
                return;

            // Handlers are detached before the reference is dropped, so a late reply from the old
            // provider no longer reaches this object.
            _provider.OnLog -= provider_OnLog;
            _provider.OnResponse -= provider_OnResponse;

            _provider = null;
        }

        /// <summary>
        /// Stop and restart the client.
        /// </summary>
        private void Restart()
        {
            // Used by the retry button to get a fresh provider and connection.
            Stop();
            Start();
        }

        /// <summary>
        /// Test connection to eftpos provider.
        /// </summary>
        public void Test(Action<string> fail, Action success)
        {
            // A separate provider is used, so Test works before Start and leaves _provider and its
            // response handler untouched.
            SimplePaymentProvider provider = new SimplePaymentProvider(_server, _port, LogEventLevel.Debug);

            var request = provider.CreateRequest("Terminal.GetStatus");
            request[MessageField.StatusType] = StatusType.Terminal;
            provider.OnResponse += (s, e) =>
            {
                // The result is Ok only when the terminal status is Ready. An Ok reply with
                // another status fails with that status text, and a non-Ok reply fails with its
                // result text.
                if (e.Response[MessageField.Result] == Result.Ok)
                {
                    if (e.Response[MessageField.Status] == TerminalStatus.Ready)
                    {
                        success.Invoke();
                    }
                    else
                    {
                        fail.Invoke(e.Response[MessageField.Status]);
                    }
                }
                else
                {
                    fail.Invoke(e.Response[MessageField.ResultText]);
                }
            };

            provider.ProcessRequestAsync(request);
        }

        private void provider_OnResponse(object sender, ResponseEventArgs e)
        {
            // Any reply, including admin replies, marks the last transaction as resolved and stops
            // the watchdog.
            SetLastTransactionResult(true);
            CancelTimeoutTimer();

            if (e.Response[MessageField.Result] == Result.Ok)
            {
                if (e.Response[MessageField.TransactionResult] == TransactionResult.OkAccepted)
                {
                    OnAccepted();
                }
                else if (e.Response[MessageField.TransactionResult] == TransactionResult.OkDeclined)
                {
                    OnDeclined();
                }
                else if (e.Response[MessageField.TransactionResult] == TransactionResult.OkUnavailable)
                {
                    DisplayTempMessage("UNAVAILABLE");
                }
                else if (e.Response[MessageField.TransactionResult] == null && e.Response[MessageField.Result] != null)
                {
                    DisplayTempMessage(e.Response[MessageField.Result]);
                }
                else
                {
                    // Any other transaction result is shown as its raw value.
                    DisplayTempMessage(e.Response[MessageField.TransactionResult]);
                }
            }
            else
            {
                // A failure during a refund or a last-transaction check offers the manual
                // accept/decline choice; during a sale or admin function it only shows ERROR.
                if (GetTransactionCanAcceptDecline())
                {
                    ShowAcceptDeclineCheckDialog("TERMINAL ERROR", e.Response[MessageField.ResultText]);
                }
                else
                {
                    DisplayTempMessage("ERROR", e.Response[MessageField.ResultText]);
                }
            }
        }

        /// <summary>
        /// Displays a message temporarily. It will then clear after 3 seconds
        /// unless another message overrides it.
        /// </summary>
        /// <param name="message">The message to display.</param>
        private void DisplayTempMessage(string message, string subMessage = null)
        {
            // Each call restarts the clear timer, so a newer message always gets its full three
            // seconds.
            DisplayAsync?.Invoke(new PromptParameters()
            {
                Message = message,
                SubMessage = subMessage,
            });
            CreateClearTimer(3000);
        }

        /// <summary>
        /// Create a "clear message/display" timer. When it finishes it
        /// will clear the display in ZenbeNia.
        /// </summary>
        /// <param name="milliseconds">
        /// How long to wait before clearing the display.
        /// </param>
        private void CreateClearTimer(int milliseconds = 1000)
        {
            // Cancel and create run under one lock so two threads cannot both create a timer and
            // leave one running.
            lock (_clearTimerLock)
            {
                CancelClearTimer();

                // Period equals the due time, but the callback cancels the timer on its first
                // fire, so it acts as a one-shot.
                _clearTimer = new Timer(ClearTimerCallback, null, milliseconds, milliseconds);
            }
        }

        /// <summary>
        /// Cancel and delete any existing clear timer.
        /// </summary>
        private void CancelClearTimer()
        {
            lock (_clearTimerLock)
            {
                if (_clearTimer == null)
                    return;

                // Change(-1, -1) stops further callbacks before the timer is disposed and the
                // field cleared.
                _clearTimer.Change(-1, -1);
                _clearTimer.Dispose();
                _clearTimer = null;
            }
        }

        /// <summary>
        /// Triggered when the clear timer finishes. This then tells ZenbeNia's
        /// display to clear.
        /// </summary>
        /// <param name="state">
        /// The state of this callback (Not used).
        /// </param>
        private void ClearTimerCallback(object state)
        {
            // Cancelled first so the repeating timer does not clear the display again a second
            // later.
            CancelClearTimer();

            ClearDisplay?.Invoke(this, new EventArgs());
        }

        private void OnDeclined()
        {
            // Shows DECLINED for three seconds.
            DisplayTempMessage("DECLINED");
        }
        /// <summary>
        /// Runs from a terminal response or from the dialog's ACCEPTED button.
        /// </summary>
        private void OnAccepted()
        {
            DisplayTempMessage("ACCEPTED");

            if (_acceptedCheck != null)
            {
                // Reports the stored total: a 12.50 purchase with 20 cash passes 32.50.
                _acceptedCheck?.Invoke(LocalSettings.Values.SmartPaySettings.CurrentTransactionAmount + LocalSettings.Values.SmartPaySettings.CurrentTransactionCashAmount);
                _acceptedCheck = null;
                // Also cleared here so a later acceptance in the same flow cannot raise
                // TransactionAccepted.
                _raiseAccepted = false;
            }
            else
            {
                if (_raiseAccepted)
                {
                    TransactionAccepted?.Invoke(this, new EventArgs());
                    _raiseAccepted = false;
                }
            }
        }

        private void TimeoutTimerCallbackF(object state)
        {
            // Cancelled first because the timer repeats every minute and would otherwise show the
            // dialog again.
            CancelTimeoutTimer();

            ShowAcceptDeclineCheckDialog("TIMEOUT WAITING FOR TERMINAL", "PLEASE CHECK TERMINAL CONNECTION");
        }

        /// <summary>
        /// DECLINED and ACCEPTED run the same handlers as a terminal reply. RETRY asks the terminal
        /// for the real outcome, which then arrives through provider_OnResponse.
        /// </summary>
        private void ShowAcceptDeclineCheckDialog(string message, string submessage)
        {
            DisplayAsync?.Invoke(new PromptParameters()
            {
                Message = message,
                SubMessage = submessage,

                Button1 = "DECLINED",
                Button1CallBack = () => OnDeclined(),

                Button2 = "ACCEPTED",
                Button2CallBack = () => OnAccepted(),

                Button3 = "RETRY / CHECK LAST TRANSACTION",
                Button3CallBack = () =>
                {
                    DisplayProcessing(() =>
                    {
                        // The provider is rebuilt first so the query goes through the newly
                        // subscribed instance, and the watchdog is re-armed to cover that query.
                        Restart();
                        CreateTimeoutTimer();
                        _provider.GetTransactionResult();
                    });
                },
            });
        }

        private void CreateTimeoutTimer()
        {
            lock (_timeoutTimerLock)
            {
                CancelTimeoutTimer();

                // Due time and period are both 60,000 ms, replacing any watchdog already running.
                _timeoutTimer = new Timer(TimeoutTimerCallbackF, null, 1000 * 60, 1000 * 60);
            }
        }

        private void CancelTimeoutTimer()
        {
            lock (_timeoutTimerLock)
            {
                // Calling with no timer does nothing, so responses and timeouts can both cancel
                // without checking first.
                if (_timeoutTimer == null)
                    return;

                _timeoutTimer.Change(-1, -1);
                _timeoutTimer.Dispose();
                _timeoutTimer = null;
            }
        }

        /// <summary>
        /// Triggered when the Smart Pay client logs. Used for debugging.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void provider_OnLog(object sender, LogEventArgs e)
        {
        }

        /// <summary>
        /// Processes a refund.
        /// </summary>
        /// <param name="amount"></param>
        public void ProcessRefund(decimal amount)
        {
            // Unlike Process, this leaves the stored amounts, the last-result flag and the
            // watchdog unchanged.
            _raiseAccepted = true;
            _acceptedCheck = null;

            // Turned on so a terminal error during a refund offers the manual accept/decline
            // dialog.
            SetTransactionCanAcceptDecline(true);
            this.DisplayAsync?.Invoke(new PromptParameters()
            {
                Message = "PROCESSING",
            });

            // Sent in cents, for example 9.99 becomes 999.
            _provider.Refund((uint)(amount * 100));
        }

        public bool CheckLastTransactionResultRequired
        {
            // True after Process has started a transaction and no provider response has yet been
            // recorded.
            get { return !GetLastTransactionResult(); }
        }

        public void CheckLastTransactionResult(Action<decimal> accepted, Action<decimal> manual)
        {
            // The accepted callback receives the stored purchase plus cash once the terminal
            // reports an accepted result.
            _acceptedCheck = accepted;

            this.DisplayAsync?.Invoke(new PromptParameters()
            {
                Message = "CHECKING TRANSACTION",
            });

            // Turned on so a failed query offers the manual choice; no watchdog is started for
            // this request.
            SetTransactionCanAcceptDecline(true);
            _provider.GetTransactionResult();
        }
    }
}
