using System.Windows.Controls;
using System.Windows.Input;

namespace ZenbeNia
{
    using System;
    using System.Windows;
    using System.Windows.Controls.Primitives;
    using System.Windows.Interop;
    using System.Windows.Threading;

    using WindowsInput;

    using ZenbeNia.Controls.General;

    /// <summary>
    /// Interaction logic for Keyboard.xaml
    /// </summary>
    public partial class TouchKeyboard
    {
        #region Constants
        private const string Numbers = "12345678900.";
        /// <summary>
        /// This is the fixed height while expanded. When collapsed, Height becomes NaN so only the
        /// toggle row sizes the control.
        /// </summary>
        private const double KeyboardHeight = 230;
        #endregion

        #region Public Properties

        public static DependencyProperty ShiftModeProperty = DependencyProperty.Register(
            "ShiftMode", typeof(int), typeof(TouchKeyboard), new PropertyMetadata(1, ShiftModeChanged));

        #endregion

        #region Events and Delegates

        public delegate void KeyDownPreviewHandler(TouchKeyboard sender, string key);

        public event KeyDownPreviewHandler KeyDownPreview;

        /// <summary>
        /// This event is static, so it fires for key presses on every keyboard instance. Handlers
        /// can use sender to tell the instances apart.
        /// </summary>
        public static event KeyDownPreviewHandler AllKeyDownPreview;

        public event EventHandler ExpandChanged;

        public event EventHandler DraggedDown;

        private delegate void MethodInvoker();

        #endregion

        #region BusinessLogic

        /// <summary>
        /// True on keyboard the enter key is activated
        /// </summary>
        private bool _enterKey;

        /// <summary>
        /// true on keyboard expanded when numeric textbox is active
        /// </summary>
        private bool _numericFocused;

        /// <summary>
        /// On occasions an enter key simulation has already been performed.
        /// This is flagged so the enter key itself does not perform one too.
        /// </summary>
        private static bool _suppressSendEnter = false;
        #endregion

        #region Control Dragging

        private double _mouseDownX;
        private double _mouseDownY;
        private bool _topBarVisible = true;

        #endregion

        #region Constructors
        public TouchKeyboard()
        {
            this.InitializeComponent();

            this.MouseDown += this.TouchKeyboard_MouseDown;
            this.MouseUp += this.TouchKeyboard_MouseUp;
            this.Loaded += this.TouchKeyboard_Loaded;
            this.Unloaded += this.TouchKeyboard_Unloaded;

            // This overrides the registered default of 1, so the keyboard starts unshifted.
            this.ShiftMode = 0;
            this.Height = KeyboardHeight;

            // This overload of DispatcherTimer starts the timer at once, so about 300 ms after
            // construction the first tick hides the popup and stops the timer. After that, it runs
            // only when ClosePopup starts it.
            this._closeTimer = new DispatcherTimer(TimeSpan.FromMilliseconds(300), DispatcherPriority.Normal, this.ClosePopup_Tick, this.Dispatcher);
        }
        #endregion

        #region Public Properties
        public int ShiftMode
        {
            get => (int)this.GetValue(ShiftModeProperty);
            set => this.SetValue(ShiftModeProperty, value);
        }

        public string EnterKeyText
        {
            get => this.enterKey.Content as string;
            set => this.enterKey.Content = value;
        }

        public bool EnterKey
        {
            get => this._enterKey;
            set
            {
                this._enterKey = value;
                // A collapsed Enter key keeps its handler but cannot be pressed.
                if (this.EnterKey) this.enterKey.Visibility = Visibility.Visible;
                else this.enterKey.Visibility = Visibility.Collapsed;
            }
        }

        public bool IsExpanded
        {
            // The expand toggle is not three-state, so IsChecked always has a value here.
            get => this.ExpandedToggle.IsChecked.Value;
            // Setting this raises Expand_Checked or Expand_Unchecked, which resize the control.
            set => this.ExpandedToggle.IsChecked = value;
        }

