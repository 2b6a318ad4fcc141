/*
 * Lets the user choose which items of a finalised or refunded sale to refund, then passes the
 * chosen items to RefundPaymentController. ViewLoaded builds view models for items not flagged
 * non-refundable, and any change to one of them recomputes the total and the Refund button state.
 * ViewWillShow blocks the refund when the sale or any of its items lacks an id. When FullRefund is
 * set, ViewDidShow selects every item and goes straight to payment, only once. The payment
 * controller reports success through RefundAction, after which ViewWillShow skips its checks.
 */
using ZenbeNia.Public.AppLogic.Controls;
using ZenbeNia.Public.AppLogic.Platform;
using ZenbeNia.Public.AppLogic.SaleManager;
using ZenbeNia.Public.AppLogic.Settings;
using ZenbeNia.Public.AppLogic.View.Sales.Refund;
using ZenbeNia.Public.AppLogic.ViewModel;
using ZenbeNia.Public.Logic;
using ZenbeNia.Public.Model;
using ZenbeNia.Public.Model.Service;
using System;
using System.Linq;
using Spv = ZenbeNia.Public;


namespace ZenbeNia.Public.AppLogic.ViewController.Sales
{
    public class RefundController : ViewControllerBase<IRefundView>
    {
        private readonly ISaleManager _saleManager;
        private readonly ILookupService _lookupService;
        /// <summary>
        /// Stays null when ViewLoaded rejects the sale state; ViewDidShow checks for this.
        /// </summary>
        private RefundItemViewModel[] _refundItems;
        /// <summary>
        /// Set by the payment controller's callback. A non-null value makes ViewWillShow skip
        /// validation when this view shows again.
        /// </summary>
        private Payment _succesfulRefundPayment;
        /// <summary>
        /// Set when validation fails, so ViewDidShow won't start the full-refund flow while the
        /// view is being popped.
        /// </summary>
        private bool _refundBlocked;
        public bool FullRefund { get; internal set; }

        /// <summary>
        /// Starts true to match the initial "Deselect All" label, so the first press clears every
        /// selection.
        /// </summary>
        private bool _allSelected = true;

        public RefundController(ISaleManager saleManager, ILookupService lookupService, IViewService viewService, IMessageBox messageBox)
            : base(viewService, messageBox)
        {
            _saleManager = saleManager;
            _lookupService = lookupService;
        }

        protected override void ViewLoaded()
        {
            // Only Finalised or Refunded sales can be refunded. Any other state pops the view
            // before _refundItems is built.
            if (_saleManager.State != SaleState.Finalised && _saleManager.State != SaleState.Refunded)
            {
                MessageBox.ShowMessage("Error", $"Sale state is {_saleManager.State.ToString()}");
                PopViewController();
                return;
            }

            // Non-refundable items get no view model, so they are never shown and never sent to
            // payment.
            _refundItems = _saleManager.Sale.Items.Where(
                i => !i.GetSetting(SaleItemSettings.NonRefundable)).Select(
                    i => new RefundItemViewModel(i, _lookupService)).ToArray();

            // Track changes
            foreach (var refundItem in _refundItems)
                refundItem.PropertyChanged += (s, e) => UpdateViewLogic();

            // Details
            View.Title = "Refund";

            // Footer
            View.Cancel.Clicked += Cancel_Clicked;
            View.Cancel.Text = "Cancel";

            View.RefundAmountLabel.Text = "Amount To Refund";
            View.Refund.Text = "Issue Refund";
            View.Refund.Clicked += (s, e) => ShowRefundPayment();

            View.ShowRefundItems(_refundItems);
            
            View.SelectItems.Clicked += (s, e) => InverseSelectionLogic();

            UpdateViewLogic();
        }

