using System;
using System.Windows;
using System.Windows.Controls;
using ZenbeNia.Api;
using ZenbeNia.Legacy.BusinessLogic.Settings;

namespace ZenbeNia
{
    /// <summary>
    /// Shown while this till is linked to no store: the owner's store, username and password are checked by the
    /// XML API (StoreLogin), and the account, store and profile key it returns are kept in the local settings
    /// before the login screen shows.
    /// </summary>
    public partial class SetupScreen : UserControl
    {
        public SetupScreen()
        {
            InitializeComponent();
        }

        public void Show()
        {
            StoreInput.Text = LocalSettings.Values.Store ?? string.Empty;
            PointNameInput.Text = string.IsNullOrEmpty(LocalSettings.Values.PointName) ? Environment.MachineName : LocalSettings.Values.PointName;
            PasswordInput.Password = string.Empty;
            ErrorText.Text = string.Empty;
            TouchKeyboard.Focus(StoreInput);
        }

        private void Link_Click(object sender, EventArgs e)
        {
            var store = StoreInput.Text.Trim();
            var pointName = PointNameInput.Text.Trim();
            var post = "store=" + Uri.EscapeDataString(store) + "&username=" + Uri.EscapeDataString(UserNameInput.Text.Trim()) +
                       "&password=" + Uri.EscapeDataString(PasswordInput.Password) + "&machine=" + Uri.EscapeDataString(pointName);
            var response = ApiRequestAsync.Create(ApiRequest.ApiAction.StoreLogin).GetResponseAsync(post);
            response.ResponseAvailable += (r, ex) => Dispatcher.BeginInvoke((Action)(() => Linked(r, ex, store, pointName)));
            LinkButton.IsEnabled = false;
            ErrorText.Text = string.Empty;
            response.GetResponse();
        }

        private void Linked(ApiResponseAsync response, Exception ex, string store, string pointName)
        {
            LinkButton.IsEnabled = true;
            if (ex != null)
            {
                ErrorText.Text = ex is ApiException apiException ? "Could not link the till: " + apiException.ApiError : ex.Message;
                return;
            }
            LocalSettings.Update(v =>
            {
                v.AccountId = ApiResponse.GetResponseProperty(response.Response, "AccountId");
                v.ProfileAccessKey = ApiResponse.GetResponseProperty(response.Response, "ProfileAccessKey");
                v.Store = store;
                v.PointName = pointName;
            });
            App.SetupApiValues();
            MainWindow.ShowLoginScreen();
        }

        private void Support_Click(object sender, RoutedEventArgs e) => MainWindow.ShowSupport();

        private void Exit_Click(object sender, RoutedEventArgs e) => MainWindow.ShutDown();
    }
}
