using ZenbeNia.Public.AppLogic.Controls;
using System.Windows;
using System.Windows.Controls;

namespace ZenbeNia.Windows.Controls
{
    /// <summary>
    /// A TextBlock whose Enabled state is shown through opacity and whose interface Text is
    /// mirrored into the WPF Text.
    /// </summary>
    public class ExtendedTextBlock : TextBlock, ITextBlock
    {
        private string _text;

        public bool Enabled
        {
            // Reads as disabled only when opacity exactly equals the DisabledOpacity resource, so a
            // third opacity value reads as enabled.
            get => Opacity != (double)Application.Current.Resources["DisabledOpacity"];
            set => Opacity = value ? 1 : (double)Application.Current.Resources["DisabledOpacity"];
        }

        public bool Visible
        {
            get => Visibility == Visibility.Visible;
            // Hiding uses Hidden, not Collapsed, so the block keeps its layout space.
            set => Visibility = value ? Visibility.Visible : Visibility.Hidden;
        }

        string IViewControl.Text
        {
            get => _text;
            set
            {
                // Equal values return early so the WPF Text is not reassigned; a Text set directly
                // through WPF is not reflected in _text.
                if (_text == value) return;

                _text = value;
                Text = _text;
            }
        }
    }
}
