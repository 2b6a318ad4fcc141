/*
 * Shows an ExtendedCheckBox inside a card that does not take clicks, and exposes it as an
 * ICheckBox that forwards the box's CheckedChange as CheckedChanged. Text is kept in a field so
 * OnCreate can copy it onto the box.
 */
using Android.Content;
using Android.Views;
using ZenbeNia.Droid.UI;
using ZenbeNia.Public.AppLogic.Controls;
using System;

namespace ZenbeNia.Droid.Views.Crud
{
    public class CrudCheckBoxControl : CrudControl, ICheckBox
    {
        ExtendedCheckBox _checkBox;
        private string _text = string.Empty;
        public event EventHandler CheckedChanged;

        public string Text { get => _text;
            set
            {
                _text = value;
                if (_checkBox != null) _checkBox.Text = value;
            }
        }
        public bool Visible { get => Visibility == ViewStates.Visible; set => Visibility = value ? ViewStates.Visible : ViewStates.Gone; }
        /// <summary>
        /// Reads and writes the box directly; the box is assigned in OnCreate, which the base
        /// constructor runs, so it exists once construction finishes.
        /// </summary>
        public bool Checked { get => _checkBox.Checked; set => _checkBox.Checked = value; }

        protected override int LayoutId => Resource.Layout.crud_checkbox_layout;

        public CrudCheckBoxControl(Context context) : base(context)
        {
        }

        protected override void OnCreate(View view)
        {
            _checkBox = view.FindViewById<ExtendedCheckBox>(Resource.Id.crudCheckBox);
            _checkBox.Text = _text;
            _checkBox.CheckedChange += (s, e) =>
            {
                CheckedChanged?.Invoke(s, e);
            };

            // Card clicks are turned off, so only the check box itself reacts to touches.
            CardView.Clickable = false;
        }
    }
}
