/*
 * Scroll view that layout XML can name by its registered Java name and whose overscroll edge glow
 * takes the app's theme colour. Every constructor, including the one the runtime uses to wrap an
 * existing Java object, runs Setup, so the colour is applied however the view is created.
 */
using System;
using Android.Content;
using Android.Runtime;
using Android.Util;
using Android.Widget;

namespace ZenbeNia.Droid.UI
{
    /// <summary>
    /// Registered under a fixed Java name so layout XML can use zenbenia.controls.ScrollView.
    /// </summary>
    [Register("zenbenia.controls.ScrollView")]
    public class ExtendedScrollView : ScrollView
    {
        public ExtendedScrollView(Context context) : base(context)
        {
            Setup();
        }

        public ExtendedScrollView(Context context, IAttributeSet attrs) : base(context, attrs)
        {
            Setup();
        }

        public ExtendedScrollView(Context context, IAttributeSet attrs, int defStyleAttr) : base(context, attrs, defStyleAttr)
        {
            Setup();
        }

        public ExtendedScrollView(Context context, IAttributeSet attrs, int defStyleAttr, int defStyleRes) : base(context, attrs, defStyleAttr, defStyleRes)
        {
            Setup();
        }

        protected ExtendedScrollView(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
            Setup();
        }

        /// <summary>
        /// The colour is read once, when the view is constructed.
        /// </summary>
        private void Setup()
        {
            UiExtensions.SetEdgeEffectColor(this, UiExtensions.GetThemeColor());
        }
    }
}