        private void ShowRefundPayment()
        {

            // Make sure at least one select to refund
            if (!_refundItems.Any(r => r.Refund))
            {
                // Payment is never opened with an empty selection; this check guards both the
                // button and the full-refund path.
                MessageBox.ShowMessage("Error", "Please select items to refund");
                return;
            }

            // Show Payment VC
            PushViewController<RefundPaymentController>(vc =>
            {
                // Set Data
                vc.Items = _refundItems.Where(r => r.Refund).ToArray();

                // Setup listener for successful refund
                vc.RefundAction = (payment) =>
                {
                    // Recording the payment here lets ViewWillShow tell, on return, that the
                    // refund already went through.
                    _succesfulRefundPayment = payment;
                };
            }, true);
        }

        public override async void ViewWillShow()
        {
            base.ViewWillShow();

            // If refund payment has been successful, no need to check again
            if (_succesfulRefundPayment != null)
                return;

            try
            {
                // Each check throws, so the first failing condition supplies the message shown to
                // the user.
                if (!_saleManager.Sale.Id.HasValue)
                    throw new Exception("Sale has not been synced");
                if (_saleManager.Sale.Items == null || _saleManager.Sale.Items.Length == 0)
                    throw new Exception("Sale has no items");

                // Check if sale items has failed ids due to a failed recall
                // This can cause the wrong sale items to be refunded
                if (_saleManager.Sale.Items.Any(si => !si.Id.HasValue))
                    throw new Exception("Sale items are incomplete due a failed recall");
            }
            catch (Exception ex)
            {
                // Blocks the refund before the error is shown and the view is popped.
                _refundBlocked = true;
                await HandleExceptionAsync("Cannot Refund Sale", ex);

                // Back
                PopViewController();
            }
        }

        public override void ViewDidShow()
        {
            base.ViewDidShow();

            // Do not start process if we do not have anything to show
            if (_refundItems == null || _refundBlocked)
                return;

            // Check for full refund
            if (FullRefund)
            {
                // Reset so the automatic selection and payment happen only once; later showings
                // leave the selection alone.
                FullRefund = false;

                foreach (var item in _refundItems)
                    item.Refund = true;

                ShowRefundPayment();
            }
        }

        private void InverseSelectionLogic()
        {

            // Every item is set to the opposite of _allSelected. With _allSelected true, all items
            // are deselected, and the flag flips afterwards.
            foreach (var item in _refundItems)
                item.Refund = !_allSelected;

            _refundItems = _refundItems.ToArray();
            
            View.ShowRefundItems(_refundItems);
            
            _allSelected = !_allSelected;
            UpdateViewLogic();
        }

        private void UpdateViewLogic()
        {
            // The total covers the selected items only. Refund is enabled when at least one item
            // is selected and each selected item's QuantityConverted is above zero and no more
            // than its sale quantity; with a quantity of 2, a value of 3 disables it.
            var items = _refundItems.Where(ri => ri.Refund).ToArray();

            // Refund Amount
            View.RefundAmount.Text = ZenbeNia.Public.Logic.Finance.Format(
                items.Select(i => i.GetRefundModel()).TotalAmount(_saleManager.Sale));

            // Refund Enabled
            View.Refund.Enabled = items.Any() && items.All(
                si => si.QuantityConverted > 0 && si.QuantityConverted <= si.Item.Quantity);

            // Select All
            if (_allSelected)
                View.SelectItems.Text = "Deselect All";
            else
                View.SelectItems.Text = "Select All";
        }

        private void View_RefundItemChange(object sender, EventArgs e)
        {
            // Recomputes the same totals and button state as the PropertyChanged handlers wired in
            // ViewLoaded.
            UpdateViewLogic();
        }

        protected override void OnIsBusyChanged()
        {
            base.OnIsBusyChanged();

            View.Cancel.Enabled = !IsBusy;
            // While busy this overrides the selection-based rule for Refund, and UpdateViewLogic
            // sets it again on the next change.
            View.Refund.Enabled = !IsBusy;
            View.SelectItems.Enabled = !IsBusy;
            View.RefundItemsEnabled = !IsBusy;
        }

        // Events
        private void Cancel_Clicked(object sender, EventArgs e)
        {
            // Leaves without refunding anything.
            PopViewController();
        }
    }
}
