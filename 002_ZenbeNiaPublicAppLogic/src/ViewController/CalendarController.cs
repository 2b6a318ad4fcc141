/*
 * Hosts the web calendar in a browser view. ViewLoaded builds the calendar URL from the base URI
 * and the current session's credentials, and ShouldNavigate intercepts each page change. A
 * sign-out path closes the screen. A recall path loads a sale by id through the API and hands it
 * to the sale manager. On non-Windows platforms, a help message is shown once per staff member or
 * account, remembered through a settings key.
 */
using System;
using System.Threading.Tasks;
using ZenbeNia.Public.AppLogic.Api;
using ZenbeNia.Public.AppLogic.Logging;
using ZenbeNia.Public.AppLogic.Platform;
using ZenbeNia.Public.AppLogic.SaleManager;
using ZenbeNia.Public.AppLogic.Settings;
using ZenbeNia.Public.AppLogic.UserSession;
using ZenbeNia.Public.AppLogic.View;
using ZenbeNia.Public.Model;

namespace ZenbeNia.Public.AppLogic.ViewController
{
    public class CalendarController : ViewControllerBase<IWebBrowserView>
    {
        readonly ILogger _log = LogManager.Get<CalendarController>();

        readonly IUserSession _userSession;
        readonly ISettings _settings;
        readonly IDeviceInfo _deviceInfo;
        readonly ISystemSettings _systemSettings;
        readonly ISaleManager _saleManager;
        readonly IApiFunctionsAsync _apiFunctionsAsync;

        /// <summary>
        /// Optional; when set before the view loads, its Id is added to the URL as appointmentId.
        /// </summary>
        public Appointment Appointment { get; internal set; }

        public CalendarController(IViewService viewService, IMessageBox messageBox, IUserSession userSession, ISettings settings, IDeviceInfo deviceInfo, ISystemSettings systemSettings, ISaleManager saleManager,IApiFunctionsAsync apiFunctionsAsync) : base(viewService, messageBox)
        {
            _userSession = userSession;
            _settings = settings;
            _deviceInfo = deviceInfo;
            _systemSettings = systemSettings;
            _saleManager = saleManager;
            _apiFunctionsAsync = apiFunctionsAsync;
        }

        protected override void ViewLoaded()
        {
            // The browser consults ShouldNavigate for each navigation, and a false result stops
            // that page from loading.
            View.ShouldNavigate = ShouldNavigate;
            View.Title = "Calendar";

            View.Cancel.Clicked += (s, e) => PopViewController();
            View.CloseRequested += (s, e) => PopViewController();

            try
            {
                // The calendar path and query are appended directly to the base URI text, with no
                // separator added.
                var baseUrl = EnvironmentHelper.GetBaseUri(_systemSettings, _userSession.AccountUserName).ToString();
                
                // For a staff sign-in the account goes as employer and the user id as userid;
                // otherwise the account id itself is sent as userid.
                if (_userSession.StaffId.HasValue)
                {
                    baseUrl += $"calendar?employer={_userSession.CurrentSession.AccountId}&userid={_userSession.CurrentSession.UserId}&accesskey={_userSession.CurrentSession.AccessKey}";
                }
                else
                {
                    baseUrl += $"calendar?&userid={_userSession.CurrentSession.AccountId}&accesskey={_userSession.CurrentSession.AccessKey}"; 
                }

                if (Appointment != null)
                {
                    baseUrl += $"&appointmentId={Appointment.Id}";
                }

                //Enables the recall button on the calendar.
                baseUrl += "&enableRecall=true";

                View.Navigate(baseUrl);
            }
            catch (Exception ex)
            {
                // Any failure while building the URL is only logged, and the view stays open
                // without loading a page.
                _log.Exception("Calendar navigate error", ex);
            }
        }

        public override void ViewDidShow()
        {
            base.ViewDidShow();

            // Windows gets no help message.
            if (_deviceInfo.Platform == Platforms.Windows)
            {
                return;
            }
            
            const string keyPrefix = "CalendarHelpMessage_";
            // One key per staff member, or per account when there is no staff id; for example
            // staff id 42 gives "CalendarHelpMessage_42".
            var key = keyPrefix + (_userSession.StaffId ?? _userSession.AccountId);

            if (_settings.GetBool(key))
            {
                return;
            }

            MessageBox.ShowMessage("Calendar", "Press and hold on an open time slot to add an appointment.");
            // Saving true makes later shows return at the check above, so the message appears once
            // per key.
            _settings.Save(key, true);
        }

        bool ShouldNavigate(string url)
        {
            if (string.IsNullOrEmpty(url))
            {
                // An empty URL is allowed through unchecked.
                return true;
            }
            
            try
            {
                var calendarUri = new Uri(url);

                // Lowercased so matching ignores case; for example "/Recall/123" matches the
                // recall prefix.
                var path = calendarUri.AbsolutePath.ToLower();

                if (path == "/signout")
                {
                    PopViewController();
                    return false;
                }

                if (path.StartsWith("/recall/"))
                {
                    // Drops the eight-character "/recall/" prefix, so "/recall/123" gives "123".
                    var recallId = path.Substring(8);

                    // The recall runs as an async UI task, and returning false keeps the browser
                    // from loading the recall URL itself.
                    RunAsyncUiTask(() =>
                    {
                        return Recall(recallId);
                    }, "Recalling Sale", "Failed To Recall", null, PopViewController);
                    return false;
                    
                }
            }
            catch (Exception ex)
            {
                // A URL that cannot be parsed closes the screen and blocks navigation instead of
                // letting the page load.
                _log.Exception("Calendar should navigation exception", ex);
                PopViewController();
                return false;

            }

            return true;
        }

        private async Task Recall(string recallId)
        {
            // Checked first, so no API call is made while a sale is open.
            if (!_saleManager.CanRecall)
            {
                UpdateUi(() =>MessageBox.ShowMessage("Error", "Cannot recall with a sale open."));
                return;
            }
            // long.Parse throws on a non-numeric id such as "abc"; that exception and the
            // not-found exception below propagate out of Recall.
            var updatedSale = await _apiFunctionsAsync.RecallByIdStrict(_userSession.CurrentSession, long.Parse(recallId));
            if (updatedSale == null)
            {
                throw new Exception("Sale was not found, it may have been deleted from the ledger.");
            }
            // The recalled sale is given to the sale manager through UpdateUi.
            UpdateUi(() =>
            {
                _saleManager.SetRecallSale(updatedSale);
            });
        }
    }
}