        public bool ExpandButtonVisible
        {
            get
            {
                return this.ExpandedToggle.Visibility == Visibility.Visible;
            }
            set
            {
                if (value)
                {
                    this.ExpandedToggle.Visibility = Visibility.Visible;
                }
                else
                {
                    this.ExpandedToggle.Visibility = Visibility.Collapsed;
                }
            }

        }
        #endregion

        #region All Key Down Preview event

        /// <summary>
        /// Per-instance handlers run before the static ones.
        /// </summary>
        private void OnKeyDownPreview(string key)
        {
            if (this.KeyDownPreview != null)
            {
                this.KeyDownPreview(this, key);
            }

            if (AllKeyDownPreview != null)
            {
                AllKeyDownPreview(this, key);
            }
        }
        #endregion

        #region Event Handlers

        /// <summary>
        /// Tidies the up event subscriptions.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The event args</param>
        private void TouchKeyboard_Unloaded(object sender, RoutedEventArgs e)
        {
            // The TouchTextBox events are static and would otherwise keep this keyboard alive and
            // reacting to fields after it leaves the tree. This method undoes the subscriptions
            // made in TouchKeyboard_Loaded.
            NumericTextBox.Focused -= this.NumericTextBox_Focused;
            NumericTextBox.LostFocus -= this.NumericTextBox_LostFocus;

            TouchTextBox.ControlGotFocus -= this.TouchTextBox_Focused;
            TouchTextBox.ControlLostFocus -= this.TouchTextBox_LostFocus;
            TouchTextBox.ControlTextChanged -= this.TouchTextBox_TextChanged;
        }

        /// <summary>
        /// Set up event subscriptions on loaded
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The event args</param>
        private void TouchKeyboard_Loaded(object sender, RoutedEventArgs e)
        {
            // Only Buttons directly inside the root rows are wired. ToggleButton does not derive
            // from Button, so both Shift keys are skipped, as is the number pad.
            foreach (var child in this.root.Children)
            {
                StackPanel keyRow = child as StackPanel;
                if (keyRow != null)
                {
                    foreach (var item in keyRow.Children)
                    {
                        Button button = item as Button;
                        if (button != null)
                        {
                            // Keys without a Tag (Back, C, Tab, Enter, Left, Right) get no popup.
                            string buttonText = (string)button.Tag;

                            if (!string.IsNullOrEmpty(buttonText))
                            {
                                if (buttonText == "letter")
                                {
                                    button.PreviewMouseDown += this.letter_PreviewMouseDown;
                                    button.PreviewMouseUp += this.ClosePopup;
                                }

                                // The Length check is needed because string.Contains matches
                                // substrings. Only single-character symbol tags get a popup. "~"
                                // and " " are not in the list, so the backtick key and the space
                                // bar show none.
                                if (buttonText.Length == 1 && "!@#$%^&*()_+={}|:\"?><".Contains(buttonText))
                                {
                                    button.PreviewMouseDown += this.key_PreviewMouseDown;
                                    button.PreviewMouseUp += this.ClosePopup;
                                }
                            }
                        }
                    }
                }
            }

            TouchTextBox.ControlGotFocus += this.TouchTextBox_Focused;
            TouchTextBox.ControlLostFocus += this.TouchTextBox_LostFocus;
            TouchTextBox.ControlTextChanged += this.TouchTextBox_TextChanged;

            NumericTextBox.Focused += this.NumericTextBox_Focused;
            NumericTextBox.LostFocus += this.NumericTextBox_LostFocus;

            // This brings the arrow icons into line with the toggle's initial checked state from
            // the XAML.
            this.UpdateArrowVisibility();
        }

        /// <summary>
        /// So capitalisation doesn't carry on forever, may need to cancel caps if text is empty.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The event args</param>
        private void TouchTextBox_TextChanged(object sender, EventArgs e)
        {
            // This re-arms shift when a first-letter-uppercase field is emptied while it has
            // focus, for example by Clear or by backspacing every character, so the next letter is
            // capitalised again.
            if (sender is TouchTextBox && ((TouchTextBox)sender).FirstLetterUppercase && ((TouchTextBox)sender).HasFocus && ((TouchTextBox)sender).Text.Length == 0)
            {
                toggleButton.IsChecked = true;
            }
        }

