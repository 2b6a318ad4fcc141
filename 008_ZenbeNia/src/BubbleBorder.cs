using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace ZenbeNia
{
    /// <summary>
    /// A rounded white box with a grey edge that holds a message; Stretch says how its content fills it.
    /// </summary>
    public class BubbleBorder : Border
    {
        public Stretch Stretch { get; set; }

        public BubbleBorder()
        {
            CornerRadius = new CornerRadius(10);
            Background = Brushes.White;
            BorderBrush = Brushes.Gray;
            BorderThickness = new Thickness(1);
        }
    }
}
