/*
 * Lists the current sale's payments and lets the user remove one after a permission check and a
 * confirmation. Each PaymentViewModel gets PaymentClicked as its tap callback. Removal goes
 * through the sale manager, the list is then rebuilt from the sale's payments, and the screen
 * closes once none remain.
 */
using ZenbeNia.Public.AppLogic.View.Sales.PaymentProcess;
using ZenbeNia.Public.AppLogic.ViewModel;
using ZenbeNia.Public.Logic;
using System.Linq;
using ZenbeNia.Public.AppLogic.SaleManager;
using ZenbeNia.Public.AppLogic.Sync;
using ZenbeNia.Public.AppLogic.UserSession;
using ZenbeNia.Public.Model;
using ZenbeNia.Public.AppLogic.Helpers;
using ZenbeNia.Public.AppLogic.Platform;
using System;
using ZenbeNia.Public.AppLogic.Hardware;

namespace ZenbeNia.Public.AppLogic.ViewController.Sales.PaymentProcess
{
    public class ViewPaymentsController : ViewControllerBase<IViewPaymentsView>
    {
        private readonly ISaleManager _saleManager;
        private readonly ISyncService _syncService;
        private readonly IEftposService _eftposService;

        public ViewPaymentsController(IViewService viewService, IMessageBox messageBox,
            ISaleManager saleManager, ISyncService syncService, IEftposService eftposService)
            : base(viewService, messageBox)
        {
            _saleManager = saleManager;
            _syncService = syncService;
            _eftposService = eftposService;
        }

        protected override void ViewLoaded()
        {
            View.Title = "Payments";
            View.Back.Clicked += (s, e) => PopViewController();

            View.Payments.Items = _saleManager.Sale.Payments.Select(p => new PaymentViewModel(_syncService, p, PaymentClicked));
        }

        private void PaymentClicked(PaymentViewModel obj)
        {
            // Taps are ignored on refunded or completed sales, when the sale manager's item check
            // is true, and when the sale has both a ConnectionId and a PaymentRequestId.
            if (_saleManager.Sale.IsRefunded 
                || _saleManager.Sale.IsCompleted()
                || _saleManager.ThereIsAnXchangeITItemInTheSale() 
                || (!string.IsNullOrEmpty(_saleManager.Sale.ConnectionId) && !string.IsNullOrEmpty(_saleManager.Sale.PaymentRequestId)))
            {
                return;
            }

            // The async callback runs only if the RemovePayment permission is granted, so both
            // dialogs are awaited inside it.
            PermissionsHelper.PermissionCheck(PointRequiredPermissions.RemovePayment, async () => {
                string paymentType = PaymentDisplay.TypeToString(obj.Model, _syncService.BusinessProfile);
                // Credit card and cash-out payments can never be removed here, and Eftpos payments
                // only while the current Eftpos service is manual.
                if (obj.Model.Type == PaymentType.CreditCard || obj.Model.Type == PaymentType.CashOut || (obj.Model.Type == PaymentType.Eftpos && !_eftposService.CurrentIsManual))
                {
                    await MessageBox.ShowMessage("Error", $"Cannot remove {paymentType} payment.");
                    return;
                }

                // Button1 is the Cancel choice, so any other result, including a dismissal,
                // removes the payment.
                if (await MessageBox.ShowQuestion($"Remove {paymentType} Payment", $"Are you sure you want to remove this payment of {Finance.Format(obj.Model.Amount)}?", "Cancel", "Remove Payment", null, MessageBoxButtonStyle.Destructive) != MessageBoxButton.Button1)
                {
                    _saleManager.RemovePayment(obj.Model);

                    // ToList builds the list once after removal so its count can decide whether to
                    // pop the screen.
                    var payments = _saleManager.Sale.Payments.Select(p => new PaymentViewModel(_syncService, p, PaymentClicked)).ToList();
                    View.Payments.Items = payments;

                    if (payments.Count == 0)
                    {
                        PopViewController();
                    }
                }
            });
        }
    }
}
