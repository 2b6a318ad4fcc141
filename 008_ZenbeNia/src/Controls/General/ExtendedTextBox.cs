using System.Windows;
using System.Windows.Controls;

namespace ZenbeNia.Controls.General
{
    /// <summary>
    /// A text box with a hint that its style shows while the box is empty.
    /// </summary>
    public class ExtendedTextBox : TouchTextBox
    {
        public static readonly DependencyProperty HintProperty = DependencyProperty.Register(nameof(Hint), typeof(string), typeof(ExtendedTextBox));

        public string Hint
        {
            get => (string)GetValue(HintProperty);
            set => SetValue(HintProperty, value);
        }
    }
}
