/*
 * Sign-in screen that offers a username/password tab and a quick code tab in a view pager. A left
 * drawer holds forget-account, support and exit, and the toolbar has a hardware settings item.
 * Signed-in users appear as clickable cards. On tablets they sit in a separate list, and on phones
 * they sit in an "Active" tab that ShowActiveSessions adds or removes. SetupViewInterface must run
 * first because it inflates the tabs that the other members read. ShowBusinessProfile then colors
 * the bars and fills in the business name, description and logo on both tabs.
 */
using Android.Content.PM;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.OS;
using Android.Views;
using Android.Widget;
using AndroidX.CardView.Widget;
using AndroidX.RecyclerView.Widget;
using AndroidX.ViewPager.Widget;
using Google.Android.Material.Card;
using Google.Android.Material.Navigation;
using Google.Android.Material.Tabs;
using ZenbeNia.Droid.UI;
using ZenbeNia.Droid.UI.Adapters;
using ZenbeNia.Droid.Views.Framework;
using ZenbeNia.Public.AppLogic;
using ZenbeNia.Public.AppLogic.Controls;
using ZenbeNia.Public.AppLogic.View;
using ZenbeNia.Public.Model;
using ZenbeNia.Public.Model.Auth;
using System;
using System.Linq;
using static ZenbeNia.Droid.UI.DoubleClickPrevention;

namespace ZenbeNia.Droid.Views.Tablet
{
    /// <summary>
    /// Single-task launch keeps one instance of this activity, and AdjustResize shrinks the window
    /// when the soft keyboard opens so the fields stay reachable.
    /// </summary>
    [ClearHistory]
    [Android.App.ActivityAttribute(Theme = "@style/ZenbeNiaTheme", LaunchMode = LaunchMode.SingleTask, WindowSoftInputMode = SoftInput.AdjustResize)]
    public class SignInView : ViewBase<ISignInView>, ISignInView
    {
        /// <summary>
        /// Renders each user as a card showing the full name. Card clicks pass through the shared
        /// double-click guard before Click is raised.
        /// </summary>
        public class UserAuthAdapter : RecyclerAdaperBase<UserAuth, UserAuthViewHolder>
        {
            public override int LayoutId => Resource.Layout.ItemSign_In;

            protected override void Bind(UserAuthViewHolder vh, UserAuth item)
            {
                vh.Caption.Text = item.FullName;
            }

            protected override UserAuthViewHolder CreateViewHolder(View view)
            {
                var holder = new UserAuthViewHolder(view);
                holder.Click += Card_Click;
                return holder;
            }

            public event Action<UserAuth> Click;

            /// <summary>
            /// Prevent() comes from the statically imported double-click prevention and drops
            /// clicks that come too close together.
            /// </summary>
            private void Card_Click(UserAuth auth)
            {
                if (Prevent())
                    return;

                Click?.Invoke(auth);
            }
        }

        public class UserAuthViewHolder : RecyclerViewHolderBase<UserAuth>
        {
            public CardView Card { get; private set; }

            public TextView Caption { get; private set; }


            /// <summary>
            /// The card click sends the holder's currently bound Model, so a recycled holder always
            /// reports the user it is showing now.
            /// </summary>
            public UserAuthViewHolder(View itemView) : base(itemView)
            {
                Card = itemView.FindViewById<CardView>(Resource.Id.ItemSignInCard);
                Card.Click += (s, e) => Click?.Invoke(Model);

                Caption = itemView.FindViewById<TextView>(Resource.Id.ItemSignInCaption);
            }


            public event Action<UserAuth> Click;
        }

        public event Action<UserAuth> UserClicked;

        public override int LayoutId => Resource.Layout.View_Signin;

        private UserAuthAdapter _userSessionsAdapter;

        private View _usernameTab;
        private View _quickCodeTab;

        private ProgressBar _busyIndicatorSignIn;
        private ProgressBar _busyIndicatorQuickCode;

        private TabLayout _tabs;

        private ExtendedTextBox2 _quickCode;
        private ExtendedTextBlock _quickCodeStore;
        private ExtendedButton _quickCodeAccept;

