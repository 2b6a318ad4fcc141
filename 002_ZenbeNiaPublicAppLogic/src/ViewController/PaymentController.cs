/*
 * Collects one payment amount for the current sale. Each time the view shows, the amount is reset
 * to what remains to be paid, and edits enable the cash and EFTPOS choices only for a positive
 * amount. Choosing either one closes the view and adds a payment of that type to the sale
 * manager's sale, and Cancel closes without adding anything. The business profile's colour is also
 * exposed as an RGB triple.
 */
using ZenbeNia.Public.AppLogic.SaleManager;
using ZenbeNia.Public.AppLogic.Sync;
using ZenbeNia.Public.AppLogic.View;
using ZenbeNia.Public.Logic;
using ZenbeNia.Public.Model;
using System;

namespace ZenbeNia.Public.AppLogic.ViewController
{
    /// <summary>
    /// Payment controller.  The is another instance view
    /// </summary>
    public class PaymentController : ViewControllerBase<IPaymentView>
    {
        private readonly ISyncService _syncService;
        private readonly ISaleManager _saleManager;

        /// <summary>
        /// Initializes a new instance of the <see cref="T:ZenbeNia.Public.AppLogic.ViewController.PaymentController"/> class.
        /// </summary>
        /// <param name="syncService">Sync service</param>
        /// <param name="saleManager">Sale manager</param>
        public PaymentController(ISyncService syncService, ISaleManager saleManager)
        {
            _syncService = syncService;
            _saleManager = saleManager;
        }

        public override void ViewWillShow()
        {
            base.ViewWillShow();

            //pre-populate with the remaining amount
            View.Amount = _saleManager.Sale.RemainingAmount().FormatWithoutCurrency();
        }

        public override void ViewLoaded(object view)
        {
            base.ViewLoaded(view);

            View.AmountChanged += (s,e) => AmountChanged();

        }


        private void AmountChanged()
        {
            // An amount that does not parse gives null, and comparing null with 0 is false in C#,
            // so both buttons disable. For example, "0" or "-5" also disables them, while "12.50"
            // enables both.
            View.CashEnabled = View.Amount.ToDecimal() > 0;

            View.EftposEnabled = View.Amount.ToDecimal() > 0;
        }

        /// <summary>
        /// Cashs the selected.
        /// </summary>
        public void CashSelected()
        {
            var amount = View.Amount.ToDecimal ();
            // Only text that does not parse is rejected here, and the positive-amount rule lives
            // in the enabled state of the buttons.
            if (!amount.HasValue)
                return;

            PopViewController();

            _saleManager.AddPayment(Payment.Cash(amount.Value));
        }

        /// <summary>
        /// Eftposes the selected.
        /// </summary>
        public void EftposSelected()
        {
            var amount = View.Amount.ToDecimal ();
            if (!amount.HasValue)
                return;

            PopViewController();

            _saleManager.AddPayment(Payment.Eftpos(amount.Value, null));
        }

        /// <summary>
        /// Cancel this payment
        /// </summary>
        public void Cancel()
        {
            PopViewController();
        }

        public Tuple<int, int, int> GetBusinessColor()
        {
            // Each channel comes from a separate ColorR, ColorG or ColorB call on the same
            // profile, giving the tuple in the order red, green, blue.
            return new Tuple<int, int, int>(_syncService.BusinessProfile.ColorR(), _syncService.BusinessProfile.ColorG(), _syncService.BusinessProfile.ColorB());
        }
    }
}
