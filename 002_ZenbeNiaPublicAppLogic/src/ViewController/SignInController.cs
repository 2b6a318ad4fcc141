/*
 * Drives the sign-in screen. On load it wires the username/password, quick-code, user-tile,
 * support, register-settings and forget-account controls, and subscribes to e-commerce sync and
 * session updates; ViewUnloaded detaches those subscriptions. Each time the screen shows, it
 * clears the fields, refreshes the banners, and either routes straight to the dashboard or sales
 * screen when the session already allows it, or restores the last chosen tab. Sign-in attempts go
 * through ISignInManager and hold IsBusy while they run, and the returned SignInResult picks the
 * next screen. DoSigninControlLogic recomputes every enabled state whenever text or IsBusy
 * changes, and the selected tab is saved to settings before each navigation away.
 */
using System;
using System.Linq;
using ZenbeNia.Public.AppLogic.Api;
using ZenbeNia.Public.AppLogic.Controls;
using ZenbeNia.Public.AppLogic.Ecommerce;
using ZenbeNia.Public.AppLogic.Hardware.BarcodeScanner;
using ZenbeNia.Public.AppLogic.Logging;
using ZenbeNia.Public.AppLogic.Platform;
using ZenbeNia.Public.AppLogic.Settings;
using ZenbeNia.Public.AppLogic.Stores;
using ZenbeNia.Public.AppLogic.Sync;
using ZenbeNia.Public.AppLogic.SaleManager;
using ZenbeNia.Public.AppLogic.Tables;
using ZenbeNia.Public.AppLogic.UserSession;
using ZenbeNia.Public.AppLogic.View;
using ZenbeNia.Public.AppLogic.ViewController.Settings;
using ZenbeNia.Public.Model;
using ZenbeNia.Public.Model.Auth;

namespace ZenbeNia.Public.AppLogic.ViewController
{
    public class SignInController : ViewControllerBase<ISignInView>, IBarcodeScannerListener
    {
        /// <summary>
        /// Settings key under which the selected SignInTab is stored as an int. SaveSelectedTab
        /// writes it and ViewWillShow casts it back to the enum.
        /// </summary>
        private const string SignInTabSettingsKey = "SignInTab";
        private readonly ZenbeNia.Public.AppLogic.Settings.ISettings _settings;
        private readonly ISignInManager _signInManager;
        private readonly IUserSession _userSession;
        private readonly ISyncService _syncService;
        private readonly ISystemSettings _systemSettings;
        private readonly IDeviceInfo _deviceInfo;
        private readonly IStoreManager _storeManager;
        private readonly IBarcodeScannerManager _barcodeScanner;
        private readonly IEcommerceOrderSync _ecommerceOrderSync;
        private readonly IUserSessionTimeout _userSessionTimeout;
        private readonly ITableManager _tableManager;
        private readonly IDiningChoiceManager _diningChoiceManager;

        private readonly ILogger _logger = LogManager.Get<SignInController>();

        public SignInController(ZenbeNia.Public.AppLogic.Settings.ISettings settings,
                                ISignInManager signInManager,
                                IUserSession userSession,
                                ISyncService syncService,
                                IMessageBox messageBox,
                                ISystemSettings systemSettings,
                                IViewService viewService,
                                IDeviceInfo deviceInfo,
                                IStoreManager storeManager,
                                IBarcodeScannerManager barcodeScanner,
                                IEcommerceOrderSync ecommerceOrderSync,
                                IUserSessionTimeout userSessionTimeout,
                                ITableManager tableManager,
                                IDiningChoiceManager diningChoiceManager)
            : base(viewService, messageBox)
        {
            _settings = settings;
            _signInManager = signInManager;
            _userSession = userSession;
            _syncService = syncService;
            _systemSettings = systemSettings;
            _deviceInfo = deviceInfo;
            _storeManager = storeManager;
            _barcodeScanner = barcodeScanner;
            _ecommerceOrderSync = ecommerceOrderSync;
            _userSessionTimeout = userSessionTimeout;
            _tableManager = tableManager;
            _diningChoiceManager = diningChoiceManager;
        }