        private ExtendedTextBox2 _username;
        private ExtendedTextBox2 _password;

        /// <summary>
        /// Backing field for QuickCodeAvailable. The tab strip's visibility follows it.
        /// </summary>
        private bool _quickCodeAvailable;

        private RecyclerView _phoneSessionsTab;

        private TabsAdapater _tabsAdapater;

        private ExtendedAppBarLayout _appBar;
        private ExtendedToolbar _toolbar;
        private AndroidX.DrawerLayout.Widget.DrawerLayout _drawerLayout;



        private NavigationView _navigationView;

        public ITextBox Username
        {
            get { return _username; }
        }

        public ITextBox Password
        {
            get { return _password; }
        }

        /// <summary>
        /// Looked up in the username tab on every read, so this is only valid after SetupTabs has
        /// inflated that tab.
        /// </summary>
        public IButton SignOn
        {
            get { return _usernameTab.FindViewById<ExtendedButton>(Resource.Id.Accept); }
        }

        public IButton ForgetAccount { get; private set; }

        public IButton Support { get; private set; }

        public NavigationItemButton Exit { get; private set; }

        private MenuItemButton _hardwareSettings;

        public IButton HardwareSettings { get { return _hardwareSettings; } }

        /// <summary>
        /// The enum value is used as the tab index. When no tab exists at that index, the setter
        /// falls back to the first tab.
        /// </summary>
        public SignInTab SelectedTab
        {
            get
            {
                return (SignInTab)_tabs.SelectedTabPosition;
            }

            set
            {
                var tab = _tabs.GetTabAt((int)value) ?? _tabs.GetTabAt(0);

                tab.Select();
            }
        }

        /// <summary>
        /// Setting this also shows or hides the tab strip right away through UpdateTabs.
        /// </summary>
        public bool QuickCodeAvailable
        {
            get { return _quickCodeAvailable; }
            set
            {
                _quickCodeAvailable = value;

                UpdateTabs();
            }
        }

        public ITextBlock Environment { get; private set; } = new TextBlockPlaceholder();

        public ITextBlock Store { get; private set; } = new TextBlockPlaceholder();

        public ITextBox QuickCode
        {
            get { return _quickCode; }
        }

        public IButton QuickCodeAccept
        {
            get { return _quickCodeAccept; }
        }

        private Google.Android.Material.Card.MaterialCardView _ecommerceMessageContainer;

        public ITextBlock EcommerceMessage { get; private set; }

        /// <summary>
        /// The toolbar home button, which shows a menu icon, opens the left navigation drawer
        /// instead of navigating up.
        /// </summary>
        public override bool OnOptionsItemSelected(IMenuItem item)
        {
            if (item.ItemId == Android.Resource.Id.Home)
            {
                _drawerLayout.OpenDrawer(AndroidX.Core.View.GravityCompat.Start);
                return true;
            }

            return base.OnOptionsItemSelected(item);
        }

        public override bool OnCreateOptionsMenu(IMenu menu)
        {
            MenuInflater.Inflate(Resource.Menu.InvoiceView, menu);

            return base.OnCreateOptionsMenu(menu);
        }

