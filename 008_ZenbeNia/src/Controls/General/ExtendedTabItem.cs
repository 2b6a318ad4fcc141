using System.Windows;
using System.Windows.Controls;

namespace ZenbeNia.Controls.General
{
    /// <summary>
    /// A tab whose header shows how many items the tab holds (Count), for instance orders waiting.
    /// </summary>
    public class ExtendedTabItem : TabItem
    {
        public static readonly DependencyProperty CountProperty = DependencyProperty.Register(nameof(Count), typeof(int), typeof(ExtendedTabItem));

        public int Count
        {
            get => (int)GetValue(CountProperty);
            set => SetValue(CountProperty, value);
        }
    }
}
