/*
 * Single edit text control, inflatable by its registered Java name, that implements the app's text
 * box contract over AppCompatEditText. Setup, run by every constructor, tints the background with
 * the theme colour and routes the platform TextChanged event into RaiseTextChanged, which reports
 * user interaction to the view service and raises Changed. Text, Enabled and Visible wrap the base
 * members and raise their own change events; KeyboardType converts between the contract's keyboard
 * enum and Android input types.
 */
using System;
using System.ComponentModel;
using Android.Content;
using Android.Runtime;
using Android.Text;
using Android.Util;
using Android.Views;
using Android.Widget;
using AndroidX.AppCompat.Widget;
using ZenbeNia.Droid.Platform;
using ZenbeNia.Public.AppLogic.Controls;

namespace ZenbeNia.Droid.UI
{
    /// <summary>
    /// Registered under a fixed Java name so layouts can inflate it as zenbenia.controls.TextBox.
    /// </summary>
    [Register("zenbenia.controls.TextBox")]
    [DesignTimeVisible(true)]
    public class ExtendedTextBox : AppCompatEditText, ITextBox
    {
        /// <summary>
        /// When true, assigning Text selects all of the new text afterwards, so the next typed
        /// character replaces it.
        /// </summary>
        public bool SelectAllOnSetText { get; set; } = true;

        protected ExtendedTextBox(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
            Setup();
        }

        public ExtendedTextBox(Context context) : base(context)
        {
            Setup();
        }

        public ExtendedTextBox(Context context, IAttributeSet attrs) : base(context, attrs)
        {
            Setup();
        }

        public ExtendedTextBox(Context context, IAttributeSet attrs, int defStyleAttr) : base(context, attrs, defStyleAttr)
        {
            Setup();
        }

        private void Setup()
        {
            // Fires for every edit, whether typed or set in code.
            TextChanged += (s, e) => RaiseTextChanged();
            BackgroundTintList = UiExtensions.ToColorStateList(UiExtensions.GetThemeColor());
        }

        private void RaiseTextChanged()
        {
            ViewService.Instance.Value.RaiseInterfaceInteraction();
            Changed?.Invoke(this, EventArgs.Empty);
        }

        public TextBoxKeyboard? KeyboardType
        {
            get
            {
                return this.InputType.MapKeyboardType();
            }
            set
            {
                this.InputType = value.MapKeyboardType();
            }
        }

        public ViewStates InvisibleViewState => ViewStates.Gone;

        public bool Visible
        {
            get => Visibility == ViewStates.Visible;
            set
            {
                Visibility = value ? ViewStates.Visible : InvisibleViewState;
                VisibleChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        public event EventHandler EnabledChanged;
        public event EventHandler VisibleChanged;
        public event EventHandler Changed;

        /// <summary>
        /// The contract's SelectionStart setter moves the caret with SetSelection, leaving a
        /// collapsed selection at that index.
        /// </summary>
        int ITextBox.SelectionStart { get => base.SelectionStart; set => this.SetSelection(value); }

        public new string Text
        {
            get
            {
                return base.Text;
            }
            set
            {
                // Compares before assigning so setting the same string skips the explicit
                // RaiseTextChanged call below; the select-all step still runs.
                var changed = base.Text != value;
                base.Text = value;
                if (SelectAllOnSetText)
                {
                    SelectAll();
                }

                if (changed)
                {
                    RaiseTextChanged();
                }
            }
        }

        public override bool Enabled
        {
            get
            {
                return base.Enabled;
            }
            set
            {
                base.Enabled = value;
                EnabledChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// Both the contract's Hint and Placeholder read and write the same Android hint.
        /// </summary>
        string ITextBox.Hint
        {
            get { return base.Hint; }
            set { base.Hint = value; }
        }

        public string Placeholder
        {
            get { return base.Hint; }
            set { base.Hint = value; }
        }

        /// <summary>
        /// Label and Autocomplete are only stored here; nothing in this class displays them.
        /// </summary>
        public string Label { get; set; }
        public string[] Autocomplete { get; set; }
    }
}
