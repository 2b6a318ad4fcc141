/*
 * Shows the kitchen ticket dialog for a sale and sends the chosen items to the kitchen, auxiliary
 * and receipt printers. `ShowAsync` keeps only the items whose products print to the kitchen,
 * wraps each in a toggleable view model and either sends at once or shows the dialog. When shown
 * by hand, a 59-second countdown sends automatically unless any interaction stops it. `SetResult`
 * is the single exit: it prints the items still flagged (when confirmed), marks them as ordered,
 * closes, stops the timer and calls the completion callback.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Threading;
using ZenbeNia.Hardware.LegacyPrinting;
using ZenbeNia.Hardware.ModernPrinting;
using ZenbeNia.Legacy.BusinessLogic.Settings;
using static ZenbeNia.Properties.Settings;
using ZenbeNia.ViewModels;

namespace ZenbeNia
{
	public partial class KitchenPrint
	{
		private DispatcherTimer _dt;
		/// <summary>
		/// Seconds left before the automatic send, or null when no countdown is running; the Send
		/// label is built from it.
		/// </summary>
		private int? _countDown;
		/// <summary>
		/// Pointer Y position at mouse-down, used to tell a tap from a scroll drag in the list.
		/// </summary>
		private double _downY;

		private Action _done;
		private Table _table;
		private Sale _sale;
		private EcommerceOrderViewModel _order;
		private List<SaleItem> _kitchenItems;
		private List<KitchenPrintViewModel> _viewModels;

		public KitchenPrint()
		{
			InitializeComponent();
		}

		public string Notes { get { return notes.Text; } }

		internal void ShowAsync(Action done, Sale sale, string saleNotes, Table table, EcommerceOrderViewModel order, bool isManualPrint)
		{
			_kitchenItems = sale.Items.Where(s => s.GetProduct().DetermineKitchenPrints()).ToList();

			// With no kitchen items, the dialog is never shown and the callback runs straight
			// away.
			if (!_kitchenItems.Any())
			{
				if (done != null) done();
				Visibility = Visibility.Collapsed;
				return;
			}

			_done = done;
			_table = table;
			_sale = sale;
			_order = order;
			PrintItem.Items.Clear();
			notes.Text = saleNotes;
			
			_viewModels = _kitchenItems.Select(i => new KitchenPrintViewModel(i)).ToList();
			
			// Items are listed by their `OrderAtTableLevel` setting first and then by name. Each
			// item's `Print` changes re-check the Send button.
			foreach (var i in _viewModels.OrderBy(i => i.Model.GetSetting(SaleItemSettings.OrderAtTableLevel)).ThenBy(i => i.Name))
			{
				i.PropertyChanged += (s, e) =>
				{
					if (e.PropertyName == nameof(KitchenPrintViewModel.Print)) UpdatePrintButton();
				};
				PrintItem.Items.Add(i);
			}

			PrintItem.SelectedIndex = 0;
			UpdatePrintButton();

			// A print that is not manual skips the dialog and sends every item whose view model
			// starts with `Print` set. `SetResult` then skips `Close`, because the dialog is not
			// visible yet.
			if (!isManualPrint)
			{
				SetResult(true);
				return;
			}

			// The countdown only starts if at least one item is selected, so a send with nothing
			// to print is never started automatically.
			if (SendButton.IsEnabled)
				StartTimer();

			MainWindow.SalesScreen.ShowKeyboard(null);
			Show(notes);
		}

		private void UpdatePrintButton()
		{
			SendButton.IsEnabled = _viewModels.Any(pi => pi.Print);
		}

		private void StartTimer()
		{
			_countDown = 59;
			// Ticks once a second on this control's dispatcher, so `CloseTimerTick` runs on the UI
			// thread.
			_dt = new DispatcherTimer(TimeSpan.FromSeconds(1), DispatcherPriority.Normal, CloseTimerTick, Dispatcher);
			_dt.Start();
			UpdateSendButton();
		}

		private void UpdateSendButton()
		{
			if (_countDown.HasValue)
				SendButton.Content = "Send (" + _countDown.Value + ")";
			else
				SendButton.Content = "Send";
		}

		private void StopTimer()
		{
			// The null check makes repeated stops harmless, since every interaction handler calls
			// this method.
			if (_dt == null)
				return;

			_dt.Stop();
			_dt = null;
			_countDown = null;
			UpdateSendButton();
		}

		private void CloseTimerTick(object sender, EventArgs e)
		{
			if (_countDown != null)
				_countDown--;

			// Counting down from 59 reaches 0 after 59 ticks and sends. `SetResult` stops the
			// timer and clears the count, so the following `UpdateSendButton` shows plain "Send".
			if (_countDown == 0)
			{
				SetResult(true);
			}

			UpdateSendButton();
		}

		private void SetResult(bool result)
		{
			if (result)
			{
				var toPrint = new List<SaleItem>();
				foreach (var item in _kitchenItems)
				{
					if (item == null)
						continue;

					var vm = _viewModels.FirstOrDefault(vm => vm.Model == item);
					if (vm != null && vm.Print)
					{
						toPrint.Add(item);
						// Items that are printed are marked as ordered at table level, which also
						// moves them down in the next listing's first sort key.
						item.SetSetting(SaleItemSettings.OrderAtTableLevel, true);
					}
				}

				// Unless menu order is chosen, the ticket lines are sorted by name.
				if (!BusinessProfile.KitchenTicketSettings.HasFlag(KitchenTicketSettings.SortKitchenTicketsInMenuOrder))
					toPrint = toPrint.OrderBy(i => i.Name).ToList();

				// The printer groups are taken from separate product flags, so one item can print
				// on several printers, or on none.
				var kitchenItems = toPrint.Where(i => i.GetProduct().KitchenOrder).ToArray();
				var kitchenAuxialaryItems = toPrint.Where(i => i.GetProduct().KitchenOrderAuxillary).ToArray();
				var kitchenAuxialary2Items = toPrint.Where(i => i.GetProduct().KitchenOrderAuxillary2).ToArray();
				var kitchenAuxialary3Items = toPrint.Where(i => i.GetProduct().KitchenOrderAuxillary3).ToArray();
				var kitchenOnReceiptItems = toPrint.Where(i => i.GetProduct().KitchenPrintsOnReceiptPrinter).ToArray();

				var table = _table;
				var sale = _sale;
				var order = _order;
				var staffName = MainWindow.SalesScreen.StaffNameText.Text;
				var notes = Notes;

				var printerSettings = LocalSettings.Values.ModernKitchenPrinterSettings;

				// Each kitchen and auxiliary printer uses image printing or raw printing according
				// to its own method setting. Raw printing takes the shared top and bottom margins
				// and does not take the online order.
				if (printerSettings.KitchenPrinterMethod == PrinterPrintMethod.Image)
					ModernKitchenPrinting.Print(kitchenItems, table, sale, order, staffName, notes, Default.KitchenPrinterName, Default.Kitchen_PrintCopies);
				else
					RawKitchenPrinting.Print(kitchenItems, table, sale, staffName, notes, Default.KitchenPrinterName, printerSettings.TopMargin, printerSettings.BottomMargin, Default.Kitchen_PrintCopies);

				if (printerSettings.AuxillaryPrinterMethod == PrinterPrintMethod.Image)
					ModernKitchenPrinting.Print(kitchenAuxialaryItems, table, sale, order, staffName, notes, Default.KitchenPrinterAuxillaryName, Default.AuxKitchen_PrintCopies);
				else
					RawKitchenPrinting.Print(kitchenAuxialaryItems, table, sale, staffName, notes, Default.KitchenPrinterAuxillaryName, printerSettings.TopMargin, printerSettings.BottomMargin, Default.AuxKitchen_PrintCopies);

				if (printerSettings.AuxillaryPrinter2Method == PrinterPrintMethod.Image)
					ModernKitchenPrinting.Print(kitchenAuxialary2Items, table, sale, order, staffName, notes, LocalSettings.Values.ModernKitchenPrinterSettings.AuxillaryPrinter2Name, LocalSettings.Values.ModernKitchenPrinterSettings.AuxillaryPrinter2Copies);
				else
					RawKitchenPrinting.Print(kitchenAuxialary2Items, table, sale, staffName, notes, LocalSettings.Values.ModernKitchenPrinterSettings.AuxillaryPrinter2Name, printerSettings.TopMargin, printerSettings.BottomMargin, LocalSettings.Values.ModernKitchenPrinterSettings.AuxillaryPrinter2Copies);

				if (printerSettings.AuxillaryPrinter3Method == PrinterPrintMethod.Image)
					ModernKitchenPrinting.Print(kitchenAuxialary3Items, table, sale, order, staffName, notes, LocalSettings.Values.ModernKitchenPrinterSettings.AuxillaryPrinter3Name, LocalSettings.Values.ModernKitchenPrinterSettings.AuxillaryPrinter3Copies);
				else
					RawKitchenPrinting.Print(kitchenAuxialary3Items, table, sale, staffName, notes, LocalSettings.Values.ModernKitchenPrinterSettings.AuxillaryPrinter3Name, printerSettings.TopMargin, printerSettings.BottomMargin, LocalSettings.Values.ModernKitchenPrinterSettings.AuxillaryPrinter3Copies);

				// Items routed to the receipt printer always use image printing.
				ModernKitchenPrinting.Print(kitchenOnReceiptItems, table, sale, order, staffName, notes, LocalSettings.Values.ModernReceiptEngineSettings.PrinterName, Default.Receipt_PrintCopies);
			}

			// `Close` runs only if the dialog was actually shown.
			if (Visibility == Visibility.Visible)
				Close();

			StopTimer();
			MainWindow.SalesScreen.HideKeyboard();
			_done?.Invoke();
		}

		private void SendButton_Click(object sender, RoutedEventArgs e)
		{
			SetResult(true);
		}

		private void DontSendButton_Click(object sender, RoutedEventArgs e)
		{
			SetResult(false);
		}

		private void PrintItem_PreviewMouseDown(object sender, MouseButtonEventArgs e)
		{
			StopTimer();
			_downY = e.GetPosition(this).Y;
		}

		private void PrintItem_OnPreviewMouseUp(object sender, MouseButtonEventArgs e)
		{
			// A vertical movement of more than 2 units counts as a scroll: a press at Y 100
			// released at 103 is ignored, while one released at 101 toggles the item.
			if (Math.Abs(_downY - e.GetPosition(this).Y) > 2)
				return;
			
			// The tapped element's `DataContext` identifies the row. Taps outside any row have
			// none and are ignored.
			var vm = (e.OriginalSource as FrameworkElement)?.DataContext as KitchenPrintViewModel;
			if (vm == null)
				return;

			vm.Print = !vm.Print;
		}

		private void notes_TextChanged(object sender, TextChangedEventArgs e)
		{
			StopTimer();
		}

		private void Title_MouseDown(object sender, MouseButtonEventArgs e)
		{
			StopTimer();
		}

		private void notes_MouseDown(object sender, MouseButtonEventArgs e)
		{
			StopTimer();
		}
	}
}
