/*
 * Adds nothing to the material AppBarLayout beyond the constructors that Android inflation and the
 * runtime need to create it.
 */
using System;
using Android.Content;
using Android.Runtime;
using Android.Util;
using Google.Android.Material.AppBar;

namespace ZenbeNia.Droid.UI
{
	/// <summary>
	/// Java name lets layouts inflate this as zenbenia.controls.AppBarLayout.
	/// </summary>
	[Register("zenbenia.controls.AppBarLayout")]
	public class ExtendedAppBarLayout : AppBarLayout
    {
        #region Constructor

        public ExtendedAppBarLayout(Context context) : base(context) { }

        public ExtendedAppBarLayout(Context context, IAttributeSet attrs) : base(context, attrs) { }

        public ExtendedAppBarLayout(Context context, IAttributeSet attrs, int defStyleAttr) : base(context, attrs, defStyleAttr) { }

        /// <summary>
        /// The handle overload lets the runtime create a managed wrapper for an existing Java
        /// object of this class.
        /// </summary>
        protected ExtendedAppBarLayout(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

        #endregion
    }
}
