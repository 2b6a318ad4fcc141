/*
 * Stands in for a terminal that is not integrated: the operator takes the card on a separate
 * device and answers an ACCEPTED or DECLINED prompt on screen. Accepting hides the prompt and
 * calls back with the amounts, while declining only hides it, so the caller gets no callback. It
 * needs no printer or configuration and allows cash-out with or without a purchase.
 */
using System;
using ZenbeNia.Public.AppLogic.Hardware;
using ZenbeNia.Public.AppLogic.Hardware.EftposContracts;
using ZenbeNia.Public.AppLogic.Platform;
using ZenbeNia.Public.Logic;

namespace ZenbeNia.Eftpos
{
    public class ManualEftpos : EftposBase
    {
        private const string Accepted = "ACCEPTED";
        private const string Declined = "DECLINED";
        private const string CashOutAccepted = "CASH OUT ACCEPTED";
        private const string RefundAccepted = "REFUND ACCEPTED";

        public override bool AllowsCashOut => true;
        public override bool AllowsCashOutWithoutPurchase => true;

        private const string Manual = "Manual";
        public override string Name => Manual;

        private static bool NonIntegratedEftposAcceptDecline => true;

        public override bool CheckLastTransactionResultRequired => false;
        public override bool HasConfigController => false;
        public override bool RequiresPrinter => false;

        public ManualEftpos(IEftposPrompt prompt) : base(prompt)
        {
           
        }


        public override void Purchase(decimal amount, decimal cash, Action<EftposAmount> accepted)
        {
            if (!NonIntegratedEftposAcceptDecline)
            {
                accepted(new EftposAmount(amount));
                return;
            }
            
            // A zero total returns with no prompt and no callback.
            if (amount+ cash == 0)
                return;

            PromptParameters prompt = new PromptParameters
            {
                Button1 = Accepted,
                Button1CallBack = () =>
                {
                    HidePrompt();
                    // Reports the combined total with cash as the second value: amount 10 and cash
                    // 20 give 30 and 20.
                    accepted(new EftposAmount(amount + cash, cash, 0, 0, ""));
                },
                Button2 = Declined,
                Button2CallBack = HidePrompt,
            };

            // The title shows the total when both parts are positive, so 10 plus 20 shows 30. Cash
            // alone, as sent by CashOut, gets the cash-out title. If neither part is positive, the
            // prompt has no title.
            if (amount > 0 && cash > 0)
            {
                prompt.Title = $"{FinanceFormat(amount + cash)} ACCEPTED?";
            }
            else if(amount > 0)
            {
                prompt.Title = $"{FinanceFormat(amount)} ACCEPTED?";
            }
            else if (cash > 0)
            {
                prompt.Title = $"{FinanceFormat(cash)} CASH OUT ACCEPTED?";
            }
            ShowPrompt(prompt);
        }

        private static string FinanceFormat(decimal a)
        {
            return Finance.Format(a);
        }

        /// <summary>
        /// Unlike Purchase, a zero amount still shows the prompt.
        /// </summary>
        public override void Refund(decimal amount, Action accepted)
        {
            if (!NonIntegratedEftposAcceptDecline)
            {
                accepted();
                return;
            }

            PromptParameters prompt = new PromptParameters
            {
                Button1 = Accepted,
                Button1CallBack = () =>
                {
                    HidePrompt();
                    accepted();
                },
                Button2 = Declined,
                Button2CallBack = HidePrompt,
                Title = $"{FinanceFormat(amount)} REFUND ACCEPTED?"
            };
            ShowPrompt(prompt);
        }

        /// <summary>
        /// StartSales never reaches this, because CheckLastTransactionResultRequired is false.
        /// </summary>
        public override void CheckLastTransactionResult(Action<EftposAmount> accepted)
        {
            throw new NotSupportedException();
        }

        public override bool ConfigIsValid()
        {
            return true;
        }

        public override EftposConfigureController CreateConfigureController(IViewService viewService, IMessageBox messageBox)
        {
            throw new NotSupportedException();
        }
    }
}
