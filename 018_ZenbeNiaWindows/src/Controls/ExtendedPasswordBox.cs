/*
 * Wraps a WPF PasswordBox in a UserControl so the app's ITextBox interface can drive a masked
 * input, with label, hint, corner radius and keyboard settings exposed as dependency properties
 * for a template to bind. The constructor builds the inner box, binds its colors to the outer
 * control and hooks its events. Focus shows or hides the main window's on-screen keyboard and
 * records the focused instance in a static. Enter clicks an attached button, and each password
 * change updates the hint and raises Changed. Text and Enabled pass straight through to the inner
 * box.
 */
using ZenbeNia.Public.AppLogic.Controls;
using System;
using System.Windows;
using System.Windows.Data;

namespace ZenbeNia.Windows.Controls
{
    public class ExtendedPasswordBox : System.Windows.Controls.UserControl, ZenbeNia.Public.AppLogic.Controls.ITextBox
    {
        /// <summary>
        /// Created once in the constructor and made the control's content; every ITextBox member
        /// that touches the input goes through it.
        /// </summary>
        private readonly System.Windows.Controls.PasswordBox _passwordBox;        
        public static readonly DependencyProperty DisableOnScreenKeyboardProperty =DependencyProperty.Register(nameof(DisableOnScreenKeyboard), typeof(bool), typeof(ExtendedPasswordBox), new PropertyMetadata(false));

        public static readonly DependencyProperty LabelVisibilityProperty = DependencyProperty.Register(nameof(LabelVisibility), typeof(Visibility), typeof(ExtendedPasswordBox), new PropertyMetadata(Visibility.Visible));

        /// <summary>
        /// Pressing Enter in the box clicks this element only when it is an ExtendedButton and is
        /// enabled; any other element type is ignored.
        /// </summary>
        public FrameworkElement EnterButtonClick
        {
            get { return (FrameworkElement)GetValue(EnterButtonClickProperty); }
            set { SetValue(EnterButtonClickProperty, value); }
        }

        public TextBoxKeyboard? KeyboardType
        {
            get { return (TextBoxKeyboard?)GetValue(KeyboardTypeProperty); }
            set { SetValue(KeyboardTypeProperty, value); }
        }

        public string Hint
        {
            get { return (string)GetValue(HintProperty); }
            set { SetValue(HintProperty, value); }
        }

        public Visibility HintVisible
        {
            get { return (Visibility)GetValue(HintVisibleProperty); }
            set { SetValue(HintVisibleProperty, value); }
        }

        public string Label
        {
            get { return (string)GetValue(LabelProperty); }
            set { SetValue(LabelProperty, value); }
        }

        public Visibility LabelVisibility
        {
            get { return (Visibility)GetValue(LabelVisibilityProperty); }
            set { SetValue(LabelVisibilityProperty, value); }
        }

        public CornerRadius CornerRadius
        {
            get { return (CornerRadius)GetValue(CornerRadiusProperty); }
            set { SetValue(CornerRadiusProperty, value); }
        }
        public string[] Autocomplete { get; set; }

        public static readonly DependencyProperty EnterButtonClickProperty =DependencyProperty.Register("EnterButtonClick", typeof(FrameworkElement), typeof(ExtendedPasswordBox), new PropertyMetadata(null));
        /// <summary>
        /// Defaults to Decimal, so a box that sets nothing gets the numeric on-screen keyboard.
        /// </summary>
        public static readonly DependencyProperty KeyboardTypeProperty = DependencyProperty.Register("KeyboardType", typeof(TextBoxKeyboard?), typeof(ExtendedPasswordBox), new PropertyMetadata(TextBoxKeyboard.Decimal));

        /// <summary>
        /// Set to this instance in the inner box's GotFocus handler and set to null in its
        /// LostFocus handler.
        /// </summary>
        public static ExtendedPasswordBox Focused { get; private set; }

        public static readonly DependencyProperty LabelProperty = DependencyProperty.Register(nameof(Label), typeof(string), typeof(ExtendedPasswordBox), new PropertyMetadata(string.Empty));

        public static readonly DependencyProperty HintProperty = DependencyProperty.Register(nameof(Hint), typeof(string), typeof(ExtendedPasswordBox), new PropertyMetadata(""));

        public static readonly DependencyProperty HintVisibleProperty = DependencyProperty.Register(nameof(HintVisible), typeof(Visibility), typeof(ExtendedPasswordBox), new PropertyMetadata(Visibility.Visible));

        public static readonly DependencyProperty CornerRadiusProperty = DependencyProperty.Register(nameof(CornerRadius), typeof(CornerRadius), typeof(ExtendedPasswordBox), new PropertyMetadata(new CornerRadius()));

