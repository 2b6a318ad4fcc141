// A plain stand-in of the Android host for compiling here: Material Components' com.google.android.material.bottomsheet.BottomSheetDialog.
using System;
using Android.Content;
using Android.Runtime;

namespace Google.Android.Material.BottomSheet
{
    public class BottomSheetDialog : AndroidX.AppCompat.App.AppCompatDialog
    {
        public BottomSheetDialog(Context context) : base(context) { }
        public BottomSheetDialog(Context context, int theme) : base(context, theme) { }
    }
}
