/*
 * Hosts a WebView2 dashboard page and intercepts its navigations, turning certain paths into
 * native screens instead of page loads. Show must run first: it creates the WebView2 environment
 * once, then points the control at a sign-in URL built from the store setting, the access key and
 * an optional staff id. NavigationStarting asks ShouldNavigate whether each URL may load. Matched
 * paths open remote support, a calendar, label printing, sign-out or the sales screen, and their
 * load is cancelled. Those handlers share the access key and staff id stored by Show, and SignOut
 * clears the staff id.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Controls;
using Microsoft.Web.WebView2.Core;
using ZenbeNia.Legacy.BusinessLogic;
using ZenbeNia.Legacy.BusinessLogic.Logging;
using ZenbeNia.Legacy.BusinessLogic.Settings;

namespace ZenbeNia
{
    /// <summary>
    /// Interaction logic for ModernDashboard.xaml
    /// </summary>
    public partial class ModernDashboard : UserControl
    {
        
        private string _baseUrl;
        private string _accessKey;
        /// <summary>
        /// Null when the dashboard runs for the account rather than for a staff member; SignOut
        /// ends that staff session and resets this to null.
        /// </summary>
        private int? _staffId;
        /// <summary>
        /// Set only after the environment is created without error, so a failed attempt is retried
        /// on the next Show.
        /// </summary>
        private bool _hasInit;

        public ModernDashboard()
        {
            InitializeComponent();
            pbProgress.Visibility = System.Windows.Visibility.Hidden;
            wv2Dashboard.NavigationStarting += Wv2Dashboard_NavigationStarting;
            wv2Dashboard.NavigationCompleted += Wv2Dashboard_NavigationCompleted;
        }

        private void Wv2Dashboard_NavigationCompleted(object sender, CoreWebView2NavigationCompletedEventArgs e)
        {
            // Any failure other than a cancelled or unexpected-error status is treated as being
            // offline: the user is signed out and told, and the method returns before hiding the
            // progress bar because SignOut already hides the whole control.
            if (!e.IsSuccess && e.WebErrorStatus != CoreWebView2WebErrorStatus.OperationCanceled &&
                e.WebErrorStatus != CoreWebView2WebErrorStatus.UnexpectedError)
            {
                SignOut();
                ErrorMessageBox.ShowAsync("Error", "Cannot view dashboard while offline. Please check your connection.", null);
                return;
            }
            pbProgress.Visibility = System.Windows.Visibility.Hidden;
        }

        private void Wv2Dashboard_NavigationStarting(object sender, CoreWebView2NavigationStartingEventArgs e)
        {
            // Turning IsIndeterminate off and back on restarts the indeterminate state for each
            // new navigation.
            pbProgress.IsIndeterminate = false;
            pbProgress.IsIndeterminate = true;
            pbProgress.Visibility = System.Windows.Visibility.Visible;
            e.Cancel = !ShouldNavigate(e.Uri.ToString());
            // A cancelled load is not allowed to leave the progress bar showing.
            if (e.Cancel)
            {
                pbProgress.Visibility = System.Windows.Visibility.Hidden;
            }
        }

        /// <summary>
        /// Appended verbatim to the sign-in URL; an empty value adds nothing.
        /// </summary>
        public static string DisableFeatures
        {
            get
            {
                return "";
            }
        }

        /// <summary>
        /// Begins with '&amp;', so it only works appended after an existing query such as the one
        /// Show builds.
        /// </summary>
        public static string NativeFeatures
        {
            get
            {
                return  "&nativeFeatures=label2";
            }
        }

        /// <summary>
        /// Returns false for every path it handles itself, which cancels the page load. The path is
        /// matched case-insensitively. An empty URL is allowed through.
        /// </summary>
        private bool ShouldNavigate(string url)
        {
            if (string.IsNullOrEmpty(url)) return true;
            try
            {
                var uri = new Uri(url);
                var queryString = uri.AbsoluteUri.Contains("?") ? uri.AbsoluteUri.Substring(uri.AbsoluteUri.IndexOf("?") + 1) : string.Empty;
                switch (uri.AbsolutePath.ToLower())
                {
                    case "/remotesupport":
                        DisplayRemoteSupport();
                        return false;
                    case "/calendar":
                        HideWebBrowser();
                        var calendar = new Calendar();
                        MainWindow.Current.AddAsyncDialog(calendar, true);
                        // ShowWebBrowser is passed in so the calendar can bring the hidden browser
                        // back when it finishes.
                        calendar.ShowAsync(_staffId, _accessKey, ShowWebBrowser, null);
                        return false;
                    case "/products/label":
                        DisplayLabel(queryString);
                        return false;
                    case "/signout":
                        SignOut();
                        return false;
                    case "/download":
                    case "/sell":
                        ShowSalesScreen();
                        return false;
                }
            }
            catch
            {
                Visibility = System.Windows.Visibility.Visible;
                ShowWebBrowser();
                return false;
            }
            return true;
        }

        private void ShowSalesScreen()
        {
            // A staff member's name comes from their active session; otherwise the business
            // profile's first name is used.
            if (_staffId.HasValue)
            {
                MainWindow.ShowSalesScreen(_accessKey, _staffId.Value, Helpers.ActiveSessions.Get(_staffId.Value).FullName);
            }
            else
            {
                MainWindow.ShowSalesScreen(_accessKey, null, BusinessProfile.FirstName);
            }
        }

        private void SignOut()
        {
            if (_staffId.HasValue)
            {
                Helpers.ActiveSessions.Finish(_staffId.Value);
                _staffId = null;
            }
            Visibility = System.Windows.Visibility.Hidden;
            MainWindow.ShowLoginScreen();
        }

        private void DisplayRemoteSupport()
        {
            Visibility = System.Windows.Visibility.Hidden;
            MainWindow.ShowLoginScreen();
            Support.StartRemoteSupport();
        }


        private void DisplayLabel(string queryString)
        {
            Log.Debug("Display label for {0}", queryString);
            // The markers are removed and only their order matters, so each product must appear as
            // name, code, price. For example, "productName=Tea&productCode=T1&productPrice=2.50"
            // splits to ["Tea","T1","2.50"], giving Name Tea, Code T1 and Price 2.50.
            var split = queryString.Split(new string[] { "&productCode=", "&productPrice=", "&productName=", "productCode=", "productPrice=", "productName=" }, System.StringSplitOptions.RemoveEmptyEntries);
            var products = new List<Product>();
            // A count that is not a multiple of three yields no products, and the method returns
            // without opening a dialog.
            if (split.Length % 3 == 0)
            {
                for (var i = 0; i < split.Length; i += 3)
                {
                    // The price is parsed with the invariant culture, so a decimal point is
                    // expected. An unparsable price throws back into ShouldNavigate's catch.
                    products.Add(new Product() { Code = Uri.UnescapeDataString(split[i + 1]), Price = decimal.Parse(Uri.UnescapeDataString(split[i + 2]), System.Globalization.CultureInfo.InvariantCulture), Name = Uri.UnescapeDataString(split[i]) });
                }
            }
            Log.Debug("{0} products", products.Count);
            if (products.Count == 0) return;
            HideWebBrowser();
            var printLabel = new PrintLabel();
            printLabel.ShowAsync(products.ToArray());
            HideWebBrowser();
            // The browser stays hidden until the print dialog closes.
            printLabel.Closed += (s, e) => ShowWebBrowser();
            MainWindow.Current.AddAsyncDialog(printLabel, true);
        }

        private void HideWebBrowser()
        {
            wv2Dashboard.Visibility = System.Windows.Visibility.Hidden;
        }

        private void ShowWebBrowser()
        {
            wv2Dashboard.Visibility = System.Windows.Visibility.Visible;
        }

        public async void Show(string accessKey, int? staffId)
        {
            // Any error while creating the environment is shown to the user, who is then signed
            // out. The source is never set.
            try
            {
                // The WebView2 environment is created once, with its user data folder under
                // AppData\ZenbeNia. Later calls only change the source page.
                if (!_hasInit)
                {
                    var dir = string.Format("{0}\\ZenbeNia\\", Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData));
                    if (!System.IO.Directory.Exists(dir))
                    {
                        System.IO.Directory.CreateDirectory(dir);
                    }
                    var env = await CoreWebView2Environment.CreateAsync(null, dir);
                    await wv2Dashboard.EnsureCoreWebView2Async(env);
                    _hasInit = true;
                }
            }
            catch (Exception ex)
            {
                ErrorMessageBox.ShowAsync("Webview2 error", ex.Message);
                SignOut();
                return;
            }

            _accessKey = accessKey;
            _staffId = staffId;
            _baseUrl = "https://" + LocalSettings.Values.Store + ".zenbenia.example";
            // The on-screen keyboard is shown only when the HideCursor setting is on, and it
            // starts collapsed.
            tkKeyboard.Visibility = Properties.Settings.Default.HideCursor ? System.Windows.Visibility.Visible : System.Windows.Visibility.Collapsed;
            tkKeyboard.IsExpanded = false;
            var machineId = "&machineid=" + Helpers.MachineId.Get();
            // With a staff id, that id is the userid and the account id is sent as employer.
            // Without one, the account id itself is the userid.
            if (staffId.HasValue)
            {
                wv2Dashboard.Source = new Uri(_baseUrl + "/SignIn/AppSignIn?userid=" + staffId.ToString() + "&accesskey=" + accessKey + "&ipad=true&employer=" + LocalSettings.Values.AccountId + DisableFeatures + NativeFeatures + machineId);
            }
            else
            {
                wv2Dashboard.Source = new Uri(_baseUrl + "/SignIn/AppSignIn?userid=" + LocalSettings.Values.AccountId + "&accesskey=" + accessKey + "&ipad=true" + DisableFeatures + NativeFeatures + machineId);
            }
            // Not awaited, so the profile loads while the dashboard page is already navigating.
            BusinessProfile.LoadAsync(LocalSettings.Values.ProfileAccessKey, new string[] { }, Helpers.MachineId.Get());
        }
    }
}
