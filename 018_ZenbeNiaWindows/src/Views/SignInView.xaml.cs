/*
 * Backs the sign-in screen: it exposes the credential, quick-code, tab and branding controls
 * through the view interface, shows the business profile and the active sessions, and raises
 * UserClicked when a signed-in user's entry is clicked. When it loads, it hides the update button
 * and starts an update check whose callback may reveal it. The busy state shows the progress bars
 * and locks the tab control. A More toggle writes its state into every toolbar button's Tag.
 */
using ZenbeNia.Public.AppLogic;
using ZenbeNia.Public.AppLogic.Controls;
using ZenbeNia.Public.AppLogic.Controls.Placeholder;
using ZenbeNia.Public.AppLogic.Logging;
using ZenbeNia.Public.AppLogic.Platform;
using ZenbeNia.Public.AppLogic.View;
using ZenbeNia.Public.AppLogic.ViewModel;
using ZenbeNia.Public.Model;
using ZenbeNia.Public.Model.Auth;
using ZenbeNia.Windows.Controls;
using ZenbeNia.Windows.Platform;
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using UserControl = System.Windows.Controls.UserControl;

namespace ZenbeNia.Windows.Views
{
    public partial class SignInView : View, ISignInView
    {
        /// <summary>
        /// A placeholder with no visible control behind it, so the interface member is satisfied
        /// without any button on this screen.
        /// </summary>
        public IButton ForgetAccount { get; } = new ButtonPlaceholder();


        /// <summary>
        /// Flipped by each More click; its text form ("True" or "False") is written into each
        /// toolbar button's Tag.
        /// </summary>
        private bool _moreExtended;


        protected override AnimationStyles AnimationStyle => AnimationStyles.None;



        public SignInView()
        {
            InitializeComponent();


            Loaded += SignInView_Loaded;
        }

        private void SignInView_Loaded(object sender, RoutedEventArgs e)
        {
            btnUpdateAvailable.Visibility = Visibility.Collapsed;
            // The completion callback is sent through Dispatcher.BeginInvoke because WPF elements
            // may only be changed on the UI thread.
            SoftwareUpdate.CheckForUpdate(() => Dispatcher.BeginInvoke(() =>
            {
                btnUpdateAvailable.Visibility = SoftwareUpdate.LatestVersionIsNewer ? Visibility.Visible : Visibility.Collapsed;
            }));
        }


        public override void RaiseShowOnController()
        {
            base.RaiseShowOnController();

            // Checked each time the view is shown, so the clock appears only while the main window
            // is full screen.
            ctbClock.SetVisibility(MainWindow.Current.FullScreen);
        }


        public ITextBox Username => TxtUsername;
        public ITextBox Password => TxtPassword;
        public IButton SignOn => BtnSignIn;
        public IButton Support => btnSupport;
        public IButton HardwareSettings => btnHardwareSettings;


        public ITextBox QuickCode => TxtQuickCode;
        public IButton QuickCodeAccept => BtnAcceptQuickCode;
        /// <summary>
        /// Backed by the quick-code tab's visibility, so hiding the feature collapses the whole
        /// tab.
        /// </summary>
        public bool QuickCodeAvailable
        {
            get => tiQuickCode.Visibility == Visibility.Visible;
            set => tiQuickCode.Visibility = value ? Visibility.Visible : Visibility.Collapsed;
        }


        /// <summary>
        /// The enum is cast straight to a tab index, so SignInTab values must follow the tab order
        /// in tcMain; for example, value 1 selects the second tab.
        /// </summary>
        public SignInTab SelectedTab
        {
            get => (SignInTab)tcMain.SelectedIndex;
            set => tcMain.SelectedIndex = (int)value;
        }


        public ITextBlock EcommerceMessage => txtEcommerceMessage;


        public ITextBlock Environment => tbEnvironment;
        public ITextBlock Store => StoreName;

        public event Action<UserAuth> UserClicked;


        public void ShowBusinessProfile(BusinessProfile businessProfile, string logoUrl)
        {
            // Both logo images stay hidden when there is no logo.
            LogoImage.SetVisibility(!string.IsNullOrEmpty(logoUrl));
            // Both copies of the logo, name and tag line get identical values, so either layout
            // shows the same branding.
            LogoImage2.SetVisibility(!string.IsNullOrEmpty(logoUrl));
            LogoImage.Url = logoUrl;
            LogoImage2.Url = logoUrl;
            BusinessName.Text = businessProfile.Name;
            BusinessName2.Text = businessProfile.Name;
            // The tag lines are always collapsed, whatever the profile holds.
            BusinessTagLine.Visibility = Visibility.Collapsed;
            BusinessTagLine2.Visibility = Visibility.Collapsed;

            // The profile colour is applied app-wide, not just to this view.
            App.SetProfileColor(businessProfile.Color);
        }

        public void ShowActiveSessions(BusinessProfile profile, UserAuth[] users, string logoUrl)
        {
            // Each user is wrapped in a view model, and SignedInUser_Click later unwraps it
            // through its Model property.
            ListSignedInUsers.ItemsSource = users.Select(u => new StaffAuthViewModel(u));
        }

        private void SignedInUser_Click(object sender, RoutedEventArgs e)
        {
            // Clicks from elements whose DataContext is not a StaffAuthViewModel are ignored.
            if ((sender as FrameworkElement)?.DataContext is not StaffAuthViewModel connection)
            {
                return;
            }

            // When DoubleClickPrevention.Prevent reports true, the click is dropped and
            // UserClicked is not raised for it.
            if(DoubleClickPrevention.Prevent())
            {
                return;
            }

            UserClicked?.Invoke(connection.Model);
        }


        protected override void IsBusyChanged()
        {
            base.IsBusyChanged();


            pbSignIn.SetVisibility(IsBusy);
            pbSignIn2.SetVisibility(IsBusy);


            // Disabling the tab control blocks all sign-in input while a request is busy.
            tcMain.IsEnabled = !IsBusy;
        }


        private void MoreButton_Click(object sender, RoutedEventArgs e)
        {
            _moreExtended = !_moreExtended;


            // Each child is cast to ExtendedButton, so a child of any other type would throw
            // InvalidCastException.
            foreach (var child in ToolbarButtonsContainer.Children)
            {
                ((ExtendedButton)child).Tag = _moreExtended.ToString();
            }
        }


        private void btnExit_Click(object sender, RoutedEventArgs e)
        {
            MainWindow.Current.Close();
        }

        private void btnUpdateAvailable_Click(object sender, RoutedEventArgs e)
        {
            // Updating is refused in a 32-bit process; the user gets an error message instead of
            // the update prompt.
            if(System.Environment.Is64BitProcess == false)
            {
                IoC.Resolve<IMessageBox>().ShowMessage("Error", "Cannot update 32bit process. Please contact support.");
                return;
            }

            SoftwareUpdate.ShowMessage(this);
        }
    }
}
