/*
 * Wraps a clickable card holding an ExtendedButton so it can act as an IButton; the CrudControl
 * base constructor inflates the layout and calls OnCreate. Text is kept in a field so it can be
 * set before or after the button exists. Both the card's click and the inner button's click come
 * out through the one Clicked event.
 */
using Android.Content;
using Android.Views;
using Android.Widget;
using ZenbeNia.Droid.UI;
using ZenbeNia.Public.AppLogic.Controls;
using System;

namespace ZenbeNia.Droid.Views.Crud
{
    public class CrudButtonControl : CrudControl, IButton
    {

        private ExtendedButton _button;
        /// <summary>
        /// Field initializers run before the base constructor calls OnCreate, so the button starts
        /// with an empty string rather than null.
        /// </summary>
        private string _text = string.Empty;
        public string Text
        {
            get => _text;
            set
            {
                _text = value;
                if (_button != null) _button.Text = value;
            }
        }

        public bool Visible { get => Visibility == ViewStates.Visible; set => Visibility = value ? ViewStates.Visible : ViewStates.Gone; }

        protected override int LayoutId => Resource.Layout.crud_button_full_layout;

        public event EventHandler Clicked;
        public event EventHandler EnabledChanged;

        public CrudButtonControl(Context context) : base(context)
        {
        }

        protected override void OnCreate(View view)
        {
            var cardOfButton = view.FindViewById<LinearLayout>(Resource.Id.full_button_layout);
            // A tap on the surrounding card raises Clicked with this control as sender. A tap on
            // the button itself raises it with the button as sender.
            cardOfButton.Click += ButtonControl_Click;

            _button = view.FindViewById<ExtendedButton>(Resource.Id.crudButton);
            _button.Text = _text;

            _button.Clicked += (s, e) =>
            {
                Clicked?.Invoke(s, e);
            };

            _button.EnabledChanged += (s, e) =>
            {
                EnabledChanged?.Invoke(s, e);
            };
        }

        void ButtonControl_Click(object sender, EventArgs e)
        {
            Clicked?.Invoke(this, EventArgs.Empty);
        }
    }
}
