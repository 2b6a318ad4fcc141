using System;
using Android.App;
using Android.Content.PM;
using Android.OS;
using Android.Content;
using ZenbeNia.Droid.Views.Framework;

namespace ZenbeNia.Droid
{
	/// <summary>
	/// Main activity, shown while the app starts and used to push the first view.
	/// </summary>
	[Activity(
		MainLauncher = true,
		Theme = "@style/ZenbeNiaTheme"
	)]
	public class SplashActivity : ViewBase
	{
		/// <summary>
		/// Static so the timer survives the activity being recreated; resume only starts one timer
		/// while one exists.
		/// </summary>
		static System.Threading.Timer _showFirstViewTimer;
		bool _initialized;

		protected override void OnCreate(Bundle savedInstanceState)
		{
			try
			{
				SetContentView(Resource.Layout.SplashActivity);
				_initialized = true;
			}
			catch (Exception ex)
			{
				new Platform.MessageBox().ShowMessage("Failed To Launch", ex.Message, this);
			}

			// This must be called after we try to initialize first, if something fails here it will just not be given a chance to take off
			base.OnCreate(savedInstanceState);
		}

		protected override ScreenOrientation OverrideOrientation(ScreenOrientation oritentation)
		{
			return ScreenOrientation.FullSensor;
		}

		protected override void OnResume()
		{
			base.OnResume();

			// Run this so it happens after onViewCreated called
			if (_showFirstViewTimer == null)
			{
				// First run after 1500 ms, repeating every 100000 ms until the first view is
				// pushed and the timer is disposed.
				_showFirstViewTimer = new System.Threading.Timer(PushFirstView, null, 1500, 100000);
			}
		}

		void StopShowFirstViewTimer()
		{
			if (_showFirstViewTimer != null)
			{
				_showFirstViewTimer.Dispose();
				_showFirstViewTimer = null;
			}
		}

		void PushFirstView(object state)
		{
			// If the layout failed to load the first view is never pushed and the timer keeps
			// firing.
			if (!_initialized) return;
			StopShowFirstViewTimer();
			ZenbeNiaAndroidApp.Instance.PushFirstView();
		}

		/// <summary>
		/// Back is ignored so the splash screen cannot be closed during startup.
		/// </summary>
		public override void OnBackPressed()
		{
			// Don't do anything
		}
	}
}
