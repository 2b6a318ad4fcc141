using System.Data;
using System.Windows;
using System.Windows.Controls;

using ZenbeNia.Public.AppLogic;
using ZenbeNia.Public.AppLogic.Controls;
using ZenbeNia.Windows.Platform;
using WindowsInput;

namespace ZenbeNia.Windows.Controls
{
    /// <summary>
    /// Interaction logic for KeyboardNumeric.xaml
    /// </summary>
    public partial class KeyboardNumeric : UserControl
    {
        /// <summary>
        /// Constructor.
        /// </summary>
        public KeyboardNumeric()
        {
            this.InitializeComponent();
        }
        #region KeyboardType dependency property

        /// <summary>
        /// The KeyboardType dependency property
        /// </summary>
        public static readonly DependencyProperty KeyboardTypeProperty = DependencyProperty.Register(nameof(KeyboardType), typeof(TextBoxKeyboard?), typeof(KeyboardNumeric), new PropertyMetadata(TextBoxKeyboard.Decimal, (s, e) => (s as KeyboardNumeric)!.UpdateKeyboard()));

        /// <summary>
        /// The type of keyboard.
        /// </summary>
        public TextBoxKeyboard? KeyboardType
        {
            get { return (TextBoxKeyboard?)this.GetValue(KeyboardTypeProperty); }
            set { this.SetValue(KeyboardTypeProperty, value); }
        }

        #endregion

        #region DecimalVisibility dependency property

        /// <summary>
        /// The DecimalVisibility dependency property
        /// </summary>
        public static readonly DependencyProperty DecimalVisibilityProperty = DependencyProperty.Register(nameof(DecimalVisibility), typeof(Visibility), typeof(KeyboardNumeric), new PropertyMetadata(Visibility.Visible));

        /// <summary>
        /// The decimal visibility.
        /// </summary>
        public Visibility DecimalVisibility
        {
            get { return (Visibility)this.GetValue(DecimalVisibilityProperty); }
            set { this.SetValue(DecimalVisibilityProperty, value); }
        }

        #endregion

        #region FocusElement dependency property

        /// <summary>
        /// The FocusElement dependency property
        /// </summary>
        public static readonly DependencyProperty FocusElementProperty = DependencyProperty.Register("FocusElement", typeof(FrameworkElement), typeof(KeyboardNumeric));

        /// <summary>
        /// The element to focus on when a keyboard key is clicked.
        /// </summary>
        public FrameworkElement FocusElement
        {
            get { return (FrameworkElement)this.GetValue(FocusElementProperty); }
            set { this.SetValue(FocusElementProperty, value); }
        }

        #endregion

        private void UpdateKeyboard()
        {
            // The decimal point shows only for Decimal and DecimalSigned; the integer kinds
            // and null collapse it. The callback runs only when the value changes, so until
            // KeyboardType moves off its Decimal default the key stays as the XAML leaves it.
            this.DecimalPointKey.Visibility = this.KeyboardType == TextBoxKeyboard.Decimal || this.KeyboardType == TextBoxKeyboard.DecimalSigned ? Visibility.Visible : Visibility.Collapsed;
        }

        private void Button_Click(object sender, RoutedEventArgs e)
        {
            // Focus is moved to FocusElement first so the keystroke is sent with that field
            // focused. The keys are not focusable, so clicking them does not take focus away
            // themselves.
            this.DoFocusElement();
            // Types the key's caption, so the decimal key always types '.' whatever the culture.
            InputSimulator.SimulateTextEntry((sender as Button)!.Content as string);
        }

        private void DoFocusElement()
        {
            // Both checks run independently. When FocusElement is null or of neither type, focus
            // is left as it is.
            if (this.FocusElement is ExtendedTextBox textBox)
            {
                textBox.Focus();
            }

            if (this.FocusElement is ExtendedPasswordBox passwordBox)
            {
                passwordBox.FocusInput();
            }
        }

        private void BackspaceButton_Click(object sender, RoutedEventArgs e)
        {
            this.DoFocusElement();
            InputSimulator.SimulateKeyPress(VirtualKeyCode.BACK);
        }
    }
}
