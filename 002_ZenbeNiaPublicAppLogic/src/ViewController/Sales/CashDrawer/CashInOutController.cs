/*
 * Records cash moving into or out of the drawer outside a sale. The screen offers petty cash out
 * and petty cash in, plus EFTPOS cash out when the EFTPOS service and the business profile both
 * allow it. The Accept button's label and enabled state follow the chosen method and amount.
 * Accept checks the input again, applies the cash rounding rule, then hands off to one handler per
 * method; each handler opens the drawer, gets the operator to confirm, records a CashWithdrawal
 * through sync and the drawer balancer, prints a receipt and closes the screen. The chosen method
 * is saved on close and restored on the next load.
 */
using System;
using System.Threading.Tasks;
using ZenbeNia.Public.AppLogic.Controls;
using ZenbeNia.Public.AppLogic.Hardware;
using ZenbeNia.Public.AppLogic.Hardware.CashDrawer;
using ZenbeNia.Public.AppLogic.Hardware.Printing;
using ZenbeNia.Public.AppLogic.Platform;
using ZenbeNia.Public.AppLogic.Sync;
using ZenbeNia.Public.AppLogic.View.Sales.CashDrawer;
using ZenbeNia.Public.AppLogic.CashDrawerBalance;
using ZenbeNia.Public.AppLogic.Settings;
using ZenbeNia.Public.AppLogic.UserSession;
using ZenbeNia.Public.Logic;
using ZenbeNia.Public.Model;
using ZenbeNia.Public.Model.CashDrawer;
using CashWithdrawal = ZenbeNia.Public.Model.CashDrawer.CashWithdrawal;
using CashWidthDrawalType = ZenbeNia.Public.Model.CashDrawer.CashWidthDrawalType;

#nullable enable

namespace ZenbeNia.Public.AppLogic.ViewController.Sales.CashDrawer
{
    public class CashInOutController : ViewControllerBase<ICashInOutView>
    {
        /// <summary>
        /// These strings are the picker items and the switch labels in Accept, and the saved
        /// setting holds one of them, so changing one affects all three uses.
        /// </summary>
        private const string PettyCashOut = "Petty Cash Out";
        private const string PettyCashIn = "Petty Cash In";
        private const string EftposCashOut = "EFTPOS Cash Out";
        /// <summary>
        /// Settings key under which PopViewController stores the last method and LoadLastMethod
        /// reads it back.
        /// </summary>
        private const string LastMethodSettingKey = "LastCashInOutMethod";

        private readonly IEftposService _eftposService;
        private readonly ICashDrawerBalancer _cashDrawerBalancer;
        private readonly ICashDrawerManager _cashDrawer;
        private readonly ISyncService _syncService;
        private readonly ISystemSettings _systemSettings;
        private readonly IUserSession _userSession;
        private readonly ISettings _settings;
        private readonly IPrinterManager _printerManager;

        private CurrencyInput? _priceCurrencyInput;

        public CashInOutController(
            IViewService viewService,
            IMessageBox messageBox,
            IEftposService eftposService,
            ICashDrawerBalancer cashDrawerBalancer,
            ICashDrawerManager cashDrawer,
            ISyncService syncService,
            ISystemSettings systemSettings,
            IUserSession userSession,
            ISettings settings,
            IPrinterManager printerManager)
            : base(viewService, messageBox)
        {
            _eftposService = eftposService;
            _cashDrawerBalancer = cashDrawerBalancer;
            _cashDrawer = cashDrawer;
            _syncService = syncService;
            _systemSettings = systemSettings;
            _userSession = userSession;
            _settings = settings;
            _printerManager = printerManager;
        }

        protected override void ViewLoaded()
        {
            View.Title = "Cash In/Out";
            View.Cancel.Clicked += (s, e) => PopViewController();

            // EFTPOS cash out is offered only when all five conditions hold: the terminal allows
            // cash out, including cash out without a purchase, and the profile has the EFTPOS,
            // cash and EFTPOS no-sale payment methods.
            if (_eftposService.AllowsCashOut &&
                _eftposService.AllowsCashOutWithoutPurchase &&
                _syncService.BusinessProfile.HasPaymentMethod(PaymentMethods.Eftpos) &&
                _syncService.BusinessProfile.HasPaymentMethod(PaymentMethods.Cash) &&
                _syncService.BusinessProfile.HasPaymentMethod(PaymentMethods.EftposCashNoSale))
            {
                View.Method.Items = new[] {PettyCashOut, PettyCashIn, EftposCashOut};
            }
            else
            {
                View.Method.Items = new[] { PettyCashOut, PettyCashIn };
            }

            View.Method.Text = "Type";
            View.Method.SelectedItemChanged += (s, e) => UpdateAccepted();
            // Runs after the items are set, so the stored name can match one of them.
            LoadLastMethod();

            View.Amount.Label = "Amount";
            View.Amount.Hint = "0.00";
            View.Amount.KeyboardType = TextBoxKeyboard.Decimal;
            View.Amount.Changed += (s, e) => UpdateAccepted();

            View.Notes.Label = "Notes";
            View.Notes.Hint = "Enter notes";

            View.Accept.Clicked += async (s, e) => await Accept();
            // Sets the first label and leaves Accept disabled until a valid amount is typed.
            UpdateAccepted();

            _priceCurrencyInput = CurrencyInput.AttachIfEnabled(View.Amount);
        }

