/*
 * Exposes the give-change dialog's named XAML controls through IPaymentGiveChangeView.
 * Presentation logic can then set the change and amount text and handle the done and
 * remove-payment buttons through the ITextBlock and IButton abstractions, without touching WPF
 * types.
 */
using ZenbeNia.Public.AppLogic.Controls;
using ZenbeNia.Public.AppLogic.View.Sales.PaymentProcess;

namespace ZenbeNia.Windows.Views.Sales.Payment
{
    public partial class PaymentGiveChangeView : DialogView, IPaymentGiveChangeView
    {
        public PaymentGiveChangeView()
        {
            InitializeComponent();
        }

        public ITextBlock Change => txtChange;
        public ITextBlock ChangeLabel => txtChangeLabel;
        public IButton Done => btnDone;
        public IButton RemoveCashPayment => btnRemovePayment;
        public ITextBlock ForPaymentOf => txtForpaymentOf;
        public ITextBlock ForPaymentOfLabel => txtForpaymentOfLabel;
    }
}