        /// <summary>
        /// Turn on the Capital letter property when control gets focus.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The event args</param>
        private void TouchTextBox_Focused(object sender, EventArgs e)
        {
            // Shift is armed on focus only when the field is empty. A field that already has text
            // keeps the current shift state.
            if (sender is TouchTextBox && ((TouchTextBox)sender).FirstLetterUppercase && ((TouchTextBox)sender).Text.Length == 0)
            {
                toggleButton.IsChecked = true;
            }
        }

        /// <summary>
        /// Turn off the Capital letter property when control loses focus.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The event args</param>
        private void TouchTextBox_LostFocus(object sender, EventArgs e)
        {
            // Shift is cleared on leaving such a field whether or not it has text.
            if (sender is TouchTextBox && ((TouchTextBox)sender).FirstLetterUppercase)
            {
                toggleButton.IsChecked = false;
            }
        }

        /// <summary>
        /// Changes the keypad to the full version.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The event args</param>
        private void NumericTextBox_LostFocus(object sender, EventArgs e)
        {
            // The flag is recorded even when collapsed, so Expand_Checked can later pick the
            // number pad or the full keyboard correctly.
            this._numericFocused = false;

            // While collapsed, neither pad is shown. Expanding applies the change later.
            if (this.ExpandedToggle.IsChecked == false) return;

            this.root.Visibility = Visibility.Visible;
            this.numericRoot.Visibility = Visibility.Collapsed;
        }

        /// <summary>
        /// Changes the keypad to the numeric version.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The event args</param>
        private void NumericTextBox_Focused(object sender, EventArgs e)
        {
            this._numericFocused = true;

            if (this.ExpandedToggle.IsChecked == false) return;

            this.root.Visibility = Visibility.Collapsed;
            this.numericRoot.Visibility = Visibility.Visible;
        }
        #endregion

        #region Popup code

        /// <summary>
        /// Timer used to determine delay time for popup closing.
        /// </summary>
        private DispatcherTimer _closeTimer;

        /// <summary>
        /// Hides the popup 300ms after every finger lift on a popup providing key.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The event args</param>
        private void ClosePopup(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            // The popup is hidden 300 ms after the lift rather than at once, so the preview stays
            // readable after a quick tap.
            this._closeTimer.Start();
        }

        /// <summary>
        /// Ons the close popup timer tick hide the popup.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The event args</param>
        private void ClosePopup_Tick(object sender, EventArgs e)
        {
            // The timer is stopped first so that each lift hides the popup once.
            this._closeTimer.Stop();
            this.KeyPressPopup.Hide();
        }

        /// <summary>
        /// Shows the popup
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The event args</param>
        private void letter_PreviewMouseDown(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            // Letter Content already carries the current case, so it is always what gets
            // previewed.
            this.DoPopup(sender as Button, true);
        }

        /// <summary>
        /// Shows the popup
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The event args</param>
        private void key_PreviewMouseDown(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            // Symbol keys preview their Content when unshifted and their Tag when shifted,
            // matching what Button_Click will type.
            this.DoPopup(sender as Button, this.ShiftMode == 0);
        }

        /// <summary>
        /// Attempt to do the popup if the key pressed has text, if not hide the popup.
        /// </summary>
        /// <param name="b">The button pressed</param>
        /// <param name="useContent">if set to <c>true</c> [use content].</param>
        private void DoPopup(Button b, bool useContent)
        {
            if (b == null) return;

            if (useContent)
            {
                this.KeyPressPopup.PopupText.Text = b.Content as string;
            }
            else
            {
                this.KeyPressPopup.PopupText.Text = b.Tag as string;
            }

            // Space and keys without text hide any popup rather than showing an empty one.
            if (string.IsNullOrEmpty(this.KeyPressPopup.PopupText.Text) || this.KeyPressPopup.PopupText.Text == " ")
            {
                this.KeyPressPopup.Hide();
                return;
            }

            // A press that comes within 300 ms of the previous lift stops the pending hide, so the
            // old timer cannot close the popup just shown for this key.
            this._closeTimer.Stop();

            this.KeyPressPopup.Show(b);
        }

