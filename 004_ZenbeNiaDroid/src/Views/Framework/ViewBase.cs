/*
 * The root activity for the app. It initializes the current-activity and Essentials plugins once,
 * picks the screen orientation, and applies system bar hiding according to app settings, which
 * come lazily from the IoC container. Orientation can be changed only by overriding
 * OverrideOrientation, because the RequestedOrientation setter throws. Toolbar menu buttons
 * registered by subclasses receive the options menu and each item selection, and they can be
 * hidden and later restored as a group. User interaction goes to ViewService and permission
 * results go to Essentials.
 */
using System;
using System.Collections.Generic;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.OS;
using Android.Runtime;
using Android.Views;
using ZenbeNia.Droid.Platform;
using ZenbeNia.Droid.UI;

namespace ZenbeNia.Droid.Views.Framework
{
    public abstract class ViewBase : AndroidX.AppCompat.App.AppCompatActivity
    {
        /// <summary>
        /// Registered menu buttons in registration order. AddToolbarMenuItemButton fills this list
        /// and it is never emptied.
        /// </summary>
        private readonly List<MenuItemButton> _menuButtons = new List<MenuItemButton>();
        /// <summary>
        /// Holds the visibility each button had when HideMenuButtons last ran; RestoreMenuButtons
        /// reads it back.
        /// </summary>
        private readonly Dictionary<MenuItemButton, bool> _menuButtonsVisibility = new Dictionary<MenuItemButton, bool>();
        /// <summary>
        /// Static, so plugin initialization happens once per process instead of once per activity.
        /// </summary>
        private static bool _initializedPlugins;

        protected ViewBase()
        {
        }

        protected static Lazy<Settings> Settings { get; } = new Lazy<Settings>(() =>
        {
            // Resolved on first use. If IoC yields nothing or another ISettings implementation,
            // that first access throws.
            if (Public.AppLogic.IoC.Resolve<Public.AppLogic.Settings.ISettings>() is Settings settings == false)
                throw new Exception("IoC not set up for Settings");

            return settings;
        });

        /// <summary>
        /// Null when the tracked activity is not a ViewBase or no activity is tracked.
        /// </summary>
        public static ViewBase Current =>  Plugin.CurrentActivity.CrossCurrentActivity.Current.Activity as ViewBase;

        protected virtual bool AutoOrientation => true;

        protected override void OnCreate(Bundle savedInstanceState)
        {
            try
            {
                if (_initializedPlugins == false)
                {
                    Plugin.CurrentActivity.CrossCurrentActivity.Current.Init(this, savedInstanceState);
                    Xamarin.Essentials.Platform.Init(this, savedInstanceState);
                    _initializedPlugins = true;
                }
                

                // Tablets default to landscape and phones to portrait, both following the sensor.
                // The rotation setting widens this to FullSensor before subclasses get the final
                // say. For example, a phone with rotation allowed gets FullSensor unless
                // OverrideOrientation changes it.
                var screenOrientation = DeviceInfo.Tablet ?  ScreenOrientation.SensorLandscape : ScreenOrientation.SensorPortrait;
                if (Settings.Value.AllowSensorScreenRotiation)
                    screenOrientation = ScreenOrientation.FullSensor;

                
                screenOrientation = OverrideOrientation(screenOrientation);


                // Set on the base property because this class's own setter throws.
                base.RequestedOrientation = screenOrientation;
            }
            catch (Exception ex)
            {
                // Errors are only logged. base.OnCreate still runs, so the activity is created
                // even if orientation setup failed.
                Public.AppLogic.Logging.LogManager.Get(GetType())?.Exception("OnCreate", ex);
            }

            base.OnCreate(savedInstanceState);
        }

        public override ScreenOrientation RequestedOrientation
        {
            get => base.RequestedOrientation;
            set => throw new Exception("Use OverrideOrientation");

        }

        protected virtual ScreenOrientation OverrideOrientation(ScreenOrientation oritentation)
        {
            return oritentation;
        }

        protected override void OnResume()
        {
            HideSystemUi(Window);

            base.OnResume();
        }

