using System;
using System.Collections.Generic;
using System.Linq;
using ZenbeNia.Public.AppLogic.Logging;
using ZenbeNia.Public.AppLogic.Platform;
using ZenbeNia.Public.AppLogic.Settings;
using ZenbeNia.Public.AppLogic.Sync;
using ZenbeNia.Public.AppLogic.View;
using ZenbeNia.Public.Model.Auth;
using Timer = System.Threading.Timer;

namespace ZenbeNia.Public.AppLogic.UserSession
{
    /// <summary>
    /// Signs sessions out after AutoSignOutMinutes without interaction, and switches user after
    /// AutoSwitchMinutes without interface use. Both timers poll every 5 seconds, so the real delay
    /// can run up to 5 seconds past the setting.
    /// </summary>
    internal class UserSessionTimeout : IUserSessionTimeout
    {
        private readonly ILogger _log = LogManager.Get<UserSessionTimeout>();

        /// <summary>
        /// Marks a timeout as off. It is also the starting value of both stored minute fields, so
        /// the first Restart with a real value always creates a timer.
        /// </summary>
        private const int DisabledValue = -1;

        private readonly IViewService _viewService;
        private readonly ISyncService _syncService;
        private readonly IUserSession _userSession;
        private readonly ISignInManager _signInManager;
        private readonly IDeviceInfo _deviceInfo;
        private Timer _signOutTimer;
        private Timer _switchTimer;

        private int _signOutMinutes = DisabledValue;
        private int _switchMinutes = DisabledValue;

        private readonly object _interactionsLock = new object();
        /// <summary>
        /// Last interaction time per user id. It is shared between UI events and timer callbacks,
        /// so every read and write must hold _interactionsLock.
        /// </summary>
        private readonly Dictionary<int, DateTime> _interactions = new Dictionary<int, DateTime>();

        public UserSessionTimeout(IViewService viewService, ISyncService syncService, IUserSession userSession, ISignInManager signInManager, IDeviceInfo deviceInfo)
        {
            _viewService = viewService;
            _syncService = syncService;
            _userSession = userSession;
            _signInManager = signInManager;
            _deviceInfo = deviceInfo;

            // With no platform, no events are hooked, so neither timer is ever created and no
            // interaction is ever recorded.
            if (_deviceInfo.Platform == Platforms.None)
            {
                //We don't want to track for tests
                return;
            }

            _userSession.CurrentSessionChanged += _userSession_CurrentSessionChanged;
            // A sync can change the timeout settings, so they are read again after every sync.
            _syncService.SyncCompleted += (s, e) => Restart();
            _viewService.InterfaceInteractedWith += (s, e) => InterfaceInteractedWith();
        }

        void _userSession_CurrentSessionChanged(object sender, EventArgs e)
        {
            SetUserLastInteraction();
        }

        private void InterfaceInteractedWith()
        {
            //If none of the timers are active stop processing
            if (_signOutTimer == null && _switchTimer == null)
            {
                return;
            }

            // A session change always records a time, but plain interface events are only recorded
            // while at least one timer runs.
            SetUserLastInteraction();
        }

        private void SetUserLastInteraction()
        {
            try
            {
                lock (_interactionsLock)
                {
                    if (!_userSession.HasCurrentSession)
                    {
                        //If we've not got a current user we don't need to do anything as the timeout will be off
                        return;
                    }

                    //We've got a sign, add it if all hasn't been recorded yet
                    if (!_interactions.ContainsKey(_userSession.CurrentSession.UserId))
                    {
                        _interactions.Add(_userSession.CurrentSession.UserId, DateTime.Now);
                    }
                    // Indexer assignment adds or overwrites, so the Add above only matters when
                    // the key is missing.
                    _interactions[_userSession.CurrentSession.UserId] = DateTime.Now;
                }
            }
            catch (Exception ex)
            {
                //To be safe we'll just log, wouldn't want to cause issues with click handling
                _log.Exception("Error Recording Interaction", ex);
            }
        }

        /// <summary>
        /// Restarts the autoswap/signout after a timed out event. This will also
        /// recapture the timeouts in case these have been changed since.
        /// </summary>
        public void Restart()
        {
            if (_deviceInfo.Platform == Platforms.None)
            {
                //We won't want to log in if we're not on a device
                return;
            }

            try
            {
                //If the new timeout is the same as the old we don't need to do anything
                var signOutMinutes = _syncService.GetExtendedSetting("AutoSignOutMinutes")?.GetIntValue(DisabledValue) ?? DisabledValue;
                // A missing setting or a value that cannot be parsed becomes DisabledValue, which
                // stops that timer.
                CancelOrRestartTimer(signOutMinutes, ref _signOutMinutes, ref _signOutTimer, HandleAutoSignOut);

                var switchMinutes = _syncService.GetExtendedSetting("AutoSwitchMinutes")?.GetIntValue(DisabledValue) ?? DisabledValue;
                CancelOrRestartTimer(switchMinutes, ref _switchMinutes, ref _switchTimer, HandleAutoSwitch);
            }
            catch (Exception ex)
            {
                _log.Exception("Restart", ex);
            }
        }

