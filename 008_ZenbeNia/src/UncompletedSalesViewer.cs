using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using ZenbeNia.Controls.General;

namespace ZenbeNia
{
    /// <summary>
    /// The sales still waiting to reach the back office, with why the last try failed; one can be sent again or
    /// taken off the queue.
    /// </summary>
    public class UncompletedSalesViewer : AsyncDialog
    {
        private readonly StackPanel _sales = new StackPanel();

        public UncompletedSalesViewer()
        {
            Background = Brushes.White;
            var close = new ExtendedButton { Content = "Close", MinWidth = 120, Margin = new Thickness(4), HorizontalAlignment = HorizontalAlignment.Right };
            close.Click += (s, e) => Close();
            var panel = new DockPanel { MaxWidth = 900, Margin = new Thickness(12) };
            var title = new TextBlock { Text = "Uncompleted Sales", FontSize = 28, Margin = new Thickness(4, 4, 4, 12) };
            DockPanel.SetDock(title, Dock.Top);
            DockPanel.SetDock(close, Dock.Bottom);
            panel.Children.Add(title);
            panel.Children.Add(close);
            panel.Children.Add(new ScrollViewer { Content = _sales });
            Content = panel;
            BackgroundSaleSync.QueueItemsChangted += (s, e) => Dispatcher.BeginInvoke((Action)Refresh);
        }

        public void Show()
        {
            Refresh();
            base.Show();
        }

        private void Refresh()
        {
            _sales.Children.Clear();
            foreach (var sale in BackgroundSaleSync.Queque)
            {
                var row = new DockPanel { Margin = new Thickness(4) };
                var retry = new ExtendedButton { Content = "Retry", MinWidth = 100, Margin = new Thickness(4, 0, 0, 0) };
                var remove = new ExtendedButton { Content = "Remove", MinWidth = 100, Margin = new Thickness(4, 0, 0, 0) };
                retry.Click += (s, e) => BackgroundSaleSync.SubmitAsyncForced(sale);
                remove.Click += (s, e) => DeleteMessageBox.ShowAsync("Remove Sale", "The sale will not reach the back office. Remove it?", "Remove", "Keep", () => BackgroundSaleSync.RemoveFromQueue(sale));
                DockPanel.SetDock(remove, Dock.Right);
                DockPanel.SetDock(retry, Dock.Right);
                row.Children.Add(remove);
                row.Children.Add(retry);
                row.Children.Add(new TextBlock
                {
                    Text = sale.Date + "  " + Api.Finance.Format(Api.Finance.GetSaleTotal(sale)) + "  " + string.Join(", ", sale.Items.Select(i => i.QuantityUi + " x " + i.Name)) +
                           (string.IsNullOrEmpty(sale.FailReason) ? string.Empty : "\r\n" + sale.FailReason),
                    TextWrapping = TextWrapping.Wrap,
                    VerticalAlignment = VerticalAlignment.Center,
                });
                _sales.Children.Add(row);
            }
            if (_sales.Children.Count == 0)
                _sales.Children.Add(new TextBlock { Text = "All sales have been sent.", FontSize = 18, Margin = new Thickness(4) });
        }
    }
}