        protected override void ViewLoaded()
        {
            // Without a profile access key the screen cannot be used. The method breaks into an
            // attached debugger, hands off to ForgetAccount.ForceForget and returns before any
            // control handler or event subscription is set up. ViewUnloaded's later
            // unsubscriptions then remove handlers that were never added, which is a no-op for C#
            // events.
            if (!_userSession.HasProfileAccessKey)
            {
                _logger.Info("Profile key has been lost, resetting!");
                if (System.Diagnostics.Debugger.IsAttached)
                    System.Diagnostics.Debugger.Break();
                ForgetAccount.ForceForget(_storeManager,
                                          _deviceInfo,
                                          ViewService);
                return;
            }

            View.ForgetAccount.Text = "Forget Account";
            // Forget Account reaches ForgetAccount.AskForget only through
            // PermissionsHelper.PermissionCheck with the ForgetStore permission. The table and
            // dining choice managers are passed along with the store, device and view services.
            View.ForgetAccount.Clicked += (s, e) => PermissionsHelper.PermissionCheck(PointRequiredPermissions.ForgetStore, () => ForgetAccount.AskForget(MessageBox,
                                                                                                                _storeManager,
                                                                                                                _deviceInfo,
                                                                                                                ViewService,
                                                                                                                _tableManager,
                                                                                                                _diningChoiceManager));

            View.Support.Text = "Support";
            View.Support.Clicked += (s, e) => PushViewController<SupportController>();

            View.HardwareSettings.Text = "Register Settings";
            // Register Settings is gated the same way, on the RegisterSettings permission, before
            // HardwareSettingsController is pushed through the overridden PushViewController,
            // which saves the tab first.
            View.HardwareSettings.Clicked += (s, e) => PermissionsHelper.PermissionCheck(PointRequiredPermissions.RegisterSettings, () => PushViewController<HardwareSettingsController>());

            // Both fields recompute control states on every change, so Sign In becomes enabled
            // only once both are non-empty and no attempt is running.
            View.Username.Changed += (s, e) => DoSigninControlLogic();
            View.Password.Changed += (s, e) => DoSigninControlLogic();

            // ToArray takes a snapshot at load, so later changes to KnownUsernames are not offered
            // until ViewLoaded runs again.
            View.Username.Autocomplete = _signInManager.KnownUsernames
                                                       .ToArray();
            View.SignOn.Text = "Sign In";
            View.SignOn.Clicked += View_SignOnClicked;

            View.QuickCode.Label = "Quick Code";
            View.QuickCode.Hint = "";
            View.QuickCode.Changed += QuickCode_Changed;
            // The integer password keyboard applies to the quick code on every platform. The
            // username/password labels and keyboard below are set only on Android.
            View.QuickCode.KeyboardType = TextBoxKeyboard.IntegerPassword;
            View.QuickCodeAccept.Text = "Sign In";
            View.QuickCodeAccept.Clicked += QuickCodeAccept_Clicked;

            // Other platforms keep their default labels and password keyboard and rely on the
            // hints set in ViewWillShow.
            if (_deviceInfo.Platform == Platforms.Android)
            {
                View.Username.Label = "Username";
                View.Password.Label = "Password";
                View.Password.KeyboardType = TextBoxKeyboard.Password;
            }

            View.UserClicked += View_UserClicked;

            // Both subscriptions are undone in ViewUnloaded. Their handlers check ViewIsLoaded and
            // apply changes through View.UpdateUi.
            _ecommerceOrderSync.SyncComplete += _ecommerceOrderSync_SyncComplete;
            _userSession.SessionsUpdated += _userSession_SessionsUpdated;

            // ShowBusinessProfile fills the logo and quick-code availability. EnsureFirstSync then
            // asks the e-commerce sync to run, and its SyncComplete handler refreshes the order
            // banner.
            ShowBusinessProfile();
            _ecommerceOrderSync.EnsureFirstSync();
        }

        private void _userSession_SessionsUpdated(object sender, System.EventArgs e)
        {
            // Session updates that arrive after unload are dropped. Otherwise the active-session
            // tiles are redrawn through View.UpdateUi.
            if (ViewIsLoaded)
            {
                View.UpdateUi(UpdateActiveSessions);
            }
        }

        public override void ViewUnloaded()
        {
            base.ViewUnloaded();

            _ecommerceOrderSync.SyncComplete -= _ecommerceOrderSync_SyncComplete;
            _userSession.SessionsUpdated -= _userSession_SessionsUpdated;
        }

        private void _ecommerceOrderSync_SyncComplete()
        {
            // A sync that completes after the view is unloaded does not touch the view.
            if (!ViewIsLoaded)
            {
                return;
            }

            View.UpdateUi(UpdateEcommerceMessage);
        }

