using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace ZenbeNia.Controls.General
{
    /// <summary>
    /// The till's button: a plain button with an icon geometry that its style draws beside the content.
    /// </summary>
    public class ExtendedButton : Button
    {
        public static readonly DependencyProperty IconProperty = DependencyProperty.Register(nameof(Icon), typeof(Geometry), typeof(ExtendedButton));

        public Geometry Icon
        {
            get => (Geometry)GetValue(IconProperty);
            set => SetValue(IconProperty, value);
        }
    }
}
