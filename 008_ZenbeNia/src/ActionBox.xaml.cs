/*
 * Shows a dialog panel over the main window's root with a title, an optional message, an optional
 * icon and one button per queued action. Callers build it, queue actions with AddAction, then call
 * Show. Show rebuilds the buttons from the queued list, adds the control to the root and starts a
 * fade-in; its callback records the focused element and focuses the default button. Clicking any
 * button runs that button's action, fades the panel out, removes it from the root and hands focus
 * back to the recorded element. The action list is kept between Show calls, while the buttons are
 * rebuilt each time.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;

namespace ZenbeNia
{
    /// <summary>
    /// Interaction logic for ActionBox.xaml
    /// </summary>
    public partial class ActionBox : UserControl
    {
        /// <summary>
        /// Element that had focus in the main window before the box took it; RestoreFocus returns
        /// focus here after the box closes.
        /// </summary>
        private IInputElement _currentFocus = null;

        public ActionBox()
        {
            InitializeComponent();
            Title = string.Empty;
            Message = string.Empty;

            // The icon path stays collapsed until the Icon setter assigns geometry, which also
            // makes it visible.
            pthIcon.Visibility = Visibility.Collapsed;
        }

        public ActionBox(string title)
        {
            InitializeComponent();
            Title = title;
            Message = string.Empty;

            pthIcon.Visibility = Visibility.Collapsed;
        }

        public ActionBox(string title, string message)
        {
            InitializeComponent();
            Title = title;
            Message = message;

            pthIcon.Visibility = Visibility.Collapsed;
        }

        /// <summary>
        /// The setter casts to StreamGeometry, so any other type throws InvalidCastException, while
        /// null passes the cast and still shows the path. The getter returns null when Data holds a
        /// different Geometry type.
        /// </summary>
        public object Icon
        {
            get { return pthIcon.Data as StreamGeometry; }
            set
            {
                pthIcon.Data = (StreamGeometry)value;
                pthIcon.Visibility = Visibility.Visible;
            }
        }

        public string Title
        {
            get { return TitleLabel.Text; }
            set { TitleLabel.Text = value; }
        }

        public string Message
        {
            get { return MessageLabel.Text; }
            set { MessageLabel.Text = value; }
        }

        private readonly List<ActionButton> _actions = new List<ActionButton>();

        /// <summary>
        /// Item1 is the label, Item2 marks the default button, Item3 is the click action and Item4
        /// is an icon resource key. Note the order differs from AddAction's parameters.
        /// </summary>
        private class ActionButton : Tuple<string, bool, Action, string>
        {
            public ActionButton(string item1, bool item2, Action item3, string item4) : base(item1, item2, item3, item4)
            {
            }
        }

        /// <summary>
        /// Actions accumulate across calls. If several are marked default, all get the accent
        /// colours, but the last one in the loop receives focus.
        /// </summary>
        public void AddAction(string label, bool isDefault = false, string icon = "", Action selected = null)
        {
            _actions.Add(new ActionButton(label, isDefault, selected, icon));
        }

        /// <summary>
        /// Both brushes are looked up once, on first use of the type. A missing resource throws
        /// inside the static initializer and surfaces as a TypeInitializationException.
        /// </summary>
        private static readonly Style _buttonStyle = Application.Current.Resources["Metro10DialogPrimaryButton"] as Style ?? throw new Exception("Metro10DialogPrimaryButton not found");
        private static readonly SolidColorBrush _nonDefaultColor = Application.Current.Resources["DarkenBrush"] as SolidColorBrush ?? throw new Exception("DarkenBrush not found");

        public void Show()
        {
            Button focusButton = AddActionButtons();

            MessageLabel.Visibility = VisualHelpers.BoolToVisible(!string.IsNullOrEmpty(Message));

            MainWindow.Current.AddControlToRoot(this);
            VisualHelpers.Fade(this, true, () =>
            {
                // Focus is captured before the default button takes it, so RestoreFocus goes back
                // to what the user had before the box opened.
                PreserveFocus();
                focusButton?.Focus();
            });
        }

        private Button AddActionButtons()
        {
            // Clearing first keeps a second Show call from duplicating the buttons.
            ButtonContainer.Children.Clear();
            Button focusButton = null;

            foreach (var item in _actions)
            {
                var b = new Button();
                // Each iteration's item is captured separately, so every button invokes its own
                // action.
                b.Click += (s, e) => Close(item.Item3);
                b.Content = item.Item1;
                b.Style = _buttonStyle;
                b.Margin = new Thickness(0, 0, 10, 0);
                b.Padding = new Thickness(30, 0, 30, 0);

                if (item.Item2)
                {
                    focusButton = b;
                    // Falls back to the non-default brush when no SolidColorBrush is stored under
                    // AccentColor.
                    b.Background = (Application.Current.Resources["AccentColor"] as SolidColorBrush) ?? _nonDefaultColor;
                    b.Foreground = Brushes.White;
                }
                else
                {
                    b.Background = _nonDefaultColor;
                    b.Foreground = Brushes.Black;
                }

                // Set Icon
                if (!string.IsNullOrEmpty(item.Item4) && Application.Current.Resources.Contains(item.Item4))
                {
                    StreamGeometry geo = Application.Current.Resources[item.Item4] as StreamGeometry;
                    if (geo != null)
                        b.Tag = geo;
                    else
                        b.Tag = "";
                }
                else
                {
                    b.Tag = "";
                }

                ButtonContainer.Children.Add(b);
            }

            // Null when no action was marked default; Show's null-conditional call then skips
            // focusing.
            return focusButton;
        }

        private void Close(Action action)
        {
            // The action runs synchronously before the fade-out starts. If it throws, Fade is
            // never reached and the box stays on screen.
            action?.Invoke();

            VisualHelpers.Fade(this, false, () =>
            {
                MainWindow.Current.RemoveControlFromRoot(this);
                RestoreFocus();
            });
        }

        private void PreserveFocus()
        {
            _currentFocus = FocusManager.GetFocusedElement(MainWindow.Current);
        }

        private void RestoreFocus()
        {
            // Skips restoring when nothing was focused or the element can no longer take focus.
            // BeginInvoke defers the Focus call to a later dispatcher turn, after the removal.
            if (_currentFocus?.Focusable ?? false)
            {
                Dispatcher.BeginInvoke(new Action(() =>
                {
                    _currentFocus?.Focus();
                }));
            }
        }
    }
}