        private void UpdateEcommerceMessage()
        {
            // The banner is visible only when e-commerce sync is enabled and has new orders; its
            // text is still set while hidden. Tablets join the two sentences with a space, and
            // other devices put them on two lines.
            View.EcommerceMessage.Visible = _ecommerceOrderSync.Enabled && _ecommerceOrderSync.HasNewOrders;
            var separator = _deviceInfo.IsTablet ? " " : Environment.NewLine;

            // Exactly one order gets singular wording, e.g. "1 new E-commerce order." Every other
            // count, including 0, takes the plural path, e.g. "3 new E-commerce orders."
            if (_ecommerceOrderSync.NewOrderCount == 1)
            {
                View.EcommerceMessage.Text = $"{_ecommerceOrderSync.NewOrderCount} new E-commerce order.{separator}Sign in to process this order.";
                return;
            }

            View.EcommerceMessage.Text = $"{_ecommerceOrderSync.NewOrderCount} new E-commerce orders.{separator}Sign in to process these orders.";
        }

        private void QuickCode_Changed(object sender, System.EventArgs e)
        {
            // Auto-submit: while no attempt is running, reaching a length the business profile
            // enables submits immediately. For example, with QuickCodeLength6 set, typing the
            // sixth digit calls QuickCodeAccept_Clicked. If no length setting matches the current
            // length, submission waits for the accept button.
            if (!IsBusy)
            {
                var requireFourDigitPin = _syncService.BusinessProfile.HasStaffSetting(StaffSettings.QuickCodeLength4) && View.QuickCode.Text.Length == 4;
                var requireSixDigitPin = _syncService.BusinessProfile.HasStaffSetting(StaffSettings.QuickCodeLength6) && View.QuickCode.Text.Length == 6;
                var requireEightDigitPin = _syncService.BusinessProfile.HasStaffSetting(StaffSettings.QuickCodeLength8) && View.QuickCode.Text.Length == 8;
                if (requireFourDigitPin || requireSixDigitPin || requireEightDigitPin)
                {
                    QuickCodeAccept_Clicked(sender, e);
                }
            }

            // This runs after any auto-submit. QuickCodeAccept_Clicked sets IsBusy synchronously
            // before its first await, so this call already sees the busy state and leaves the
            // inputs disabled.
            DoSigninControlLogic();
        }

        public override void ViewWillShow()
        {
            base.ViewWillShow();

            // Without a business profile nothing is reset, no routing happens and the barcode
            // scanner is not started.
            if (_syncService.BusinessProfile == null)
            {
                if (System.Diagnostics.Debugger.IsAttached)
                    System.Diagnostics.Debugger.Break();
                return;
            }

            View.Username.Hint = "Username";
            View.Password.Hint = "Password";

            // Fields are cleared on every show, so the previous user's credentials and code don't
            // remain when returning to this screen.
            View.Username.Text = string.Empty;
            View.Password.Text = string.Empty;
            View.QuickCode.Text = "";

            // The environment label appears only outside Production and shows the enum member
            // name.
            View.Environment.Visible = _systemSettings.Values.Environment != SystemEnvironment.Production;
            View.Environment.Text = _systemSettings.Values.Environment.ToString();
            // The store name is shown only when a store other than Store.MainStore is current. A
            // null current store hides the label.
            if (_storeManager.CurrentStore != null && _storeManager.CurrentStore != Store.MainStore)
            {
                View.Store.Text = _storeManager.CurrentStore.Name;
                View.Store.Visible = true;
            }
            else
            {
                View.Store.Visible = false;
            }

            DoSigninControlLogic();

            UpdateEcommerceMessage();
            UpdateActiveSessions();

            // The session timeout restarts on each show, before the routing checks below.
            _userSessionTimeout.Restart();
            // With a profile key and a current session, a session without a StaffId goes to the
            // dashboard and one with a StaffId goes to sales. This path passes false to
            // PushToSales, unlike the sign-in paths, which use its default. Only when neither
            // applies is the saved tab restored.
            if (WillPushToDashboard(_userSession))
            {
                PushViewController<DashboardController>();
            }
            else if (WillPushToSales(_userSession))
            {
                ViewControllerCoodinator.PushToSales(ViewService, _systemSettings, false);
            }
            else
            {
                View.SelectedTab = (SignInTab) _settings.GetInt(SignInTabSettingsKey); // Restore selected tab
            }
            // The scanner is started after routing, including when a push to another screen has
            // just been issued.
            _barcodeScanner.StartSelectedScanner();
        }

