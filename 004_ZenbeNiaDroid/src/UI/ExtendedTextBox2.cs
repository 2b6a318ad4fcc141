/*
 * Composite text box that inflates a Material TextInputLayout wrapping a TextInputEditText into
 * itself and exposes them through the app's text box contract. Init, run by every constructor,
 * inflates the layout named by the virtual LayoutId, finds the two child views by id, forwards
 * their text, editor action and key events, and applies the theme colour; later members assume it
 * has run and that both ids were found. Most properties forward to the inner edit text or to the
 * layout, and the Set methods return this for chaining.
 */
using System;
using System.ComponentModel;
using Android.Content;
using Android.Runtime;
using Android.Text;
using Android.Util;
using Android.Views;
using Android.Views.InputMethods;
using Android.Widget;
using Google.Android.Material.TextField;
using ZenbeNia.Droid.Platform;
using ZenbeNia.Public.AppLogic.Controls;

namespace ZenbeNia.Droid.UI
{
    [Register("zenbenia.controls.TextBox2")]
    [DesignTimeVisible(true)]
    public class ExtendedTextBox2 : LinearLayout, ITextBox
    {
        public TextInputLayout TextLayout { get; private set; }
        public TextInputEditText TextBox { get; private set; }

        public ViewStates InvisibleViewState { get; } = ViewStates.Gone;

        public bool SelectAllOnSetText { get; set; } = true;

        public ExtendedTextBox2(Context context) : base(context)
        {
            Init(context);
        }

        public ExtendedTextBox2(Context context, IAttributeSet attrs) : base(context, attrs)
        {
            Init(context);
        }

        public ExtendedTextBox2(Context context, IAttributeSet attrs, int defStyle) : base(context, attrs, defStyle)
        {
            Init(context);
        }

        public ExtendedTextBox2(Context context, IAttributeSet attrs, int defStyle, int defStyleRes) : base(context, attrs, defStyle, defStyleRes)
        {
            Init(context);
        }

        /// <summary>
        /// Subclasses override this to inflate a different layout; it is read through virtual
        /// dispatch from Init during base construction, so an override must not depend on its own
        /// fields. Any layout used must contain textInputLayoutControl and editTextControl.
        /// </summary>
        protected virtual int LayoutId => Resource.Layout.textbox;

        protected virtual void Init(Context context)
        {
            // Keeps the children from being inflated a second time if Init runs again.
            if (_hasSetup)
            {
                return;
            }

            var inflater = (LayoutInflater)context.GetSystemService(Context.LayoutInflaterService);
            // Passing this as the root attaches the inflated views to this LinearLayout and
            // returns it, so the lookups below search this control's own children.
            var root = inflater.Inflate(LayoutId, this);
            TextLayout = root.FindViewById<TextInputLayout>(Resource.Id.textInputLayoutControl);
            TextBox = root.FindViewById<TextInputEditText>(Resource.Id.editTextControl);
            // Re-raised with this control as sender, so listeners see the composite rather than
            // the inner edit text.
            TextBox.TextChanged += (s, e) =>
            {
                Changed?.Invoke(this, EventArgs.Empty);
            };
            TextBox.EditorAction += TextBox_EditorAction;
            TextBox.KeyPress += TextBox_KeyPress;
            SetStyleColor(UiExtensions.GetThemeColor());

            _hasSetup = true;
        }

        public event EventHandler EnterPressed;

        /// <summary>
        /// Reports every key-up as interface interaction. An Enter key-up keeps its default Handled
        /// value only when EnterPressed has subscribers; every other event, including an Enter
        /// key-down, gets Handled false so the edit text keeps its normal key handling.
        /// </summary>
        private void TextBox_KeyPress(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keycode.Enter
                && e.Event is not null
                && e.Event.Action == KeyEventActions.Up)
            {
                if (EnterPressed is not null)
                {
                    EnterPressed(this, EventArgs.Empty);
                }
                else
                {
                    e.Handled = false;
                }
            }
            else
            {
                e.Handled = false;
            }

            if (e.Event is not null && e.Event.Action == KeyEventActions.Up)
            {
                ViewService.Instance.Value.RaiseInterfaceInteraction();
            }
        }

        private bool _hasSetup;
        /// <summary>
        /// Id of the view to focus on the keyboard's Next action, set by SetNextFocusDown; while
        /// null the Next action is only forwarded.
        /// </summary>
        private int? _nextFocusDown;

        private void TextBox_EditorAction(object sender, TextView.EditorActionEventArgs e)
        {
            if (e.ActionId == ImeAction.Next && _nextFocusDown.HasValue)
            {
                // The target is searched within the parent and its descendants, so it must be a
                // sibling of this control or inside one.
                if (Parent is View parent)
                {
                    parent.FindViewById(_nextFocusDown.Value).FocusControl();
                }
            }

            // Forwarded for every action, including Next after the focus move; the sender is the
            // inner edit text, not this control.
            EditorAction?.Invoke(sender, e);
        }

        public event EventHandler<TextView.EditorActionEventArgs> EditorAction;

        public TextBoxKeyboard? KeyboardType
        {
            get
            {
                return TextBox.InputType.MapKeyboardType();
            }
            set
            {
                TextBox.InputType = value.MapKeyboardType();
            }
        }