        /// <summary>
        /// Mirrors the inner box's IsFocused and is refreshed in its GotFocus and LostFocus
        /// handlers, so a template can bind to it.
        /// </summary>
        public bool PasswordBoxHasFocus
        {
            get { return (bool)GetValue(PasswordBoxHasFocusProperty); }
            set { SetValue(PasswordBoxHasFocusProperty, value); }
        }
        public static readonly DependencyProperty PasswordBoxHasFocusProperty = DependencyProperty.Register(nameof(PasswordBoxHasFocus), typeof(bool), typeof(ExtendedPasswordBox), new PropertyMetadata(false));

        public bool DisableOnScreenKeyboard
        {
            get { return (bool)GetValue(DisableOnScreenKeyboardProperty); }
            set { SetValue(DisableOnScreenKeyboardProperty, value); }
        }      
        public event EventHandler Changed;

        /// <summary>
        /// Moves keyboard focus to the inner box; when that succeeds, the GotFocus handler below
        /// runs and may show the on-screen keyboard.
        /// </summary>
        public void FocusInput() => _passwordBox.Focus();        

        public ExtendedPasswordBox()
        {
            _passwordBox = new System.Windows.Controls.PasswordBox { BorderThickness = new Thickness(0) };
            // Binding Foreground and Background to this control lets callers style the outer
            // control and have the inner box follow it. BorderThickness 0 stops the inner box from
            // drawing a border of its own.
            _passwordBox.SetBinding(System.Windows.Controls.Control.ForegroundProperty, new Binding("Foreground") { Source = this });
            _passwordBox.SetBinding(System.Windows.Controls.Control.BackgroundProperty, new Binding("Background") { Source = this });
            _passwordBox.GotFocus += (s, e) =>
            {
                // Reads IsFocused rather than assuming true, so the property matches the box's
                // actual focus state.
                PasswordBoxHasFocus = _passwordBox.IsFocused;
                Focused = this;
                // With DisableOnScreenKeyboard set, the keyboard is hidden at once. Otherwise it
                // is shown for KeyboardType, which is Decimal unless set.
                if (DisableOnScreenKeyboard)
                {
                    MainWindow.Current?.HideKeyboardNow();
                }
                else if (!DisableOnScreenKeyboard)
                {
                    MainWindow.Current?.ShowKeyboard(KeyboardType);
                }
            };
            _passwordBox.LostFocus += (s, e) =>
            {
                PasswordBoxHasFocus = _passwordBox.IsFocused;
                Focused = null;
                // Hides with HideKeyboard, not the HideKeyboardNow used on focus; when
                // MainWindow.Current is null the call is skipped.
                MainWindow.Current?.HideKeyboard();
            };
            _passwordBox.KeyUp += (s, e) =>
            {
                
                // KeyUp is raised once per release, so holding Enter down does not repeat the
                // click.
                if (e.Key==System.Windows.Input.Key.Enter)
                {
                    if ((EnterButtonClick is ExtendedButton )&& ((ExtendedButton) EnterButtonClick)?.IsEnabled == true)
                    {
                        ((ExtendedButton)EnterButtonClick)?.DoClick();
                    }   
                    
                }
            };
            _passwordBox.PasswordChanged += (s, e) => {
                // Hidden rather than Collapsed keeps the hint's layout space. Text is read back
                // from the password, so clearing the password shows the hint again.
                HintVisible = string.IsNullOrEmpty(Text) ? Visibility.Visible : Visibility.Hidden;
                Changed?.Invoke(this, new EventArgs());
            };

            // Padding is copied to the inner box each time Loaded is raised; a Padding change made
            // between loads does not reach it.
            Loaded += ExtendedPasswordBox_Loaded;

            // AddChild makes the inner box the UserControl's content.
            AddChild(_passwordBox);
        }
       
        private void ExtendedPasswordBox_Loaded(object sender, RoutedEventArgs e)
        {
            _passwordBox.Padding = Padding;

        }
        public bool Enabled { get => _passwordBox.IsEnabled; set => _passwordBox.IsEnabled = value; }
        /// <summary>
        /// Reads and writes the plain password. Setting it raises PasswordChanged, so the hint and
        /// Changed update just as they do when the user types.
        /// </summary>
        public string Text { get => _passwordBox.Password; set => _passwordBox.Password = value; }
        /// <summary>
        /// Hidden and Collapsed both read as false.
        /// </summary>
        public bool Visible { get => Visibility == System.Windows.Visibility.Visible; set => this.SetVisibility(value); }
        /// <summary>
        /// Always reports 0, and writes are discarded.
        /// </summary>
        public int SelectionStart { get => 0; set { } }
    }
}