        /// <summary>
        /// Sets the toolbar as the action bar before configuring it, because SupportActionBar is
        /// only available after SetSupportActionBar.
        /// </summary>
        public override void SetupViewInterface()
        {
            _appBar = FindViewById<ExtendedAppBarLayout>(Resource.Id.AppBar);
            _toolbar = FindViewById<ExtendedToolbar>(Resource.Id.MainMenu);
            SetSupportActionBar(_toolbar);

            SupportActionBar.SetDisplayHomeAsUpEnabled(true);
            SupportActionBar.SetDisplayShowTitleEnabled(false);
            SupportActionBar.SetHomeButtonEnabled(true);
            SupportActionBar.SetHomeAsUpIndicator(Resource.Drawable.MaterialDesign_Menu_20px);

            _drawerLayout = FindViewById<AndroidX.DrawerLayout.Widget.DrawerLayout>(Resource.Id.DrawerLayout);
            _navigationView = FindViewById<NavigationView>(Resource.Id.LeftNavigationView);

            ForgetAccount = new NavigationItemButton(_navigationView, _drawerLayout, Resource.Id.NavigationSignIn_ForgetMe);
            Support = new NavigationItemButton(_navigationView, _drawerLayout, Resource.Id.NavigationSignIn_Support);
            Exit = new NavigationItemButton(_navigationView, _drawerLayout, Resource.Id.NavigationSignIn_Exit);
            Environment = new UI.Wrapper.ToolbarSubTitleTextBlock(_toolbar);

            // Uses the registered device info when there is one and otherwise falls back to a new
            // platform instance, so the Exit visibility check always has an object.
            var deviceInfo = IoC.ResolveSafe<Public.AppLogic.Platform.IDeviceInfo>(() => new Droid.Platform.DeviceInfo());

            Exit.Visible = deviceInfo.SupportsExit;
            Exit.Clicked += (s, e) => Platform.DeviceInfo.Exit();

            // The toolbar button is registered with the base class, which handles its menu item.
            _hardwareSettings = new MenuItemButton(_toolbar, this, Resource.Id.TopBarSignIn_HardwareSettings);
            AddToolbarMenuItemButton(_hardwareSettings);

            _ecommerceMessageContainer = FindViewById<MaterialCardView>(Resource.Id.ListItemCard);
            // The message card's visibility is tied to the message text block, so the card shows
            // or hides together with the text.
            EcommerceMessage = FindViewById<ExtendedTextBlock>(Resource.Id.ListItem_Message)
                .BindVisibilityTo(_ecommerceMessageContainer);

            // This list of signed-in users is only made visible on tablets.
            var recyclerView = FindViewById<RecyclerView>(Resource.Id.SessionsList);
            recyclerView.SetLayoutManager(new LinearLayoutManager(this));
            recyclerView.SetVisibility(Platform.DeviceInfo.Tablet);

            _userSessionsAdapter = new UserAuthAdapter();
            _userSessionsAdapter.Click += UserSessionsAdapter_Click;
            recyclerView.SetAdapter(_userSessionsAdapter);

            SetupTabs();
        }

