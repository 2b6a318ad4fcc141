using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Media;
using ZenbeNia.Controls.General;

namespace ZenbeNia.Controls.Tables
{
    /// <summary>
    /// Asks how many guests sit at the table: a button per count; Skip leaves the count unknown (null).
    /// </summary>
    public class TableGuestCapture : AsyncDialog
    {
        private Action<byte?> _done;

        public TableGuestCapture()
        {
            Background = Brushes.White;
            var counts = new UniformGrid { Columns = 5 };
            for (byte i = 1; i <= 20; i++)
            {
                var count = i;
                var button = new Button { Content = count.ToString(), FontSize = 24, MinHeight = 60, Margin = new Thickness(4) };
                button.Click += (s, e) => SetResult(count);
                counts.Children.Add(button);
            }
            var skip = new ExtendedButton { Content = "Skip", MinWidth = 120, Margin = new Thickness(4), HorizontalAlignment = HorizontalAlignment.Right };
            skip.Click += (s, e) => SetResult(null);
            var panel = new StackPanel { MaxWidth = 600, VerticalAlignment = VerticalAlignment.Center };
            panel.Children.Add(new TextBlock { Text = "Number of Guests", FontSize = 28, Margin = new Thickness(4, 4, 4, 12) });
            panel.Children.Add(counts);
            panel.Children.Add(skip);
            Content = panel;
        }

        public void ShowAsync(Action<byte?> done)
        {
            _done = done;
            Show();
        }

        private void SetResult(byte? guests)
        {
            Close(() => _done?.Invoke(guests));
        }
    }
}
