/*
 * Material toolbar, inflatable by its registered Java name, whose background is set to the app's
 * theme colour. Every constructor runs Setup, and the _hasSetup flag makes the colouring happen
 * once per instance.
 */
using System;
using Android.Content;
using Android.Runtime;
using Android.Util;
using Android.Widget;
using AndroidX.AppCompat.Widget;
using Google.Android.Material.AppBar;

namespace ZenbeNia.Droid.UI
{
    /// <summary>
    /// Registered so layouts can use zenbenia.controls.Toolbar.
    /// </summary>
    [Register("zenbenia.controls.Toolbar")]
    public class ExtendedToolbar : MaterialToolbar
    {
        /// <summary>
        /// Set once Setup has applied the colour, so repeated calls do nothing.
        /// </summary>
        private bool _hasSetup;

        public ExtendedToolbar(Context context) : base(context)
        {
            Setup();
        }

        public ExtendedToolbar(Context context, IAttributeSet attrs) : base(context, attrs)
        {
            Setup();
        }

        public ExtendedToolbar(Context context, IAttributeSet attrs, int defStyleAttr) : base(context, attrs, defStyleAttr)
        {
            Setup();
        }

        protected ExtendedToolbar(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
            Setup();
        }

        private void Setup()
        {
            if (_hasSetup)
            {
                return;
            }

            // Replaces any background given in layout XML, since it runs after the base
            // constructor has read the attributes.
            SetBackgroundColor(UiExtensions.GetThemeColor());

            _hasSetup = true;
        }
    }
}
