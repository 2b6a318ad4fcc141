using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Imaging;
using ZenbeNia.Api;
using ZenbeNia.Helpers;
using ZenbeNia.Legacy.BusinessLogic.Settings;
using ZenbeNia.Legacy.BusinessLogic.Staff;

namespace ZenbeNia
{
    /// <summary>
    /// The first screen of a linked till: staff sign in with username and password or with their quick code, or
    /// go back to a session that is still signed in. Offline, the staff cached by earlier sign-ins are let in and
    /// the sales screen signs in for real once the connection returns.
    /// </summary>
    public partial class LoginWindow : UserControl
    {
        /// <summary>Who signed in last on this screen.</summary>
        public class LoginDetails
        {
            public string UserName;
            public string FullName;
            public string AccessKey;
            public int UserId;
        }

        public LoginDetails LastLogin { get; private set; }

        public LoginWindow()
        {
            InitializeComponent();
            BusinessProfile.ProfileLoaded += (r, ex) => Dispatcher.BeginInvoke((Action)ShowBusiness);
        }

        public void Show()
        {
            UserNameInput.Text = string.Empty;
            PasswordInput.Password = string.Empty;
            QuickCodeInput.ClearPin();
            ErrorText.Text = string.Empty;
            laSignIn.Stop(Visibility.Collapsed);
            BusinessProfile.LoadAsync(LocalSettings.Values.ProfileAccessKey, ActiveSessions.Sessions.Select(s => s.AccessKey).ToArray(), MachineId.Get());
            ShowBusiness();
            ShowActiveSessions();
            TouchKeyboard.Focus(UserNameInput);
        }

        /// <summary>Leaves the screen with no sign-in under way.</summary>
        public void Close()
        {
            laSignIn.Stop(Visibility.Collapsed);
            Visibility = Visibility.Collapsed;
        }

        public void ShowActiveSessions()
        {
            ActiveSessionsPanel.Children.Clear();
            foreach (var session in ActiveSessions.Sessions)
            {
                var button = new Button { Content = session.FullName, FontSize = 18, Padding = new Thickness(12), Margin = new Thickness(4) };
                button.Click += (s, e) => MainWindow.ShowSalesScreen(session.AccessKey, session.UserId, session.FullName);
                ActiveSessionsPanel.Children.Add(button);
            }
        }

        private void ShowBusiness()
        {
            BusinessNameText.Text = BusinessProfile.BusinessName;
            var logo = BusinessProfile.LogoLocation;
            businessLogo1.Visibility = VisualHelpers.BoolToVisible(!string.IsNullOrEmpty(logo));
            if (!string.IsNullOrEmpty(logo))
                businessLogo1.Source = new BitmapImage(new Uri(logo, UriKind.RelativeOrAbsolute));
        }

        private void SignIn_Click(object sender, EventArgs e)
        {
            var userName = UserNameInput.Text.Trim();
            var password = PasswordInput.Password;
            if (string.IsNullOrEmpty(userName))
                return;
            var login = new StaffLogin();
            login.AsyncLoginResult += (s, result) => Dispatcher.BeginInvoke((Action)(() => LoginResult(result, password, null)));
            StartSignIn();
            login.LoginAsync(userName, password, LocalSettings.Values.PointName, Licencing.GetMacAddress());
        }

        private void QuickCode_EnterPressed(object sender, EventArgs e)
        {
            var quickCode = QuickCodeInput.Pin;
            if (string.IsNullOrEmpty(quickCode))
                return;
            var login = new StaffLogin();
            login.AsyncLoginResult += (s, result) => Dispatcher.BeginInvoke((Action)(() => LoginResult(result, null, quickCode)));
            StartSignIn();
            login.QuickLoginAsync(quickCode, LocalSettings.Values.ProfileAccessKey, LocalSettings.Values.PointName, Licencing.GetMacAddress());
        }

        private void StartSignIn()
        {
            ErrorText.Text = string.Empty;
            SignInButton.IsEnabled = false;
            laSignIn.Play(true);
        }

        private void LoginResult(StaffLogin.LoginResult result, string password, string quickCode)
        {
            SignInButton.IsEnabled = true;
            laSignIn.Stop(Visibility.Collapsed);
            QuickCodeInput.ClearPin();
            ConnectionInfo.ProcessError(result);

            if (!string.IsNullOrEmpty(result.AccessKey))
            {
                ActiveSessions.Start(result.Username, result.FullName, result.AccessKey, result.UserId);
                var cached = StaffCredentialCache.CheckQuickCode(quickCode);
                StaffCredentialCache.Add(new StaffLoginDetail
                {
                    ID = result.UserId,
                    UserName = result.Username ?? cached?.UserName,
                    FullName = result.FullName,
                    AccountType = result.Type,
                    QuickCode = quickCode ?? StaffCredentialCache.GetQuickCode(result.UserId),
                    PasswordHash = password != null ? StaffCredentialCache.Hash(password) : cached?.PasswordHash ?? string.Empty,
                });
                SignedIn(result.Username, result.FullName, result.AccessKey, result.UserId);
                return;
            }

            // Offline: staff who signed in here before are let in from the cache.
            if (result.Error != null || result.ApiError?.ApiError == ApiResponse.ApiError.API_UNREACHABLE)
            {
                var detail = quickCode != null ? StaffCredentialCache.CheckQuickCode(quickCode) : StaffCredentialCache.Check(result.Username, password);
                if (detail != null)
                {
                    SignedIn(detail.UserName, detail.FullName, string.Empty, detail.ID);
                    if (quickCode != null)
                        MainWindow.SalesScreen.LoginOnceOnline(quickCode);
                    else
                        MainWindow.SalesScreen.LoginOnceOnline(detail.UserName, password);
                    return;
                }
            }

            ErrorText.Text = result.ApiError != null ? "Sign in failed: " + result.ApiError.ApiError : "Cannot reach ZenbeNia, please check your connection.";
        }

        private void SignedIn(string userName, string fullName, string accessKey, int userId)
        {
            LastLogin = new LoginDetails { UserName = userName, FullName = fullName, AccessKey = accessKey, UserId = userId };
            MainWindow.SalesScreen.LoginDetails = LastLogin;
            MainWindow.ShowSalesScreen(accessKey, userId, fullName);
        }

        private void HardwareSetup_Click(object sender, RoutedEventArgs e) => MainWindow.ShowHardwareSetup();

        private void Support_Click(object sender, RoutedEventArgs e) => MainWindow.ShowSupport();

        private void Exit_Click(object sender, RoutedEventArgs e) => MainWindow.ShutDown();
    }
}
