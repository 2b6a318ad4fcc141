/*
 * Answers platform questions for the shared app logic on Android: phone versus tablet layout,
 * low-memory status, display count, device make and model, and app restart. The phone/tablet flags
 * and the display override live in static fields shared by every instance. The Phone and Tablet
 * getters run Initialize lazily; it reads a layout resource through ViewBase.Current and then lets
 * a saved DisplayOverride setting replace that result. Remote support and sleep control throw
 * NotSupportedException on this platform.
 */
using System;
using ZenbeNia.Public.AppLogic.Platform;
using ZenbeNia.Public.AppLogic.Settings;
using ZenbeNia.Droid.Views.Framework;
using Android.Content;
using Android.OS;
using Android.App;
using ZenbeNia.Public.AppLogic.Logging;
using System.Runtime.CompilerServices;

namespace ZenbeNia.Droid.Platform
{
    public class DeviceInfo : IDeviceInfo
    {
        private Public.AppLogic.Logging.ILogger _log = Public.AppLogic.Logging.LogManager.Get<DeviceInfo>();
        private const string DisplayOverrideKey = "DisplayOverride";

        public bool IsPhone
        {
            get { return Phone; }
        }

        public bool IsTablet
        {
            get { return Tablet; }
        }

        /// <summary>
        /// True when the shared UI helper finds a secondary display for the application context.
        /// </summary>
        public bool HasMultipleDisplays => UI.UiExtensions.GetSecondaryDisplay(Application.Context) != null;

        public Platforms Platform
        {
            get { return Platforms.Android; }
        }

        public string OSVersion
        {
            get { return System.Environment.OSVersion.ToString(); }
        }

        /// <summary>
        /// Cached results of Initialize; every assignment sets the two flags together as opposites.
        /// </summary>
        private static bool _isPhone, _isTablet;
        private static DisplayOverride _displayOverride;

        /// <summary>
        /// Set only once a phone/tablet answer is settled, either by a readable resource or by a
        /// Phone/Tablet override; while false, each Phone or Tablet read runs Initialize again.
        /// </summary>
        private static bool _initalized;


        public static bool Tablet
        {
            get
            {
                Initialize();
                return _isTablet;
            }
        }

        public static bool Phone
        {
            get
            {
                Initialize();
                return _isPhone;
            }
        }


        private static void Initialize()
        {
            if (_initalized) return;

            try
            {
                // Needs ViewBase.Current and its resources; any failure falls through to the
                // tablet default below.
                _isTablet = ViewBase.Current.Resources.GetBoolean(Resource.Boolean.IsXLargeTablet);
                _isPhone = !_isTablet;
                _initalized = true;
            }
            catch (System.Exception)
            {
                // Tablet is the fallback, but _initalized stays false, so the resource is read
                // again on the next access unless an override settles it.
                _isTablet = true;
                _isPhone = false;
            }

            // Runs after both branches, so a stored override wins over the resource value.
            LoadDisplayOverride();

        }


        private static void LoadDisplayOverride()
        {
            try
            {
                // DisplayOverride.None is passed as the default value; None leaves the flags as
                // Initialize set them.
                _displayOverride = (DisplayOverride)new Settings().GetInt(DisplayOverrideKey, (int)DisplayOverride.None);

                if (_displayOverride == DisplayOverride.Tablet)
                {
                    _isTablet = true;
                    _isPhone = false;
                    _initalized = true;
                }
                else if (_displayOverride == DisplayOverride.Phone)
                {
                    _isTablet = false;
                    _isPhone = true;
                    _initalized = true;
                }
            }
            catch (Exception)
            {
                // A settings failure counts as no override and keeps whatever flags Initialize
                // chose.
                _displayOverride = DisplayOverride.None;
            }
        }

        public DisplayOverride DisplayOverride
        {
            get
            {
                return _displayOverride;
            }
            // Only persists the value and updates this getter; the cached Phone/Tablet flags are
            // not recomputed, so once they are initialized the process keeps its layout choice
            // until its static state starts fresh, e.g. after RestartApp kills the process.
            set
            {
                SetDisplayOverride(value);
            }
        }

        public bool CanStartRemoteSupport => false;        

        /// <summary>
        /// Restarting is done by exiting; nothing here launches the app again.
        /// </summary>
        public void RestartApp()
        {
            Exit();
        }

        /// <summary>
        /// Finishes this activity and the ones beneath it in its task, then kills the app's own
        /// process, so all static state here is lost.
        /// </summary>
        internal static void Exit()
        {
            ViewBase.Current.FinishAffinity();
            Android.OS.Process.KillProcess(Android.OS.Process.MyPid());
        }

        /// <summary>
        /// Throws, matching CanStartRemoteSupport returning false.
        /// </summary>
        public void StartRemoteSupport()
        {
            throw new NotSupportedException();
        }

        public void PreventSleep()
        {
            throw new NotSupportedException();
        }

        public void RestoreSleep()
        {
            throw new NotSupportedException();
        }

        private static bool? _isLowMemory;

        public static bool IsLowMemory
        {
            get
            {
                // The result is cached after the first successful read; a failed read is not
                // cached and is retried next time.
                if (_isLowMemory.HasValue)
                {
                    return _isLowMemory.Value;
                }
                try
                {
                    // min RAM to be treated as low memory
                    const long minRam = 1024;

                    var infoObject = (ActivityManager)Android.App.Application.Context.GetSystemService(Context.ActivityService);
                    var memoryInfo = new ActivityManager.MemoryInfo();

                    // TotalMem is in bytes and the division yields whole megabytes, e.g.
                    // 3221225472 bytes is 3072 MB and not low; exactly 1024 MB is also not low
                    // because the test is strictly less than 1024.
                    infoObject.GetMemoryInfo(memoryInfo);

                    // convert bytes to megabytes
                    _isLowMemory = (memoryInfo.TotalMem / 1048576L) < minRam;

                    return _isLowMemory.Value;
                }
                catch
                {
                    // Any failure reports not-low without caching.
                    return false;
                }
            }
        }


        public bool SupportsExit
        {
            get
            {
                // Case-insensitive match of the device brand against one fixed brand name; every
                // other brand reports false.
                if (Build.Brand.ToLower() == "JALRERA".ToLower())
                {
                    return true;
                }

                return false;
            }
        }

        public SalesMode[] SupportedModes
        {
            get
            {
                // A new array is built on each read, so a caller changing it does not affect later
                // reads.
                return new SalesMode[] { SalesMode.Hospitality, SalesMode.Retail, SalesMode.Auto };
            }
        }

        public string Manufacturer => Android.OS.Build.Manufacturer;

        public string Model => Android.OS.Build.Model;

        /// <summary>
        /// Saves before assigning, so a failed save leaves the old value in place; the error is
        /// logged, not thrown.
        /// </summary>
        private void SetDisplayOverride(DisplayOverride value)
        {
            try
            {
                new Settings().Save(DisplayOverrideKey, (int)value);
                _displayOverride = value;
            }
            catch (Exception ex)
            {
                _log.Exception("Failed to set display override", ex);
            }
        }
    }
}
