/*
 * Builds the custom camera overlay from a layout inflated into this LinearLayout. It holds the
 * ZXing scanner so that its torch buttons can switch the torch, and a VirtualLaser that animates
 * while scanning. Start and Stop only pass through to the laser.
 */
using Android.Animation;
using Android.Content;
using Android.Graphics.Drawables;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Google.Android.Material.FloatingActionButton;
using ZXing.Mobile;

namespace ZenbeNia.Droid.Hardware.BarcodeScanner.CameraScanner
{
    public class CameraBarcodeScannerOverlay : LinearLayout
    {
        readonly MobileBarcodeScanner _scanner;

        readonly VirtualLaser _virtualLaser;
        public ImageButton FlashOn { get; }
        public ImageButton FlashOff { get; }

        public CameraBarcodeScannerOverlay(MobileBarcodeScanner scanner, Context context) :base(context)
        {
            View inflatedView = LayoutInflater.FromContext(context)?.Inflate(Resource.Layout.CameraBarcodeScannerOverlay, this);
            this._scanner = scanner;

            _virtualLaser = new VirtualLaser(context, this);

            // Both buttons toggle the torch and then refresh their visibility, so they act as one
            // switch.
            FlashOn = FindViewById<FloatingActionButton>(Resource.Id.fabTorchOn);
            if (FlashOn != null)
                FlashOn.Click += (s, e) => { this._scanner.ToggleTorch();  UpdateFlashButton(); };

            FlashOff = FindViewById<FloatingActionButton>(Resource.Id.fabTorchOff);
            if (FlashOff != null)
                FlashOff.Click += (s, e) => { this._scanner.ToggleTorch(); UpdateFlashButton(); };
            UpdateFlashButton();
        }

        /// <summary>
        /// Exactly one button is visible at a time. fabTorchOn shows while the torch is on and
        /// fabTorchOff shows while it is off, both read from the scanner's IsTorchOn.
        /// </summary>
        private void UpdateFlashButton()
        {
            FlashOn.Visibility = _scanner.IsTorchOn
                ? global::Android.Views.ViewStates.Visible
                : global::Android.Views.ViewStates.Gone;
            FlashOff.Visibility = _scanner.IsTorchOn
                ? global::Android.Views.ViewStates.Gone
                : global::Android.Views.ViewStates.Visible;
        }

        public void Start()
        {
            _virtualLaser.Start();
        }

        public void Stop()
        {
            _virtualLaser.Stop();
        }
    }
}
