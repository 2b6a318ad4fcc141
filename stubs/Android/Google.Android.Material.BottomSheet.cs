// A plain stand-in of the Android host for compiling here: Material Components' com.google.android.material.bottomsheet classes.
// A bottom sheet dialog keeps its content and its behaviour's settings.
using System;
using Android.Content;
using Android.Runtime;

namespace Google.Android.Material.BottomSheet
{
    public class BottomSheetDialog : AndroidX.AppCompat.App.AppCompatDialog
    {
        public BottomSheetDialog(Context context) : base(context) { }

        public BottomSheetBehavior Behavior { get; } = new BottomSheetBehavior();
    }

    public class BottomSheetBehavior : Java.Lang.Object
    {
        public int PeekHeight { get; set; }
        public bool Draggable { get; set; } = true;
    }
}
