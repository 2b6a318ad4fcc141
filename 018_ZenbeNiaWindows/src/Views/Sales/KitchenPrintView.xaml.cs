/*
 * Code-behind for the kitchen print dialog, exposing back, print and delayed-print buttons and
 * binding the items to print.
 */
namespace ZenbeNia.Windows.Views.Sales;

using System.Collections.Generic;
using Controls;
using Public.AppLogic.Controls;
using Public.AppLogic.View;
using Public.AppLogic.ViewModel;

/// <summary>
/// Interaction logic for KitchenPrintView.xaml
/// </summary>
public partial class KitchenPrintView : DialogView, IKitchenPrintView
{
	public KitchenPrintView()
	{
		InitializeComponent();
	}

	public IButton Back => btnCancel;
	public IButton Print => btnPrint;
	public IButton PrintDelayed => btnPrintDelayed;

	public void ShowItems(IEnumerable<KitchenPrintItemViewModel> items)
	{
		// Replaces whatever list was bound before, so each call shows only the latest items.
		PrintItems.ItemsSource = items;
	}
}
