/*
 * Drives the tablet sign-on screen: it exposes the store, username and password text boxes and the
 * sign-on, sign-up, support and settings buttons through the setup view interface.
 * SetupViewInterface configures the fields so focus moves from store to username to password, and
 * pressing done in the password field goes to the sign-on button. Toolbar Home appears only when
 * the device supports exiting, and tapping it exits the app.
 */
using System;
using Android.App;
using Android.Content.Res;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using AndroidX.AppCompat.Widget;
using ZenbeNia.Droid.Platform;
using ZenbeNia.Droid.UI;
using ZenbeNia.Droid.Views.Framework;
using ZenbeNia.Public.AppLogic;
using ZenbeNia.Public.AppLogic.Controls;
using ZenbeNia.Public.AppLogic.Platform;
using ZenbeNia.Public.AppLogic.View;
using Toolbar = AndroidX.AppCompat.Widget.Toolbar;

namespace ZenbeNia.Droid.Views.Tablet
{
	[ZenbeNia.Droid.Views.Framework.ClearHistory]
	[global::Android.App.Activity(Theme = "@style/ZenbeNiaTheme", LaunchMode = global::Android.Content.PM.LaunchMode.SingleTask,
		WindowSoftInputMode = SoftInput.AdjustResize)]
	public class SetupView
		: ViewBase<ISetupView>, ISetupView
	{
		public ITextBox Store { get; private set; }
		public ITextBox Username { get; private set; }
		public ITextBox Password { get; private set; }
		public IButton SignOn { get; private set; }
		public IButton SignUp { get; private set; }
		public IButton Support { get; private set; }
		public IButton Settings { get; private set; }

		public override int LayoutId => Resource.Layout.ViewSetupTablet;

		/// <summary>
		/// The getter always returns an empty string. The setter replaces the store box's suffix,
		/// overwriting the suffix set in SetupViewInterface, and does nothing if the box is not in
		/// the layout.
		/// </summary>
		public string Environment
		{
			get => string.Empty;
			set
			{
				var storeTextBox = FindViewById<ExtendedTextBoxOutlined>(Resource.Id.sales_setup_domain);
				if (storeTextBox != null)
				{
					storeTextBox.SetSuffixText(value);
				}
			}
		}

		public override void SetupViewInterface()
		{
			// Each setter returns the text box, so the chained result is the configured control
			// itself.
			Store = FindViewById<ExtendedTextBoxOutlined>(Resource.Id.sales_setup_domain)
				.SetSuffixText(".zenbenia.example")
				.SetUsername()
				.SetSingleLine()
				.SetNextFocusDown(Resource.Id.sales_setup_username)
			;

			Username = FindViewById<ExtendedTextBoxOutlined>(Resource.Id.sales_setup_username)
				.SetUsername()
				.SetSingleLine()
				.SetNextFocusDown(Resource.Id.sales_setup_password)
			;

			Password = FindViewById<ExtendedTextBoxOutlined>(Resource.Id.sales_setup_password)
				.LinkDoneTo(FindViewById<ExtendedButton>(Resource.Id.sales_setup_sign_on))
				.SetPasswordEndIcon()
			;

			SignOn = FindViewById<ExtendedButton>(Resource.Id.sales_setup_sign_on);
			SignUp = FindViewById<ExtendedButton>(Resource.Id.sales_setup_sign_up);

			var toolbar = FindViewById<ExtendedToolbar>(Resource.Id.toolbar);
			SetSupportActionBar(toolbar);

			var supportMenuButtonItem = new MenuItemButton(toolbar, this, Resource.Id.toolbar_menu_support);
			var settingsMenuButtonItem = new MenuItemButton(toolbar, this, Resource.Id.toolbar_menu_settings);

			// If no IDeviceInfo is registered, a new platform DeviceInfo is used instead, so
			// deviceInfo is not null here.
			var deviceInfo = IoC.ResolveSafe<IDeviceInfo>(() => new Platform.DeviceInfo());

			if (SupportActionBar != null)
			{
				SupportActionBar.SetDisplayHomeAsUpEnabled(deviceInfo.SupportsExit);
				SupportActionBar.SetHomeButtonEnabled(deviceInfo.SupportsExit);
			}

			AddToolbarMenuItemButton(new object[] { supportMenuButtonItem, settingsMenuButtonItem });

			Support = supportMenuButtonItem;
			Settings = settingsMenuButtonItem;

			// On tablets the status bar is black; on other devices it uses the fixed color parsed
			// here.
			Window.SetStatusBarColor (DeviceInfo.Tablet ? global::Android.Graphics.Color.Black : global::Android.Graphics.Color.ParseColor("#0066CC"));
		}

		/// <summary>
		/// A Home tap exits through DeviceInfo, and the item is still passed to the base handler
		/// afterwards.
		/// </summary>
		public override bool OnOptionsItemSelected(IMenuItem item)
		{
			if(item.ItemId == Android.Resource.Id.Home)
			{
				DeviceInfo.Exit();
			}

			return base.OnOptionsItemSelected(item);
		}

		public override bool OnCreateOptionsMenu(IMenu menu)
		{
			MenuInflater.Inflate(Resource.Menu.activity_setup_menu, menu);
			return base.OnCreateOptionsMenu(menu);
		}
	}
}
