// A plain stand-in of the Android host for compiling here: Material Components' com.google.android.material.textfield classes.
using System;
using Android.Content;
using Android.Runtime;
using Android.Util;

namespace Google.Android.Material.TextField
{
    public class TextInputLayout : global::Android.Widget.LinearLayout
    {
        public TextInputLayout(Context context) : base(context) { }

        public const int EndIconNone = 0;
        public const int EndIconPasswordToggle = 1;

        /// <summary>
        /// These properties only store values here; the real layout redraws.
        /// </summary>
        public string Hint { get; set; }
        public string PrefixText { get; set; }
        public string SuffixText { get; set; }
        public int BoxStrokeColor { get; set; }
        public int EndIconMode { get; set; }
        public global::Android.Content.Res.ColorStateList HintTextColor { get; set; }
    }

    public class TextInputEditText : AndroidX.AppCompat.Widget.AppCompatEditText
    {
        public TextInputEditText(Context context) : base(context) { }
    }
}
