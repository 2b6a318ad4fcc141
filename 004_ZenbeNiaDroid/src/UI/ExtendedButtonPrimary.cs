/*
 * A Material button that recolors itself from its Enabled state. When enabled, Refresh uses the
 * custom color or the theme color with white text; when disabled, it uses light resource colors
 * for the tint and text. Setup runs Refresh once, then again on every EnabledChanged raised by the
 * base Enabled setter. SetColor stores a custom color and refreshes.
 */
using System;
using Android.Content;
using Android.Graphics;
using Android.Runtime;
using AndroidX.Core.Content;

namespace ZenbeNia.Droid.UI
{
	[Register("zenbenia.controls.ButtonPrimary")]
	public class ExtendedButtonPrimary : ExtendedButton
	{
		Color? _customColor;
		bool _hasSetup;

		protected ExtendedButtonPrimary(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { Setup(); }

		public ExtendedButtonPrimary(Context context) : base(context) { Setup(); }
		public ExtendedButtonPrimary(Context context, Android.Util.IAttributeSet attrs) : base(context, attrs) { Setup(); }
		public ExtendedButtonPrimary(Context context, Android.Util.IAttributeSet attrs, int defStyleAttr)
			: base(context, attrs, defStyleAttr) { Setup(); }

		private void Setup()
		{
			// The guard keeps the EnabledChanged handler from being added twice, which would
			// refresh twice per change.
			if (_hasSetup) return;
			this.Refresh();
			EnabledChanged += (s, e) => this.Refresh();
			_hasSetup = true;
		}

		public void Refresh()
		{
			if (Enabled)
			{
				if (_customColor.HasValue)
				{
					SupportBackgroundTintList = _customColor.Value.ToColorStateList();
				}
				else
				{
					SupportBackgroundTintList = UiExtensions.GetThemeColor().ToColorStateList();
				}
				SetTextColor(Android.Graphics.Color.White);
			}
			else
			{
				SupportBackgroundTintList = new Color(ContextCompat.GetColor(Context, Resource.Color.primary_light)).ToColorStateList();
				SetTextColor(new Android.Graphics.Color(ContextCompat.GetColor(Context, Resource.Color.black_50_percent)));
			}
		}

		internal void SetColor(Color color)
		{
			_customColor = color;
			this.Refresh();
		}

		internal void SetColor(int resourceId)
		{
			// resourceId names a color resource, which is resolved to a Color against this
			// button's Context.
			_customColor = new Color(ContextCompat.GetColor(Context, resourceId));
			this.Refresh();
		}
	}
}
