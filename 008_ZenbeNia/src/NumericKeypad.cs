using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using WindowsInput;

namespace ZenbeNia
{
    /// <summary>
    /// An on-screen number pad. Its keys take no focus and type into whatever control has it, through key
    /// presses, as the touch keyboard does.
    /// </summary>
    public class NumericKeypad : UserControl
    {
        private readonly Button _decimalKey;

        public NumericKeypad()
        {
            var grid = new UniformGrid { Columns = 3, Rows = 4 };
            foreach (var key in new[] { "7", "8", "9", "4", "5", "6", "1", "2", "3" })
                grid.Children.Add(TextKey(key));
            _decimalKey = TextKey(".");
            grid.Children.Add(_decimalKey);
            grid.Children.Add(TextKey("0"));
            var back = new Button { Content = "\u232B", Focusable = false };
            back.Click += (s, e) => InputSimulator.SimulateKeyPress(VirtualKeyCode.BACK);
            grid.Children.Add(back);
            Content = grid;
        }

        private static Button TextKey(string text)
        {
            var button = new Button { Content = text, Focusable = false };
            button.Click += (s, e) => InputSimulator.SimulateTextEntry((string)button.Content);
            return button;
        }

        /// <summary>
        /// For whole numbers only: the decimal point key goes.
        /// </summary>
        public void DisallowDecimal()
        {
            _decimalKey.Visibility = Visibility.Hidden;
        }

        /// <summary>
        /// Adds an Enter key under the number keys, once, for a pad that takes the place of the keyboard.
        /// </summary>
        public void AddInlineEnterButton()
        {
            var grid = (UniformGrid)Content;
            if (grid.Rows == 5)
                return;
            grid.Rows = 5;
            var enter = new Button { Content = "Enter", Focusable = false };
            enter.Click += (s, e) => InputSimulator.SimulateKeyPress(VirtualKeyCode.RETURN);
            grid.Children.Add(enter);
        }

        /// <summary>
        /// For PINs and card numbers: no decimal point; its key types the given text instead, and is hidden when
        /// there is none.
        /// </summary>
        public void GoIntoPinMode(string extraKey)
        {
            _decimalKey.Content = extraKey;
            _decimalKey.Visibility = string.IsNullOrEmpty(extraKey) ? Visibility.Hidden : Visibility.Visible;
        }
    }
}
