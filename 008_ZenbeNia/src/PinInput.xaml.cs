/*
 * Collects a numeric PIN of up to 12 digits from either the physical keyboard or on-screen
 * buttons, showing it masked as dots. Every edit goes through the private Pin setter, which
 * refreshes the mask, the prompt label and the button states, then raises PinChanged. EnterPressed
 * is raised by the Enter key or the login button when that button is enabled. It is also raised
 * automatically once the PIN reaches the length given to SetAutoAcceptLength.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace ZenbeNia
{
    /// <summary>
    /// Interaction logic for PinInput.xaml
    /// </summary>
    public partial class PinInput : UserControl
    {
        public event EventHandler EnterPressed;
        public event EventHandler PinChanged;

        string _pin = String.Empty;

        public PinInput ()
        {
            InitializeComponent();
            // Runs the Pin setter once so the prompt label, the mask and the button states match
            // an empty PIN from the start.
            ClearPin();
            laLoggingIn.Stop(Visibility.Collapsed);
            PreviewKeyDown += PinInput_PreviewKeyDown;
        }

        void PinInput_PreviewKeyDown ( object sender , KeyEventArgs e )
        {
            // Marks every key as handled, including the keys ignored below, so no key press
            // reaches the normal KeyDown handling of this control or its children.
            e.Handled = true;

            if ( e.Key == Key.Return || e.Key == Key.Return )
            {
                OnEnterPressed();
                return;
            }

            switch ( e.Key )
            {
                case Key.Back:
                case Key.Delete:
                    if (Pin.Length > 0)
                    {
                        Pin = Pin.Substring(0, Pin.Length - 1);
                    }

                    break;

                case Key.D0:
                case Key.D1:
                case Key.D2:
                case Key.D3:
                case Key.D4:
                case Key.D5:
                case Key.D6:
                case Key.D7:
                case Key.D8:
                case Key.D9:
                case Key.NumPad0:
                case Key.NumPad1:
                case Key.NumPad2:
                case Key.NumPad3:
                case Key.NumPad4:
                case Key.NumPad5:
                case Key.NumPad6:
                case Key.NumPad7:
                case Key.NumPad8:
                case Key.NumPad9:
                    // The Pin setter disables btn1 once 12 digits are entered, so its enabled
                    // state also acts as the length cap here.
                    if (Pin.Length < 12 && btn1.IsEnabled)
                    {
                        // Takes the last character of the key name, so D7 gives 7 and NumPad3
                        // gives 3.
                        Pin += e.Key.ToString()[e.Key.ToString().Length - 1].ToString();
                    }
                    break;

                default:
                    break;
            }
        }

        public string Pin
        {
            get
            {
                return _pin;
            }
            private set
            {
                _pin = value;

                if ( String.IsNullOrEmpty( Pin ) )
                {
                    CharacterCount.Text = String.Empty;
                    EnterYourPinLabel.Visibility = Visibility.Visible;
                    CharacterCount.Visibility = Visibility.Hidden;
                }
                else
                {
                    CharacterCount.Text = new String( '●', Pin.Length );
                    EnterYourPinLabel.Visibility = Visibility.Hidden;
                    CharacterCount.Visibility = Visibility.Visible;
                }
                
                // This is raised before the buttons below are updated, so handlers, including an
                // auto-accept EnterPressed, still see the previous enabled states.
                OnPinChanged();

                btn1.IsEnabled = String.IsNullOrEmpty(Pin) || Pin.Length < 12;
                btnBack.IsEnabled = !String.IsNullOrEmpty(Pin);
                btnClear.IsEnabled = !String.IsNullOrEmpty(Pin);
                btnLogin.IsEnabled = !String.IsNullOrEmpty(Pin);

                btnPreviewPassword.Visibility = VisualHelpers.BoolToVisible(!String.IsNullOrEmpty(Pin));
            }
        }

        private void OnPinChanged ()
        {
            PinChanged?.Invoke(this, new EventArgs());

            // With a null length this comparison is always false. With a length of 4, entering the
            // fourth digit raises EnterPressed directly and skips the btnLogin check in
            // OnEnterPressed.
            if ( Pin.Length == _autoAcceptLength )
            {
                EnterPressed?.Invoke(this, new EventArgs());
            }
        }

        private void OnEnterPressed ()
        {
            // Checks only whether btnLogin is enabled, not whether it is visible, so Enter still
            // submits a non-empty PIN when auto-accept has collapsed the button.
            if (EnterPressed == null || !btnLogin.IsEnabled)
            {
                return;
            }
            EnterPressed(this, new EventArgs());
        }

        public void ClearPin ()
        {
            Pin = String.Empty;
        }

        private void Login_Click( object sender, RoutedEventArgs e )
        {
            OnEnterPressed();
        }

        private void ClearKey_Click( object sender , RoutedEventArgs e )
        {
            ClearPin();
        }

        private void Key_Click( object sender , RoutedEventArgs e )
        {
            if ( sender == btnBack )
            {
                if (Pin.Length > 0)
                {
                    Pin = Pin.Substring(0, Pin.Length - 1);
                }
            }
            else
            {
                // Appends the clicked button's string Content to the PIN as the next digit.
                Pin += (sender as Button).Content as String;
            }
        }

        /// <summary>
        /// Hides UserControl.Focus. It makes the control and tbFocusable focusable, then moves
        /// keyboard focus into tbFocusable and passes that element to TouchKeyboard.
        /// </summary>
        public new void Focus ()
        {
            this.Focusable = true;
            tbFocusable.Focusable = true;
            base.Focus();
            tbFocusable.Focus();
            TouchKeyboard.Focus(tbFocusable);
        }

        /// <summary>
        /// While the preview button is held down by mouse or stylus, the PIN shows as plain digits;
        /// releasing it restores the dot mask.
        /// </summary>
        private void btnPreviewPassword_PreviewMouseDown ( object sender , MouseButtonEventArgs e )
        {
            CharacterCount.Text = Pin;
        }

        private void btnPreviewPassword_PreviewMouseUp ( object sender , MouseButtonEventArgs e )
        {
            CharacterCount.Text = new String( '●', Pin.Length );
        }

        private void btnPreviewPassword_PreviewStylusButtonDown ( object sender , StylusButtonEventArgs e )
        {
            CharacterCount.Text = Pin;
        }

        private void btnPreviewPassword_PreviewStylusButtonUp ( object sender , StylusButtonEventArgs e )
        {
            CharacterCount.Text = new String( '●', Pin.Length );
        }

        int? _autoAcceptLength = null;

        /// <summary>
        /// A non-null length collapses the login button, because submission then happens
        /// automatically at that length; null makes the button visible again.
        /// </summary>
        internal void SetAutoAcceptLength ( int? autoAcceptLength )
        {
            _autoAcceptLength = autoAcceptLength;

            if (autoAcceptLength != null)
            {
                btnLogin.Visibility = Visibility.Collapsed;
            }
            else
            {
                btnLogin.Visibility = Visibility.Visible;
            }
        }
    }
}
