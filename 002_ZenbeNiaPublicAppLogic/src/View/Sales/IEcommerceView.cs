/*
 * Declares the online orders screen. It has one tab and one list for each order state from new to
 * rejected, plus refresh, sort, cancel and an auto-accept check box.
 */
namespace ZenbeNia.Public.AppLogic.View.Sales
{
    using ZenbeNia.Public.AppLogic.Controls;

    public interface IEcommerceView : IView
    {
        IButton Cancel { get; }
        IButton Refresh { get; }
        IButton Sort { get; }

        ITabs Tabs { get; }
        ITab NewOrderTab { get; }
        ITab AcceptedOrderTab { get; }
        ITab ReadyForPickupOrderTab { get; }
        ITab ShippedOrderTab { get; }
        ITab CompletedOrderTab { get; }
        ITab RejectedOrderTab { get; }

        IListView NewOrderList { get; }
        IListView AcceptedOrderList { get; }
        IListView ReadyForPickupOrderList { get; }
        IListView ShippedOrderList { get; }
        IListView CompletedOrderList { get; }
        IListView RejectedOrderList { get; }

        ICheckBox AutoAcceptNewOrders { get; }

        /// <summary>
        /// Each call adds one shipping method control and returns its slider for the caller to wire
        /// up.
        /// </summary>
        ISlider AddShippingMethod();
    }
}
