/*
 * Runs the device setup screen, where a store is first signed in. Changes to the store, username
 * and password fields keep the Sign In button enabled only when all three are filled and no work
 * is running. A click validates the input and starts Setup on a background task. Setup signs in
 * through the API, saves the profile access key and session, forces a sync, then either shows a
 * store selector or moves on to SignInController. When the session already has a profile access
 * key, showing the screen skips straight to SignInController; otherwise device default settings
 * are loaded once. SignInWith performs the same sign-in from values in a URL query.
 */
using ZenbeNia.Public.AppLogic.Api;
using ZenbeNia.Public.AppLogic.Settings;
using ZenbeNia.Public.AppLogic.Sync;
using ZenbeNia.Public.AppLogic.UserSession;
using ZenbeNia.Public.AppLogic.View;
using ZenbeNia.Public.AppLogic.ViewController;
using ZenbeNia.Public.AppLogic.ViewController.Settings;
using ZenbeNia.Public.Model.Auth;
using ZenbeNia.Public.Model.Validation;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using ZenbeNia.Public.AppLogic.Helpers;


namespace ZenbeNia.Public.AppLogic.ViewController
{
    public class SetupController : ViewControllerBase<ISetupView>
    {
        private readonly IUserSession _userSession;
        private readonly ISyncService _syncService;
        private readonly Platform.IMessageBox _messageBox;
        private readonly ZenbeNia.Public.AppLogic.Api.IApiFunctionsAsync _apiFunctionsAsync;
        private readonly ZenbeNia.Public.AppLogic.Platform.IDeviceInfo _deviceInfo;
        private readonly ZenbeNia.Public.AppLogic.Stores.IStoreManager _storeManager;
        private readonly ZenbeNia.Public.AppLogic.Settings.ISystemSettings _systemSettings;
        private readonly ZenbeNia.Public.AppLogic.Settings.ISettings _settings;

        /// <summary>
        /// messageBox goes to the base class and is also kept here; SignInWith uses the stored
        /// copy, while LoadDefaultSettings uses the base MessageBox property. viewService is passed
        /// only to the base.
        /// </summary>
        public SetupController(
            IUserSession userSession,
            ISyncService syncService,
            Platform.IMessageBox messageBox,
            Platform.IViewService viewService,
            ZenbeNia.Public.AppLogic.Api.IApiFunctionsAsync apiFunctionsAsync,
            ZenbeNia.Public.AppLogic.Platform.IDeviceInfo deviceInfo,
            ZenbeNia.Public.AppLogic.Stores.IStoreManager storeManager,
            ZenbeNia.Public.AppLogic.Settings.ISystemSettings systemSettings,
            ZenbeNia.Public.AppLogic.Settings.ISettings settings) : base(viewService, messageBox)
        {
            _userSession = userSession;
            _syncService = syncService;
            _messageBox = messageBox;
            _apiFunctionsAsync = apiFunctionsAsync;
            _deviceInfo = deviceInfo;
            _storeManager = storeManager;
            _systemSettings = systemSettings;
            _settings = settings;
        }

        /// <summary>
        /// Every text change re-runs DoSigninControlLogic, so the Sign In button follows the typed
        /// input.
        /// </summary>
        protected override void ViewLoaded()
        {
            View.Title = string.Empty;

            View.Store.Changed += (s, e) => DoSigninControlLogic();
            View.Store.Label = "Store";
            View.Store.KeyboardType = Controls.TextBoxKeyboard.Qwerty;

            View.Username.Changed += (s, e) => DoSigninControlLogic();
            View.Username.Label = "Username or Email";
            View.Username.KeyboardType = Controls.TextBoxKeyboard.Qwerty;

            View.Password.Changed += (s, e) => DoSigninControlLogic();
            View.Password.Label = "Password";
            View.Password.KeyboardType = Controls.TextBoxKeyboard.Password;

            View.SignOn.Clicked += View_SignOnClicked;
            View.SignOn.Text = "Sign In";
            View.SignUp.Clicked += (s, e) => SignUp();

            View.Support.Clicked += (s, e) => PushViewController<SupportController>(true);
            View.Settings.Clicked += (s, e) => PushViewController<HardwareSettingsController>(true);
        }

