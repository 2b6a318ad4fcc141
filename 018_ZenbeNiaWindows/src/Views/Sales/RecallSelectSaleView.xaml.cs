/*
 * Code-behind for choosing a sale to recall, exposing the cancel button and the sales list.
 */
namespace ZenbeNia.Windows.Views.Sales;

using System.Windows;
using Controls;
using Public.AppLogic.Controls;
using Public.AppLogic.View.Sales;

/// <summary>
/// Interaction logic for RecallSelectSaleView.xaml
/// </summary>
public partial class RecallSelectSaleView : DialogView, IRecallSelectSaleView
{
	public RecallSelectSaleView()
	{
		InitializeComponent();
	}

	public IButton Cancel => btnCancel;
	/// <summary>
	/// Explicit implementation, so the list is reachable only through IRecallSelectSaleView.
	/// </summary>
	IListView IRecallSelectSaleView.Sales => lstSales;
}
