/*
 * Backs the sync queue dialog: DisplayItems binds the item array to the list, and clicking an
 * item's button raises ItemClicked with that SyncItem.
 */
using ZenbeNia.Public.AppLogic.Controls;
using ZenbeNia.Public.AppLogic.Sync;
using ZenbeNia.Public.AppLogic.View;
using System;
using System.Windows;
using System.Windows.Controls;

namespace ZenbeNia.Windows.Views
{
	public partial class SyncQueueView : DialogView, ISyncQueueView
	{
		public IButton Cancel => btnCancel;

		public SyncQueueView()
		{
			InitializeComponent();
		}

		public event Action<SyncItem> ItemClicked;

		public void DisplayItems(SyncItem[] items)
		{
			SyncItems.ItemsSource = items;
		}

		private void ExtendedButton_Click(object sender, RoutedEventArgs e)
		{
			// Clicks whose sender has no SyncItem DataContext are ignored.
			if(((sender as FrameworkElement)?.DataContext is SyncItem item) == false)
			{
				return;
			}

			ItemClicked?.Invoke(item);
		}
	}
}
