/*
 * An outlined button whose stroke, ripple, icon tint and text all share one colour. That colour is
 * the one given to SetColor if any, otherwise the theme colour captured during Setup. While
 * disabled, all four switch to a fixed background shade, and Refresh reapplies the colours
 * whenever the enabled state changes.
 */
using System;
using System.ComponentModel;
using Android.Content;
using Android.Graphics;
using Android.Runtime;
using Android.Util;

namespace ZenbeNia.Droid.UI
{
	/// <summary>
	/// Registered for layout XML as zenbenia.controls.ButtonOutlined and shown in the designer.
	/// </summary>
	[Register("zenbenia.controls.ButtonOutlined")]
	[DesignTimeVisible(true)]
	public class ExtendedButtonOutlined : ExtendedButton
    {
        private Color? _color;

        public ExtendedButtonOutlined(Context context) : base(context) { }

        public ExtendedButtonOutlined(Context context, IAttributeSet attrs) : base(context, attrs) { }

        public ExtendedButtonOutlined(Context context, IAttributeSet attrs, int defStyleAttr) : base(context, attrs, defStyleAttr) { }

        protected ExtendedButtonOutlined(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }


		public int Color { get; private set; }

		protected override void Setup()
		{
			base.Setup();

			Color = (int)UiExtensions.GetThemeColor();

			// Refresh is reached from both this event and the OnEnabledChanged override. Running
			// it twice gives the same colours, since it only assigns them.
			EnabledChanged += (s, e) => Refresh();
			Refresh();
		}

		/// <summary>
		/// Returns this so the call can be chained. The stored colour takes precedence over the
		/// theme colour, but only while the button is enabled.
		/// </summary>
		internal ExtendedButtonOutlined SetColor(Color enabledColor)
		{
			_color = enabledColor;
			Refresh();
			return this;
		}

        protected override void OnEnabledChanged()
        {
            base.OnEnabledChanged();

			Refresh();
        }


		private void Refresh()
		{
			// For example, after SetColor(red) an enabled button is red everywhere. Disabling it
			// switches all four colours to zenbenia_background_100, and re-enabling it restores
			// red, because _color is kept.
			StrokeColor = UiExtensions.ToColorStateList(Enabled ? _color ?? Color.ToAndroidColor() : UiExtensions.GetColorFromResource(Context, Resource.Color.zenbenia_background_100));
			RippleColor = UiExtensions.ToColorStateList(Enabled ? _color ?? Color.ToAndroidColor() : UiExtensions.GetColorFromResource(Context, Resource.Color.zenbenia_background_100));
			IconTint = UiExtensions.ToColorStateList(Enabled ? _color ?? Color.ToAndroidColor() : UiExtensions.GetColorFromResource(Context, Resource.Color.zenbenia_background_100));
			SetTextColor(Enabled ? _color ?? Color.ToAndroidColor() : UiExtensions.GetColorFromResource(Context, Resource.Color.zenbenia_background_100));
		}
	}
}
