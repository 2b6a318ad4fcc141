/*
 * Runs the phone sales screen as an Android activity that implements ISalesView. It binds toolbar
 * menu items, navigation drawer entries, a SaleControl page and a SaleControlBottom bar to the
 * interface's buttons, text blocks and events. Clicks from those child controls are raised again
 * through this view's own events. SetupViewInterface creates the controls that nearly every other
 * member reads, so it has to run first. ShowProductButtons rebuilds the category pages in a
 * ViewPager and refills _buttonsContainers. RefreshProductButtons and UpdateButtonsTotal walk that
 * list, and _lastTotal keeps the latest totals so a rebuild can apply them again.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Android.Content;
using Android.Graphics;
using Android.Views;
using Android.Views.Animations;
using Google.Android.Material.Navigation;
using Google.Android.Material.Tabs;
using ZenbeNia.Droid.Platform;
using ZenbeNia.Droid.UI;
using ZenbeNia.Droid.UI.Adapters;
using ZenbeNia.Droid.UI.ProductSelector;
using ZenbeNia.Droid.UI.Wrapper;
using ZenbeNia.Public.AppLogic;
using ZenbeNia.Public.AppLogic.Controls;
using ZenbeNia.Public.AppLogic.Controls.Placeholder;
using ZenbeNia.Public.AppLogic.Logging;
using ZenbeNia.Public.AppLogic.Products;
using ZenbeNia.Public.AppLogic.Sync;
using ZenbeNia.Public.AppLogic.View;
using ZenbeNia.Public.AppLogic.View.Sales;
using ISalesView = ZenbeNia.Public.AppLogic.View.Sales.ISalesView;
using ZenbeNia.Public.Model;
using ZenbeNia.Public.Model.ProductGrid;
using AndroidActivity = Android.App.Activity;
using ZenbeNia.Droid.Views.Framework;
using ZenbeNia.Public.AppLogic.Stores;
using ZenbeNia.Public.Model.Service;
using IMenu = Android.Views.IMenu;
using IMenuItem = Android.Views.IMenuItem;
using SearchView = AndroidX.AppCompat.Widget.SearchView;
using View = Android.Views.View;

namespace ZenbeNia.Droid.Views.Tablet
{
    /// <summary>
    /// SingleTop reuses an instance that is already on top of the task instead of starting a new
    /// one, and AdjustNothing keeps the window from resizing when the soft keyboard opens.
    /// </summary>
    [ClearHistory]
    [Android.App.Activity(Theme = "@style/ZenbeNiaTheme", LaunchMode = Android.Content.PM.LaunchMode.SingleTop, WindowSoftInputMode = SoftInput.AdjustNothing)]
    public class SalesPhoneView : ViewBaseWithScanning<ISalesView>, ISalesView
    {
        /// <summary>
        /// Found in the layout by SetupViewInterface; the pay, park, close, EFTPOS, remaining and
        /// item-count members all forward to it.
        /// </summary>
        private SaleControlBottom _salesBottom;

        /// <summary>
        /// Set by UpdateBusinessProfile and used to style the nested category tab strips; until
        /// that call it holds the default Color value.
        /// </summary>
        private Color _profileColor;

        /// <summary>
        /// The top-level pager; ShowProductButtons gives it a new adapter on each rebuild, and the
        /// sale page is always page 0.
        /// </summary>
        private AndroidX.ViewPager.Widget.ViewPager _viewPager;

        /// <summary>
        /// One entry per category page: either a single button container, or a LinearLayout that
        /// holds a nested tab strip and pager.
        /// </summary>
        private readonly List<Android.Views.View> _productTabs = new List<Android.Views.View>();

        /// <summary>
        /// Nested tab strips are kept so UpdateBusinessProfile can restyle them when the profile
        /// colour changes.
        /// </summary>
        private readonly List<TabLayout> _childTabLayouts = new List<TabLayout>();
        /// <summary>
        /// CashDrawer is only a placeholder on this view; cash drawer actions appear as drawer
        /// entries set by SetPhoneCashDrawerButtons.
        /// </summary>
        private readonly ButtonPlaceholder _cashDrawer = new ButtonPlaceholder();
        /// <summary>
        /// Every product button view across all pages, nested ones included; it is cleared and
        /// refilled by ShowProductButtons.
        /// </summary>
        private readonly List<Android.Views.View> _buttonsContainers = new List<Android.Views.View>();

        /// <summary>
        /// The last dictionary passed to UpdateButtonsTotal, which is null until the first call;
        /// ShowProductButtons applies it again to newly created buttons.
        /// </summary>
        private Dictionary<int, decimal> _lastTotal;

        private AndroidX.DrawerLayout.Widget.DrawerLayout  _drawerLayout;
        private NavigationView _navigationView;
        private Android.Widget.TextView _navigationDrawerHeaderTitle;
        private Android.Widget.TextView _navigationDrawerHeaderSubtitle;

        private SaleControl _saleTab;
        private TabLayout _tabs;
        private TabsAdapater _tabsAdapter;
        private ExtendedToolbar _toolbar;
        private SearchResultsAdapter _searchAdapter;
        private AndroidX.RecyclerView.Widget.RecyclerView _searchResults;
        /// <summary>
        /// Saved when search expands so that collapsing search restores the tab bar's earlier
        /// state, which may be Gone when there are no categories.
        /// </summary>
        private Android.Views.ViewStates _oldTabsVisibility;
        /// <summary>
        /// These four drawer entries are shown, hidden and given text and actions by
        /// SetPhoneCashDrawerButtons.
        /// </summary>
        private NavigationItemButton _openCashDrawer;
        private NavigationItemButton _closeRegister;
        private NavigationItemButton _viewSalesSummary;
        private NavigationItemButton _cashInOut;

        /// <summary>
        /// Reads and writes the header TextView of the navigation drawer, which SetupViewInterface
        /// looks up in header view 0.
        /// </summary>
        public string UserNameText
        {
            get { return _navigationDrawerHeaderTitle.Text; }
            set { _navigationDrawerHeaderTitle.Text = value; }
        }

        public string BusinessNameText
        {
            get { return _navigationDrawerHeaderSubtitle.Text; }
            set { _navigationDrawerHeaderSubtitle.Text = value; }
        }

        /// <summary>
        /// Each read returns a new placeholder; product and customer search on this view runs
        /// through the toolbar's search action view.
        /// </summary>
        public IButton Search => new ButtonPlaceholder();

        public IButtonContextMenu Recall { get; private set;}

        public IButtonContextMenu Park => _salesBottom.Park;

        public IButtonContextMenu Tables { get; private set; }

        public IButton Calendar { get; private set; }

        public IButtonContextMenu GiftCard { get; private set; }

        public IButton CloseSale => _salesBottom.CloseButton;

        public IButton Discard { get; private set;  }

        public IButton Unsynced { get; private set; }

        public IButtonContextMenu CashDrawer => _cashDrawer;

        /// <summary>
        /// These interface members have no visible control in this layout, so they are backed by
        /// placeholder objects created once.
        /// </summary>
        public IButton PrintError { get; } = new ButtonPlaceholder();

        public ITextBlock Store { get; } = new TextBlockPlaceholder();

        public IButton Sync { get; } = new ButtonPlaceholder();

        public ITextBlock Environment { get; } = new TextBlockPlaceholder();

        public IButtonContextMenu Add { get; } = new ButtonPlaceholder();

        public IButton SignOut { get; private set;}

        public IButton SwitchUser { get; private set; }

        public IButton Dashboard { get; private set; }

        public ITextBlock DiscountTotal => _saleTab.DiscountTotal;

        public IButton Discount => _saleTab.Discount;

        /// <summary>
        /// Setter only; true shows the people icon as the home indicator and false shows the menu
        /// icon.
        /// </summary>
        public bool SaleTitleTableIcon
        {
            set
            {
                SupportActionBar?.SetHomeAsUpIndicator(value ? Resource.Drawable.ic_people : Resource.Drawable.ic_menu);
            }
        }

        /// <summary>
        /// The base class inflates this layout, and SetupViewInterface then finds its views by id.
        /// </summary>
        public override int LayoutId { get { return Resource.Layout.SalesPhoneLayout; } }
        public bool RemainingVisible
        {
            get { return _salesBottom.RemainingVisible; }
            set { _salesBottom.RemainingVisible = value; }
        }

        public string RemainingText
        {
            get { return _salesBottom.RemainingText; }
            set { _salesBottom.RemainingText = value; }
        }

        public IButton NotesAdd => _saleTab.NotesAdd;
        public IButton NotesEdit => _saleTab.NotesEdit;

        public string TotalLabel
        {
            get { return _saleTab.TotalLabel; }
            set { _saleTab.TotalLabel = value; }
        }

        public string TotalText
        {
            get { return _saleTab.TotalText; }
            set { _saleTab.TotalText = value; }
        }

        public string TotalCount
        {
            get { return _saleTab.TotalCount; }
            set { _saleTab.TotalCount = value; }
        }

        public bool TotalTextVisible
        {
            get { return _saleTab.TotalTextVisible; }
            set { _saleTab.TotalTextVisible = value; }
        }

        public string TaxTotalText
        {
            get { return _saleTab.TaxTotalText; }
            set { _saleTab.TaxTotalText = value; }
        }

        public ISplitButton ViewPayments => _saleTab.ViewPayments;

        public SaleItemContextMenuItem[] SaleItemsContextMenu { get; set; }

        #region Pay Button

        public string PayText
        {
            get { return _salesBottom.PayText; }
            set { _salesBottom.PayText = value; }
        }

        public bool PayEnabled
        {
            get { return _salesBottom.PayEnabled; }
            set { _salesBottom.PayEnabled = value; }
        }

        public bool PayAllowClicked
        {
            get { return _salesBottom.PayAllowClicked; }
            set { _salesBottom.PayAllowClicked = value; }
        }

        public Colors PayColor
        {
            get { return _salesBottom.PayColor; }
            set { _salesBottom.PayColor = value; }
        }

        public IEnumerable<ContextMenuItem> PayMenu
        {
            get { return _salesBottom.PayMenu; }
            set { _salesBottom.PayMenu = value; }
        }

        public IButton Guests => _saleTab.Guests;
        public IButton CustomerAdd => _saleTab.CustomerAdd;

        public IButtonContextMenu CustomerEdit => _saleTab.CustomerEdit;
        /// <summary>
        /// Forwards to the sale control's membership text block.
        /// </summary>
        public ITextBlock CustomerEditMembership => _saleTab?.CustomerMembership;
        public ITextBlock SaleTitle { get; private set; }
        public ITextBlock SaleSubTitle { get; private set; }

        public bool Editable
        {
            get => _saleTab.Editable;
            set => _saleTab.Editable = value;
        }

        public ITextBlock ItemsCount => _salesBottom.ItemsCount;
        public IButtonContextMenu Eftpos => _salesBottom.EftposButton;

        public IButtonContextMenu EftposAdmin { get; private set; }

        public IButtonContextMenu Print { get; private set; }

        public IButton CameraBarcodeScanner { get; private set; }

        public IButton CustomerDisplayOffline { get; private set; }

        public IButtonContextMenu PricingLevel { get; private set; }

        public IProgressBar CustomerBusy => _saleTab.CustomerBusy;

        public IButtonSupertext Ecommerce { get; private set; }

        #endregion

        public IButtonContextMenu DiningChoice => _saleTab.DiningChoice;

        public IButton TakeAwayQueue { get; private set; }

        public IButton TerminalConnect { get; private set; }

        public IButton OrderNumber => _saleTab.OrderNumber;

        public SyncStatus SyncStatus { get; set; }

        /// <summary>
        /// Any read throws NotSupportedException, so callers must not read Scales on this view.
        /// </summary>
        public ITextBlock Scales => throw new NotSupportedException();

        /// <summary>
        /// Each of the per-item events is raised by a handler attached to the matching _saleTab
        /// event in SetupViewInterface.
        /// </summary>
        public event Action<SaleItem> QuantityClicked;
        public event Action<SaleItem> PriceClicked;
        public event Action<SaleItem> RemoveItemClicked;
        public event Action<SaleItem> OptionsClicked;
        public event Action<SaleItem> CourseClicked;
        public event Action<SaleItem> DiscountClicked;
        public event Action<SaleItem> NotesClicked;
        /// <summary>
        /// Raised when the bottom bar's pay button is clicked, passing the original sender and
        /// arguments along.
        /// </summary>
        public event EventHandler PayClickedOrF1Pressed;
        public event EventHandler F2Pressed;
        public event EventHandler F3Pressed;
        public event EventHandler F4Pressed;
        public event EventHandler F5ParkPressed;
        public event EventHandler F5RecallPressed;
        public event EventHandler F6Pressed;
        public event EventHandler F7Pressed;
        public event EventHandler F10PressedClose;
        public event EventHandler F10PressedDiscard;
        /// <summary>
        /// Raised with the clicked button's Product by the handlers attached in
        /// CreateButtonsContainer.
        /// </summary>
        public event Action<Product> ProductClicked;
        /// <summary>
        /// Raised by the search adapter after the search action view collapses; the returned Task
        /// is not awaited here.
        /// </summary>
        public event Func<Tuple<Customer, Product>, System.Threading.Tasks.Task> SearchItemClicked;
        public event Action<Tuple<Customer, Product>> SearchInfoClicked;

        public void ItemAddedToSaleStart(SaleItem item)
        {
            // Hands the new item to the sale page so it appears in the sale list.
            _saleTab.ItemAddedToSale(item);
        }

        /// <summary>
        /// Skips the animation on low-memory devices; otherwise plays fadein_zoom on the bottom tab
        /// container, and does nothing if that view is missing.
        /// </summary>
        public void ItemAddedToSaleSuccessfully(SaleItem item)
        {
            if (DeviceInfo.IsLowMemory) return;

            var anim = AnimationUtils.LoadAnimation(this, Resource.Animation.fadein_zoom);
            FindViewById(Resource.Id.tabBottomContainer)?.StartAnimation(anim);
        }

        public void ItemCombined(SaleItem item)
        {
        }

        public void ItemRemoved(SaleItem item)
        {
            _saleTab.ItemRemoved(item);
        }

        public void ItemUpdated(SaleItem item)
        {
            _saleTab.ItemUpdated(item);
        }

        public void SetSale(Sale sale)
        {
            _saleTab.SetSale(sale);
        }

        public void ScrollToSaleItem(int index)
        {
            _saleTab.ScrollToSaleItem(index);
        }

        /// <summary>
        /// Order matters here. The toolbar must become the support action bar before
        /// SupportActionBar is configured, and the drawer views must be found before the drawer
        /// buttons wrap them. _saleTab must exist before it becomes the first adapter page, and the
        /// adapter must be set before SetupWithViewPager so the tabs pick up its page titles.
        /// </summary>
        public override void SetupViewInterface()
        {
            _toolbar = FindViewById<ExtendedToolbar>(Resource.Id.toolbar);
            SetSupportActionBar(_toolbar);
            SupportActionBar?.SetDisplayHomeAsUpEnabled(true);
            SupportActionBar?.SetDisplayShowTitleEnabled(false);
            SupportActionBar?.SetHomeButtonEnabled(true);
            SupportActionBar?.SetHomeAsUpIndicator(Resource.Drawable.ic_menu);

            _drawerLayout = FindViewById<AndroidX.DrawerLayout.Widget.DrawerLayout>(Resource.Id.drawer_layout);
            _navigationView = FindViewById<NavigationView>(Resource.Id.drawerNavigationView);
            // GetHeaderView(0) returns the first drawer header; the null-conditional chain leaves
            // the field null if the drawer or its header is missing.
            _navigationDrawerHeaderTitle = _navigationView?.GetHeaderView(0)?.FindViewById<Android.Widget.TextView>(Resource.Id.navDrawerUserText);
            _navigationDrawerHeaderSubtitle = _navigationView?.GetHeaderView(0)?.FindViewById<Android.Widget.TextView>(Resource.Id.navDrawerBusinessNameText);
            
            SaleTitle = new ToolbarTitleTextBlock(_toolbar);
            SaleSubTitle = new ToolbarSubTitleTextBlock(_toolbar);
            SwitchUser = new NavigationItemButton(_navigationView, _drawerLayout, Resource.Id.navmenu_switchUser);
            SignOut = new NavigationItemButton(_navigationView, _drawerLayout, Resource.Id.navmenu_signout);
            Dashboard = new NavigationItemButton(_navigationView, _drawerLayout, Resource.Id.navmenu_home);
            _openCashDrawer = new NavigationItemButton(_navigationView, _drawerLayout, Resource.Id.menuOpenDrawer);
            _closeRegister = new NavigationItemButton(_navigationView, _drawerLayout, Resource.Id.menuCloseRegister);
            _viewSalesSummary = new NavigationItemButton(_navigationView, _drawerLayout, Resource.Id.menuClockSummary);
            _cashInOut = new NavigationItemButton(_navigationView, _drawerLayout, Resource.Id.navmenu_cash);
            // These drawer entries are built as context-menu buttons, while the earlier ones are
            // plain NavigationItemButton instances.
            EftposAdmin = new NavigationItemButtonContextMenu(_navigationView, _drawerLayout, Resource.Id.titlebar_eftpos_admin);
            TakeAwayQueue = new NavigationItemButtonContextMenu(_navigationView, _drawerLayout, Resource.Id.navmenu_queue);
            TerminalConnect = new NavigationItemButtonContextMenu(_navigationView, _drawerLayout, Resource.Id.uploadEftTerminal);
            PricingLevel = new NavigationItemButtonContextMenu(_navigationView, _drawerLayout, Resource.Id.switchPricing);
            Print = new NavigationItemButtonContextMenu(_navigationView, _drawerLayout, Resource.Id.print);
            Tables = new NavigationItemButtonContextMenu(_navigationView, _drawerLayout, Resource.Id.navmenu_tables);
            Calendar = new NavigationItemButtonContextMenu(_navigationView, _drawerLayout, Resource.Id.menu_calendar);
            GiftCard = new NavigationItemButtonContextMenu(_navigationView, _drawerLayout, Resource.Id.menu_viewGiftCards);


            // Each lambda reads this view's event at the moment it fires, so subscribers added
            // after setup still receive the clicks.
            _saleTab = new SaleControl(this);
            _saleTab.QuantityClicked += new Action<SaleItem>(i => QuantityClicked?.Invoke(i));
            _saleTab.PriceClicked += new Action<SaleItem>(i => PriceClicked?.Invoke(i));
            _saleTab.RemoveItemClicked += new Action<SaleItem>(i => RemoveItemClicked?.Invoke(i));
            _saleTab.OptionsClicked += new Action<SaleItem>(i => OptionsClicked?.Invoke(i));
            _saleTab.CourseClicked += new Action<SaleItem>(i => CourseClicked?.Invoke(i));
            _saleTab.NotesClicked += new Action<SaleItem>(i => NotesClicked?.Invoke(i));
            _saleTab.DiscountClicked += new Action<SaleItem>(i => DiscountClicked?.Invoke(i));

            // The bottom bar may be missing from the layout, and its pay click is wired only when
            // it is found.
            _salesBottom = FindViewById<SaleControlBottom>(Resource.Id.saleControlBottom);
            if (_salesBottom != null)
            {
                _salesBottom.PayClicked += (s, e) => PayClickedOrF1Pressed?.Invoke(s, e);
            }

            // The first adapter holds only the sale page; ShowProductButtons replaces it once
            // product data arrives.
            _tabsAdapter = new TabsAdapater();
            _tabsAdapter.Add(_saleTab, "Sale");

            Recall = new MenuItemButton(_toolbar, this, Resource.Id.action_recall);
            CameraBarcodeScanner = new MenuItemButton(_toolbar, this, Resource.Id.action_barcode_scanner);
            Unsynced = new MenuItemButton(_toolbar, this, Resource.Id.action_unsyncd);
            CustomerDisplayOffline = new MenuItemButton(_toolbar, this, Resource.Id.action_customer_offline);
            Discard = new MenuItemButton(_toolbar, this, Resource.Id.action_x);
            Ecommerce = new MenuItemButton(_toolbar, this, Resource.Id.action_ecommerce);


            // The toolbar menu buttons are passed to the base class helper together, after all of
            // them have been created.
            AddToolbarMenuItemButton(Recall,
                CameraBarcodeScanner,
                Unsynced,
                CustomerDisplayOffline,
                Discard,
                Ecommerce
            );

            // SetupWithViewPager builds one tab per adapter page and keeps the tab selection and
            // the pager position in step.
            _viewPager = this.FindViewById<AndroidX.ViewPager.Widget.ViewPager>(Resource.Id.productsConsoleViewPager);
            if (_viewPager != null)
            {
                _viewPager.Adapter = _tabsAdapter;

                _tabs = FindViewById<TabLayout>(Resource.Id.tabs);
                _tabs?.SetupWithViewPager(_viewPager);
            }

            // Both handlers collapse the search action view first. That triggers
            // OnSearchResultsContracted through the expand listener, which brings the tabs back
            // before the event is raised.
            _searchAdapter = new SearchResultsAdapter();
            _searchAdapter.Click += new Action<Tuple<Customer, Product>>(i =>
            {
                _toolbar.CollapseActionView();
                SearchItemClicked?.Invoke(i);
            });
            _searchAdapter.InfoClick += new Action<Tuple<Customer, Product>>(i =>
            {
                _toolbar.CollapseActionView();
                SearchInfoClicked?.Invoke(i);
            });
            _searchResults = FindViewById<AndroidX.RecyclerView.Widget.RecyclerView>(Resource.Id.searchResults);
            _searchResults?.SetLayoutManager(new AndroidX.RecyclerView.Widget.LinearLayoutManager(this));
            _searchResults?.SetAdapter(_searchAdapter);
        }

        /// <summary>
        /// Every adapter built in this class adds _saleTab first, so tab 0 is always the sale page.
        /// </summary>
        public void ShowSaleTab()
        {
            _tabs.GetTabAt(0)?.Select();
        }

        /// <summary>
        /// When the drawer is open, back closes it. On the sale tab, back opens the drawer. On any
        /// product tab, back returns to the sale tab. Base is never called, so back does not finish
        /// the activity through this override.
        /// </summary>
        public override void OnBackPressed()
        {
            if (_drawerLayout.IsOpen)
            {
                CloseHamburgerMenu();
            }
            else if (_tabs.SelectedTabPosition == 0)
            {
                OpenHamburgerMenu();
            }
            else
            {
                ShowSaleTab();
            }
        }

        /// <summary>
        /// Inflates the toolbar menu and attaches the query handler and hint to the search action
        /// view. The expand listener switches between the search results and the tabs.
        /// </summary>
        public override bool OnCreateOptionsMenu(IMenu menu)
        {
            MenuInflater.Inflate(Resource.Menu.tablet_sales_toolbar, menu);

            var item = menu.FindItem(Resource.Id.action_search);
            var searchView = (SearchView) item?.ActionView;
            if (searchView != null)
            {
                searchView.QueryHint = "Search for a product or customer...";
                searchView.QueryTextChange += SearchView_QueryTextChange;
            }
            
            // The first callback runs when the search view expands, the second when it collapses.
            var h = new UI.Listeners.OnActionExpandListener(
                    OnSearchResultsExpanded,
                    OnSearchResultsContracted
                );
            
            item?.SetOnActionExpandListener(h);
            return base.OnCreateOptionsMenu(menu);
        }

        /// <summary>
        /// Visibility is saved before the tabs are hidden; saving it after would record Gone and
        /// leave the tabs hidden once search closes.
        /// </summary>
        private void OnSearchResultsExpanded()
        {
            _searchResults.Visibility = Android.Views.ViewStates.Visible;
            _oldTabsVisibility = _tabs.Visibility;
            
            HideMenuButtons();
            
            _tabs.Visibility = Android.Views.ViewStates.Gone;
        }

        /// <summary>
        /// Undoes OnSearchResultsExpanded: hides the results, restores the saved tab visibility and
        /// brings back the menu buttons.
        /// </summary>
        private void OnSearchResultsContracted()
        {
            _searchResults.Visibility = Android.Views.ViewStates.Gone;
            _tabs.Visibility = _oldTabsVisibility;
            
            RestoreMenuButtons();
        }

        /// <summary>
        /// Runs a lookup on every text change, scoped to the current store, with product codes
        /// included when the business has the ShowProductCode setting. Results sort by customer
        /// name when Item1 is set, otherwise by product name. For example, customer "Ann" sorts
        /// before product "Bread", which sorts before customer "Cole".
        /// </summary>
        private void SearchView_QueryTextChange(object sender, SearchView.QueryTextChangeEventArgs e)
        {
            var business = IoC.Resolve<IStoreManager>().CurrentStoreId;

            var results = IoC.Resolve<ILookupService>().SearchProductCustomers(e.NewText, business, IoC.Resolve<ISyncService>().BusinessProfile.HasSetting(BusinessSettings.ShowProductCode));

            _searchAdapter.SetItems(results.OrderBy(p => p.Item1 == null ? p.Item2.Name : p.Item1.Name).ToArray());
        }

        /// <summary>
        /// Android.Resource.Id.Home is the toolbar's home indicator, which shows the menu or people
        /// icon and opens the drawer here.
        /// </summary>
        public override bool OnOptionsItemSelected(IMenuItem item)
        {
            if (item.ItemId == Android.Resource.Id.Home)
            {
                OpenHamburgerMenu();
                return true;
            }
            
            return base.OnOptionsItemSelected(item);
        }

        /// <summary>
        /// GravityFlags.Start targets the drawer on the layout's start edge; true animates the
        /// change.
        /// </summary>
        private void OpenHamburgerMenu()
        {
            _drawerLayout.OpenDrawer((int) Android.Views.GravityFlags.Start, true);
        }
		
		private void CloseHamburgerMenu()
        {
            _drawerLayout.CloseDrawer((int) Android.Views.GravityFlags.Start, true);
        }

        /// <summary>
        /// Rebuilds every category page. A group with children becomes a vertical layout holding a
        /// nested scrollable tab strip and pager: its own products come first, then each child that
        /// has products. A group without children but with products becomes a single flat page. A
        /// group with neither is skipped. When the grouping is empty, the tab bar is hidden and the
        /// sale tab is selected. Any exception is logged and shown to the user.
        /// </summary>
        public void ShowProductButtons(IPricingManager pricingManager, Product[] products, ProductCategory[] productCategories, ProductButtonContextMenuItem[] contextMenuItems)
        {
            try
            {
                var groupedProducts = new ProductGrouping().GroupProductsWithSubgroup(products, productCategories, false);
                var categoriesVisible = groupedProducts.Count > 0;

                // The lists are cleared before the rebuild so that refresh and totals never touch
                // buttons from an earlier build; the new adapter starts with the sale page so it
                // stays at index 0.
                _childTabLayouts.Clear();
                _buttonsContainers.Clear(); 
                _productTabs.Clear();
                _tabsAdapter = new TabsAdapater();
                _tabsAdapter.Add(_saleTab, "Sale");

                if (!categoriesVisible)
                {
                    _tabs.Visibility = Android.Views.ViewStates.Gone;
                    ShowSaleTab();
                    return;
                }

                foreach (var category in groupedProducts)
                {
                    if (category.Children != null && category.Children.Count > 0)
                    {
                        var tabLayout = new TabLayout(this) { TabMode = TabLayout.ModeScrollable, OverScrollMode = Android.Views.OverScrollMode.Never };

                        var childAdapter = new TabsAdapater();

                        var vpager = new AndroidX.ViewPager.Widget.ViewPager(this) { Adapter = childAdapter };
                        tabLayout.SetupWithViewPager(vpager);

                        var ll = new Android.Widget.LinearLayout(this) { Orientation = Android.Widget.Orientation.Vertical };
                        ll.AddView(tabLayout);
                        ll.AddView(vpager);

                        // For example, "Drinks" with its own products and children "Hot" (with
                        // products) and "Cold" (without) gives nested pages "Drinks" and "Hot";
                        // "Cold" gets no page.
                        if (category.Products != null && category.Products.Count > 0)
                        {
                            var containerView = CreateButtonsContainer(pricingManager, category.Category, category.Products.ToArray(), contextMenuItems);
                            _buttonsContainers.Add(containerView);

                            childAdapter.Add(containerView, category.Category.Name);
                        }

                        foreach (var child in category.Children)
                        {
                            if (child.Products != null && child.Products.Count > 0)
                            {
                                var containerView = CreateButtonsContainer(pricingManager, child.Category, child.Products.ToArray(), contextMenuItems);
                                _buttonsContainers.Add(containerView);

                                childAdapter.Add(containerView, child.Category.Name);
                            }
                        }
                        // The visibility call receives whether the nested adapter has more than
                        // one page, so a group whose products all land on one page gets no nested
                        // tab strip.
                        tabLayout.SetVisibility(childAdapter.Count > 1);

                        _tabsAdapter.Add(ll, category.Category.Name);
                        _productTabs.Add(ll);
                        _childTabLayouts.Add(tabLayout);

                        // New strips are styled with the current profile colour;
                        // UpdateBusinessProfile restyles them through _childTabLayouts.
                        SetChildTabLayoutStyle(tabLayout);
                    }
                    else if (category.Products != null && category.Products.Count > 0)
                    {
                        var containerView = CreateButtonsContainer(pricingManager, category.Category, category.Products.ToArray(), contextMenuItems);
                        _buttonsContainers.Add(containerView);

                        _tabsAdapter.Add(containerView, category.Category.Name);
                        _productTabs.Add(containerView);
                    }
                }

                // The new adapter is attached and the tabs are set up again so their titles match
                // the rebuilt pages.
                _tabs.TabMode = TabLayout.ModeScrollable;
                _tabs.OverScrollMode = Android.Views.OverScrollMode.Never;
                _tabs.Visibility = Android.Views.ViewStates.Visible;
                _viewPager.Adapter = _tabsAdapter;
                _tabs.SetupWithViewPager(_viewPager);

                // Applies the cached totals to the buttons just created, so counts survive a
                // rebuild.
                UpdateButtonsTotal(_lastTotal);
            }
            catch (Exception ex)
            {
                LogManager.Get<SalesPhoneView>().Exception("Error Loading View", ex);
                new MessageBox().ShowMessage("Error Updating Product Buttons", ex.Message + "\r\n\r\nYou may need to sign out and back in.");
            }
        }

        /// <summary>
        /// The indicator and the text use the profile colour, and the background blends it 80%
        /// toward white. For example, pure red (255,0,0) blends to (255,204,204), because each
        /// channel becomes 0.2 times its own value plus 0.8 times 255.
        /// </summary>
        private void SetChildTabLayoutStyle(TabLayout tabLayout)
        {
            tabLayout.SetSelectedTabIndicatorColor((int)_profileColor);
            tabLayout.SetBackgroundColor(new Color(AndroidX.Core.Graphics.ColorUtils.BlendARGB((int)_profileColor, (int)Color.White, 0.8f)));
            tabLayout.SetTabTextColors((int)_profileColor, (int)_profileColor);
        }

        /// <summary>
        /// Builds one page of product buttons. Each button click raises ProductClicked with that
        /// button's product. The view fills its parent and gets 4dp padding on the left, top and
        /// right, with none at the bottom.
        /// </summary>
        private View CreateButtonsContainer(IPricingManager pricingManager, ProductCategory category, Product[] products, ProductButtonContextMenuItem[] contextMenuItems)
        {
            var pb = ProductButtonsCreator.Create(this, category, products, pricingManager, contextMenuItems);
            pb.ButtonClicked += new Action<ProductButton>(b => ProductClicked?.Invoke(b.Product));

            var view = (View) pb;

            view.LayoutParameters = new Android.Widget.LinearLayout.LayoutParams(Android.Views.ViewGroup.LayoutParams.MatchParent, Android.Views.ViewGroup.LayoutParams.MatchParent);

            view.SetPadding(DpToPx(4), DpToPx(4), DpToPx(4), 0);

            return view;
        }

        /// <summary>
        /// Applies the business profile colour to the app theme, the action bar, the sale page, the
        /// search results and all nested tab strips. The status bar is black on tablets and the
        /// profile colour otherwise.
        /// </summary>
        public void UpdateBusinessProfile(BusinessProfile businessProfile)
        {
            _profileColor = businessProfile.ToAndroidColor();

            UiExtensions.SetThemeColor(_profileColor);

            Window?.SetStatusBarColor(DeviceInfo.Tablet ? Color.Black : _profileColor); // making it black combination on tablet
            SupportActionBar?.SetBackgroundDrawable(new Android.Graphics.Drawables.ColorDrawable(_profileColor));

            // The top tab bar uses the profile colour as its background, with white for the
            // selected tab and white at alpha 125 of 255 for unselected tabs.
            _tabs.SetSelectedTabIndicatorColor((int) Color.White);
            _tabs.SetBackgroundColor(_profileColor);
            _tabs.SetTabTextColors(new Android.Graphics.Color(255, 255, 255, 125), (int) Color.White);

            _saleTab.SetColor(_profileColor);


            _searchResults.SetBackgroundColor(_profileColor);

            foreach(var child in _childTabLayouts)
            {
                SetChildTabLayoutStyle(child);
            }
        }

        /// <summary>
        /// Hides all four cash drawer entries, then shows each one named in the list with its text
        /// and action. An empty list leaves all four hidden, an unmatched enum value is ignored,
        /// and a later duplicate overwrites an earlier entry's text and action.
        /// </summary>
        public void SetPhoneCashDrawerButtons(List<Tuple<CashDrawerButton, string, Action>> buttons)
        {
            _openCashDrawer.Visible = false;
            _closeRegister.Visible = false;
            _viewSalesSummary.Visible = false;
            _cashInOut.Visible = false;

            foreach (var button in buttons)
            {
                NavigationItemButton navButton = null;
                switch (button.Item1)
                {
                    case CashDrawerButton.CloseRegister:
                        navButton = _closeRegister;
                        break;

                    case CashDrawerButton.OpenCashDrawer:
                        navButton = _openCashDrawer;
                        break;

                    case CashDrawerButton.ViewSalesSummary:
                        navButton = _viewSalesSummary;
                        break;

                    case CashDrawerButton.CashInOut:
                        navButton = _cashInOut;
                        break;
                }

                if (navButton != null)
                {
                    navButton.Visible = true;
                    navButton.Text = button.Item2;
                    navButton.Action = button.Item3;
                }
            }
        }

        /// <summary>
        /// Updates the text of every button in every container that implements IProductButtons;
        /// containers of other types are skipped.
        /// </summary>
        public void RefreshProductButtons(IPricingManager pricingManager)
        {
            foreach (var container in _buttonsContainers)
            {
                if (container is IProductButtons productButtons)
                {
                    foreach (var button in productButtons.Buttons)
                    {
                        button.UpdateButtonText();
                    }
                }
            }
        }

        public void RefreshCustomGrid()
        {

        }

        public void ShowCustomGrid(CustomGridData customGrid, ProductButtonContextMenuItem[] contextMenuItems)
        {

        }

        /// <summary>
        /// Caches the dictionary even when it is null, so a null clears the totals that a later
        /// rebuild would apply. Otherwise each product button receives the whole dictionary.
        /// </summary>
        public void UpdateButtonsTotal(Dictionary<int, decimal> totals)
        {
            _lastTotal = totals;

            if (totals == null) return;

            foreach (var container in _buttonsContainers)
            {
                if (container is IProductButtons productButtons)
                {
                    foreach (var button in productButtons.Buttons)
                    {
                        button.UpdateButtonTotal(totals);
                    }
                }
            }
        }
    }
}
