using System;
using System.Threading.Tasks;
using System.Windows;
using ZenbeNia.Public.AppLogic.Controls;
using ZenbeNia.Public.AppLogic.Logging;
using ZenbeNia.Public.AppLogic.View;
using ZenbeNia.Windows.Platform;
using Microsoft.Web.WebView2.Core;

namespace ZenbeNia.Windows.Views
{
    public partial class WebBrowserView : IWebBrowserView
    {
        /// <summary>
        /// Set only once the environment and navigation handlers are in place, so a failed Init is
        /// attempted again on the next Navigate or LoadHtml call.
        /// </summary>
        private bool _hasInit;

        public IButton Cancel => btnCancel;
        public Func<string, bool> ShouldNavigate { get; set; }

        protected override View.AnimationStyles AnimationStyle => View.AnimationStyles.None;

        public WebBrowserView()
        {
            InitializeComponent();
            Unloaded += WebBrowserView_Unloaded;
        }

        private void WebBrowserView_Unloaded(object sender, RoutedEventArgs e)
        {
            try
            {
                // This runs in an Unloaded handler, so a failure to dispose is logged and not
                // rethrown.
                WebBrowserControl.Dispose();
            }
            catch (Exception ex)
            {
                LogManager.Get<WebBrowserView>().Exception("Dispose webview", ex);
            }
        }

        public override void ShowBusyMessage(string message)
        {
            base.ShowBusyMessage(message);
            // HideBusyMessage must make the browser visible again before it is accessed.
            WebBrowserControl.SetVisibility(false);
        }

        public override void HideBusyMessage()
        {
            // NOTE: A WebView2 browser must be visible when it's accessed, otherwise it will hang.
            base.HideBusyMessage();
            WebBrowserControl.SetVisibility(true);
        }

        /// <summary>
        /// This method initializes the WebView2 control. It's called everytime the Navigate or LoadHtml methods are called, as needs to complete prior
        /// to loading a page. It will only perform any work on the first call however due to the use of the _hasInit variable after processing.
        /// </summary>
        private async Task Init()
        {
            try
            {
                // Returning here also skips the keyboard setup below, so the keyboard is only
                // reset on the first call or after a failure.
                if (_hasInit)
                {
                    return;
                }

                // The Environment object provides user data folder and browser executable folder locations.

                var newEnvironment = await CoreWebView2Environment.CreateAsync(null, DataStorage.Directory);
                await WebBrowserControl.EnsureCoreWebView2Async(newEnvironment);

                // Handlers are attached only after the core is ready and only once, because later
                // calls return before reaching here.
                WebBrowserControl.NavigationStarting += WebBrowserControl_NavigationStarting;
                WebBrowserControl.NavigationCompleted += WebBrowserControl_NavigationCompleted;

                _hasInit = true;
            }
            catch (Exception e)
            {
                // After a failure the dialog closes and _hasInit stays false.
                System.Windows.MessageBox.Show("WebView2 Error: " + e.Message);
                RequestClose();
            }

            // show keyboard on touchscreen
            KeyboardContainer.SetVisibility(WindowsSettings.TouchScreenKeyboard);
            // but start with virtual keyboard hidden
            kbMain.SetVisibility(false);
        }

        private void WebBrowserControl_NavigationCompleted(object sender, CoreWebView2NavigationCompletedEventArgs e)
        {
            // Canceled and aborted navigations keep the dialog open and only hide the progress
            // bar. Any other failed navigation closes it.
            if (!e.IsSuccess && e.WebErrorStatus != CoreWebView2WebErrorStatus.OperationCanceled &&
                e.WebErrorStatus != CoreWebView2WebErrorStatus.ConnectionAborted)
            {
                RequestClose();
            }
            else
            {
                PbLoading.Visibility = Visibility.Collapsed;
            }
        }

        private void WebBrowserControl_NavigationStarting(object sender, CoreWebView2NavigationStartingEventArgs e)
        {
            PbLoading.Visibility = Visibility.Visible;

            // With no callback set, every navigation is allowed.
            if (ShouldNavigate != null)
            {
                e.Cancel = !ShouldNavigate(e.Uri);
            }
        }

        /// <summary>
        /// Begins the loading and display of a html page. Navigation can be cancelled via the ShouldNavigate callback.
        /// </summary>
        public async void Navigate(string url)
        {
            await Init();
            if (!_hasInit) return;

            // Init is awaited first so the core exists before the source is set. Callers can't
            // await this method.
            WebBrowserControl.Source = new Uri(url);
        }

        /// <summary>
        /// Typically called by presenter, as it's the first part of the process to having a window displayed. The override ensures the
        /// WebView2 is visible for behind-the-scenes processing/readiness.
        /// </summary>
        public override void RaiseShowOnController()
        {
            base.RaiseShowOnController();

            // The WebView2 stays collapsed while hidden and is made visible here as the dialog
            // shows.
            WebBrowserControl.Visibility = Visibility.Visible;
        }

        /// <summary>
        /// A layout method, this one ensures the WebView2 is collapsed when the view is hidden.
        /// </summary>
        public override void WillHide()
        {
            base.WillHide();

            WebBrowserControl.Visibility = Visibility.Collapsed;
        }

        private void btnKeyboard_Click(object sender, RoutedEventArgs e)
        {
            kbMain.SetVisibility(!kbMain.GetVisibility());
        }

        private void kbMain_DismissRequested(object sender, EventArgs e)
        {
            kbMain.SetVisibility(false);
        }

        public async void LoadHtml(string html)
        {
            await Init();
            if (!_hasInit) return;

            // As in Navigate, this waits for Init before the HTML is loaded.
            WebBrowserControl.NavigateToString(html);
        }
    }
}
