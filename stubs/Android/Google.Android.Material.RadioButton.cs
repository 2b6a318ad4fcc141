// A plain stand-in of the Android host for compiling here: Material Components' com.google.android.material.radiobutton.MaterialRadioButton.
using System;
using Android.Content;
using Android.Runtime;
using Android.Util;

namespace Google.Android.Material.RadioButton
{
    public class MaterialRadioButton : AndroidX.AppCompat.Widget.AppCompatRadioButton
    {
        public MaterialRadioButton(Context context) : base(context) { }
    }
}
