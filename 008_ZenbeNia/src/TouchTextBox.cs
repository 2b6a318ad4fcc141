using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace ZenbeNia
{
    /// <summary>
    /// The till's text box for the touch keyboard: it tells the keyboard (through the static events) when a box
    /// gets or loses focus or changes its text, and raises EnterPressed on the Enter key.
    /// </summary>
    public class TouchTextBox : TextBox
    {
        public static event EventHandler ControlGotFocus;
        public static event EventHandler ControlLostFocus;
        public static event EventHandler ControlTextChanged;

        public event EventHandler EnterPressed;

        /// <summary>
        /// When set, the keyboard starts a new text with a capital letter.
        /// </summary>
        public bool FirstLetterUppercase { get; set; }

        public bool HasFocus { get; private set; }

        public static readonly DependencyProperty LabelTextProperty = DependencyProperty.Register(nameof(LabelText), typeof(string), typeof(TouchTextBox));

        /// <summary>
        /// A caption shown with the box by its style.
        /// </summary>
        public string LabelText
        {
            get => (string)GetValue(LabelTextProperty);
            set => SetValue(LabelTextProperty, value);
        }

        /// <summary>
        /// Values offered as the user types: the first one that starts with the typed text completes it, the rest
        /// selected so that typing on replaces it.
        /// </summary>
        public string[] AutoComplete { get; set; }

        private bool _completing;

        public TouchTextBox()
        {
            TextChanged += TouchTextBox_TextChanged;
        }

        private void TouchTextBox_TextChanged(object sender, TextChangedEventArgs e)
        {
            ControlTextChanged?.Invoke(this, EventArgs.Empty);
            if (_completing || AutoComplete == null || Text.Length == 0 || CaretIndex != Text.Length)
                return;
            // Only typing at the end completes; a deletion leaves the shorter text alone.
            if (!e.Changes.GetEnumerator().MoveNext() || System.Linq.Enumerable.First(e.Changes).AddedLength == 0)
                return;
            foreach (var value in AutoComplete)
            {
                if (value != null && value.Length > Text.Length && value.StartsWith(Text, StringComparison.OrdinalIgnoreCase))
                {
                    var typed = Text.Length;
                    _completing = true;
                    Text = value;
                    _completing = false;
                    Select(typed, value.Length - typed);
                    return;
                }
            }
        }

        public void CaretToEnd()
        {
            CaretIndex = Text.Length;
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
            if (e.Key == Key.Enter || e.Key == Key.Return)
                EnterPressed?.Invoke(this, EventArgs.Empty);
        }

        protected override void OnGotFocus(RoutedEventArgs e)
        {
            base.OnGotFocus(e);
            HasFocus = true;
            ControlGotFocus?.Invoke(this, EventArgs.Empty);
        }

        protected override void OnLostFocus(RoutedEventArgs e)
        {
            base.OnLostFocus(e);
            HasFocus = false;
            ControlLostFocus?.Invoke(this, EventArgs.Empty);
        }
    }
}