        /// <summary>
        /// Cancels or restarts the given timer.
        /// </summary>
        /// <param name="newTimeout">Timeout in minutes</param>
        /// <param name="oldTimeout">Timeout the timer is currently running at</param>
        /// <param name="timer">Timer to cancel or recreate</param>
        /// <param name="tick">Tick event to use if we restart</param>
        private void CancelOrRestartTimer(int newTimeout, ref int oldTimeout, ref Timer timer, Action tick)
        {
            //If the new timeout is the same as the old it means we don't need to do anything
            if (newTimeout == oldTimeout)
            {
                return;
            }

            //If we've been asked to cancel the timer we don't need to do anything more
            if (newTimeout == DisabledValue)
            {
                // The stored minutes are reset here, so a later return to any value starts a new timer.
                CancelTimer(ref timer);
                oldTimeout = DisabledValue;
                return;
            }

            CancelTimer(ref timer);
            //By here the setting is valid and the timeout has changed, start a new timer
            _log.Debug("Creating new timer");

            //Record the old timeout _before_ we start the timer
            oldTimeout = newTimeout;

            //Start the timer with a callback to our tick event
            timer = new Timer(_ => tick(), null, 5000, 5000);
        }

        /// <summary>
        /// Cancels and clears a timer if it is valued
        /// </summary>
        /// <param name="timer"></param>
        private void CancelTimer(ref Timer timer) 
        {
            //If we don't already have a timer we don't need to try and cancel it
            if (timer != null)
            {
                _log.Debug("Cancelling timer");
                // A tick already queued may still run once after Dispose.
                timer.Dispose();
                timer = null;
            }
        }

        private void HandleAutoSignOut()
        {
            //Minutes what he sent can't be valid
            if (_signOutMinutes < 1)
            {
                return;
            }

            //If we're android we can't do this in the background as it'll cause the app to enter its crash manager
            if (_deviceInfo.Platform == Platforms.Android && !_viewService.ApplicationInForeground)
            {
                return;
            }

            //We're going to clone this so if we have a sign out it doesn't try and edit the collection while we're enumerating it
            foreach (UserAuth sign in _userSession.ActiveSessions.ToList())
            {
                DateTime lastInteraction = GetLastInteraction(sign.UserId);
                if ((DateTime.Now - lastInteraction).TotalMinutes >= _signOutMinutes)
                {
                    // Nothing prevents a second tick from queuing the same sign out while the UI
                    // is still working on the first.
                    InvokeOnUi(delegate
                    {
                        if (_userSession.CurrentSession?.UserId == sign.UserId)
                        {
                            //Signing out the current session signs us out
                            _signInManager.SignOut();
                        }
                        else
                        {
                            //Remove the session instead of signing out
                            _userSession.RemoveSession(sign.UserId);
                            //We'll still call signout so the hardware etc goes back to the defaults
                            _signInManager.SignOut(sign.UserId);
                        }
                    });
                }
            }
        }

        private DateTime GetLastInteraction(int userId)
        {
            lock (_interactionsLock)
            {
                if (_interactions.TryGetValue(userId, out DateTime lastInteraction))
                {
                    return lastInteraction;
                }

                // A session with no interaction recorded yet, such as one kept from an earlier
                // run, is timed from when it is first seen here.
                return _interactions[userId] = DateTime.Now;
            }
        }

        private void HandleAutoSwitch()
        {
            //Minutes what he sent can't be valid
            if (_switchMinutes < 1)
            {
                return;
            }

            //If we're android we can't do this in the background as it'll cause the app to enter its crash manager
            if (_deviceInfo.Platform == Platforms.Android && !_viewService.ApplicationInForeground)
            {
                return;
            }

            // Switching uses the view's own last interaction time, not the per user dictionary.
            // Example: with 10 minutes, a last touch at 12:00 first switches on the tick at or
            // after 12:10.
            if ((DateTime.Now - _viewService.LastInterfaceInteraction).TotalMinutes >= _switchMinutes && _signInManager.CanSwitch)
            {
                InvokeOnUi(delegate
                {
                    //Due to lag and the async nature of this; those sign  could resolve between our check and executing this action so we'll check again        
                    if (_signInManager.CanSwitch)
                    {
                        _signInManager.Switch();
                    }
                });
            }
        }

        /// <summary>
        /// Drops the action when there is no view or a non view dialog is open. It is not queued
        /// for later, so the next tick tries again.
        /// </summary>
        private void InvokeOnUi(Action action)
        {
            IView view = _viewService.CurrentView;

            //If we don't have a current view we can't invoke on the UI
            if (view == null)
            {
                _log.Info("Cannot invoke on UI as there no current view");
                return;
            }

            view.UpdateUi(delegate
            {
                //If we plan to sign out we don't want a dialogs to be left behind
                //any dialog - abort
                //a view - follow through - presses back or something
                if (_viewService.CurrentDialog == null || _viewService.CurrentDialog is IView)
                {
                    try
                    {
                        _log.Debug("Running action");
                        // Errors are logged and not thrown, so the UI dispatch loop keeps going.
                        action();
                    }
                    catch (Exception ex)
                    {
                        _log.Exception("Failed to call action", ex);
                    }
                }
                else
                {
                    _log.Info("Cannot invoke on UI as there's an active dialog");
                }
            });
        }
    }
}
