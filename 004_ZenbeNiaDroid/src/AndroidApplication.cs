/*
 * Android process-level application object that sets the app up once at process start and tracks
 * whether the app is visible. OnCreate registers this object as a process lifecycle observer,
 * initializes the shared app instance, then the customer display and eftpos service resolved from
 * IoC, and calls base OnCreate only after all of that. The static Foreground flag is flipped by
 * the lifecycle start and stop callbacks.
 */
using System;
using Android.App;
using Android.Runtime;
using Android.Util;
using Android.Content.Res;
using AndroidX.Lifecycle;
using Java.Interop;
using ZenbeNia.Droid.Hardware.CustomerDisplay;
using ZenbeNia.Droid.Hardware.Eftpos;
using ZenbeNia.Public.AppLogic;
using ZenbeNia.Public.AppLogic.Hardware;
using ZenbeNia.Public.AppLogic.Hardware.CustomerDisplay;
using ZenbeNia.Public.AppLogic.Logging;
using ZenbeNia.Droid.Platform.Logging;

namespace ZenbeNia.Droid
{
	[Application]
	public class AndroidApplication : Application, ILifecycleObserver
	{
		/// <summary>
		/// Starts true, so reads before the first lifecycle event treat the app as visible.
		/// </summary>
		public static bool Foreground { get; private set; } = true;

		bool _initialized;

		public AndroidApplication() { }
		protected AndroidApplication(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

		public override void OnCreate()
		{
			// Guards against a repeated OnCreate adding a second observer or re-running
			// initialization.
			if (_initialized) return;

			ProcessLifecycleOwner.Get().Lifecycle.AddObserver(this);

			// Initialize app
			ZenbeNiaAndroidApp.Instance.Initialize();

			// Late initialize
			(IoC.Resolve<ICustomerDisplayManager>() as CustomerDisplayManager)?.Initialize(this);

			InitializeSdks();

			_initialized = true;

			// This must be called after initialization above, or it's listeners
			// may try to view resolve of things which are not registered yet
			base.OnCreate();
		}

		public override void OnTerminate()
		{
			ProcessLifecycleOwner.Get().Lifecycle.RemoveObserver(this);
			base.OnTerminate();
		}

		void InitializeSdks()
		{
			try
			{
				// Init eftpos
				var eftpos = IoC.Resolve<IEftposService>() as AndroidEftposService;
				// If the registered service isn't an AndroidEftposService, both calls are skipped;
				// providers are added before Initialize.
				eftpos?.AddProviders();
				eftpos?.Initialize();
			}
			catch (Exception ex)
			{
				// An eftpos failure is logged and swallowed, so the rest of startup still
				// completes.
				LogManager.Get<AndroidApplication>().Exception("Eftpos initialize error", ex);
			}
		}

		/// <summary>
		/// Export makes the method visible to Java so the lifecycle annotation can reach it.
		/// </summary>
		[Export]
		[Lifecycle.Event.OnStop]
		public void OnAppBackgrounded()
		{
			Foreground = false;
		}

		[Export]
		[Lifecycle.Event.OnStart]
		public void OnAppForegrounded()
		{
			Foreground = true;
		}
	}
}