        /// <summary>
        /// Each tab layout is inflated without a parent and wrapped in a full-size scroll view, so
        /// long content scrolls inside its page.
        /// </summary>
        private void SetupTabs()
        {
            _usernameTab = LayoutInflater.Inflate(Resource.Layout.View_Signin_UsernameTab, null);
            _busyIndicatorSignIn = _usernameTab.FindViewById<ProgressBar>(Resource.Id.ActivityIndicator);

            _quickCodeTab = LayoutInflater.Inflate(Resource.Layout.View_Signin_QuickCodeTab, null);
            _busyIndicatorQuickCode = _quickCodeTab.FindViewById<ProgressBar>(Resource.Id.ActivityIndicator);

            var usernameContainer = new ExtendedScrollView(this)
            {
                VerticalScrollBarEnabled = true,
                FillViewport = true,
                LayoutParameters = new ViewGroup.LayoutParams(ViewGroup.LayoutParams.MatchParent, ViewGroup.LayoutParams.MatchParent)
            };
            usernameContainer.AddView(_usernameTab);

            var quickCodeContainer = new ExtendedScrollView(this)
            {
                VerticalScrollBarEnabled = true,
                FillViewport = true,
                LayoutParameters = new ViewGroup.LayoutParams(ViewGroup.LayoutParams.MatchParent, ViewGroup.LayoutParams.MatchParent)
            };
            quickCodeContainer.AddView(_quickCodeTab);

            _tabsAdapater = new TabsAdapater();
            _tabsAdapater.Add(usernameContainer, "Username");
            _tabsAdapater.Add(quickCodeContainer, "Quick Code");

            // On phones a second adapter replaces the field, so _userSessionsAdapter and
            // ShowActiveSessions then feed the phone tab list. The Active tab itself is only added
            // later, by ShowActiveSessions.
            if (!Platform.DeviceInfo.Tablet)
            {
                _userSessionsAdapter = new UserAuthAdapter();
                _userSessionsAdapter.Click += UserSessionsAdapter_Click;

                _phoneSessionsTab = new ExtendedRecyclerView(this)
                {
                    LayoutParameters = new Android.Widget.LinearLayout.LayoutParams(ViewGroup.LayoutParams.MatchParent, ViewGroup.LayoutParams.MatchParent)
                };
                _phoneSessionsTab.SetAdapter(_userSessionsAdapter);
                _phoneSessionsTab.SetLayoutManager(new LinearLayoutManager(this));
            }

            // Pager page changes move keyboard focus to the field of the newly shown tab.
            var viewPager = FindViewById<ViewPager>(Resource.Id.ViewPager);
            viewPager.PageSelected += ViewPager_PageSelected;
            viewPager.Adapter = _tabsAdapater;

            _tabs = FindViewById<TabLayout>(Resource.Id.ViewPagerTabs);
            _tabs.SetupWithViewPager(viewPager);

            // The quick code button is looked up before the quick code box so LinkDoneTo can
            // receive it.
            _quickCodeAccept = _quickCodeTab.FindViewById<ExtendedButton>(Resource.Id.QuickCodeLogin);
            _quickCode = _quickCodeTab.FindViewById<ExtendedTextBox2>(Resource.Id.TabQuickCode_QuickCode)
                .SetPasswordEndIcon()
                .TrySetGravity(GravityFlags.Center)
                .LinkDoneTo(_quickCodeAccept);

            _quickCodeStore = _quickCodeTab.FindViewById<ExtendedTextBlock>(Resource.Id.CurrentStore);

            _username = _usernameTab.FindViewById<ExtendedTextBoxOutlined>(Resource.Id.TabUsername_Username)
                .SetUsername()
                .SetSingleLine(true)
                .SetNextFocusDown(Resource.Id.TabUsername_Password);
            // SignOn reads from _usernameTab, which was inflated above, so the lookup inside it
            // already resolves here.
            _password = _usernameTab.FindViewById<ExtendedTextBoxOutlined>(Resource.Id.TabUsername_Password)
                .SetPasswordEndIcon()
                .LinkDoneTo(SignOn);

            // The store label of the username tab mirrors its text and visibility onto the quick
            // code tab's label, so both tabs show the same store.
            Store = _usernameTab.FindViewById<ExtendedTextBlock>(Resource.Id.CurrentStore)
                .BindVisibilityTo(_quickCodeStore)
                .BindTextTo(_quickCodeStore);

            var layoutUserInfo = _usernameTab.FindViewById<LinearLayout>(Resource.Id.LayoutUserInfo);
        }

        /// <summary>
        /// Position 0 focuses the username box. Every other position focuses the quick code box,
        /// including the third page that holds the Active tab on phones.
        /// </summary>
        private void ViewPager_PageSelected(object sender, ViewPager.PageSelectedEventArgs e)
        {
            if (e.Position == 0)
            {
                _username.TextBox.RequestFocus();
            }
            else
            {
                _quickCode.TextBox.RequestFocus();
            }
        }

        /// <summary>
        /// Clicks are ignored while a navigation is in progress, so a tap on a user cannot start a
        /// second one.
        /// </summary>
        private void UserSessionsAdapter_Click(UserAuth user)
        {
            if (Platform.ViewService.IsNavigating)
                return;

            UserClicked?.Invoke(user);
        }

        /// <summary>
        /// Updates the user list. On phones it also syncs the Active tab: with 0 users an existing
        /// tab is removed and the username tab is selected, and with users and no tab the tab is
        /// added. The business profile is always redrawn afterwards.
        /// </summary>
        public void ShowActiveSessions(BusinessProfile profile, UserAuth[] users, string logoUrl)
        {
            _userSessionsAdapter.SetItems(users);

            if (_phoneSessionsTab != null)
            {
                if (users.Length == 0 && _tabsAdapater.HasTab(_phoneSessionsTab))
                {
                    _tabsAdapater.RemoveTab(_phoneSessionsTab);

                    SelectedTab = SignInTab.UsernamePassword;
                }
                else if (users.Length > 0 && !_tabsAdapater.HasTab(_phoneSessionsTab))
                {
                    _tabsAdapater.Add(_phoneSessionsTab, "Active");
                }
            }

            ShowBusinessProfile(profile, logoUrl);
        }

