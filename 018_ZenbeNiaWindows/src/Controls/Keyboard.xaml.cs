/*
 * An on-screen keyboard control that turns button clicks into simulated keystrokes through
 * InputSimulator and switches between a QWERTY panel and a numeric panel according to the
 * requested keyboard type. The constructor collects the QWERTY panel's direct Button children
 * once. After that, each change of ShiftMode rewrites their captions in place through Update, and
 * a character key types whatever caption it shows when clicked. Show chooses the panel through
 * UpdateLayout before fading the control in, and the dismiss button raises DismissRequested for
 * the host to act on.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Animation;
using System.Windows.Data;
using System.Windows.Documents;
using System.Windows.Input;

using ZenbeNia.Public.AppLogic;
using ZenbeNia.Public.AppLogic.Controls;
using ZenbeNia.Windows.Platform;
using WindowsInput;

namespace ZenbeNia.Windows.Controls
{
    /// <summary>
    /// Interaction logic for Keyboard.xaml
    /// </summary>
    public partial class Keyboard : UserControl
    {
        /// <summary>
        /// The two strings pair up by index, so the character at position i in one is the shifted
        /// form of position i in the other. For example, '!' at index 0 pairs with '1' at index 0.
        /// Update depends on both strings having the same length and order.
        /// </summary>
        private const string SHIFTED_KEYS = "!@#$%^&*()_+{}|:\"<>?";
        private const string UNSHIFTED_KEYS = "1234567890-=[]\\;',./";

        /// <summary>
        /// Only direct children of QwertyRoot end up here, so a button nested inside an inner panel
        /// is never relabelled.
        /// </summary>
        private List<Button> _buttons = new List<Button>();

        /// <summary>
        /// Constructor.
        /// </summary>
        public Keyboard()
        {
            this.InitializeComponent();

            foreach (var child in this.QwertyRoot.Children)
            {
                if (child is Button)
                {
                    _buttons.Add(child as Button);
                }
            }

            DecimalRoot.SetVisibility(false);
            QwertyRoot.SetVisibility(true);
        }

        #region ShiftMode dependency property

        /// <summary>
        /// The ShiftMode dependency property
        /// </summary>
        public static readonly DependencyProperty ShiftModeProperty = DependencyProperty.Register(nameof(ShiftMode), typeof(bool), typeof(Keyboard), new PropertyMetadata(false, (s, e) => (s as Keyboard)!.Update()));

        #endregion

        public bool ShiftMode
        {
            get { return (bool)GetValue(ShiftModeProperty); }
            set { SetValue(ShiftModeProperty, value); }
        }

        public event EventHandler? DismissRequested;

        private void Update()
        {
            bool shiftMode = this.ShiftMode;

            foreach (Button button in _buttons)
            {
                string? content = button.Content as string;
                if (content?.Length == 1)
                {
                    // Unshifting example: "%" sits at index 4 of SHIFTED_KEYS, so Tag becomes "%"
                    // and Content becomes "5". The Tag holds the opposite face of the key.
                    if (!shiftMode && SHIFTED_KEYS.IndexOf(content) != -1)
                    {
                        button.Tag = SHIFTED_KEYS.Substring(SHIFTED_KEYS.IndexOf(content), 1);
                        button.Content = UNSHIFTED_KEYS.Substring(SHIFTED_KEYS.IndexOf(content), 1);
                    }
                    else if (shiftMode && UNSHIFTED_KEYS.IndexOf(content) != -1)
                    {
                        button.Tag = UNSHIFTED_KEYS.Substring(UNSHIFTED_KEYS.IndexOf(content), 1);
                        button.Content = SHIFTED_KEYS.Substring(UNSHIFTED_KEYS.IndexOf(content), 1);
                    }
                    else
                    {
                        // Letters, and any single character found in neither table, land here.
                        // Changing case only alters letters. Captions longer than one character,
                        // such as named keys, were already skipped by the length check.
                        button.Content = shiftMode ? content.ToUpper() : content.ToLower();
                    }
                }
            }
        }

        private void Button_Click(object sender, RoutedEventArgs e)
        {
            // The caption is typed exactly as shown, so the shift state comes from Update having
            // relabelled the keys, not from a simulated Shift press.
            InputSimulator.SimulateTextEntry((sender as Button)!.Content as string);
        }

        private void BackspaceButton_Click(object sender, RoutedEventArgs e)
        {
            InputSimulator.SimulateKeyPress(VirtualKeyCode.BACK);
        }

        private void ClearButton_Click(object sender, RoutedEventArgs e)
        {
            // The text is cleared directly rather than by simulated keys. A focused text box takes
            // priority, and the password box is cleared only when no text box has focus.
            if (ExtendedTextBox.Focused != null)
            {
                ExtendedTextBox.Focused.Text = string.Empty;
            }
            else if (ExtendedPasswordBox.Focused != null)
            {
                ExtendedPasswordBox.Focused.Text = string.Empty;
            }
        }

        private void EnterButton_Click(object sender, RoutedEventArgs e)
        {
            InputSimulator.SimulateKeyPress(VirtualKeyCode.RETURN);
        }

        private void LeftButton_Click(object sender, RoutedEventArgs e)
        {
            InputSimulator.SimulateKeyPress(VirtualKeyCode.LEFT);
        }

        private void RightButton_Click(object sender, RoutedEventArgs e)
        {
            InputSimulator.SimulateKeyPress(VirtualKeyCode.RIGHT);
        }
        
        private void TabButton_Click(object sender, RoutedEventArgs e)
        {
            InputSimulator.SimulateKeyPress(VirtualKeyCode.TAB);
        }

        /// <summary>
        /// Animates in the visibility of the keyboard.
        /// </summary>
        public void Show(TextBoxKeyboard? keyboard)
        {
            // Get an animation.
            DoubleAnimation animation = new DoubleAnimation();
            animation.From = 0;
            animation.To = 1;
            animation.Duration = TimeSpan.FromMilliseconds(100);

            // The panel is chosen before the fade starts, so the correct layout appears from the
            // first frame of the 0-to-1 opacity animation.
            this.UpdateLayout(keyboard);
            this.BeginAnimation(OpacityProperty, animation);
            this.Visibility = Visibility.Visible;
        }

        public void UpdateLayout(TextBoxKeyboard? keyboard)
        {
            // Check the type of keyboard.
            if (keyboard == TextBoxKeyboard.Decimal || keyboard == TextBoxKeyboard.DecimalSigned ||
                keyboard == TextBoxKeyboard.Integer || keyboard == TextBoxKeyboard.IntegerPassword)
            {
                // Passing the type on lets KeyboardNumeric collapse its decimal point key for the
                // integer kinds.
                this.kbdNumeric.KeyboardType = keyboard;

                DecimalRoot.SetVisibility(true);
                QwertyRoot.SetVisibility(false);
            }
            else
            {
                // Any other value, null included, falls back to the QWERTY panel.
                DecimalRoot.SetVisibility(false);
                QwertyRoot.SetVisibility(true);
            }
        }

        private void Button_Click_1(object sender, RoutedEventArgs e)
        {
            this.DismissRequested?.Invoke(this, EventArgs.Empty);
        }
    }

    public class ShiftModeConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Expects a non-null bool and returns the int 1 for true and 0 for false.
            return (bool)value ? 1 : 0;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // The conversion is one-way, so values written back from the target are ignored.
            return Binding.DoNothing;
        }
    }
}
