/*
 * Maps the refund dialog's payment-method buttons and amount text onto IRefundPaymentView. It also
 * ties the progress bar's visibility to the inherited IsBusy state.
 */
using ZenbeNia.Public.AppLogic.Controls;
using ZenbeNia.Public.AppLogic.View.Sales.Refund;

namespace ZenbeNia.Windows.Views.Sales.Refund
{
    public partial class RefundPaymentView : DialogView, IRefundPaymentView
    {
        public RefundPaymentView()
        {
            InitializeComponent();
            // Hides the progress bar at construction, so it stays hidden until IsBusyChanged
            // reports a busy state.
            UiExtensions.SetVisibility(pbBusy, false);
        }

        public IButton Cancel => btnCancel;
        public IButton Cash => btnCash;
        public IButton Eftpos => btnEftpos;
        public IButton CustomerAccount => btnCustomerAccount;
        public IButton Centrapay => btnCentrapay;
        public IButton Custom => btnCustom;
        public IButton Custom2 => btnCustom2;
        public IButton Custom3 => btnCustom3;
        public IButton Custom4 => btnCustom4;
        public IButton Custom5 => btnCustom5;
        public IButton Custom6 => btnCustom6;
        public ITextBlock Amount => txtAmount;

        /// <summary>
        /// Runs the base handling first, then shows the bar while IsBusy is true and hides it when
        /// it is false.
        /// </summary>
        protected override void IsBusyChanged()
        {
            base.IsBusyChanged();
            UiExtensions.SetVisibility(pbBusy, IsBusy);
        }
    }
}