        /// <summary>
        /// The Key Press Popup object.
        /// </summary>
        private InvisiblePopup KeyPressPopup
        {
            get
            {
                // The popup is created on first use and then reused for every key.
                if (this._keyPressPopup == null)
                {
                    this._keyPressPopup = new InvisiblePopup();
                }
                return this._keyPressPopup;
            }
        }

        /// <summary>
        /// The key press popup
        /// </summary>
        private InvisiblePopup _keyPressPopup;

        #endregion

        #region Control Dragging

        /// <summary>
        /// Handles the MouseDown event of the TouchKeyboard control and remembers the mouse down position in control space.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The e.</param>
        private void TouchKeyboard_MouseDown(object sender, MouseButtonEventArgs e)
        {
            this._mouseDownX = Mouse.GetPosition(this).X;
            this._mouseDownY = Mouse.GetPosition(this).Y;
        }

        /// <summary>
        /// Handles the MouseUp event of the TouchKeyboard control and calcs the mouse up position in control space.
        /// If suffficient movement occurred and the direction was downwards then the dragged down event is fired.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="MouseButtonEventArgs" /> instance containing the event data.</param>
        private void TouchKeyboard_MouseUp(object sender, MouseButtonEventArgs e)
        {
            // Each delta is the down position minus the up position, so a negative Y means the
            // pointer moved down. For example, a press at (100,20) released at (110,100) gives X =
            // -10 and Y = -80, which is a drag of more than 70 down with under 35 sideways drift,
            // so DraggedDown fires.
            var mouseUpX = this._mouseDownX - Mouse.GetPosition(this).X;
            var mouseUpY = this._mouseDownY - Mouse.GetPosition(this).Y;

            // check for down on the top and a direction change downwards
            if (mouseUpX > -35 && mouseUpX < 35 && mouseUpY < -70)
            { 
                this.OnDraggedDown();
            }
        }

        private void OnDraggedDown()
        {
            if (this.DraggedDown != null)
            {
                this.DraggedDown(this, new EventArgs());
            }
        }

        #endregion

        #region Methods

        /// <summary>
        /// This callback is empty, so setting ShiftMode directly does not recase the letter keys.
        /// Only toggleButton_Checked does that.
        /// </summary>
        public static void ShiftModeChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
        }
        //The C key takes the focused textbox and makes it empty.
        private void ClearButton_Click(object sender, RoutedEventArgs e)
        {
            TouchKeyboard.OnClear();
        }

        //The Back key takes the focused textbox and deletes the back letter.
        private void BackspaceButton_Click(object sender, RoutedEventArgs e)
        {
            TouchKeyboard.OnBackspace();
        }

        //Tab key will enable the tab function on the keyboard.
        private void TabButton_Click(object sender, RoutedEventArgs e)
        {
            this.OnTab();
        }

        //Left key moves the caret one position to the left.
        private void LeftButton_Click(object sender, RoutedEventArgs e)
        {
            OnLeft();
        }

        //Right key moves the caret one position to the right.
        private void RightButton_Click(object sender, RoutedEventArgs e)
        {
            OnRight();
        }

        //All key lifts go through here.
        private void Button_Click(object sender, RoutedEventArgs e)
        {
            var button = sender as Button;
            if (button == null) return;

            // Listeners receive the Tag, not the typed text. Letters report "letter", the digit
            // keys report their shifted symbol (the "2" key reports "@"), and Enter, which has no
            // Tag, reports null.
            this.OnKeyDownPreview((string)button.Tag);

            // Enter is matched by reference before any Tag test because the Enter key has no Tag.
            if (button == this.enterKey)
            {
                TouchKeyboard.OnEnter();
            }
            else if ((string)button.Tag == "letter")
            {
                TouchKeyboard.OnLetter((string)button.Content, this.toggleButton.IsChecked.Value);
            }
            else if (this.ShiftMode == 1)
            {
                TouchKeyboard.OnLetter((string)button.Tag, this.toggleButton.IsChecked.Value);
            }
            else
            {
                TouchKeyboard.OnLetter((string)button.Content, this.toggleButton.IsChecked.Value);
            }

            // Shift is one-shot. The left Shift toggle is cleared after every key from this
            // handler, including Enter.
            this.toggleButton.IsChecked = false;
        }

