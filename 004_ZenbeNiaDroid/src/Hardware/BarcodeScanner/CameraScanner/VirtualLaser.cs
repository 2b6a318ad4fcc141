/*
 * Draws the moving laser line on the scanner overlay. The constructor loads a layered drawable,
 * narrows its two side clip layers, and points an animator at the laser layer. Start runs the
 * animation and shows the drawable as the label's background. Stop ends the animation and removes
 * the background.
 */
using Android.Animation;
using Android.Content;
using Android.Graphics.Drawables;
using Android.Widget;
using Android.Views;
using Android.Views.Animations;
using Android.Runtime;
using Java.Lang;

namespace ZenbeNia.Droid.Hardware.BarcodeScanner.CameraScanner
{
    public class VirtualLaser
    {
        private readonly LayerDrawable _virtualLaserDrawable;
        private readonly Animator? _virtualLaserAnimator;
        private readonly TextView? _virtualLaserLabel;
        public VirtualLaser(Context context, View view)
        {
            if (view.Resources != null)
            {
                _virtualLaserDrawable =
                    (LayerDrawable)view.Resources.GetDrawable(Resource.Mipmap.virtual_laser_background, null);

                (_virtualLaserDrawable?.FindDrawableByLayerId(Resource.Id.left_clip) as ClipDrawable)?.SetLevel(500);
                (_virtualLaserDrawable?.FindDrawableByLayerId(Resource.Id.right_clip) as ClipDrawable)?.SetLevel(500);

                var virtualLaserDrawable = _virtualLaserDrawable?.FindDrawableByLayerId(Resource.Id.virtual_laser);

                _virtualLaserAnimator = AnimatorInflater.LoadAnimator(context, Resource.Animator.virtual_laser);
                // The animator targets the laser layer inside the drawable, not the label view.
                _virtualLaserAnimator?.SetTarget(virtualLaserDrawable);
            }
            _virtualLaserLabel = view.FindViewById<TextView>(Resource.Id.virtual_laser_label);
            if (_virtualLaserLabel != null)
            {
                _virtualLaserLabel.Background = _virtualLaserDrawable;
                _virtualLaserLabel.Text = string.Empty;
                _virtualLaserLabel.Background = _virtualLaserDrawable;
            }
        }

        public void Start()
        {
            _virtualLaserAnimator.Start();
            _virtualLaserLabel.Text = string.Empty;
            _virtualLaserLabel.Background = _virtualLaserDrawable;
        }

        public void Stop()
        {
            // End jumps the animation to its final values rather than leaving it mid-frame.
            // Clearing the background then hides the laser.
            _virtualLaserAnimator.End();
            _virtualLaserLabel.Text = string.Empty;
            _virtualLaserLabel.Background = null;
        }
    }
}
