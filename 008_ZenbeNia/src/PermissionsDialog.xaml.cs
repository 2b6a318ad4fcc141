/*
 * Gates an action behind the PIN in the application settings, or collects a free-form password for
 * a caller. The two modes are told apart by which callback is set: _acceptedInput for free input,
 * _accepted for the PIN check. Each Show method resets the other callback. OK, or Enter in the
 * password box, either hands back the raw text or compares it with the stored PIN. The on-screen
 * keyboard is hidden by both Close overloads.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace ZenbeNia
{
    /// <summary>
    /// Interaction logic for PermissionsDialog.xaml
    /// </summary>
    public partial class PermissionsDialog : ZenbeNia.Controls.General.AsyncDialog
    {
        private Action _accepted;
        private Action<string> _acceptedInput;
        private SolidColorBrush _redBrush;

        public PermissionsDialog()
        {
            InitializeComponent();
            // Throws if the resource is missing or is not a SolidColorBrush.
            _redBrush = (App.Current.Resources["ActionButtonRed"] as SolidColorBrush) ?? throw new Exception();
        }

        public void ShowAsync(bool requiresPermission, Action accepted)
        {
            // When no permission is needed or no PIN is configured, the action runs at once and
            // the dialog never opens.
            if (!requiresPermission || string.IsNullOrEmpty(Properties.Settings.Default.PermissionPin))
            {
                accepted?.Invoke();
                return;
            }
            _accepted = accepted;
            _acceptedInput = null;
            TitleText.Text = "You must enter a password to proceed";
            IncorrectPasswordContainer.Visibility = Visibility.Hidden;
            password.Password = string.Empty;

            MainWindow.SalesScreen.ShowKeyboard(null);

            Show(password);
        }

        protected override void Close()
        {
            base.Close();
            MainWindow.SalesScreen.HideKeyboard();
        }

        protected override void Close(Action animationComplete)
        {
            base.Close(animationComplete);
            MainWindow.SalesScreen.HideKeyboard();
        }

        public void ShowPasswordInputAsync(string message, Action<string> acceptedInput)
        {
            _accepted = null;
            _acceptedInput = acceptedInput;
            TitleText.Text = message;
            IncorrectPasswordContainer.Visibility = Visibility.Hidden;
            password.Password = string.Empty;

            Show(password);
        }

        private void OkButton_Click(object sender, RoutedEventArgs e)
        {
            if (_acceptedInput != null)
            {
                // The input is passed to the callback only after closing, with no check against
                // the stored PIN.
                Close(() => _acceptedInput?.Invoke(password.Password));
            }
            else
            {
                HandlePassword();
            }
        }

        private void HandlePassword()
        {
            if (password.Password == Properties.Settings.Default.PermissionPin)
            {
                Close(_accepted);
            }
            else
            {
                // On a mismatch the dialog stays open and the callback is not run, so the user can
                // retry.
                IncorrectPasswordContainer.Visibility = Visibility.Visible;
            }
        }

        private void CancelButton_Click(object sender, RoutedEventArgs e)
        {
            Close();
        }

        private void password_EnterPressed(object sender, EventArgs e)
        {
            OkButton_Click(sender, new RoutedEventArgs());
        }
    }
}
