using System;
using System.ComponentModel;
using Android.Content;
using Android.Runtime;
using Android.Util;

namespace ZenbeNia.Droid.UI
{
	/// <summary>
	/// Registered as zenbenia.controls.CardView so layouts can inflate it; adds no behavior to
	/// CardView.
	/// </summary>
	[Register("zenbenia.controls.CardView")]
	[DesignTimeVisible(true)]
	public class ExtendedCardView : AndroidX.CardView.Widget.CardView
    {
        public ExtendedCardView(Context context) : base(context) { }

        public ExtendedCardView(Context context, IAttributeSet attrs) : base(context, attrs) { }

        public ExtendedCardView(Context context, IAttributeSet attrs, int defStyleAttr) : base(context, attrs, defStyleAttr) { }

        protected ExtendedCardView(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }
    }
}
