/*
 * Presents an ExtendedSlider as a CRUD card that implements ISlider. OnCreate finds the slider,
 * relays its ValueChanged with this control as the sender, and makes the card non-clickable. Every
 * other member reads or writes the slider directly.
 */
using System;
using Android.Content;
using Android.Views;
using ZenbeNia.Public.AppLogic.Controls;

namespace ZenbeNia.Droid.UI.Crud
{
    internal class CrudSliderControl : ZenbeNia.Droid.Views.Crud.CrudControl, ISlider
    {
        private ExtendedSlider _slider;
        
        public CrudSliderControl(Context context) : base(context)
        {
        }
        
        public bool Visible
        {
            get => this.GetVisibility();
            set => this.SetVisibility(value);
        }

        protected override int LayoutId => Resource.Layout.crud_slider_control_merged;

        protected override void OnCreate(View view)
        {
            _slider = view.FindViewById<ExtendedSlider>(Resource.Id.slider);
            ((ISlider)_slider).ValueChanged += (s, e) =>
            {
                ValueChanged?.Invoke(this, EventArgs.Empty);
            };
            CardView.Clickable = false;
        }

        public event EventHandler ValueChanged;
        /// <summary>
        /// These members use _slider, which is only set in OnCreate, so they throw
        /// NullReferenceException if used before the layout is created.
        /// </summary>
        public int Min { get => _slider.Min; set => _slider.Min = value; }
        public int Max { get => _slider.Max; set => _slider.Max = value; }
        /// <summary>
        /// Value is read and written through the ISlider cast, the same way ValueChanged is
        /// subscribed in OnCreate.
        /// </summary>
        public int Value { get => ((ISlider)_slider).Value; set => ((ISlider)_slider).Value = value; }
        public int SmallChange { get => _slider.SmallChange; set => _slider.SmallChange = value; }
        public int LargeChange { get => _slider.LargeChange; set => _slider.LargeChange = value; }
        public int TickFrequency { get => _slider.TickFrequency; set => _slider.TickFrequency = value; }
        public ITextBlock LeftLabel => _slider.LeftLabel;
        public ITextBlock RightLabel => _slider.RightLabel;
        public string Text { get => _slider.Text; set => _slider.Text = value; }
    }
}
