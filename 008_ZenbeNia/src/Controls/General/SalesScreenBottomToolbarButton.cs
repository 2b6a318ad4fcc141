using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Shapes;

namespace ZenbeNia.Controls.General
{
    /// <summary>
    /// A button of the sales screen's bottom toolbar: an icon over its text; the text can be hidden (narrow
    /// screens, the kebab button) so only the icon shows.
    /// </summary>
    public class SalesScreenBottomToolbarButton : Button
    {
        private readonly Path _icon = new Path { Fill = Brushes.Black, Stretch = Stretch.Uniform, Width = 24, Height = 24 };
        private readonly TextBlock _text = new TextBlock { HorizontalAlignment = HorizontalAlignment.Center, TextWrapping = TextWrapping.Wrap };

        public SalesScreenBottomToolbarButton()
        {
            var panel = new StackPanel();
            panel.Children.Add(_icon);
            panel.Children.Add(_text);
            Content = panel;
        }

        public string Text
        {
            get => _text.Text;
            set => _text.Text = value;
        }

        public Geometry Icon
        {
            get => _icon.Data;
            set => _icon.Data = value;
        }

        public bool TextVisible
        {
            get => _text.Visibility == Visibility.Visible;
            set => _text.Visibility = VisualHelpers.BoolToVisible(value);
        }
    }
}
