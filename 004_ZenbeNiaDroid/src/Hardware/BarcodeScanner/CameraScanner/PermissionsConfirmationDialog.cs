/*
 * Shows a dialog asking for a permission. OK requests the permission for the parent fragment's
 * activity, and Cancel finishes that activity. The permission's request code and name travel in
 * the fragment's Arguments bundle, so they survive the fragment being recreated. The parent
 * fragment is kept in a static field that the nested click listeners read.
 */
using System;
using Android.App;
using Android.Content;
using Android.OS;
using AndroidX.Fragment.App;

namespace ZenbeNia.Droid.Hardware.BarcodeScanner.CameraScanner
{
    public class PermissionsConfirmationDialog : AndroidX.Fragment.App.DialogFragment
    {
        /// <summary>
        /// Request code shared with CameraBarcodeScanner's own camera permission request.
        /// </summary>
        public const int REQUEST_CAMERA_PERMISSION = 1;
        /// <summary>
        /// Static, so it is shared by every instance. It is set only in OnCreateDialog, so both
        /// listeners depend on a dialog having been created first.
        /// </summary>
        static AndroidX.Fragment.App.Fragment _parent;
        private int _permission;
        private string _permissionStr;
        /// <summary>
        /// Android uses this constructor when it recreates the fragment. The values then come back
        /// from Arguments in OnCreateDialog.
        /// </summary>
        public PermissionsConfirmationDialog()
        {
        }

        public PermissionsConfirmationDialog(int permission, string permissionStr)
        {
            _permission = permission;
            _permissionStr = permissionStr;
            var args = new Bundle();
            args.PutInt("permission", permission);
            args.PutString("permissionStr", permissionStr);
            Arguments = args;
        }

        public override global::Android.App.Dialog OnCreateDialog(Bundle savedInstanceState)
        {
            _parent = ParentFragment;
            // Arguments overwrite the fields, so a recreated dialog (fields unset) gets the same
            // values as the original.
            if (Arguments != null)
            {
                _permission = Arguments.GetInt("permission");
                _permissionStr = Arguments.GetString("permissionStr");
            }
            return new AlertDialog.Builder(Activity)
                .SetMessage("This app requires camera permissions")
                .SetPositiveButton(global::Android.Resource.String.Ok, new PositiveListener(_permission, _permissionStr))
                .SetNegativeButton(global::Android.Resource.String.Cancel, new NegativeListener())
                .Create();
        }

        class PositiveListener : Java.Lang.Object, IDialogInterfaceOnClickListener
        {
            private readonly int _permission;
            private readonly string _permissionStr;
            public PositiveListener(int permission, string permissionStr)
            {
                _permission = permission;
                _permissionStr = permissionStr;
            }
            public void OnClick(IDialogInterface dialog, int which)
            {
                // The permission is requested only when the parent is attached to an activity,
                // with the stored request code.
                if (_parent.Activity != null)
                    AndroidX.Core.App.ActivityCompat.RequestPermissions((Activity)_parent.Activity, new[] { _permissionStr }, _permission);
            }
        }

        class NegativeListener : Java.Lang.Object, IDialogInterfaceOnClickListener
        {
            public void OnClick(IDialogInterface dialog, int which)
            {
                ((Activity)_parent.Activity)?.Finish();
            }
        }
    }
}
