/*
 * A horizontal scroll view whose edge effect takes the theme color. Every constructor calls Setup,
 * including the one used when Java hands over an existing instance.
 */
using System;
using Android.Content;
using Android.Runtime;
using Android.Util;
using Android.Views;
using Android.Widget;
using AndroidX.Core.View;
using Google.Android.Material.Card;

namespace ZenbeNia.Droid.UI
{
	[Register("zenbenia.controls.HorizontalScrollView")]
	public class ExtendedHorizontalScrollView : HorizontalScrollView
	{
		public ExtendedHorizontalScrollView(Context context) : base(context) { Setup(); }
		public ExtendedHorizontalScrollView(Context context, IAttributeSet attrs) : base(context, attrs) { Setup(); }
		public ExtendedHorizontalScrollView(Context context, IAttributeSet attrs, int defStyleAttr) : base(context, attrs, defStyleAttr) { Setup(); }
		public ExtendedHorizontalScrollView(Context context, IAttributeSet attrs, int defStyleAttr, int defStyleRes) : base(context, attrs, defStyleAttr, defStyleRes) { Setup(); }
		protected ExtendedHorizontalScrollView(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { Setup(); }

		void Setup()
		{
			// The theme color is read once here, at construction.
			this.SetEdgeEffectColor(UiExtensions.GetThemeColor());
		}
	}
}
