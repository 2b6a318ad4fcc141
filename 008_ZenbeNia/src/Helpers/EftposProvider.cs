using System;
using ZenbeNia.Eftpos;
using ZenbeNia.Eftpos.DPS;
using ZenbeNia.Eftpos.ENZ;
using ZenbeNia.Eftpos.SmartPay;
using ZenbeNia.Legacy.BusinessLogic.Logging;
using ZenbeNia.Legacy.BusinessLogic.Settings;

namespace ZenbeNia.Helpers
{
    /// <summary>
    /// The integrated terminal chosen in hardware setup (Settings.EftposProvider names it), or none: then eftpos is
    /// manual, staff key the amount into the terminal themselves and the payment is taken as keyed, or, with
    /// NonIntegratedEftposAcceptDecline, as staff accept or decline it. The terminal's display events are passed
    /// on to the EftposDisplay.
    /// </summary>
    public static class EftposProvider
    {
        private static Func<int> _increaseTransactionId;
        private static IEftposProvider _provider;
        private static Action _accepted, _declined;

        public static event EventHandler ClearDisplay;
        public static event DisplayHandler Display;
        public static event DisplayAsyncHandler DisplayAsync;
        public static event DisplayAsyncHandler UpdateButtonsAsync;

        /// <summary>Set when a transaction starts, so the display opens.</summary>
        public static event EventHandler TransactionStarted;

        public static bool IsManual => _provider == null;
        public static bool IsAvailable => _provider == null || _provider.IsAvailable;
        public static bool CanAutoAcceptEftpos => _provider != null && _provider.IsAvailable;
        public static bool AllowsRefund => _provider != null && _provider.AllowsRefund;
        public static bool AllowsCashoutWithoutPurchase => _provider != null && _provider.AllowsCashoutWithoutPurchase;
        public static bool CheckLastTransactionResult => _provider != null && _provider.CheckLastTransactionResultRequired;
        public static EftposAdminFunction[] AdminFunctions => _provider?.AdminFunctions;
        public static string AdminFunctionsLogo => _provider?.AdminFunctionsLogo;
        public static string Name => _provider?.Name;
        public static string UnavailableMessage => _provider?.UnavailableMessage;

        public static void Load(Func<int> increaseTransactionId)
        {
            _increaseTransactionId = increaseTransactionId;
            Reload();
        }

        /// <summary>Stops the running terminal and starts the one the settings now name.</summary>
        public static void Reload()
        {
            if (_provider != null)
            {
                _provider.Stop();
                _provider.ClearDisplay -= OnClearDisplay;
                _provider.Display -= OnDisplay;
                _provider.DisplayAsync -= OnDisplayAsync;
                _provider.UpdateButtonsAsync -= OnUpdateButtonsAsync;
                _provider.TransactionAccepted -= OnAccepted;
                _provider.TransactionDeclined -= OnDeclined;
                _provider.PrintReceipt -= OnPrintReceipt;
                _provider = null;
            }

            var settings = Properties.Settings.Default;
            switch (settings.EftposProvider)
            {
                case "Windcave DPS":
                    _provider = new DpsEftpos();
                    _provider.SetSetting("server", settings.EftposDPS_Server);
                    _provider.SetSetting("port", settings.EftposDPS_Port);
                    break;
                case "Smartpay":
                    _provider = new SmartPayEftpos();
                    _provider.SetSetting("server", LocalSettings.Values.SmartPaySettings.TerminalIp ?? string.Empty);
                    _provider.SetSetting("port", LocalSettings.Values.SmartPaySettings.TerminalPort);
                    break;
                case "New Zealand EFTPOS Provider":
                    _provider = new EftposNewZealand(_increaseTransactionId);
                    _provider.SetSetting("server", settings.EnzIP);
                    _provider.SetSetting("port", settings.EnzPort);
                    break;
                case "Verifone/VXLink version 1.81.27":
                case "Verifone/VXLink version 1.81.27 (Serial)":
                    _provider = new VerifoneVXLinkSerial();
                    _provider.SetSetting("serial", settings.EftposProvider.EndsWith("(Serial)"));
                    break;
                default:
                    return;
            }

            _provider.ClearDisplay += OnClearDisplay;
            _provider.Display += OnDisplay;
            _provider.DisplayAsync += OnDisplayAsync;
            _provider.UpdateButtonsAsync += OnUpdateButtonsAsync;
            _provider.TransactionAccepted += OnAccepted;
            _provider.TransactionDeclined += OnDeclined;
            _provider.PrintReceipt += OnPrintReceipt;
            try
            {
                _provider.Start();
            }
            catch (Exception ex)
            {
                Log.Exception("Eftpos start", ex);
            }
        }

        /// <summary>A zero amount with cash is a cash-out without purchase.</summary>
        public static void StartTransaction(decimal amount, decimal cash, Action accepted, Action declined)
        {
            if (Begin(accepted, declined))
                _provider.Process(amount, cash);
        }

        public static void StartRefundTransaction(decimal amount, Action accepted, Action declined)
        {
            if (Begin(accepted, declined))
                _provider.ProcessRefund(amount);
        }

        public static void CheckLastTransaction(Action<decimal> accepted, Action<decimal> manual) =>
            _provider.CheckLastTransactionResult(accepted, manual);

        public static void SendButton(DisplayButtons button) => _provider?.SendButton(button);

        /// <summary>False when eftpos is manual: then the result is already taken, or asked of staff.</summary>
        private static bool Begin(Action accepted, Action declined)
        {
            _accepted = accepted;
            _declined = declined;
            if (_provider == null)
            {
                if (LocalSettings.Values.NonIntegratedEftposAcceptDecline)
                    ConfirmMessageBox.ShowAsync("EFTPOS", "Was the EFTPOS transaction accepted?", "Accepted", () => Finish(accepted), () => Finish(declined), "Declined");
                else
                    Finish(accepted);
                return false;
            }
            TransactionStarted?.Invoke(null, EventArgs.Empty);
            return true;
        }

        private static void OnAccepted(object sender, EventArgs e) => Finish(_accepted);

        private static void OnDeclined(object sender, EventArgs e) => Finish(_declined);

        private static void Finish(Action result)
        {
            _accepted = _declined = null;
            ClearDisplay?.Invoke(null, EventArgs.Empty);
            result?.Invoke();
        }

        private static void OnClearDisplay(object sender, EventArgs e) => ClearDisplay?.Invoke(sender, e);
        private static void OnDisplay(string line1, string line2, DisplayButtons buttons) => Display?.Invoke(line1, line2, buttons);
        private static void OnDisplayAsync(PromptParameters parameters) => DisplayAsync?.Invoke(parameters);
        private static void OnUpdateButtonsAsync(PromptParameters parameters) => UpdateButtonsAsync?.Invoke(parameters);
        private static void OnPrintReceipt(string receipt) => EftposPrinting.Print(receipt);
    }
}
