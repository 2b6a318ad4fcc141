/*
 * Shows a screensaver after a period of inactivity and bounces a logo around it. When the timer
 * fires, the view shows the screensaver, device sleep is blocked, and a background loop moves the
 * logo every 16 ms for as long as Visible stays true. An interface interaction hides the
 * screensaver, restores sleep and restarts the countdown. The enabled flag and the delay are
 * persisted through ISettings under "ScreenSaverEnabled" and "ScreenSaverDelay".
 */
using System;
using System.Threading.Tasks;
using System.Timers;
using ZenbeNia.Public.AppLogic.Platform;
using ZenbeNia.Public.AppLogic.Settings;
using ZenbeNia.Public.Model;
using Timer = System.Timers.Timer;

namespace ZenbeNia.Public.AppLogic.Screensaver
{
    public class ZenbeNiaScreensaver : IScreensaver, IInitializable
    {
        private readonly IViewService _viewService;
        private readonly ISettings _settings;
        private readonly IDeviceInfo _deviceInfo;
        
        private Timer _screensaverTimer;
        /// <summary>
        /// Pixels moved along each axis per animation step.
        /// </summary>
        private const double Speed = 4;

        private TableRect _logoRect;
        private TableRect _screensaverRect;
        /// <summary>
        /// Each direction is +1 or -1 and flips when the logo reaches an edge.
        /// </summary>
        private double _xDirection = 1;
        private double _yDirection = 1;

        private bool _enabled;

        private bool _initialized;

        public ZenbeNiaScreensaver(IViewService viewService, ISettings settings, IDeviceInfo deviceInfo)
        {
            _viewService = viewService;
            _settings = settings;
            _deviceInfo = deviceInfo;
        }

        public bool Enabled
        {
            get { return _enabled; }
            set
            {
                // Only a real change is saved and triggers Reload.
                if (_enabled == value)
                {
                    return;
                }

                _enabled = value;
                _settings.Save("ScreenSaverEnabled", _enabled);
                Reload();
            }
        }

        public int Delay
        {
            // Defaults to 300000 when nothing is saved.
            get { return _settings.GetInt("ScreenSaverDelay", 5 * 60 * 1000); }
            set { _settings.Save("ScreenSaverDelay", value); }
        }

        public bool Visible { get; set; }

        public void Initialize()
        {
        }

        private void Reload()
        {
        }

        private void _viewService_InterfaceInteractedWith(object sender, EventArgs e)
        {
            if (Visible)
            {
                StopScreensaver();
            }

            ResetScreensaverTimer();
        }

        private void ResetScreensaverTimer()
        {
            // Stopping and then starting restarts the countdown; with no timer both calls are
            // skipped.
            _screensaverTimer?.Stop();
            _screensaverTimer?.Start();
        }

        private void OnScreensaverTimerElapsed(object sender, ElapsedEventArgs e)
        {
            // Stopped so that it fires once; the next countdown begins at the next reset.
            _screensaverTimer.Stop();

            StartScreensaver();
        }

        private void StartScreensaver()
        {
            // Set before the animation starts, because the loop ends as soon as Visible is false.
            Visible = true;

            _viewService.ShowScreensaver();
            _deviceInfo.PreventSleep();

            _logoRect = _viewService.GetScreensaverLogoArea();
            _screensaverRect = _viewService.GetScreensaverArea();
            
            Task.Run(AnimateScreensaver);
        }

        private void StopScreensaver()
        {
            Visible = false;

            _viewService.StopScreensaver();
            _deviceInfo.RestoreSleep();
        }

        /// <summary>
        /// When an edge is hit, the direction flips for the next step while this frame still uses
        /// the computed position. Example with Speed 4, logo width 200 and area width 800: at X 596
        /// the step gives 600, and 600 + 200 reaches 800, so _xDirection becomes -1. The logo is
        /// drawn at 600 and the next step goes to 596.
        /// </summary>
        private async Task AnimateScreensaver()
        {
            while (Visible)
            {
                await Task.Delay(16);

                var x = _logoRect.X + _xDirection * Speed;
                var y = _logoRect.Y + _yDirection * Speed;
                // The area is re-read on each step so that a resized view still bounds the logo.
                _screensaverRect = _viewService.GetScreensaverArea();

                if (x <= 0 || x + _logoRect.Width >= _screensaverRect.Width)
                {
                    _xDirection *= -1;
                }

                if (y <= 0 || y + _logoRect.Height >= _screensaverRect.Height)
                {
                    _yDirection *= -1;
                }

                _logoRect = new TableRect
                {
                    X = (int)x,
                    Y = (int)y,
                    Width = _logoRect.Width,
                    Height = _logoRect.Height
                };

                _viewService.SetScreensaverLogoArea(_logoRect);
            }
        }
    }
}
