/*
 * Hosts a WebView dashboard whose navigations DashboardController.ShouldNavigate decides.
 * SetupViewInterface enables scripts, file and content access and DOM storage on it. Close
 * requests from the web client and from the back key both go out as CloseRequested. Activity
 * results are passed on to the chrome client.
 */
using Android.App;
using Android.Content;
using Android.Webkit;
using AndroidX.AppCompat.App;
using ZenbeNia.Public.AppLogic;
using ZenbeNia.Public.AppLogic.ViewController;
using ZenbeNia.Droid.Views.Framework;
using ZenbeNia.Public.AppLogic.Controls;
using ZenbeNia.Public.AppLogic.Controls.Placeholder;
using ZenbeNia.Public.AppLogic.View;
using System.Diagnostics;
using Result = Android.App.Result;

namespace ZenbeNia.Droid.Views.Tablet
{
    [ClearHistory]
    [Activity(LaunchMode = Android.Content.PM.LaunchMode.SingleTask, Theme = "@style/ZenbeNiaTheme", WindowSoftInputMode = Android.Views.SoftInput.AdjustResize)]
    public class DashboardView : ViewBase<IDashboardView>, IDashboardView
    {
        private WebView _webView;
        private WebBrowserView.Chrome _chrome;

        public override int LayoutId => Resource.Layout.DashboardView;

        public event System.EventHandler CloseRequested;

        public void Navigate(string url)
        {
            // Calls made before SetupViewInterface has found the WebView are dropped.
            if (_webView == null) return;
            _webView.LoadUrl(url);
        }

        public override void SetupViewInterface()
        {
            _webView = FindViewById<WebView>(Resource.Id.webView);
            _webView.Settings.JavaScriptEnabled = true;
            _webView.Settings.AllowFileAccess = true;
            _webView.Settings.AllowContentAccess = true;
            _webView.Settings.DomStorageEnabled = true;
            _webView.SetWebViewClient(new WebBrowserView.WebBrowserViewClient(
                    url => ((DashboardController)ViewController).ShouldNavigate(url),
                    () => CloseRequested?.Invoke(this, System.EventArgs.Empty))
                );

            _chrome = new WebBrowserView.Chrome(this, this);
            _webView.SetWebChromeClient(_chrome);
        }

        public override void OnBackPressed()
        {
            // Back never finishes the activity directly; closing is left to whoever handles
            // CloseRequested.
            CloseRequested?.Invoke(this, System.EventArgs.Empty);
        }
        protected override void OnActivityResult(int requestCode, Result resultCode, Intent data)
        {
            base.OnActivityResult(requestCode, resultCode, data);
            // Skipped when SetupViewInterface has not yet created the chrome client.
            _chrome?.OnActivityResult(requestCode, resultCode, data);
        }
    }
}