        private void LoadLastMethod()
        {
            // Any failure reading or applying the stored method is swallowed, so the screen still
            // loads.
            try
            {
                View.Method.SelectedItem = _settings.GetString(LastMethodSettingKey);
            }
            catch (Exception)
            {
                // Ignore
            }
        }

        private void UpdateAccepted()
        {
            if (View.Method.SelectedItem == null)
            {
                View.Accept.Text = "Accept";
            }
            else
            {
                var isDeposit = View.Method.SelectedItem.ToString() == PettyCashIn;
                View.Accept.Text = isDeposit ? "Deposit" : "Withdraw";
            }

            // Valid amounts lie strictly between 0 and 99999. For example, 0, -5, 99999 or text
            // such as "abc" disable Accept, while 99998.99 enables it once a method is chosen.
            if (!decimal.TryParse(View.Amount.Text, out var amount) || amount <= 0 || amount >= 99999)
            {
                View.Accept.Enabled = false;
                return;
            }

            View.Accept.Enabled = View.Method.SelectedItem != null;
        }

        private async Task Accept()
        {
            // Repeats the UpdateAccepted checks, so the handlers can rely on a selected method and
            // a positive amount below 99999.
            if (View.Method.SelectedItem == null ||
                !decimal.TryParse(View.Amount.Text, out var amount) ||
                amount <= 0 || amount >= 99999)
            {
                return;
            }

            // RoundingCheck shows its own error, so a false result just stops here.
            if (!RoundingCheck(amount))
            {
                return;
            }

            switch (View.Method.SelectedItem.ToString())
            {
                case PettyCashIn:
                    await HandlePettyCashIn(amount);
                    break;

                case PettyCashOut:
                    await HandlePettyCashOut(amount);
                    break;

                case EftposCashOut:
                    // Not awaited: the EFTPOS flow finishes later, through the purchase callback.
                    HandleCashOut(amount);
                    break;
            }
        }

        private async Task HandlePettyCashIn(decimal amount)
        {
            var notes = View.Notes.Text;
            // Petty cash in and petty cash out both require notes; EFTPOS cash out does not.
            if (string.IsNullOrEmpty(notes))
            {
                await MessageBox.ShowMessage("Error", "Please enter notes for petty cash in.");
                return;
            }

            _cashDrawer.OpenSelectedIfSupported();
            var response = await MessageBox.ShowQuestion(PettyCashIn, $"Please deposit {Finance.Format(amount)} into the cash drawer.", "Cancel", "Done");
            // A response of 0 ends the flow with nothing recorded or printed, even though the
            // drawer may already have been opened.
            if (response == 0)
            {
                return;
            }

            // A deposit is stored as a negative withdrawal. Depositing 20.00 records an Amount of
            // -20.00 and prints -20.00, and it goes through the same withdrawal path as cash out.
            ProcessWithdrawal(CreateCashWithdrawal(amount * -1, CashWidthDrawalType.Petty));
            PrintReceipt(amount * -1, CashWidthDrawalType.Petty, notes);
        }

        private async Task HandlePettyCashOut(decimal amount)
        {
            var notes = View.Notes.Text;
            if (string.IsNullOrEmpty(notes))
            {
                await MessageBox.ShowMessage("Error", "Please enter notes for petty cash out.");
                return;
            }

            // A withdrawal may not exceed the cash the balancer expects in the drawer. With 50.00
            // expected, 50.00 is allowed and 50.01 is refused.
            if (amount > _cashDrawerBalancer.ExpectedCash)
            {
                await MessageBox.ShowMessage("Error", "Amount cannot be greater than cash drawer balance.");
                return;
            }

            _cashDrawer.OpenSelectedIfSupported();
            var response = await MessageBox.ShowQuestion(PettyCashOut, $"Please withdraw {Finance.Format(amount)} from the cash drawer.", "Cancel", "Done");
            if (response == 0)
            {
                return;
            }

            ProcessWithdrawal(CreateCashWithdrawal(amount, CashWidthDrawalType.Petty));
            PrintReceipt(amount, CashWidthDrawalType.Petty, notes);
        }

