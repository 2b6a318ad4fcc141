/*
 * Hosts a web dashboard in a WebView2 browser and lazily sets up its runtime the first time
 * Navigate is called. Navigations are filtered as they start: a label-print URL is cancelled and
 * turned into native product labels built from its query string, and other URLs go to
 * DashboardController.ShouldNavigate. A failed navigation or a failed browser setup raises
 * CloseRequested so the owner can close the view. The browser is hidden while the view is hidden
 * or a label print is showing, and made visible again afterwards.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Web;
using System.Windows;
using Microsoft.Web.WebView2.Core;
using ZenbeNia.Public.AppLogic;
using ZenbeNia.Public.AppLogic.Sync;
using ZenbeNia.Public.AppLogic.View;
using ZenbeNia.Public.AppLogic.ViewController;
using ZenbeNia.Public.Model;
using ZenbeNia.Windows.Platform;

namespace ZenbeNia.Windows.Views
{
    /// <summary>
    /// Interaction logic for DashboardView.xaml
    /// </summary>
    public partial class DashboardView : View, IDashboardView
    {
        /// <summary>
        /// Becomes true only after WebView2 setup succeeds, so Init runs setup once and a failed
        /// setup is tried again on the next Navigate.
        /// </summary>
        private bool _hasInit;

        protected override AnimationStyles AnimationStyle => AnimationStyles.None;

        public DashboardView()
        {
            InitializeComponent();

            Unloaded += DashboardView_Unloaded;
        }

        private void DashboardView_Unloaded(object sender, RoutedEventArgs e)
        {
        }

        /// <summary>
        /// The early return exits the whole method, so the keyboard visibility lines run on the
        /// first successful setup and after every failed attempt, but not on later calls.
        /// </summary>
        private async Task Init()
        {
            try
            {
                if (_hasInit)
                {
                    return;
                }

                // Browser data is kept under the app's data storage directory instead of the
                // default location.
                var env = await CoreWebView2Environment.CreateAsync(null, Platform.DataStorage.Directory);
                await WbDashboard.EnsureCoreWebView2Async(env);
                WbDashboard.NavigationStarting += WbDashboard_NavigationStarting;
                WbDashboard.NavigationCompleted += WbDashboard_NavigationCompleted;
                _hasInit = true;
            }
            catch (Exception ex)
            {
                System.Windows.MessageBox.Show("WebView2 Error: " + ex.Message);
                CloseRequested?.Invoke(this, EventArgs.Empty);
            }

            KeyboardContainer.SetVisibility(WindowsSettings.TouchScreenKeyboard);
            kbMain.SetVisibility(false);
        }

        private void WbDashboard_NavigationCompleted(object sender, CoreWebView2NavigationCompletedEventArgs e)
        {
            // Cancelled and aborted navigations are ignored because this view cancels navigations
            // itself; any other failure closes the view and leaves the loading bar shown.
            if (!e.IsSuccess
                && e.WebErrorStatus != CoreWebView2WebErrorStatus.OperationCanceled
                && e.WebErrorStatus != CoreWebView2WebErrorStatus.ConnectionAborted)
            {
                CloseRequested?.Invoke(this, EventArgs.Empty);
                return;
            }

            PbLoading.Visibility = Visibility.Collapsed;
        }

        private void WbDashboard_NavigationStarting(object sender, CoreWebView2NavigationStartingEventArgs e)
        {
            var uri = new Uri(e.Uri);
            // The path comparison ignores case, so "/Products/Label" is also intercepted.
            if (uri.AbsolutePath.ToLower() == "/products/label")
            {
                e.Cancel = true;
                HandleLabelPrint(e.Uri);
                return;
            }

            PbLoading.Visibility = Visibility.Visible;
            // The loading bar is shown before the controller decides, and NavigationCompleted
            // hides it again.
            e.Cancel = !GetController<DashboardController>().ShouldNavigate(e.Uri.ToString());
        }

        public event EventHandler CloseRequested;

        /// <summary>
        /// An async void method, so callers cannot await it. If setup failed, no URL is loaded.
        /// </summary>
        public async void Navigate(string url)
        {
            await Init();
            if (!_hasInit) return;
            WbDashboard.Source = new Uri(url);
        }

        private async void HandleLabelPrint(string uri)
        {
            try
            {
                WbDashboard.Visibility = Visibility.Collapsed;

                // Repeated query keys are read as parallel arrays and matched by position. For
                // example, productCode=A&productCode=B&productPrice=1.50&productPrice=2 gives
                // product A at 1.50 and product B at 2. Missing or shorter arrays throw, and the
                // catch below handles that.
                var queryString = HttpUtility.ParseQueryString(new Uri(uri).Query);

                var productItems = new List<Product>();

                var productCodes = queryString.GetValues("productCode");
                var prices = queryString.GetValues("productPrice");
                var productNames = queryString.GetValues("productName");
                var categoryIds = queryString.GetValues("categoryId");
                var descriptions = queryString.GetValues("description");
                for (var i = 0; i < productCodes.Length; i++)
                {
                    // The invariant culture makes "." the decimal separator. A price that fails to
                    // parse stays 0, and so does a category id.
                    decimal.TryParse(prices[i], System.Globalization.NumberStyles.Number, System.Globalization.CultureInfo.InvariantCulture, out var retail);
                    int.TryParse(categoryIds[i], out var categoryIdValue);
                    productItems.Add(new Product(-1)
                    {
                        Code = productCodes[i],
                        Retail = retail,
                        Name = productNames[i],
                        CategoryId = categoryIdValue,
                        Description = descriptions[i]
                    });

                    // A category id of 0 means no category. A non-zero id must exist among the
                    // synced categories, or printing stops at this product.
                    if (categoryIdValue != 0 && IoC.Resolve<ISyncService>().ProductCategories.FirstOrDefault(c=>c.Id == categoryIdValue) == null)
                    {
                        await new Platform.MessageBox().ShowMessage("Error", "Cannot print labels with unsynced product categories, please start a new sale to force a sync.");
                        return;
                    }
                }

                var printLabel = new PrintLabel();

                // The callback makes the browser visible again once the label view calls it.
                printLabel.ShowAsync(productItems.ToArray(), () =>
                {
                    WbDashboard.Visibility = Visibility.Visible;
                });

                MainWindow.Current.ShowTemporaryView(printLabel);
            }
            catch (System.Exception ex)
            {
                await new Platform.MessageBox().ShowMessage("Error", "Error printing label: " + ex.Message);
                WbDashboard.Visibility = Visibility.Visible;
            }
        }

        /// <summary>
        /// The browser is shown and hidden together with the view.
        /// </summary>
        public override void RaiseShowOnController()
        {
            base.RaiseShowOnController();
            WbDashboard.Visibility = Visibility.Visible;
        }

        public override void WillHide()
        {
            base.WillHide();
            WbDashboard.Visibility = Visibility.Collapsed;
        }

        private void btnKeyboard_Click(object sender, RoutedEventArgs e)
        {
            kbMain.SetVisibility(!kbMain.GetVisibility());
        }

        private void kbMain_DismissRequested(object sender, EventArgs e)
        {
            kbMain.SetVisibility(false);
        }
    }
}