        private void UpdateActiveSessions()
        {
            View.ShowActiveSessions(_syncService.BusinessProfile,
                                    _userSession.ActiveSessions,
                                    SyncServiceHelpers.GetLogo(_syncService, _systemSettings));
        }

        /// <summary>
        /// WillPushToDashboard and WillPushToSales differ only on StaffId.HasValue, so at most one
        /// is true. Both are false when either HasProfileAccessKey or HasCurrentSession is false.
        /// </summary>
        public static bool WillPushToDashboard(IUserSession userSession)
        {
            return userSession.HasProfileAccessKey && userSession.HasCurrentSession && !userSession.StaffId.HasValue;
        }

        public static bool WillPushToSales(IUserSession userSession)
        {
            return userSession.HasProfileAccessKey && userSession.HasCurrentSession && userSession.StaffId.HasValue;
        }

        private void ShowBusinessProfile()
        {
            // When the view or profile is missing it returns early, and QuickCodeAvailable keeps
            // whatever value it had.
            if (View == null || _syncService.BusinessProfile == null)
            {
                return;
            }

            View.ShowBusinessProfile(_syncService.BusinessProfile, SyncServiceHelpers.GetLogo(_syncService, _systemSettings));
            // HideQuickCode in the staff settings hides the quick-code option. If that tab was
            // selected, it falls back to username/password so the user isn't left on a hidden tab.
            View.QuickCodeAvailable = !_syncService.BusinessProfile.HasStaffSetting(StaffSettings.HideQuickCode);

            if (!View.QuickCodeAvailable && View.SelectedTab == SignInTab.QuickCode)
            {
                View.SelectedTab = SignInTab.UsernamePassword;
            }
        }

        private void DoSigninControlLogic()
        {
            // Every enabled state derives from IsBusy and the current texts. This is called on
            // text changes, on IsBusy changes and on each show.
            View.SignOn.Enabled = !string.IsNullOrEmpty(View.Username.Text) && !string.IsNullOrEmpty(View.Password.Text) && !IsBusy;
            View.Username.Enabled = !IsBusy;
            View.Password.Enabled = !IsBusy;

            View.QuickCode.Enabled = !IsBusy;
            View.QuickCodeAccept.Enabled = !IsBusy && !string.IsNullOrEmpty(View.QuickCode.Text);
        }

        protected override void OnIsBusyChanged()
        {
            // Re-evaluating on each IsBusy change disables all inputs during an attempt and
            // restores them afterwards.
            base.OnIsBusyChanged();

            DoSigninControlLogic();
        }

        private async void View_SignOnClicked(object sender, EventArgs e)
        {
            try
            {
                // IsBusy is set before the await, disabling inputs through OnIsBusyChanged, and is
                // reset in finally whatever the outcome.
                IsBusy = true;

                // The username is trimmed, but the password is passed unchanged, so leading or
                // trailing spaces remain part of it.
                var signInResult = await _signInManager.SignIn(View.Username.Text.Trim(), View.Password.Text);
                _logger.Debug("Sign in result {0}", signInResult);
                // Dashboard pushes through the overridden PushViewController, which saves the tab.
                // The sales paths call SaveSelectedTab explicitly because
                // ViewControllerCoodinator.PushToSales does not go through that override. None
                // stays on this screen, and any unlisted value throws NotSupportedException, which
                // the catch reports.
                switch (signInResult)
                {
                    case SignInResult.Dashboard:
                        PushViewController<DashboardController>();
                        break;
                    case SignInResult.Sales:
                        ViewControllerCoodinator.PushToSales(ViewService, _systemSettings);
                        SaveSelectedTab();
                        break;
                    case SignInResult.AdminOffline:
                        // Button2 is "Start Sale". Any other answer signs the offline admin back
                        // out, so no session stays active while the user remains here.
                        if (await MessageBox.ShowQuestion("Offline Sign In",
                                                    "You are signing in as an admin while offline. Would you like to continue?",
                                                    "Cancel",
                                                    "Start Sale") == MessageBoxButton.Button2)
                        {
                            ViewControllerCoodinator.PushToSales(ViewService, _systemSettings);
                            SaveSelectedTab();
                        }
                        else
                        {
                            await _signInManager.SignOut();
                        }
                        break;
                    case SignInResult.SalesForHighPermission:
                        // The message is awaited first, so the push to sales happens only after it
                        // is dismissed.
                        await MessageBox.ShowMessage("Offline Sign In", "Due to being offline, you cannot access the dashboard.");
                        ViewControllerCoodinator.PushToSales(ViewService, _systemSettings);
                        SaveSelectedTab();
                        break;
                    default:
                        throw new NotSupportedException("Unknown sign in result");
                    case SignInResult.None:
                        break;
                }
            }
            catch (Exception ex)
            {
                // Failed calls and unexpected result values both end up here and are shown through
                // HandleExceptionAsync.
                await HandleExceptionAsync("Error Signing In", ex);
            }
            finally
            {
                IsBusy = false;
            }
        }