        /// <summary>
        /// The fields are cleared on every show before the enable check runs, so Sign In starts
        /// disabled.
        /// </summary>
        public override void ViewWillShow()
        {
            base.ViewWillShow();

            View.Store.Text = string.Empty;
            View.Username.Text = string.Empty;
            View.Password.Text = string.Empty;
            View.Environment = "." + EnvironmentHelper.Domain(_systemSettings);

            DoSigninControlLogic();

            // This runs after the fields are cleared. When it pushes SignInController,
            // LoadDefaultSettings is not reached.
            if (WillPushToSignIn(_userSession))
            {
                PushViewController<SignInController>(false);
                return;
            }
            LoadDefaultSettings();
        }

        /// <summary>
        /// Runs only once: the flag defaults to true and is saved as false after the attempt, even
        /// when loading threw. A failed load is therefore not retried on later shows; the user only
        /// sees the error message.
        /// </summary>
        private void LoadDefaultSettings()
        {
            if (!_settings.GetBool("LoadDefaultSettings", true))
                return;

            try
            {
                var env = EnvironmentHelper.Domain(_systemSettings);
                _settings.LoadDefault(_deviceInfo.Manufacturer, _deviceInfo.Model, env);
            }
            catch (Exception ex)
            {
                MessageBox.ShowMessage("Error Loading Default Settings", ex.Message);
            }
            _settings.Save("LoadDefaultSettings", false);
        }

        /// <summary>
        /// The presence of a profile access key alone decides this; nothing here checks that the
        /// session is still valid.
        /// </summary>
        public static bool WillPushToSignIn(IUserSession userSession)
        {
            return userSession.HasProfileAccessKey;
        }

        void DoSigninControlLogic()
        {
            View.Store.Enabled = !IsBusy;
            View.Store.Enabled = !IsBusy;
            // Only empty or null text counts as missing, so whitespace-only input enables the
            // button. Trimming and validation happen only on click.
            View.SignOn.Enabled = !string.IsNullOrEmpty(View.Store.Text) &&
                                  !string.IsNullOrEmpty(View.Username.Text) &&
                                  !string.IsNullOrEmpty(View.Password.Text) && !IsBusy;
            View.SignUp.Enabled = !IsBusy;
            View.Username.Enabled = !IsBusy;
            View.Password.Enabled = !IsBusy;
        }

        /// <summary>
        /// Re-applies the enable rules whenever IsBusy flips, so every input is disabled while a
        /// sign-in runs.
        /// </summary>
        protected override void OnIsBusyChanged()
        {
            base.OnIsBusyChanged();
            DoSigninControlLogic();
        }

        /// <summary>
        /// Store and username are trimmed and lowercased before the AlphaNumeric check, and the
        /// password is used exactly as typed. A failed check throws and is shown through
        /// HandleExceptionAsync. Setup is started with Task.Run and not awaited, so its failures
        /// are not caught here; Setup reports its own.
        /// </summary>
        private async void View_SignOnClicked(Object sender, EventArgs e)
        {
            try
            {
                var store = View.Store.Text.Trim().ToLower();
                if (!CommonValidation.AlphaNumeric(store, false))
                {
                    throw new Exception("Store must be only letters and numbers");
                }
                var username = View.Username.Text.Trim().ToLower();
                if (!CommonValidation.AlphaNumeric(username, false))
                {
                    throw new Exception("Username must be only letters and numbers");
                }
                var password = View.Password.Text;
                Task.Run(() => Setup(store, username, password));
            }
            catch (Exception ex)
            {
                await this.HandleExceptionAsync("Error Signing In", ex);
            }
        }

