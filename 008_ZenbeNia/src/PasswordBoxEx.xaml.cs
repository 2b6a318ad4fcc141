/*
 * Wraps a PasswordBox with a press-and-hold reveal button and an Enter event. Pressing the button
 * by mouse or stylus copies the password into the tbPasswordHint text block, stashes it in
 * _passwordcache and empties the box. Releasing it restores the password and puts the caret at the
 * end. _showingPreview makes each show and hide run once per press, and a non-null _passwordcache
 * marks a preview in progress.
 */
using System;
using System.Reflection;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Automation;

namespace ZenbeNia
{
    /// <summary>
    /// Interaction logic for PasswordBoxEx.xaml
    /// </summary>
    public partial class PasswordBoxEx : UserControl, IAcceptsEnter
    {
        

        public PasswordBoxEx()
        {
            InitializeComponent();
            password.KeyUp += password_KeyUp;
            password.PasswordChanged += password_PasswordChanged;
            // The reveal button stays hidden until the password has content.
            btnPreviewPassword.Visibility = Visibility.Hidden;
        }

        void password_KeyUp(object sender, KeyEventArgs e)
        {
            // Marking Return handled stops the key-up from bubbling further, and EnterPressed is
            // raised instead.
            if (e.Key == Key.Return)
            {
                e.Handled = true;
                OnEnter();
            }
        }


        public string Password
        {
            get { return password.Password; }
            set { password.Password = value; }
        }

        /// <summary>
        /// Reads and writes go to the inner box's Tag, not this control's.
        /// </summary>
        public object Tag
        {
            get { return password.Tag; }
            set { password.Tag = value; }
        }

        public static readonly DependencyProperty SelectionBrushProperty = DependencyProperty.Register("SelectionBrush", typeof(Brush), typeof(PasswordBoxEx));

        public Brush SelectionBrush
        {
            get { return (Brush) GetValue(SelectionBrushProperty); }
            set { SetValue(SelectionBrushProperty, value); }
        }

        public void OnEnter()
        {
            if (EnterPressed == null) return;
            EnterPressed(this, new EventArgs());

        }
        public event EventHandler EnterPressed;
        public event RoutedEventHandler PasswordChanged;

        private void password_PasswordChanged(object sender, RoutedEventArgs e)
        {
            // During a preview the box is emptied on purpose, which raises this event; skipping
            // the visibility update then keeps the button from vanishing mid-press. Listeners are
            // still notified and see an empty Password.
            if (_passwordcache == null)
                btnPreviewPassword.Visibility = VisualHelpers.BoolToVisible(!string.IsNullOrEmpty(Password));
            OnPasswordChanged(e);
        }
        void OnPasswordChanged(RoutedEventArgs e)
        {
            if (PasswordChanged != null) PasswordChanged(this, e);
        }

        /// <summary>
        /// Focuses this control and then the inner box, so typing goes straight into the password.
        /// </summary>
        public new void Focus()
        {
            base.Focus();
            password.Focus();
            TouchKeyboard.Focus(password);
        }

        public Thickness PreviewPasswordMargin
        {
            get { return btnPreviewPassword.Margin; }
            set { btnPreviewPassword.Margin = value; }
        }

        public double PreviewPasswordWidth
        {
            get { return eyeCon.Width; }
            set { eyeCon.Width = value; }
        }

        public double PreviewPasswordHeight
        {
            get { return eyeCon.Height; }
            set { eyeCon.Height = value; }
        }

        private void btnPreviewPassword_PreviewMouseUp(object sender, MouseButtonEventArgs e)
        {
            HidePreview();
        }

        private void btnPreviewPassword_PreviewStylusButtonUp(object sender, StylusButtonEventArgs e)
        {
            HidePreview();
        }

        private void btnPreviewPassword_PreviewStylusButtonDown(object sender, StylusButtonEventArgs e)
        {
            ShowPreview();
        }

        private void btnPreviewPassword_PreviewMouseDown(object sender, MouseButtonEventArgs e)
        {
            ShowPreview();
        }

        /// <summary>
        /// PasswordBox has no public selection method, so its non-public Select is called by
        /// reflection.
        /// </summary>
        private void SetSelection(PasswordBox passwordBox, int start, int length)
        {
            passwordBox.GetType()
                .GetMethod("Select", BindingFlags.Instance | BindingFlags.NonPublic)
                .Invoke(passwordBox, new object[] { start, length });
        }

        private bool _showingPreview;
        private string _passwordcache;

        private void ShowPreview()
        {
            if (_showingPreview) return;
            _showingPreview = true;
            tbPasswordHint.Text = Password;
            tbPasswordHint.Visibility = Visibility.Visible;
            // The cache must be filled before clearing, because clearing raises PasswordChanged,
            // which checks the cache.
            _passwordcache = password.Password;
            password.Password = string.Empty;

        }


        private void HidePreview()
        {
            if (!_showingPreview) return;
            tbPasswordHint.Visibility = Visibility.Hidden;
            password.Password = _passwordcache;
            // Moves the caret to the end: for "abc" this calls Select(3, 0).
            SetSelection(password, password.Password.Length, 0);
            _passwordcache = null;
            _showingPreview = false;

        }

    }
}