        public void ShowBusinessProfile(BusinessProfile businessProfile, string logoUrl)
        {
            var color = businessProfile.ToAndroidColor();
            color.SetThemeColor();
            // On tablets the status bar stays black, and on phones it takes the business color.
            Window.SetStatusBarColor(Platform.DeviceInfo.Tablet ? Color.Black : color);
            SupportActionBar.SetBackgroundDrawable(new ColorDrawable(color));
            _tabs.SetSelectedTabIndicatorColor(Color.White);
            _tabs.SetBackgroundColor(color);
            // Unselected tab titles use white at alpha 125 (about half opacity), and the selected
            // tab uses solid white.
            _tabs.SetTabTextColors(new Color(255, 255, 255, 125), Color.White);

            // Username Tab Update
            _usernameTab.FindViewById<TextView>(Resource.Id.BusinessName).Text = businessProfile.Name;

            var bDesc = _usernameTab.FindViewById<TextView>(Resource.Id.BusinessDescription);
            bDesc.Text = businessProfile.Description;
            // The description line is collapsed when the description is null or empty, so no blank
            // row remains.
            bDesc.Visibility = string.IsNullOrEmpty(businessProfile.Description) ? ViewStates.Gone : ViewStates.Visible;
            _usernameTab.FindViewById<ExtendedButtonPrimary>(Resource.Id.Accept).Refresh();
            var imageView = _usernameTab.FindViewById<CachedImageView>(Resource.Id.BusinessLogo);
            // The logo view collapses both while the image loads and when there is no image, so a
            // missing logo takes no space.
            imageView.CollapseNoImage = true;
            imageView.CollapseWhileLoading = true;
            imageView.SetUrl(logoUrl);

            // Quick Code Tab Update
            _quickCodeTab.FindViewById<TextView>(Resource.Id.BusinessName).Text = businessProfile.Name;

            var quickCodeBDesc = _quickCodeTab.FindViewById<TextView>(Resource.Id.BusinessDescription);
            quickCodeBDesc.Text = businessProfile.Description;
            quickCodeBDesc.Visibility = string.IsNullOrEmpty(businessProfile.Description) ? ViewStates.Gone : ViewStates.Visible;
            _quickCodeTab.FindViewById<ExtendedButtonPrimary>(Resource.Id.QuickCodeLogin).Refresh();
            var quickCodeImageView = _quickCodeTab.FindViewById<CachedImageView>(Resource.Id.BusinessLogo);
            quickCodeImageView.CollapseNoImage = true;
            quickCodeImageView.CollapseWhileLoading = true;
            quickCodeImageView.SetUrl(logoUrl);


            _tabs.SetSelectedTabIndicatorColor(Color.White);
            _tabs.SetBackgroundColor(color);
            _tabs.SetTabTextColors(new Color(255, 255, 255, 125), Color.White);
            // The e-commerce message card takes the business color so it matches the bars.
            _ecommerceMessageContainer.SetCardBackgroundColor(color);
        }

        /// <summary>
        /// Both tabs have their own progress bar, and both follow IsBusy, so the indicator shows
        /// whichever tab is open.
        /// </summary>
        protected override void UpdateBusyIndicator()
        {
            _busyIndicatorSignIn.Visibility = IsBusy ? ViewStates.Visible : ViewStates.Gone;
            _busyIndicatorQuickCode.Visibility = IsBusy ? ViewStates.Visible : ViewStates.Gone;

            base.UpdateBusyIndicator();
        }

        /// <summary>
        /// Quick code off hides the whole tab strip, which leaves the page the pager is currently
        /// showing visible.
        /// </summary>
        private void UpdateTabs()
        {
            if (!QuickCodeAvailable)
            {
                _tabs.Visibility = ViewStates.Gone;
                return;
            }

            _tabs.Visibility = ViewStates.Visible;
        }
    }
}
