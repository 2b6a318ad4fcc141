using ZenbeNia.Public.AppLogic.Platform;
using ZenbeNia.Public.AppLogic.SaleManager;
using ZenbeNia.Public.AppLogic.View.Sales.Refund;
using ZenbeNia.Public.AppLogic.ViewModel;
using ZenbeNia.Public.Logic;
using ZenbeNia.Public.Model;
using ZenbeNia.Public.Model.Service;
using System;
using System.Linq;

namespace ZenbeNia.Public.AppLogic.ViewController.Sales.Refund
{
    /// <summary>
    /// Refund screen: staff select sale lines, see the refund total and go on to refund payment.
    /// </summary>
    public class RefundController : ViewControllerBase<IRefundView>
    {
        private readonly ISaleManager _saleManager;
        private readonly ILookupService _lookupService;

        private RefundItemViewModel[] _refundItems;
        private bool _allSelected = true;

        private Payment _successfulRefundPayment;

        private bool _refundBlocked;

        public RefundController(
            ISaleManager saleManager,
            ILookupService lookupService,
            IViewService viewService,
            IMessageBox messageBox)
            : base(viewService, messageBox)
        {
            _saleManager = saleManager;
            _lookupService = lookupService;
        }

        public bool FullRefund { get; internal set; }

        protected override void ViewLoaded()
        {
            // Only submitted or suspended sales can be refunded. Any other state closes the
            // screen.
            if (_saleManager.State != SaleState.Completed && _saleManager.State != SaleState.PartiallyRefunded)
            {
                MessageBox.ShowMessage("Error", "Sale state is " + _saleManager.State);
                PopViewController();
                return;
            }

            // Exchange lines are left out, so they cannot be refunded. All remaining lines start
            // selected.
            _refundItems = _saleManager.Sale.Items.Where(i => !i.GetSetting(SaleItemSettings.IsExchange)).Select(i => new RefundItemViewModel(i, _lookupService)).ToArray();

            foreach (var item in _refundItems)
            {
                item.Refund = true;
                // Any change to an item, such as selection or quantity, recalculates the total and
                // the button state.
                item.PropertyChanged += (s, e) =>
               {
                   UpdateUi(() => {
                       UpdateViewLogic();
                   });
               };
            }

            View.Title = "Refund";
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
            var result = _refundItems.Any(r => r.Refund);

            if (!result)
            {
                MessageBox.ShowMessage("Error", "Please select items to refund");
                return;
            }

            PushViewController<RefundPaymentController>((vc) =>
            {
                vc.Items = _refundItems.Where(r => r.Refund).ToArray();
                vc.RefundAction = (payment) =>
                {
                    // Once set, ViewWillShow skips its sale checks when the screen shows again.
                    _successfulRefundPayment = payment;
                };

                // When there are several payments, the last one's reference and type win.
                if (_saleManager.Sale.Payments != null)
                {
                    foreach (var payment in _saleManager.Sale.Payments)
                    {
                        vc.Id = payment.Reference;
                        vc.PayType = payment.Type;
                    }
                }
            }, true);
        }

        /// <summary>
        /// async void: any exception left over is swallowed by the outer catch, so it cannot crash
        /// the app.
        /// </summary>
        public async override void ViewWillShow()
        {
            try
            {
                base.ViewWillShow();

                if (_successfulRefundPayment != null)
                {
                    return;
                }

                try
                {
                    // A refund needs the server sale id and the id of every line. A sale that was
                    // never synced, or recalled only in part, cannot be refunded.
                    if (!_saleManager.Sale.Id.HasValue)
                    {
                        throw new Exception("Sale has not been synced");
                    }

                    if (_saleManager.Sale.Items == null || _saleManager.Sale.Items.Length == 0)
                    {
                        throw new Exception("Sale has no items");
                    }

                    if (_saleManager.Sale.Items.Any(si => si.Id == null))
                    {
                        throw new Exception("Sale items are incomplete due a failed recall");
                    }
                }
                catch (Exception ex)
                {
                    _refundBlocked = true;
                    await HandleExceptionAsync("Cannot Refund Sale", ex);
                    PopViewController();
                }
            }
            catch
            {
            }
        }

        public override void ViewDidShow()
        {
            base.ViewDidShow();
            if (_refundItems == null || _refundBlocked)
                return;

            // The flag is reset before use, so returning to this screen does not start a second
            // full refund.
            if (FullRefund)
            {
                FullRefund = false;
                foreach (var item in _refundItems)
                {
                    item.Refund = true;
                }
                ShowRefundPayment();
            }
        }

        /// <summary>
        /// Toggles all lines together. With _allSelected true, every line is deselected.
        /// </summary>
        private void InverseSelectionLogic()
        {
            foreach (var item in _refundItems)
            {
                item.Refund = !_allSelected;
            }

            _allSelected = !_allSelected;
            UpdateViewLogic();
        }
        private void UpdateViewLogic()
        {
            var selectedItems = _refundItems.Where(ri => ri.Refund).ToArray();

            // The total is worked out from the selected lines only, on the sale's own terms.
            View.RefundAmount.Text = Finance.Format(SaleCalculator.TotalAmount(selectedItems.Select(i => i.GetRefundModel()), _saleManager.Sale));
            // Every selected line needs a quantity from 1 up to the quantity sold. For example,
            // with 2 sold, 0 or 3 disables the button.
            View.Refund.Enabled = selectedItems.Any() && selectedItems.All(si => si.QuantityConverted > 0 && si.QuantityConverted <= si.Item.Quantity);

            if (_allSelected)
            {
                View.SelectItems.Text = "Deselect All";
            }
            else
            {
                View.SelectItems.Text = "Select All";
            }
        }

        private void View_RefundItemChange(object sender, EventArgs e)
        {
            UpdateViewLogic();
        }

        protected override void OnIsBusyChanged()
        {
            base.OnIsBusyChanged();
            // While busy, every control is disabled. The Refund button is enabled again here even
            // when no lines are selected; the next UpdateViewLogic call sets it correctly.
            View.Cancel.Enabled = !IsBusy;
            View.Refund.Enabled = !IsBusy;
            View.SelectItems.Enabled = !IsBusy;
            View.RefundItemsEnabled = !IsBusy;
        }

        private void Cancel_Clicked(object sender, EventArgs e)
        {
            PopViewController();
        }
    }
}
