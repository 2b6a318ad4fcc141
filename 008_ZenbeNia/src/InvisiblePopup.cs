using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Media;

namespace ZenbeNia
{
    /// <summary>
    /// The on-screen keyboard's key press preview: a borderless popup over the key pressed showing its
    /// character (PopupText).
    /// </summary>
    public class InvisiblePopup : Popup
    {
        public InvisiblePopup()
        {
            AllowsTransparency = true;
            Placement = PlacementMode.Top;
            IsHitTestVisible = false;
            PopupText = new TextBlock { FontSize = 32, HorizontalAlignment = HorizontalAlignment.Center, VerticalAlignment = VerticalAlignment.Center };
            Child = new Border { Child = PopupText, Background = Brushes.White, BorderBrush = Brushes.Gray, BorderThickness = new Thickness(1), MinWidth = 50, MinHeight = 60 };
        }

        public TextBlock PopupText { get; }

        /// <summary>Shows the popup above the key, as wide as it.</summary>
        public void Show(FrameworkElement key)
        {
            PlacementTarget = key;
            ((Border)Child).MinWidth = key.ActualWidth;
            IsOpen = true;
        }

        public void Hide()
        {
            IsOpen = false;
        }
    }
}