        private void HandleCashOut(decimal amount)
        {
            var notes = View.Notes.Text;

            if (amount > _cashDrawerBalancer.ExpectedCash)
            {
                MessageBox.ShowMessage("Error", "Amount cannot be greater than cash drawer balance.");
                return;
            }

            // Created before the terminal call, so its Date and Notes reflect the moment Accept
            // was pressed, not the moment the payment completed.
            var withdrawal = CreateCashWithdrawal(amount, CashWidthDrawalType.Eftpos);
            // Sends a purchase of zero with the amount as cash out. The callback's argument is
            // ignored; only when the callback is invoked does the drawer open, the operator see
            // the instruction, and the withdrawal get recorded and printed, all on the UI thread.
            _eftposService.Purchase(0, amount, a =>
            {
                UpdateUi(async () =>
                {
                    _cashDrawer.OpenSelectedIfSupported();
                    await MessageBox.ShowMessage(EftposCashOut, $"Please give customer {Finance.Format(amount)} from the cash drawer.");
                    ProcessWithdrawal(withdrawal);
                    PrintReceipt(amount, CashWidthDrawalType.Eftpos, notes);
                });
            }, false);
        }

        private bool RoundingCheck(decimal amount)
        {
            // Applies only when the profile has the round-to-0.05 cash method; otherwise any
            // amount passes.
            if (!_syncService.BusinessProfile.HasPaymentMethod(PaymentMethods.CashRoundTo05))
            {
                return true;
            }

            // Works on the decimal's text, whose trailing zeros depend on how the text was parsed.
            // For example, 12.3 gives "3" and passes, 12.30 gives "30" and passes, 12.35 gives
            // "35" and fails, and 12.345 has three digits and fails. An amount with no decimal
            // point passes.
            string amountString = amount.ToString();
            if (amountString.IndexOf(".", StringComparison.Ordinal) != -1)
            {
                string amountDecimalString = amount.ToString().Substring(amountString.IndexOf(".", StringComparison.Ordinal) + 1, amount.ToString().Length - amountString.IndexOf(".", StringComparison.Ordinal) - 1);
                if (amountDecimalString.Length > 2)
                {
                    MessageBox.ShowMessage("Error", "Amount cannot have more than two significant figures.");
                    return false;
                }

                if (amountDecimalString.Length == 2 && !amountDecimalString.EndsWith("0"))
                {
                    MessageBox.ShowMessage("Error", "Amount must be a multiple of .10");
                    return false;
                }
            }

            return true;
        }

        private void PrintReceipt(decimal amount, CashWidthDrawalType type, string? notes = null)
        {
            var receiptPrinter = _printerManager.GetPrinterOrNone(TargetPrinter.Receipt);
            // The staff member is passed as null when there is no current session.
            receiptPrinter.PrintCashInOutReceipt(TargetPrinter.Receipt, amount, _userSession.CurrentSession?.ToStaff(), type, notes);
        }

        /// <summary>
        /// Syncs first, then updates the local balance, then closes the screen on the UI thread;
        /// each method that completes ends here.
        /// </summary>
        private void ProcessWithdrawal(CashWithdrawal withdrawal)
        {
            _syncService.SyncItem(withdrawal);
            _cashDrawerBalancer.AddWithdrawal(withdrawal);

            UpdateUi(PopViewController);
        }

        /// <summary>
        /// Saves the method on every close, including Cancel, so the next visit starts with it.
        /// </summary>
        protected override void PopViewController()
        {
            if (View.Method.SelectedItem != null)
            {
                _settings.Save(LastMethodSettingKey, View.Method.SelectedItem.ToString());
            }
            base.PopViewController();
        }

        /// <summary>
        /// Needs a current user session for the staff id. Notes are read from the view at creation
        /// time.
        /// </summary>
        private CashWithdrawal CreateCashWithdrawal(decimal amount, CashWidthDrawalType type)
        {
            var withdrawal = new CashWithdrawal
            {
                Amount = amount,
                Date = DateTime.UtcNow,
                Notes = View.Notes.Text,
                PointId = _systemSettings.DeviceId,
                StaffId = _userSession.CurrentSession!.GetStaffId(),
                WithdrawalType = type,
            };

            return withdrawal;
        }
    }
}
