/*
 * Drives a till through its sign-in flows: linking the device with a store login, the hosted
 * sign-up and support pages, staff sign-in, launching sales from the back-office dashboard, manual
 * sign-out, and the automatic sign-out timer. Each test builds and starts a Till and acts on the
 * view it shows. It then checks the session from the container through Till.Get<IUserSession>()
 * and the requests recorded by till.Sent. The shared "Till" collection keeps xUnit from running
 * these tests at the same time as each other.
 */
using System.Linq;
using Xunit;
using ZenbeNia.Public.AppLogic.UserSession;
using ZenbeNia.Public.AppLogic.View;
using ZenbeNia.Public.AppLogic.ViewController;
using ZenbeNia.Public.Model.Settings;
using ZenbeNia.Tests.Jobs.Platform;
using ISalesView = ZenbeNia.Public.AppLogic.View.Sales.ISalesView;

namespace ZenbeNia.Tests.Jobs
{
    /// <summary>Set up the device, sign in, leave.</summary>
    [Collection("Till")]
    public class SignInJobs
    {
        [Fact]
        public void StoreSignOnLinksTheDeviceThenShowsSignIn()
        {
            using var till = new Till().Start();
            var setup = till.View<ISetupView>();
            setup.Store.Type("Cafe");
            setup.Username.Type("owner");
            setup.Password.Type("pw");
            // Sign-on must be enabled once store, user name and password are all filled in.
            Assert.True(setup.SignOn.Enabled);
            setup.SignOn.Click();

            till.View<ISignInView>();
            // The store typed as "Cafe" is held as the account user name "cafe".
            Assert.Equal("cafe", Till.Get<IUserSession>().AccountUserName);
            // Linking the device sends exactly one extended store sign-in request.
            Assert.Single(till.Sent("signin/storeextended"));
        }
    
        [Fact]
        public void SignUpShowsTheHostedPageAndSignsInOnSuccess()
        {
            using var till = new Till().Start();
            till.View<ISetupView>().SignUp.Click();

            var web = till.View<IWebBrowserView>();
            Assert.Contains(till.Office.Address + "signup?", (string)Rec.Of(web).To("Navigate")[0][0]);
            // The sign-up page itself may load, but the success URL is refused, and the session is
            // then expected to carry the user name given in that URL.
            Assert.True(web.ShouldNavigate(till.Office.Address + "signup"));
            Assert.False(web.ShouldNavigate(till.Office.Address + "signupsuccess?username=cafe&profileAccessKey=" + till.Account.ProfileKey + "&accesskey=x&userid=1"));
            till.View<ISignInView>();
            Assert.Equal("cafe", Till.Get<IUserSession>().AccountUserName);
        }

        [Fact]
        public void SupportPageStartsRemoteSupport()
        {
            using var till = new Till().Start();
            till.View<ISetupView>().Support.Click();

            var web = till.View<IWebBrowserView>();
            Assert.Contains("support?appmode=true", (string)Rec.Of(web).To("Navigate")[0][0]);
            // The device must report that it can start remote support before the remote-support
            // link is refused, and exactly one start call is then expected.
            Rec.Of(Till.Get<Public.AppLogic.Platform.IDeviceInfo>()).Set("CanStartRemoteSupport", true);
            Assert.False(web.ShouldNavigate(till.Office.Address + "remotesupport"));
            Assert.Single(Rec.Of(Till.Get<Public.AppLogic.Platform.IDeviceInfo>()).To("StartRemoteSupport"));
        }

        [Fact]
        public void StaffSignsInWithPasswordAndReachesSales()
        {
            using var till = new Till().SignedIn(staff: false);
            // The account stays set up but the current session is cleared, so the started till
            // opens on the sign-in view.
            Till.Get<IUserSession>().ClearCurrentSession();
            var signIn = till.Start().View<ISignInView>();
            signIn.QuickCode.Type("9999");
            signIn.QuickCodeAccept.Click();
            // A wrong quick code raises the "Sign In Error" message, and the password path must
            // still work afterwards.
            Assert.Equal("Invalid quick code", till.Message("Sign In Error"));
            signIn.Username.Type("sam");
            signIn.Password.Type("pw");
            signIn.SignOn.Click();

            till.View<ISalesView>();
            // The session holds staff id 7 after the password sign-in.
            Assert.Equal(7, Till.Get<IUserSession>().StaffId);
            Assert.Single(till.Sent("signin/staff"));
        }

        [Fact]
        public void DashboardSignsInToTheBackOfficeAndLaunchesSales()
        {
            using var till = new Till().SignedIn(staff: false).Start();

            var dashboard = till.View<IDashboardView>();
            // The last navigation carries the back-office sign-in URL for user 1 with an access
            // key.
            var url = (string)Rec.Of(dashboard).To("Navigate").Last()[0];
            Assert.StartsWith(till.Office.Address + "SignIn/AppSignIn?userid=1&accesskey=", url);
            ((DashboardController)Rec.Of(dashboard).Controller).ShouldNavigate(till.Office.Address + "download");
            // Offering the download link to the dashboard controller is what moves the till on to
            // the sales view.
            till.View<ISalesView>();
        }

        [Fact]
        public void SignOutEndsTheStaffSession()
        {
            using var till = new Till().SignedIn().Start();
            // Pre-answers the sign-out confirmation so clicking sign-out doesn't wait on a prompt.
            till.Answers["sign out?"] = "Sign Out";
            till.View<ISalesView>().SignOut.Click();

            // Polls rather than asserting at once, until one sign-out request has gone and the
            // staff id is cleared.
            till.Until(() => till.Sent("signout").Count == 1 && !Till.Get<IUserSession>().StaffId.HasValue, "sign out");
        }

        [Fact]
        public void KeptSessionStaysSignedInUntilTheAutoSignOutMinutesPass()
        {
            using var till = new Till();
            // A limit of 1 minute is set in the back office before sign-in so the till picks it up
            // when it starts.
            till.Office.ExtendedSettings["AutoSignOutMinutes"] = new ExtendedSetting("AutoSignOutMinutes", "1", ExtendedSettingValueType.Int);
            till.SignedIn().Start().View<ISalesView>();
            // The sign-out timer looks every 5 seconds.
            System.Threading.Thread.Sleep(6000);
            // After 6 seconds, more than one timer check but well under the 1-minute limit, staff
            // 7 is still signed in and no sign-out was sent.
            Assert.Equal(7, Till.Get<IUserSession>().StaffId);
            Assert.Empty(till.Sent("signout"));
            // The timer outlives the till: a sync without the setting stops it.
            till.Office.ExtendedSettings.Remove("AutoSignOutMinutes");
            // Waiting on the sync makes sure the timer is stopped before the till is disposed.
            Till.Get<Public.AppLogic.Sync.ISyncService>().SyncNow(true).Wait();
        }
    }
}
