/*
 * Text view that layouts can inflate by its registered Java name and that implements the app's
 * label text block contract. Setting Text, Enabled or Visible updates the view and then raises the
 * matching change event, so shared logic can observe changes made through these properties. An
 * optional separate TextView, attached with SetLabel, acts as the caption: it follows this view's
 * visibility and shows the Label string.
 */
using System;
using Android.Content;
using Android.Runtime;
using Android.Text;
using Android.Util;
using Android.Views;
using Android.Widget;
using AndroidX.AppCompat.Widget;
using ZenbeNia.Public.AppLogic.Controls;

namespace ZenbeNia.Droid.UI
{
    /// <summary>
    /// Registered under a fixed Java name so layouts can inflate it as
    /// zenbenia.controls.TextBlock.
    /// </summary>
    [Register("zenbenia.controls.TextBlock")]
    public class ExtendedTextBlock : AppCompatTextView, ILabelTextBlock
    {
        /// <summary>
        /// Hiding uses Gone, so a hidden block takes no space in the layout.
        /// </summary>
        public ViewStates InvisibleViewState { get; } = ViewStates.Gone;

        protected ExtendedTextBlock(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        public ExtendedTextBlock(Context context) : base(context)
        {
        }

        public ExtendedTextBlock(Context context, IAttributeSet attrs) : base(context, attrs)
        {
        }

        public ExtendedTextBlock(Context context, IAttributeSet attrs, int defStyleAttr) : base(context, attrs, defStyleAttr)
        {
        }

        public bool Visible
        {
            get
            {
                return this.GetVisibility();
            }
            set
            {
                this.SetVisibility(value);
                // Keeps the attached caption in step with the text; before SetLabel is called only
                // this view changes.
                if (_labelView is not null)
                {
                    _labelView.SetVisibility(value);
                }

                VisibleChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        public event EventHandler EnabledChanged;
        public event EventHandler VisibleChanged;
        public event EventHandler TextChanged;

        /// <summary>
        /// Hides the inherited Text so assignments through this type raise TextChanged; assignments
        /// made through a base-typed reference bypass the event.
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
                TextChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        private string _label;
        private TextView _labelView;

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

        public string Label
        {
            get
            {
                return _label;
            }
            set
            {
                // The string is stored even without a caption view, but SetLabel does not copy it
                // over, so Label must be set after SetLabel for the caption to show it.
                _label = value;
                if (_labelView is not null)
                {
                    _labelView.Text = value;
                }
            }
        }

        /// <summary>
        /// Returns this so the call can be chained after construction.
        /// </summary>
        public ExtendedTextBlock SetLabel(TextView textView)
        {
            _labelView = textView;
            return this;
        }
    }
}
