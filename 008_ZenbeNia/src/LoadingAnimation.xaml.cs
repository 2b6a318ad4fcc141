using System.Windows.Media;

namespace ZenbeNia
{
	/// <summary>
	/// Interaction logic for LoadingAnimation.xaml
	/// </summary>
	public partial class LoadingAnimation
	{
		public LoadingAnimation()
		{
			InitializeComponent();
		}

		private bool _isWhite;

		/// <summary>
		/// Gets whether animation is playing
		/// </summary>
		public bool IsPlaying { get; private set; }

		/// <summary>
		/// Sets whether the animation is white
		/// </summary>
		public bool IsWhite
		{
			get => _isWhite;
			set
			{
				_isWhite = value;
				// The first stop is opaque and the second is the same colour at alpha 0, so the
				// arc fades to transparent along the gradient.
				if (IsWhite)
				{
					gs1.Color = Color.FromArgb(255, 255, 255, 255);
					gs2.Color = Color.FromArgb(0, 255, 255, 255);
				}
				else
				{
					gs1.Color = Color.FromArgb(255, 0, 0, 0);
					gs2.Color = Color.FromArgb(0, 0, 0, 0);
				}
			}
		}

		/// <summary>
		/// Starts the animation
		/// </summary>
		/// <param name="makeVisible">True to set visibility to visible</param>
		public void Play(bool makeVisible)
		{
			if (makeVisible)
			{
				Visibility = System.Windows.Visibility.Visible;
			}
			Play();
		}

		/// <summary>
		/// Starts the animation
		/// </summary>
		public void Play()
		{
			// Calling Play while already playing does nothing, so it never restarts the rotation.
			if (IsPlaying) { return; }
			IsPlaying = true;
			var stor = (Resources["animate"] as System.Windows.Media.Animation.Storyboard);
			stor.Seek(System.TimeSpan.FromMilliseconds(0));
			stor.Begin();
		}

		/// <summary>
		/// Stops the animation
		/// </summary>
		/// <param name="newVisibility">Sets the visibility to this value</param>
		public void Stop(System.Windows.Visibility newVisibility)
		{
			Stop();
			// Visibility is applied even if the animation was not playing.
			Visibility = newVisibility;
		}

		/// <summary>
		/// Stops the animation
		/// </summary>
		public void Stop()
		{
			// Stopping when not playing is a no-op.
			if (!IsPlaying) { return; }
			(Resources["animate"] as System.Windows.Media.Animation.Storyboard).Stop();
			IsPlaying = false;
		}
	}
}
