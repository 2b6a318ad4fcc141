/*
 * Lists payments as PaymentViewModel rows in a recycler list set up with PaymentAdapter. Back maps
 * to the base BackButton.
 */
using Android.Runtime;
using ZenbeNia.Droid.UI;
using ZenbeNia.Droid.UI.Adapters;
using ZenbeNia.Droid.Views.Framework;
using ZenbeNia.Public.AppLogic.Controls;
using ZenbeNia.Public.AppLogic.View.Sales.PaymentProcess;
using ZenbeNia.Public.AppLogic.ViewModel;
using AView = Android.Views.View;

namespace ZenbeNia.Droid.Views.SalesDialogs.PaymentProcess
{
    [Register("com.velvovio.droid.views.ViewPaymentsView")]
    public class ViewPaymentsView : DialogViewBase<IViewPaymentsView>, IViewPaymentsView
    {
        public IButton Back => BackButton;

        public IListView Payments { get; private set; }

        public override int LayoutId => Resource.Layout.view_payments;

        public override void SetupViewInterface(AView view)
        {
            Payments = view.FindViewById<ExtendedListView>(Resource.Id.singlePaymentType_paymentsList).SetupWith<PaymentViewModel, SimpleItemViewHolder<PaymentViewModel>>(new PaymentAdapter());
        }

        public class PaymentAdapter : SimpleItemAdapter<PaymentViewModel>
        {
            /// <summary>
            /// Each row binds LeftText and RightText by name and is made clickable. A tap runs the
            /// item's ClickCommand with a null parameter and does nothing when the item has no
            /// command. The closure captures this item, so rebinding a recycled holder replaces it.
            /// </summary>
            protected override void Bind(SimpleItemViewHolder<PaymentViewModel> vh, PaymentViewModel item)
            {
                CreateBinding<string>(vh, item, v => v.LeftText, i => i.LeftText);
                CreateBinding<string>(vh, item, v => v.RightText, i => i.RightText);

                vh.Clicked = () =>  item.ClickCommand?.Execute(null);
                vh.Clickable = true;
            }
        }
    }
}
