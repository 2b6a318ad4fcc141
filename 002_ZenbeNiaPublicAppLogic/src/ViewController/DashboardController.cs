/*
 * Hosts the web dashboard in the view, signing into it through an AppSignIn URL built from the
 * current session. It also intercepts page navigation. A "download" path opens the sales screen
 * chosen by the configured sales mode. A sign-in or sign-out path signs the app out and returns to
 * SignInController. On Android the page is loaded only on the first show, while other platforms
 * reload it on every show.
 */
using ZenbeNia.Public.AppLogic.Platform;
using ZenbeNia.Public.AppLogic.Settings;
using ZenbeNia.Public.AppLogic.UserSession;
using ZenbeNia.Public.AppLogic.View;
using ZenbeNia.Public.AppLogic.ViewController.Kiosk;
using ZenbeNia.Public.AppLogic.ViewController.SelfCheckout;
using System;
using System.Threading.Tasks;

namespace ZenbeNia.Public.AppLogic.ViewController
{
	public class DashboardController : ViewControllerBase<IDashboardView>
	{
		private readonly string _baseUrl;
		private readonly IUserSession _userSession;
		private readonly ISignInManager _signInManager;
		private readonly ISystemSettings _systemSettings;
		private readonly IDeviceInfo _deviceInfo;
		private bool _hasLoaded;

		public DashboardController(IUserSession userSession, IViewService viewService, IMessageBox messageBox, ISignInManager signInManager, ISystemSettings systemSettings, IDeviceInfo deviceInfo) : base(viewService, messageBox)
		{
			_userSession = userSession;
			_signInManager = signInManager;
			_systemSettings = systemSettings;
			_deviceInfo = deviceInfo;
			// The base URL is computed once, from system settings and the account user name, when
			// the controller is constructed.
			_baseUrl = EnvironmentHelper.GetBaseUri(systemSettings, _userSession.AccountUserName).AbsoluteUri;
		}

		protected override void ViewLoaded()
		{
			View.CloseRequested += (s, e) =>
			{
				CloseView();
			};
		}

		public override void ViewWillShow()
		{
			base.ViewWillShow();
			// On Android, later shows keep the page already loaded instead of signing in again.
			if (_hasLoaded && _deviceInfo.Platform == Platforms.Android)
			{
				return;
			}
			if (!_userSession.HasCurrentSession)
				return;
			var machineIdQuery = "&machineid=" + _systemSettings.DeviceId;
			string url;
			// The employer parameter is added only when a staff id is set, giving for example base
			// + "SignIn/AppSignIn?userid=…&accesskey=…&ipad=true&employer=…&machineid=…".
			if (_userSession.StaffId != null)
			{
				url = _baseUrl + "SignIn/AppSignIn" + "?userid=" + _userSession.CurrentSession.UserId + "&accesskey=" + _userSession.CurrentSession.AccessKey + "&ipad=true" + "&employer=" + _userSession.CurrentSession.AccountId + machineIdQuery;
				
			}
			else
				url = _baseUrl + "SignIn/AppSignIn" + "?userid=" + _userSession.CurrentSession.UserId + "&accesskey=" + _userSession.CurrentSession.AccessKey + "&ipad=true" + machineIdQuery;

			if (_deviceInfo.Platform == Platforms.Windows)
				url += "&nativeFeatures=label3";
			if (_deviceInfo.Platform == Platforms.Android)
				_hasLoaded = true;
			View.Navigate(url);
		}

		/// <summary>
		/// Returns false for URLs the controller handles itself, which cancels that navigation. An
		/// empty URL is allowed through.
		/// </summary>
		public bool ShouldNavigate(string url)
		{
			if (string.IsNullOrEmpty(url))
				return true;
			var uri = new Uri(url);
			if (IsUriMatch(uri, "download"))
			{
				UpdateUi(GoToSales);
				return false;
			}
			else if (IsSignOut(uri))
			{
				CloseView();
				return false;
			}
			return true;
		}

		private void GoToSales()
		{
			if (_systemSettings.Mode == SalesMode.PinPad)
				PushViewController<TerminalController>();
			else if (_systemSettings.Mode == SalesMode.SelfCheckout)
				PushViewController<SelfCheckoutController>();
			else if (_systemSettings.Mode == SalesMode.Kiosk)
				PushViewController<KioskController>((vc) =>
				{
					vc.CanPopToDashboard = true;
				});
			else
				PushViewController<SalesController>((vc) =>
				{
					vc.CanPopToDashboard = true;
				});
		}

		private static bool IsUriMatch(Uri uri, string v)
		{
			// Compares the lower-cased path with the name, with or without one leading and one
			// trailing slash. So "/Download/" matches "download", but "/app/download" does not.
			return uri.AbsolutePath.ToLower() == v || uri.AbsolutePath.ToLower() == v + "/" || uri.AbsolutePath.ToLower() == "/" + v + "/" || uri.AbsolutePath.ToLower() == "/" + v;
		}

		/// <summary>
		/// If SignOut throws, Switch is used instead, and either way the app returns to
		/// SignInController on the UI thread.
		/// </summary>
		private async Task CloseView()
		{
			try
			{
				await _signInManager.SignOut();
			}
			catch
			{
				_signInManager.Switch();
			}
			UpdateUi(() =>
			{
				PopToViewController<SignInController>();
			});
		}

		private bool IsSignOut(Uri uri)
		{
			return IsUriMatch(uri, "signout") || IsUriMatch(uri, "signin");
		}

	}
}
