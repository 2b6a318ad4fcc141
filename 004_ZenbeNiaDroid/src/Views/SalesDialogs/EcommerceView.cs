/*
 * Builds a tabbed screen of e-commerce orders: a Dashboard tab followed by six list tabs for the
 * order states New, Accepted, ReadyForPickup, Shipped, Completed and Rejected. Every tab field is
 * assigned in OnViewLoaded. The tab and list properties, and AddShippingMethod, read those fields,
 * so they must not be used before the view has loaded. Refresh, Sort and AutoAcceptNewOrders are
 * placeholder objects and are not tied to any widget created here.
 */
using Android.Views;
using Android.Widget;
using AndroidX.RecyclerView.Widget;
using ZenbeNia.Droid.UI;
using ZenbeNia.Droid.UI.Adapters;
using ZenbeNia.Droid.Views.Dynamic;
using ZenbeNia.Droid.Views.Framework;
using ZenbeNia.Public.AppLogic;
using ZenbeNia.Public.AppLogic.Controls;
using ZenbeNia.Public.AppLogic.Controls.Placeholder;
using ZenbeNia.Public.AppLogic.View.Sales;
using ZenbeNia.Public.AppLogic.ViewModel;

namespace ZenbeNia.Droid.Views.SalesDialogs
{
    class EcommerceView : DynamicTabbedView, IEcommerceView
    {
        ControlListTab _dashboard;
        DynamicListViewTab _new;
        DynamicListViewTab _accepted;
        DynamicListViewTab _readyForPickup;
        DynamicListViewTab _shipped;
        DynamicListViewTab _completed;
        DynamicListViewTab _rejected;

        public IButton Cancel => BackButton;
        /// <summary>
        /// Refresh and Sort build a new placeholder on every read, so anything set on one read is
        /// not seen through the next. AutoAcceptNewOrders, by contrast, keeps a single instance for
        /// the life of the view.
        /// </summary>
        public IButton Refresh => new ButtonPlaceholder();
        public IButton Sort => new ButtonPlaceholder();
        public ICheckBox AutoAcceptNewOrders { get; }= new CheckBoxPlaceholder();

        public ITabs Tabs => TabsAdapter;
        public ITab NewOrderTab => _new.Tab;
        public ITab AcceptedOrderTab => _accepted.Tab;
        public ITab ReadyForPickupOrderTab => _readyForPickup.Tab;
        public ITab ShippedOrderTab => _shipped.Tab;
        public ITab CompletedOrderTab => _completed.Tab;
        public ITab RejectedOrderTab => _rejected.Tab;
        public IListView NewOrderList => _new.ListViewControl;
        public IListView AcceptedOrderList => _accepted.ListViewControl;
        public IListView ReadyForPickupOrderList => _readyForPickup.ListViewControl;
        public IListView ShippedOrderList => _shipped.ListViewControl;
        public IListView CompletedOrderList => _completed.ListViewControl;
        public IListView RejectedOrderList => _rejected.ListViewControl;

        /// <summary>
        /// Adds the slider to the Dashboard tab's control list, so it needs _dashboard to have been
        /// created by OnViewLoaded.
        /// </summary>
        public ISlider AddShippingMethod()
        {
            return _dashboard.AddSlider();
        }

        protected override void OnViewLoaded()
        {
            // The base load runs before any tab is added here.
            base.OnViewLoaded();
            _dashboard = AddTab("Dashboard");
            // Each list tab gets its own EcommerceOrderAdapter instance, so the six lists hold
            // separate items. They all bind EcommerceOrderViewModel rows through
            // EcommerceOrderItemViewHolder.
            _new = AddListViewTab("New")
                .SetupWith<EcommerceOrderViewModel, EcommerceOrderItemViewHolder>(new EcommerceOrderAdapter());
            _accepted = AddListViewTab("Accepted")
                .SetupWith<EcommerceOrderViewModel, EcommerceOrderItemViewHolder>(new EcommerceOrderAdapter());
            _readyForPickup = AddListViewTab("ReadyForPickup")
                .SetupWith<EcommerceOrderViewModel, EcommerceOrderItemViewHolder>(new EcommerceOrderAdapter());
            _shipped = AddListViewTab("Shipped")
                .SetupWith<EcommerceOrderViewModel, EcommerceOrderItemViewHolder>(new EcommerceOrderAdapter());
            _completed = AddListViewTab("Completed")
                .SetupWith<EcommerceOrderViewModel, EcommerceOrderItemViewHolder>(new EcommerceOrderAdapter());
            _rejected = AddListViewTab("Rejected")
                .SetupWith<EcommerceOrderViewModel, EcommerceOrderItemViewHolder>(new EcommerceOrderAdapter());
            // Hides the inherited Accept button, leaving Cancel (the back button) as the screen's
            // exit.
            Accept.Visible = false;
        }
    }
}
