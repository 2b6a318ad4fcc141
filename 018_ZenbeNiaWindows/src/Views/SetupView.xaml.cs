/*
 * Backs the sign-in screen and hands its boxes and buttons to shared app logic through the view
 * interface. A progress bar shows while the screen is busy. One second after load, if this screen
 * is still current, it starts an update check whose callback sets the update button's visibility.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using ZenbeNia.Public.AppLogic;
using ZenbeNia.Public.AppLogic.Controls;
using ZenbeNia.Public.AppLogic.Platform;
using ZenbeNia.Public.AppLogic.View;
using ZenbeNia.Windows.Platform;

namespace ZenbeNia.Windows.Views;

public partial class SetupView : View, ISetupView
{
    public SetupView()
    {
        InitializeComponent();
        // Checked once, at construction: the restore button appears only if a backup exists.
        btnRestoreBackup.SetVisibility(BackupService.Instance.Backups.Any());
        Loaded += SetupView_Loaded;
    }

    private async void SetupView_Loaded(object sender, RoutedEventArgs e)
    {
        btnUpdateAvailable.Visibility = Visibility.Collapsed;

        await Task.Delay(1000);
        // Skips the update check if the user has left this screen during the delay.
        if (MainWindow.Current.CurrentView != this)
            return;

        // The callback's result reaches the button through the Dispatcher.
        SoftwareUpdate.CheckForUpdate(() => Dispatcher.BeginInvoke(() => btnUpdateAvailable.Visibility = SoftwareUpdate.LatestVersionIsNewer ? Visibility.Visible : Visibility.Collapsed));
    }

    protected override AnimationStyles AnimationStyle => AnimationStyles.Scroll;

    protected override void IsBusyChanged()
    {
        base.IsBusyChanged();
        pbSignIn.SetVisibility(IsBusy);
    }


    public ITextBox Store => TxtStore;
    public ITextBox Username => TxtUsername;
    public ITextBox Password => TxtPassword;
    public IButton SignOn => BtnSignIn;
    public IButton SignUp => BtnSignUp;
    public IButton Support => btnSupport;
    public IButton Settings => btnSettings;

    /// <summary>
    /// The environment is kept as the store box's suffix.
    /// </summary>
    public string Environment { get => TxtStore.Suffix; set => TxtStore.Suffix = value; }

    private void btnExit_Click(object sender, RoutedEventArgs e)
    {
        MainWindow.Current.Close();
    }

    private void btnRestoreBackup_Click(object sender, RoutedEventArgs e)
    {
        BackupService.Instance.ShowRestoreMenu();
    }

    private void btnUpdateAvailable_Click(object sender, RoutedEventArgs e)
    {
        // A 32-bit process gets an error message instead of the update prompt.
        if (!System.Environment.Is64BitProcess)
        {
            IoC.Resolve<IMessageBox>().ShowMessage("Error", "Cannot update 32bit process. Please contact support.");
            return;
        }
        SoftwareUpdate.ShowMessage(this);
    }

}
