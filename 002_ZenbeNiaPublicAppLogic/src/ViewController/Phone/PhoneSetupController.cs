/*
 * Runs the phone sign-in screen. The fields are cleared each time the screen shows, and sign-on is
 * allowed only when both fields are filled and the controller is not busy. A user who already has
 * a stored auth and profile is sent straight to the home screen. Signing in logs in, saves the
 * credentials and auth, runs one sync, and then pushes the home screen.
 */
using System;
using ZenbeNia.Public.AppLogic.Api;
using ZenbeNia.Public.AppLogic.Sync;
using ZenbeNia.Public.AppLogic.UserSession;
using ZenbeNia.Public.AppLogic.View.Phone;

namespace ZenbeNia.Public.AppLogic.ViewController.Phone
{
    public class PhoneSetupController : ViewControllerBase<IPhoneSetupView>
    {
        private readonly IPhoneUserSession _phoneUserSession;
        private readonly ISyncService _syncService;

        public PhoneSetupController(IPhoneUserSession phoneUserSession, ISyncService syncService)
        {
            _phoneUserSession = phoneUserSession;
            _syncService = syncService;
        }

        public override void ViewLoaded(object view)
        {
            base.ViewLoaded(view);

            View.UsernameChanged += (s, e) => DoSigninControlLogic();
            View.PasswordChanged += (s, e) => DoSigninControlLogic();
            View.SignOnClicked += View_SignOnClicked;

            // HasAuth needs both a saved auth and a saved profile.
            if (_phoneUserSession.HasAuth)
                PushViewController<PhoneHomeController>();
        }

        public override void ViewWillShow()
        {
            base.ViewWillShow();

            View.Username = string.Empty;
            View.Password = string.Empty;
            DoSigninControlLogic();
        }

        private void DoSigninControlLogic()
        {
            // For example, username "a" with an empty password leaves sign-on disabled. While
            // busy, all three controls are off.
            View.SignOnEnabled = !string.IsNullOrEmpty(View.Username) && !string.IsNullOrEmpty(View.Password) && !IsBusy;
            View.UsernameEnabled = !IsBusy;
            View.PasswordEnabled = !IsBusy;
        }

        /// <summary>
        /// Re-running the rules on every IsBusy change locks the controls during sign-in and
        /// unlocks them in finally.
        /// </summary>
        protected override void OnIsBusyChanged()
        {
            base.OnIsBusyChanged();
            DoSigninControlLogic();
        }

        private async void View_SignOnClicked(object sender, EventArgs e)
        {
            try
            {
                IsBusy = true;
                var auth = await AsyncApi.Login(View.Username, View.Password);

                if (auth == null)
                {
                    throw new Exception("Server returned empty result");
                }

                // The session is saved before the sync. If the sync fails, the error is shown and
                // the home screen is not pushed, but the saved session remains.
                _phoneUserSession.Set(View.Username, View.Password, auth);
                await _syncService.SyncNow(true);

                PushViewController<PhoneHomeController>();
            }
            catch (Exception ex)
            {
                HandleException("Error Signing In", ex);
            }
            finally
            {
                IsBusy = false;
            }
        }
    }
}