        /// <summary>
        /// The simulated keys go to whatever has keyboard focus. The key styles set Focusable to
        /// False so that pressing a key never takes focus away from the field being typed into.
        /// </summary>
        private void OnLeft()
        {
            InputSimulator.SimulateKeyPress(VirtualKeyCode.LEFT);
        }

        private void OnRight()
        {
            InputSimulator.SimulateKeyPress(VirtualKeyCode.RIGHT);
        }

        private void OnTab()
        {
            InputSimulator.SimulateKeyPress(VirtualKeyCode.TAB);
        }

        public static void OnClear()
        {
            // Text is cleared by setting the property directly rather than by simulated keys.
            // Focused elements of any other type are left unchanged.
            IInputElement element = Keyboard.FocusedElement;
            if (element == null)
                return; // no focus, nothing to delete

            if (Keyboard.FocusedElement is TouchTextBox)
            {
                (element as TouchTextBox).Text = string.Empty;
            }
            else if (Keyboard.FocusedElement is TextBox)
            {
                (element as TextBox).Text = string.Empty;
            }
            else if (Keyboard.FocusedElement is PasswordBoxEx)
            {
                (element as PasswordBoxEx).Password = string.Empty;
            }
            else if (Keyboard.FocusedElement is PasswordBox)
            {
                (element as PasswordBox).Password = string.Empty;
            }
        }

        /// <summary>
        /// Certain controls can stop the enter key from simulating the enter key in
        /// the event handler, simulate it themselves and then call this method to stop
        /// the keyboard from also performing one.
        /// </summary>
        internal static void SuppressSendEnter() => TouchKeyboard._suppressSendEnter = true;

        /// <summary>
        /// Performs the enter action on the focused element.
        /// </summary>
        public static void OnEnter()
        {
            var textBox = Keyboard.FocusedElement as TextBox;
            if (textBox != null)
            {
                if (textBox is IAcceptsEnter)
                {
                    (textBox as IAcceptsEnter).OnEnter();
                }
                
                // Some textboxes may simulate their own enter key press as part of
                // their own events and in that case we do not want to repeat it.
                if (!TouchKeyboard._suppressSendEnter)
                {
                    // IAcceptsEnter.OnEnter above runs first and may call SuppressSendEnter.
                    // Reading the flag after it and resetting it below means a suppression covers
                    // exactly one Enter.
                    InputSimulator.SimulateKeyPress(VirtualKeyCode.RETURN);
                }

                // The flag is read and reset only in this TextBox branch.
                TouchKeyboard._suppressSendEnter = false;
            }
            else
            {
                // A focused PasswordBox never gets a simulated Return. Only an enclosing
                // PasswordBoxEx is told through OnEnter, and a bare PasswordBox gets nothing.
                var passwordBox = Keyboard.FocusedElement as PasswordBox;

                if (passwordBox != null)
                {
                    PasswordBoxEx passwordBoxParent = VisualHelpers.TryFindParent<PasswordBoxEx>(passwordBox);
                    if (passwordBoxParent != null)
                    {
                        passwordBoxParent.OnEnter();
                    }
                }
                else
                {
                    // Any other focused element, or none, receives a real Return key press.
                    InputSimulator.SimulateKeyPress(VirtualKeyCode.RETURN);
                }
            }
        }

        public static void OnBackspace()
        {            
            // Backspace is simulated rather than editing Text, so it also works in password boxes
            // and at the caret position.
            InputSimulator.SimulateKeyPress(VirtualKeyCode.BACK);
        }

