/*
 * Plain edit text, inflatable by its registered Java name, that implements the app's text box
 * contract with no theme styling. Setup, run by every constructor, forwards every platform text
 * change to Changed; Enabled and Visible raise their own change events after updating the view.
 * Nothing in this class reports interface interaction to the view service.
 */
using System;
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
    /// Registered so layouts can use zenbenia.controls.TextBoxBasic.
    /// </summary>
    [Register("zenbenia.controls.TextBoxBasic")]
    public class ExtendedTextBoxBasic : AppCompatEditText, ITextBox
    {
        /// <summary>
        /// Hidden state is Gone, so Visible = false removes the control from the layout.
        /// </summary>
        public ViewStates InvisibleViewState { get; } = ViewStates.Gone;
        public bool SelectAllOnSetText { get; set; } = true;

        protected ExtendedTextBoxBasic(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
            Setup();
        }

        public ExtendedTextBoxBasic(Context context) : base(context)
        {
            Setup();
        }

        public ExtendedTextBoxBasic(Context context, IAttributeSet attrs) : base(context, attrs)
        {
            Setup();
        }

        public ExtendedTextBoxBasic(Context context, IAttributeSet attrs, int defStyleAttr) : base(context, attrs, defStyleAttr)
        {
            Setup();
        }

        private void Setup()
        {
            // Changed is driven only by this platform event, so it fires for typed edits and for
            // Text assignments alike.
            TextChanged += (s, e) =>
            {
                Changed?.Invoke(this, EventArgs.Empty);
            };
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

        public bool Visible
        {
            // Reads true only for Visible; Invisible and Gone both count as hidden.
            get => Visibility == ViewStates.Visible;
            set
            {
                Visibility = value ? ViewStates.Visible : InvisibleViewState;
                VisibleChanged?.Invoke(this, EventArgs.Empty);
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

        public string Placeholder
        {
            get { return base.Hint; }
            set { base.Hint = value; }
        }

        /// <summary>
        /// The contract's SelectionStart setter places the caret at that index with SetSelection.
        /// </summary>
        int ITextBox.SelectionStart { get => base.SelectionStart; set => this.SetSelection(value); }

        public string Label { get; set; }

        public event EventHandler EnabledChanged;
        public event EventHandler VisibleChanged;
        public event EventHandler Changed;

        public string[] Autocomplete { get; set; }

        /// <summary>
        /// Hides the inherited Text; when SelectAllOnSetText is true the whole new text is selected
        /// after each assignment made through this type.
        /// </summary>
        public new string Text
        {
            get
            {
                return base.Text;
            }
            set
            {
                base.Text = value;
                if (SelectAllOnSetText)
                {
                    this.SelectAll();
                }
            }
        }

        /// <summary>
        /// The contract's Hint and Placeholder share the Android hint, while Label and Autocomplete
        /// are only stored.
        /// </summary>
        string ITextBox.Hint
        {
            get { return base.Hint; }
            set { base.Hint = value; }
        }
    }
}
