/*
 * Shows the web sign-up page in the in-app browser and watches navigations for the sign-up success
 * redirect. The first navigation is always allowed. After that, a URL whose path is exactly
 * /signupsuccess closes this screen, passes the full URL to ParentController.SignInWith and
 * cancels the navigation.
 */
using System;
using ZenbeNia.Public.AppLogic.Platform;
using ZenbeNia.Public.AppLogic.Settings;
using ZenbeNia.Public.AppLogic.View;

namespace ZenbeNia.Public.AppLogic.ViewController
{
    public class SignUpController : ViewControllerBase<IWebBrowserView>
    {
        private bool _initialPageLoaded;
        private readonly ISystemSettings _systemSettings;

        public SignUpController(IViewService viewService, IMessageBox messageBox, ISystemSettings systemSettings)
            : base(viewService, messageBox)
        {
            _systemSettings = systemSettings;
        }

        protected override void ViewLoaded()
        {
            View.ShouldNavigate = ShouldNavigate;
            View.Title = "Sign Up";
            View.Navigate(EnvironmentHelper.BuildUri(_systemSettings,"signup?redirect=/signupsuccess&app=true").AbsoluteUri);
            View.Cancel.Clicked += (s, e) => PopViewController();
            View.CloseRequested += (s, e) => PopViewController();
        }

        /// <summary>
        /// This must be set before the success redirect arrives, because ShouldNavigate calls
        /// SignInWith on it directly.
        /// </summary>
        public SetupController ParentController { get; set; }

        private bool ShouldNavigate(string url)
        {
            if (!_initialPageLoaded)
            {
                _initialPageLoaded = true;
                return true;
            }

            if (string.IsNullOrEmpty(url) || !url.Contains("/signupsuccess"))
            {
                return true;
            }

            // The Contains test is a cheap prefilter, and the exact path compare does the real
            // check. "/signupsuccessful" passes the filter but is loaded normally, while
            // "/signupsuccess?a=1" matches, since AbsolutePath excludes the query.
            var uri = new Uri(url);
            if (uri.AbsolutePath != "/signupsuccess")
            {
                return true;
            }

            // The screen is popped before SignInWith receives the URL, and returning false keeps
            // the browser from loading it.
            PopViewController();
            ParentController.SignInWith(url);

            return false;
        }
    }
}