        /// <summary>
        /// Runs off the UI thread, so each IsBusy or view change goes through UpdateUi. The order
        /// is sign in, store the key and session, then sync. The finally block clears IsBusy on
        /// both success and failure.
        /// </summary>
        private async Task Setup(string store, string username, string password)
        {
            try
            {
                UpdateUi(() =>
                {
                    this.IsBusy = true;
                });

                var storeLogin = await _apiFunctionsAsync.StoreSignIn(store, username, password);
                if (storeLogin == null)
                {
                    throw new Exception("Server returned empty result");
                }
                // The store name is lowercased before it is saved with the store id and access
                // key.
                _userSession.SetProfileAccessKey(storeLogin.StoreId, storeLogin.Store.ToLower(), storeLogin.BusinessProfileAccessKey);
                _userSession.SetCurrentSession(storeLogin);
                await _syncService.SyncNow(true);
                // A sync that leaves no business profile counts as failure: the new session is
                // removed before the error is raised.
                if (_syncService.BusinessProfile == null)
                {
                    _userSession.ClearAndRemoveCurrentSession();
                    throw new Exception("Sync failed");
                }

                UpdateUi(() =>
                {
                    // If any stores were synced, sign-in finishes only after the user picks one;
                    // with none, it goes straight to SignInController.
                    if (_syncService.Stores != null && _syncService.Stores.Length > 0)
                    {
                        ShowStoreSelector(_syncService.Stores);
                        return;
                    }

                    OnSuccessfulSignIn();
                });
            }
            catch (Exception ex)
            {
                UpdateUi(() =>
                {
                    HandleException("Error Signing In", ex);
                });
            }
            finally
            {
                UpdateUi(() =>
                {
                    this.IsBusy = false;
                });
            }
        }

        private void OnSuccessfulSignIn()
        {
            PushViewController<SignInController>(true);
        }

        /// <summary>
        /// MainStore is put first, then the list is regrouped by parent. Child stores get a " - "
        /// prefix, so a child named "Annex" is listed as " - Annex".
        /// </summary>
        private void ShowStoreSelector(Model.Store[] stores)
        {
            var list = new List<Model.Store> { Model.Store.MainStore };
            list.AddRange(stores);
            list = Model.Store.GroupByParent(list);

            ViewService.ShowSelector("Select Store", list.Select(s => new Controls.ContextMenuItem((s.ParentId == null ? "" : " - ") + s.Name, () => StoreSelected(s))), false, null);
        }

        /// <summary>
        /// The chosen store, MainStore included, becomes the current store before moving on.
        /// </summary>
        private void StoreSelected(Model.Store store)
        {
            _storeManager.CurrentStore = store;
            OnSuccessfulSignIn();
        }

        private void SignUp()
        {
            // The sign-up controller is given this controller as its ParentController.
            PushViewController<SignUpController>(vc =>
            {
                vc.ParentController = this;
            });
        }

        /// <summary>
        /// Reads username, profileAccessKey, accesskey and userid from the URL query. Unlike Setup,
        /// it passes the user id rather than a store id to SetProfileAccessKey, runs without
        /// UpdateUi, and does not check for a business profile after the sync. Any error is shown
        /// in a message box, and IsBusy is cleared in finally.
        /// </summary>
        public async void SignInWith(string url)
        {
            try
            {
                IsBusy = true;
                var uri = new Uri(url);
                var query = UriParser.Parse(uri);
                var username = query["username"];
                var profileAccessKey = query["profileAccessKey"];
                var accessKey = query["accesskey"];
                var userID = query.GetIntSafe("userid");
                // Only a null userid is rejected, and that happens before any session is stored.
                // The other query values are used as they are read.
                if (userID == null)
                    throw new Exception("User ID was not passed");
                _userSession.SetProfileAccessKey(userID.Value, username, profileAccessKey);
                _userSession.SetCurrentSession(new SuccessfulAccountOwnerAuth
                {
                    UserId = userID.Value,
                    AccessKey = accessKey,
                    Username = username,
                    BusinessProfileAccessKey = profileAccessKey,
                });
                await _syncService.SyncNow(true);
                PushViewController<SignInController>(false);
            }
            catch (Exception ex)
            {
                await _messageBox.ShowMessage("Sign In Error", "Error automatically signing you in.\r\n\r\n Please sign in with the details you used to sign up.\r\n\r\n" + ex.Message);
            }
            finally
            {
                IsBusy = false;
            }
        }
    }
}