        private static void SetSelection(PasswordBox passwordBox, int start, int length)
        {
            passwordBox.GetType().GetMethod("Select", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(passwordBox, new object[] { start, length });
        }

        private static bool IsNumber(string p)
        {
            return Numbers.Contains(p);
        }

        public static void OnLetter(string p, bool upprcase)
        {
            if (upprcase)
            {
                p = p.ToUpper();
            }

            InputSimulator.SimulateTextEntry(p);
        }

        #endregion

        #region Checked

        private void toggleButton_Checked(object sender, RoutedEventArgs e)
        {
            var button = sender as ToggleButton;
            if (button == null) return;

            // Both Shift toggles share this handler, and ShiftMode follows whichever one just
            // changed.
            this.ShiftMode = (button.IsChecked.HasValue && button.IsChecked.Value) ? 1 : 0;
           
            this.OnShiftModeChange();
        }

        private void OnShiftModeChange()
        {
            foreach (var child in this.root.Children)
            {
                StackPanel keyRow = child as StackPanel;
                if (keyRow != null)
                {
                    foreach (var item in keyRow.Children)
                    {
                        Button button = item as Button;
                        if (button != null)
                        {
                            // Only letter keys are recased. Symbol keys keep showing their
                            // unshifted character.
                            if((string)button.Tag != "letter") continue;

                            if (this.ShiftMode == 1)
                            {
                                button.Content = ((string) button.Content).ToUpper();
                            }
                            else
                            {
                                button.Content = ((string)button.Content).ToLower();
                            }
                        }
                    }
                }
            }
        }
        #endregion

        #region Expand Checked
        /// <summary>
        /// Make the keyboard 'full size'.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The event data</param>
        private void Expand_Checked(object sender, RoutedEventArgs e)
        {
            if (this._numericFocused)
            {
                this.root.Visibility = Visibility.Collapsed;
                this.numericRoot.Visibility = Visibility.Visible;
            }
            else
            {
                this.root.Visibility = Visibility.Visible;
                if (this.numericRoot != null)
                {
                    this.numericRoot.Visibility = Visibility.Collapsed;
                }
            }

            // The fixed height is restored before ExpandChanged so listeners see the new size.
            this.Height = KeyboardHeight;
            this.UpdateArrowVisibility();
            this.ExpandChanged?.Invoke(this, new EventArgs());
        }

        private void UpdateArrowVisibility()
        {
            if (this.KeyboardDownIcon == null || this.KeyboardUpIcon == null) return;

            // The down arrow shows when expanded and the up arrow when collapsed. The toggle sits
            // at the right when expanded and in the centre when collapsed.
            this.KeyboardDownIcon.Visibility = VisualHelpers.BoolToVisible(this.ExpandedToggle.IsChecked.GetValueOrDefault());
            this.KeyboardUpIcon.Visibility = VisualHelpers.BoolToVisible((!this.ExpandedToggle.IsChecked).GetValueOrDefault());
            this.ExpandedToggle.HorizontalAlignment = this.ExpandedToggle.IsChecked.GetValueOrDefault() ? HorizontalAlignment.Right : HorizontalAlignment.Center;
        }

        /// <summary>
        /// Make the keyboard 'half size'.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The event data</param>
        private void Expand_Unchecked(object sender, RoutedEventArgs e)
        {
            // Both pads are hidden, and NaN lets the height shrink to the toggle row.
            this.root.Visibility = Visibility.Collapsed;
            this.numericRoot.Visibility = Visibility.Collapsed;
            this.Height = double.NaN;
            this.UpdateArrowVisibility();
            this.ExpandChanged?.Invoke(this, new EventArgs());
        }
        #endregion

        /// <summary>
        /// Focus on an element. If the focus call fails for some reason (and the target element is in fact visible)
        /// then we know we have fallen foul of Windows being stupid, and we resort to a trick whereby we register
        /// to find when the visibility has been established and call Focus there instead.
        /// </summary>
        /// <param name="element">The element.</param>
        public static void Focus(UIElement element)
        {
            if (element == null) return;

            // If focusing fails while the element is visible, nothing more is tried. A retry is
            // set up only when the element is not yet visible.
            if (!element.Focus() && !element.IsVisible)
            {
                element.IsVisibleChanged += element_IsVisibleChanged;
            }
        }

        private static void element_IsVisibleChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            UIElement element = (sender as UIElement);
            // The handler is removed before retrying, so each registration runs once. Focus
            // registers it again if the retry also fails while the element is invisible.
            element.IsVisibleChanged -= element_IsVisibleChanged;
            if (element.IsVisible)
            {
                TouchKeyboard.Focus(element);
            }
        }
    }
}