        private async void QuickCodeAccept_Clicked(object sender, EventArgs e)
        {
            try
            {
                // A whitespace-only code trims to empty and returns before IsBusy is set. The
                // finally block still runs, resetting IsBusy and clearing the box.
                var pinCode = View.QuickCode.Text.Trim();

                if (string.IsNullOrEmpty(pinCode))
                {
                    return;
                }

                IsBusy = true;

                var quickCodeSignInResult = await _signInManager.SignInQuickCode(pinCode);
                _logger.Debug("Quick Sign in result {0}", quickCodeSignInResult);
                // Sales is the only accepted quick-code outcome. Any other result, None included,
                // throws NotSupportedException and reaches the generic error handler.
                switch (quickCodeSignInResult)
                {
                    case SignInResult.Sales:
                        ViewControllerCoodinator.PushToSales(ViewService, _systemSettings);
                        SaveSelectedTab();
                        break;
                    default:
                        throw new NotSupportedException("Unknown sign in result");
                }
            }
            catch(ApiException ex)
            {
                // An Unauthorized API error is reported as an invalid quick code. Other API errors
                // get the generic handling.
                if (ex.Type == ApiErrorTypes.Unauthorized)
                {
                    await MessageBox.ShowMessage("Sign In Error", "Invalid quick code");
                }
                else
                {
                    await HandleExceptionAsync("Error Signing In", ex);
                }
            }
            catch (Exception ex)
            {
                await HandleExceptionAsync("Error Signing In", ex);
            }
            finally
            {
                // The box is emptied after every attempt, successful or not, so the next code
                // starts blank.
                IsBusy = false;
                View.QuickCode.Text = string.Empty;
            }
        }

        private void View_UserClicked(UserAuth user)
        {
            // Tapping an active-session tile switches back to that user without credentials,
            // unless an attempt is running or the profile has EmployeesSignIn. The ShowMessage
            // call is not awaited, so the method returns straight away.
            if (IsBusy)
            {
                return;
            }

            if (_syncService.BusinessProfile.HasStaffSetting(StaffSettings.EmployeesSignIn))
            {
                MessageBox.ShowMessage("Error", "Please sign in with your username and password, or quick code.");
                return;
            }

            _signInManager.SwitchBackTo(user);
            ViewControllerCoodinator.PushToSales(ViewService, _systemSettings);
            SaveSelectedTab();
        }

        /// <summary>
        /// Every push through this controller saves the selected tab first. That covers Dashboard,
        /// Support and Register Settings without explicit calls.
        /// </summary>
        protected override void PushViewController<TViewController>(bool animated = true)
        {
            SaveSelectedTab();
            base.PushViewController<TViewController>(animated);
        }

        private void SaveSelectedTab()
        {
            _settings.Save(SignInTabSettingsKey, (int) View.SelectedTab);
        }

        public void HandleBarcode(string barcode, BarcodeEntityType barcodeEntity)
        {
            // Scans are ignored while busy or when the business profile hides quick codes.
            if (IsBusy || !View.QuickCodeAvailable)
            {
                return;
            }

            // Only strings that int.TryParse accepts count as quick codes. It allows surrounding
            // whitespace and a leading sign, so " 1234" passes, while "12a4" or a digit string
            // beyond int range such as "99999999999" shows the error. The code is submitted only
            // if the quick-code box is enabled, which DoSigninControlLogic ties to !IsBusy.
            if (int.TryParse(barcode, out _))
            {
                View.SelectedTab = SignInTab.QuickCode;
                View.QuickCode.Text = barcode;

                if (View.QuickCode.Enabled)
                {
                    QuickCodeAccept_Clicked(this, EventArgs.Empty);
                }
            }
            else
            {
                MessageBox.ShowMessage("Error", barcode + " is not a valid quick code.");
            }
        }
    }
}
