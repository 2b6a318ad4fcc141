/*
 * Code-behind that hands the e-commerce order dialog's XAML controls to its presenter through
 * IEcommerceView. There is one tab and one list for each order stage: new, accepted, ready for
 * pickup, shipped, completed and rejected. There are also refresh, sort, cancel and auto-accept
 * controls. Shipping-method sliders are created at runtime, not declared in XAML.
 */
namespace ZenbeNia.Windows.Views.Sales;

using Controls;
using Public.AppLogic.Controls;
using Public.AppLogic.View.Sales;

/// <summary>
/// Interaction logic for EcommerceView.xaml
/// </summary>
public partial class EcommerceView : DialogView, IEcommerceView
{
	public EcommerceView()
	{
		InitializeComponent();
	}

	public ITabs Tabs => tcTabs;
	public IButton Cancel => btnCancel;
	public ITab NewOrderTab => tiNewOrders;
	public IListView NewOrderList => lvNewOrders;
	public ITab AcceptedOrderTab => tiAcceptedOrders;
	public ITab ReadyForPickupOrderTab => tiReadyForPickupOrders;
	public ITab ShippedOrderTab => tiShippedOrders;
	public ITab CompletedOrderTab => tiCompletedOrders;
	public ITab RejectedOrderTab => tiRejectedOrders;
	public IListView AcceptedOrderList => lvAcceptedOrders;
	public IListView ReadyForPickupOrderList => lvReadyForPickupOrders;
	public IListView ShippedOrderList => lvShippedOrders;
	public IListView CompletedOrderList => lvCompletedOrders;
	public IListView RejectedOrderList => lvRejectedOrders;
	public IButton Refresh => btnRefresh;
	public IButton Sort => btnSort;
	public ICheckBox AutoAcceptNewOrders => cbAutoAccept;

	/// <summary>
	/// A wait time slider for one shipping method, added to the dashboard tab.
	/// </summary>
	public ISlider AddShippingMethod()
	{
		// Each call appends a new slider below the existing ones, so the dashboard shows them in
		// call order; nothing here removes them.
		var slider = new ExtendedSlider { Margin = new System.Windows.Thickness(0, 4, 0, 4) };
		spDashboard.Children.Add(slider);
		return slider;
	}
}
