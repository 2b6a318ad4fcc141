using System;
using Android.Content;
using Android.Runtime;
using Android.Util;
using AndroidX.ViewPager.Widget;

namespace ZenbeNia.Droid.UI
{
    /// <summary>
    /// Registered under a fixed Java name so layout XML can refer to this class as
    /// zenbenia.controls.ViewPager.
    /// </summary>
    [Register("zenbenia.controls.ViewPager")]
    public class ExtendedViewPager : AndroidX.ViewPager.Widget.ViewPager
    {
        public ExtendedViewPager(Context context) : base(context)
        {
            Setup();
        }

        public ExtendedViewPager(Context context, IAttributeSet attrs) : base(context, attrs)
        {
            Setup();
        }

        protected ExtendedViewPager(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
            Setup();
        }

        /// <summary>
        /// Called from every constructor, including the JNI one, so overscroll glow always follows
        /// the theme color.
        /// </summary>
        private void Setup()
        {
            UiExtensions.SetEdgeEffectColor(this, UiExtensions.GetThemeColor());
        }
    }
}
