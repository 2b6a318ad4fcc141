/*
 * Backs IViewPaymentsView with a payments list and a back action. Back returns the control named
 * btnCancel.
 */
using ZenbeNia.Public.AppLogic.Controls;
using ZenbeNia.Public.AppLogic.View.Sales.PaymentProcess;

namespace ZenbeNia.Windows.Views.Sales.PaymentProcess
{
    public partial class PaidView : DialogView, IViewPaymentsView
    {
        public IButton Back => btnCancel;
        public IListView Payments => lvPayments;

        public PaidView()
        {
            InitializeComponent();
        }

    }
}
