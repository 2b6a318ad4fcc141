/*
 * Bottom bar of the sale screen: it inflates the sale_bottom layout and exposes its
 * remaining-amount text, pay, eftpos, close, park and item-count views. Every constructor runs
 * Init, which looks the children up by id and stores them in properties, so none of them is
 * available before construction finishes. Pay-related properties forward to the pay button,
 * PayEnabled also dims parts of the bar, and PayClicked re-raises the pay button's Clicked.
 */
using System.Collections.Generic;
using System.ComponentModel;
using Android.Content;
using Android.Runtime;
using Android.Util;
using Android.Views;
using Android.Widget;
using AndroidX.AppCompat.Widget;
using ZenbeNia.Public.AppLogic.Controls;
using ZenbeNia.Public.AppLogic.View;

namespace ZenbeNia.Droid.UI
{
    [Register("zenbenia.controls.SaleBottom")]
    [DesignTimeVisible(true)]
    public class SaleControlBottom : LinearLayout
    {
        private TextView _remainingText;
        private ExtendedButton _payButton;

        public SaleControlBottom(Context context) : base(context)
        {
            Init(context);
        }

        public SaleControlBottom(Context context, IAttributeSet attrs) : base(context, attrs)
        {
            Init(context);
        }

        public SaleControlBottom(Context context, IAttributeSet attrs, int defStyle) : base(context, attrs, defStyle)
        {
            Init(context);
        }

        public SaleControlBottom(Context context, IAttributeSet attrs, int defStyle, int defStyleRes) : base(context, attrs, defStyle, defStyleRes)
        {
            Init(context);
        }

        /// <summary>
        /// The setter is internal, so code in this assembly can replace the control; Init assigns
        /// it from the layout.
        /// </summary>
        public ExtendedButtonContextMenu Park { get; internal set; }
        /// <summary>
        /// Exposed only through the button interface, though Init finds an ExtendedButton in the
        /// layout.
        /// </summary>
        public IButtonContextMenu EftposButton { get; private set; }

        public bool RemainingVisible
        {
            // Only Visible reads as true; setting false uses Gone.
            get => _remainingText.Visibility == ViewStates.Visible;
            set => _remainingText.Visibility = value ? ViewStates.Visible : ViewStates.Gone;
        }

        public string RemainingText
        {
            get => _remainingText.Text;
            set => _remainingText.Text = value;
        }

        public ExtendedButton CloseButton { get; private set; }
        public ExtendedButton PayButton { get; private set; }
        public ExtendedTextBlock ItemsCount { get; private set; }

        public string PayText
        {
            get => _payButton.Text;
            set => _payButton.Text = value;
        }

        public bool PayAllowClicked
        {
            get => _payButton.AllowClicked;
            set => _payButton.AllowClicked = value;
        }

        public bool PayEnabled
        {
            get => PayButton.Enabled;
            set
            {
                PayButton.Enabled = value;
                // A disabled pay button is dimmed to 70% opacity and the remaining text to 50%;
                // enabling restores both to full opacity.
                PayButton.Alpha = value ? 1f : 0.7f;
                _remainingText.Alpha = value ? 1f : 0.5f;
            }
        }

        public Colors PayColor
        {
            get => throw new System.NotSupportedException();
            // Reading is not supported; the setter converts the colour with the current context
            // into a background tint list.
            set => _payButton.SupportBackgroundTintList = value.ConvertColor(Context).ToColorStateList();
        }

        public IEnumerable<ContextMenuItem> PayMenu
        {
            get => _payButton.ContextMenu;
            set => _payButton.ContextMenu = value;
        }

        public event System.EventHandler PayClicked;

        private void Init(Context context)
        {
            ((LayoutInflater)context.GetSystemService(Context.LayoutInflaterService)).Inflate(Resource.Layout.sale_bottom, this);
            _remainingText = FindViewById<TextView>(Resource.Id.sale_remaining);
            EftposButton = FindViewById<ExtendedButton>(Resource.Id.sale_eftpos);
            // PayButton and _payButton hold the same instance, so the public property and the
            // private field stay in step.
            PayButton = _payButton = FindViewById<ExtendedButton>(Resource.Id.sale_pay);
            _payButton.AllowClicked = true;
            ItemsCount = FindViewById<ExtendedTextBlock>(Resource.Id.sale_items_count);
            // The original sender is passed on, so handlers see the pay button rather than this
            // bar.
            PayButton.Clicked += (s, e) => PayClicked?.Invoke(s, e);
            CloseButton = FindViewById<ExtendedButton>(Resource.Id.sale_close);
            Park = this.FindViewById<ExtendedButtonContextMenu>(Resource.Id.sale_park);
        }
    }
}
