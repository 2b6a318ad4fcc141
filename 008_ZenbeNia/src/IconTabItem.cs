using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace ZenbeNia
{
    /// <summary>
    /// A tab whose header its style draws with an icon geometry.
    /// </summary>
    public class IconTabItem : TabItem
    {
        public static readonly DependencyProperty IconProperty = DependencyProperty.Register(nameof(Icon), typeof(Geometry), typeof(IconTabItem));

        public Geometry Icon
        {
            get => (Geometry)GetValue(IconProperty);
            set => SetValue(IconProperty, value);
        }
    }
}
