/*
 * Shows the result of a finished sale: the change owed, the total, an HTML receipt and an email
 * field pre-filled from the sale's customer. The view's buttons either start a new sale, which
 * stores the receipt email on the sale and completes it through the sale manager, or remove the
 * last payment and go back. Every edit of the email re-validates it to enable or disable the
 * new-sale button.
 */
using System;
using System.Linq;
using ZenbeNia.Public.AppLogic.SaleManager;
using ZenbeNia.Public.AppLogic.Sync;
using ZenbeNia.Public.AppLogic.View;
using ZenbeNia.Public.AppLogic.UserSession;
using ZenbeNia.Public.Logic;
using ZenbeNia.Public.Logic.Receipt;
using ZenbeNia.Public.Model.Auth;
using ZenbeNia.Public.Model.Time;
using ZenbeNia.Public.Model.Validation;
using ZenbeNia.Public.Model.Service;

namespace ZenbeNia.Public.AppLogic.ViewController
{
    public class SaleCompletedController : ViewControllerBase<ISaleCompletedView>
    {
        private readonly ISaleManager _saleManager;
        private readonly ILookupService _lookupService;
        private readonly ISyncService _syncService;
        private readonly IUserSession _userSession;

        public SaleCompletedController(ISaleManager saleManager, ILookupService lookupService, ISyncService syncService, IUserSession userSession)
        {
            _saleManager = saleManager;
            _lookupService = lookupService;
            _syncService = syncService;
            _userSession = userSession;
        }

		public override void ViewLoaded (object view)
		{
			base.ViewLoaded (view);

            var change = _saleManager.Sale.GetOverpaidAmount();
            // When the sale has no customer id no lookup is made, so the email field starts empty
            // and the receipt gets a null customer.
            var customer = _saleManager.Sale.CustomerId.HasValue ? _lookupService.LookupCustomer (_saleManager.Sale.CustomerId.Value) : null;

            var email = customer?.Email;
            View.Email = string.IsNullOrEmpty(email) ? string.Empty : email;
            View.EmailChanged += (s, e) => EmailChanged ();
            // Change is only passed when the sale is overpaid: paying 50 on a 42 total gives 8,
            // while an exact or short payment gives 0 or less and passes null.
            View.SetChange(change <= 0 ? null : new decimal?(change));
            View.SetTotal (_saleManager.Sale.TotalAmount());
            
            View.NewSaleClicked += (s, e) => NewSale();

            View.RemoveLastPaymentClicked += (s, e) => RemoveLastPayment();

            // The receipt's staff comes from the active session whose user id matches the current
            // session, and with no match the staff argument is null.
            View.DisplayHtmlReceipt (ReceiptGenerator.Html (_syncService.BusinessProfile, _saleManager.Sale, _syncService.ProductCategories, _syncService.GetAllProducts().ToArray(), customer, _userSession.ActiveSessions.FirstOrDefault(s=>s.UserId == _userSession.CurrentSession.UserId)?.ToStaff(), null, new LocalDateTime(DateTime.Now)));
		}

        private void RemoveLastPayment()
        {
            PopViewController ();

            // Last() takes the most recently added payment and throws if the sale has none.
            _saleManager.RemovePayment(_saleManager.Sale.Payments.Last());
        }

        private void NewSale()
        {
            PopViewController ();

            _saleManager.Sale.EmailReceipt = View.Email;
            _saleManager.Complete();
        }

        private void EmailChanged()
        {
            View.NewSaleEnabled = CommonValidation.Email (View.Email, true);
        }
    }
}
