/*
 * Selectable card row showing a label, an optional price and a tick mark that appears while the
 * row is selected. Init inflates the option_item layout into this LinearLayout, wires the card's
 * click to the Click event, and hides and tints the tick until IsSelected becomes true.
 */
using System;
using Android.Content;
using Android.Views;
using Android.Widget;
using AndroidX.CardView.Widget;
using ZenbeNia.Public.Logic;

namespace ZenbeNia.Droid.UI
{
    public class OptionItem : LinearLayout
    {
        private bool _isSelected;
        private ImageView _tick;
        private TextView _label;
        private TextView _price;

        public OptionItem(Context context) : base(context)
        {
            Init(context);
        }

        public event EventHandler Click;

        private void Init(Context context)
        {
            // With this as root, the layout's views become children, so the FindViewById calls
            // below search the new content.
            var view = ((LayoutInflater) context.GetSystemService(Context.LayoutInflaterService)).Inflate(Resource.Layout.option_item, this);
            view.FindViewById<CardView>(Resource.Id.card).Click += (s, e) =>
            {
                Click?.Invoke(this, EventArgs.Empty);
            };
            _tick = view.FindViewById<ImageView>(Resource.Id.tick);
            _tick.Visibility = ViewStates.Gone;
            _tick.ImageTintList = UiExtensions.GetThemeColor().ToColorStateList();
            _label = view.FindViewById<TextView>(Resource.Id.label);
            _price = view.FindViewById<TextView>(Resource.Id.price);
        }

        public Action Clicked { get; set; }

        public bool IsSelected
        {
            get { return _isSelected; }
            set
            {
                // Skips the visibility update when the state is unchanged.
                if (_isSelected == value)
                {
                    return;
                }
                _isSelected = value;
                _tick.Visibility = _isSelected ? ViewStates.Visible : ViewStates.Gone;
            }
        }

        public string Text
        {
            get { return _label.Text; }
            set { _label.Text = value; }
        }

        public decimal Price
        {
            set
            {
                // A zero price hides the price view instead of formatting it, and returns before
                // any text is set.
                if (value == 0m)
                {
                    _price.Visibility = ViewStates.Gone;
                    return;
                }
                _price.Text = Finance.Format(value);
            }
        }
    }
}