        public bool Visible
        {
            get => Visibility == ViewStates.Visible;
            set
            {
                Visibility = value ? ViewStates.Visible : InvisibleViewState;
                VisibleChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        int ITextBox.SelectionStart { get => TextBox.SelectionStart; set => TextBox.SetSelection(value); }

        /// <summary>
        /// The state lives on the inner edit text, not on this layout; the end icon is refreshed
        /// afterwards so the password toggle hides while disabled.
        /// </summary>
        public override bool Enabled
        {
            get
            {
                return TextBox.Enabled;
            }
            set
            {
                TextBox.Enabled = value;
                EnabledChanged?.Invoke(this, EventArgs.Empty);
                UpdatePasswordEndIcon();
            }
        }

        public ExtendedTextBox2 SetStyleColor(Android.Graphics.Color color)
        {
            // The selection highlight uses the colour with its alpha set to 50, while the box
            // outline and floating hint use it unchanged.
            TextBox.SetHighlightColor(color.SetAlpha(50));
            TextLayout.BoxStrokeColor = color;
            TextLayout.HintTextColor = color.ToColorStateList();
            return this;
        }

        public bool SelectAllOnFocus
        {
            set
            {
                TextBox.SetSelectAllOnFocus(value);
            }
        }

        public float TextSize
        {
            get
            {
                return TextBox.TextSize;
            }
            set
            {
                TextBox.TextSize = value;
            }
        }

        /// <summary>
        /// Placeholder and Hint only store their values; the visible floating hint comes from
        /// Label, which writes the layout's Hint.
        /// </summary>
        public string Placeholder { get; set; }

        public string Label
        {
            get
            {
                return TextLayout.Hint;
            }
            set
            {
                TextLayout.Hint = value;
            }
        }

        public string[] Autocomplete { get; set; }
        public string Hint { get; set; }

        public event EventHandler EnabledChanged;
        public event EventHandler VisibleChanged;
        public event EventHandler Changed;

        public string Text
        {
            get
            {
                return TextBox.Text;
            }
            set
            {
                // Compared before assigning so the explicit Changed below is skipped when the text
                // is unchanged; select-all still runs if enabled.
                var changed = TextBox.Text != value;
                TextBox.Text = value;
                if (SelectAllOnSetText)
                {
                    TextBox.SelectAll();
                }

                if (changed)
                {
                    Changed?.Invoke(this, EventArgs.Empty);
                }
            }
        }

        public string PrefixText
        {
            get
            {
                return TextLayout.PrefixText;
            }
            set
            {
                TextLayout.PrefixText = value;
            }
        }

        public string SuffixText
        {
            get
            {
                return TextLayout.SuffixText;
            }
            set
            {
                TextLayout.SuffixText = value;
            }
        }

        /// <summary>
        /// Any exception from setting the gravity is swallowed and the control is returned as it
        /// was.
        /// </summary>
        public ExtendedTextBox2 TrySetGravity(GravityFlags gravity)
        {
            try
            {
                TextBox.Gravity = gravity;
            }
            catch
            {
            }
            return this;
        }

        public ExtendedTextBox2 SetSelectAllOnFocus(bool selectAllOnFocus)
        {
            SelectAllOnFocus = selectAllOnFocus;
            return this;
        }

        public ExtendedTextBox2 SetPrefixText(string prefixText)
        {
            PrefixText = prefixText;
            return this;
        }

        public ExtendedTextBox2 SetSuffixText(string suffixText)
        {
            SuffixText = suffixText;
            return this;
        }

        private bool _passwordEndIcon;

        public ExtendedTextBox2 SetPasswordEndIcon()
        {
            _passwordEndIcon = true;
            UpdatePasswordEndIcon();
            return this;
        }

        private void UpdatePasswordEndIcon()
        {
            // Shows the password toggle only when it was requested and the box is enabled; after
            // SetPasswordEndIcon then Enabled = false the mode becomes EndIconNone, and Enabled =
            // true brings the toggle back.
            TextLayout.EndIconMode = _passwordEndIcon && Enabled ? TextInputLayout.EndIconPasswordToggle : TextInputLayout.EndIconNone;
        }

        internal ExtendedTextBox2 SetUsername()
        {
            return this;
        }

        internal ExtendedTextBox2 SetSingleLine(bool value = true)
        {
            TextBox.SetSingleLine(value);
            return this;
        }

        /// <summary>
        /// Stores the id used by the Next editor action; it is looked up only when that action
        /// fires.
        /// </summary>
        internal ExtendedTextBox2 SetNextFocusDown(int id)
        {
            _nextFocusDown = id;
            return this;
        }

        internal void RequestTextBoxFocusAndShowKeyboard()
        {
            // Returns quietly if the inner edit text was never found.
            if (TextBox is null)
            {
                return;
            }

            // Ensure the TextBox is focusable and visible
            TextBox.Focusable = true;
            TextBox.FocusableInTouchMode = true;
            TextBox.Visibility = ViewStates.Visible;

            // Request focus and show keyboard
            TextBox.RequestFocus();
            // The keyboard request runs 100 ms later on the view's message queue, after the focus
            // request; an implicit request is tried first and, if it does not return true, a
            // second request with no flags follows.
            TextBox.PostDelayed(() =>
            {
                var imm = (InputMethodManager)Context.GetSystemService(Context.InputMethodService);
                if (imm?.ShowSoftInput(TextBox, ShowFlags.Implicit) != true)
                {
                    imm?.ShowSoftInput(TextBox, 0);
                }
            }, 100);
        }
    }
}