        internal static void HideSystemUi(Window window, bool forceNoNavigation = false)
        {
            if (window == null)
                return;

            // Normal mode leaves the system bars alone unless the caller forces navigation hiding.
            if (Settings.Value.FullScreenMode == FullScreenMode.Normal && !forceNoNavigation)
                return;

            //https://developer.android.com/training/system-ui/immersive#java

            try
            {
                // Android 11 and later use the insets controller; older versions set the legacy
                // SystemUiVisibility flags with the same mode mapping.
                if (Build.VERSION.SdkInt >= BuildVersionCodes.R)
                {
                    var controller = window.InsetsController;
                    if (controller != null)
                    {
                        // forceNoNavigation takes this first branch, so with FullScreenNoStatusBar
                        // configured and force set, only the navigation bars are hidden and the
                        // status bar stays.
                        if (Settings.Value.FullScreenMode == FullScreenMode.FullScreen || forceNoNavigation)
                        {
                            controller.Hide(WindowInsets.Type.NavigationBars());
                        }
                        else if (Settings.Value.FullScreenMode == FullScreenMode.FullScreenNoStatusBar)
                        {
                            controller.Hide(WindowInsets.Type.NavigationBars() | WindowInsets.Type.StatusBars());
                        }

                        //https://developer.android.com/reference/android/view/WindowInsetsController#BEHAVIOR_SHOW_TRANSIENT_BARS_BY_SWIPE
                        controller.SystemBarsBehavior = (int)WindowInsetsControllerBehavior.ShowTransientBarsBySwipe;
                    }
                }
                else
                {
                    if (Settings.Value.FullScreenMode == FullScreenMode.FullScreen || forceNoNavigation)
                    {
                        window.DecorView.SystemUiVisibility =
                            (StatusBarVisibility)(SystemUiFlags.HideNavigation |
                            SystemUiFlags.ImmersiveSticky);
                    }
                    else if (Settings.Value.FullScreenMode == FullScreenMode.FullScreenNoStatusBar)
                    {
                        window.DecorView.SystemUiVisibility =
                            (StatusBarVisibility)(SystemUiFlags.HideNavigation |
                            SystemUiFlags.Fullscreen |
                            SystemUiFlags.ImmersiveSticky);
                    }
                }
            }
            catch (Exception ex)
            {
                Public.AppLogic.Logging.LogManager.Get<AndroidApplication>()?.Exception("HideSystemUI", ex);
            }
        }

        public override void OnRequestPermissionsResult(int requestCode, string[] permissions, [GeneratedEnum] Android.Content.PM.Permission[] grantResults)
        {
            global::Xamarin.Essentials.Platform.OnRequestPermissionsResult(requestCode, permissions, grantResults);

            base.OnRequestPermissionsResult(requestCode, permissions, grantResults);
        }

        public override bool OnCreateOptionsMenu(IMenu menu)
        {
            // Each registered button receives the menu, and the base result is returned unchanged.
            foreach (var item in _menuButtons)
            {
                item.SetMenu(menu);
            }

            return base.OnCreateOptionsMenu(menu);
        }

        public override bool OnOptionsItemSelected(IMenuItem item)
        {
            // Each registered button sees the selected item and decides whether it applies; the
            // base method still runs afterwards.
            foreach (var b in _menuButtons)
            {
                b.HandleClick(item);
            }
            return base.OnOptionsItemSelected(item);
        }

        protected void AddToolbarMenuItemButton(params object[] buttons)
        {
            foreach (var button in buttons)
            {
                // Anything that is not a MenuItemButton is dropped, and with a debugger attached,
                // execution breaks there.
                if (button is MenuItemButton b)
                    _menuButtons.Add(b);
                else if (System.Diagnostics.Debugger.IsAttached)
                    System.Diagnostics.Debugger.Break();
            }
        }

        protected void HideMenuButtons()
        {
            foreach (var b in _menuButtons)
            {
                // TryAdd creates the entry on the first hide, and the next line records the
                // current visibility before hiding. Calling this twice without a restore records
                // false, so a later restore keeps the buttons hidden.
                _menuButtonsVisibility.TryAdd(b, true);

                _menuButtonsVisibility[b] = b.Visible;

                b.Visible = false;
            }
        }

        protected void RestoreMenuButtons()
        {
            foreach (var b in _menuButtons)
            {
                // Buttons that were never hidden have no entry and keep their current visibility.
                if (_menuButtonsVisibility.TryGetValue(b, out var visible))
                    b.Visible = visible;
            }
        }

        public override void OnLowMemory()
        {
            base.OnLowMemory();

            // Only the activity on top runs the forced collection, so background ViewBase
            // activities receiving the same callback do not each collect.
            if (Current == this)
            {
                Public.AppLogic.Logging.LogManager.Get<ViewBase>().Info("Performing GC");
                System.GC.Collect(System.GC.MaxGeneration);
                System.GC.WaitForPendingFinalizers();
            }
        }

        public override void OnUserInteraction()
        {
            // Raises the app-wide interaction event before the base handling.
            ViewService.Instance.Value.RaiseInterfaceInteraction();

            base.OnUserInteraction();
        }

        internal int DpToPx(int dp)
        {
            return UI.UiExtensions.DpToPx(this, dp);
        }
    }
}
