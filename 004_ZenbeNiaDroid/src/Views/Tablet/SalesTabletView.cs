/*
 * Drives the tablet sales screen: it implements the sales view interface by forwarding most
 * properties and events to a sale list control, a bottom pay bar and a product grid found in the
 * layout, and it wraps drawer entries and toolbar menu items as button objects. SetupViewInterface
 * must run before any forwarding member is used, because it assigns every control field and wires
 * each control event to this class's matching event. A search action in the toolbar queries
 * products and customers as the user types and shows the results over the screen. Product button
 * totals are cached so they can be reapplied whenever the product buttons are shown again.
 */
using System;                                              
using System.Collections.Generic;                                         
using System.Linq;
using Android.App;
using Android.Content.PM;
using Android.Graphics;
using Android.OS;
using Android.Views;
using Android.Widget;
using AndroidX.AppCompat.Widget;
using AndroidX.DrawerLayout.Widget;
using AndroidX.RecyclerView.Widget;
using Google.Android.Material.AppBar;
using Google.Android.Material.Navigation;
using ZenbeNia.Droid.Platform;
using ZenbeNia.Droid.UI;
using ZenbeNia.Droid.UI.Adapters;
using ZenbeNia.Droid.UI.ProductSelector;
using ZenbeNia.Droid.UI.Wrapper;
using ZenbeNia.Droid.Views.Framework;
using ZenbeNia.Public.AppLogic;
using ZenbeNia.Public.AppLogic.Controls;
using ZenbeNia.Public.AppLogic.Controls.Placeholder;
using ZenbeNia.Public.AppLogic.Products;
using ZenbeNia.Public.AppLogic.Stores;
using ZenbeNia.Public.AppLogic.Sync;
using ZenbeNia.Public.AppLogic.View;
using ZenbeNia.Public.AppLogic.View.Sales;
using ISalesView = ZenbeNia.Public.AppLogic.View.Sales.ISalesView;
using ZenbeNia.Public.Model;
using ZenbeNia.Public.Model.Service;
using ZenbeNia.Public.Model.ProductGrid;
using SearchView = AndroidX.AppCompat.Widget.SearchView;
using Toolbar = AndroidX.AppCompat.Widget.Toolbar;

namespace ZenbeNia.Droid.Views.Tablet
{
	[ZenbeNia.Droid.Views.Framework.ClearHistory]
	[global::Android.App.Activity(Theme = "@style/ZenbeNiaTheme", LaunchMode = global::Android.Content.PM.LaunchMode.SingleTask,
		WindowSoftInputMode = SoftInput.AdjustNothing)]
	public class SalesTabletView
		: ViewBaseWithScanning<ISalesView>, ISalesView
	{
		/// <summary>
		/// The drawer header's subtitle line holds the user name, and its title line (below) holds
		/// the business name.
		/// </summary>
		public string UserNameText
		{
			get => _navigationDrawerHeaderSubtitle.Text;
			set => _navigationDrawerHeaderSubtitle.Text = value;
		}

		public string BusinessNameText
		{
			get => _navigationDrawerHeaderTitle.Text;
			set => _navigationDrawerHeaderTitle.Text = value;
		}

		// SaleControl

		#region SaleControl
		public string TotalLabel
		{
			get => _saleControl.TotalLabel;
			set => _saleControl.TotalLabel = value;
		}

		public string TotalText
		{
			get => _saleControl.TotalText;
			set => _saleControl.TotalText = value;
		}

		public string TotalCount
		{
			get => _saleControl.TotalCount;
			set => _saleControl.TotalCount = value;
		}

		public bool TotalTextVisible
		{
			get => _saleControl.TotalTextVisible;
			set => _saleControl.TotalTextVisible = value;
		}

		public string TaxTotalText
		{
			get => _saleControl.TaxTotalText;
			set => _saleControl.TaxTotalText = value;
		}

		public ISplitButton ViewPayments => _saleControl.ViewPayments;

		public event Action<SaleItem> QuantityClicked;
		public event Action<SaleItem> PriceClicked;
		public event Action<SaleItem> RemoveItemClicked;
		public event Action<SaleItem> OptionsClicked;
		public event Action<SaleItem> CourseClicked;
		public event Action<SaleItem> NotesClicked;
		public event Action<SaleItem> DiscountClicked;
		#endregion

		// SaleControlBottom

		#region SaleControlBottom
		public string PayText
		{
			get => _salesBottom.PayText;
			set => _salesBottom.PayText = value;
		}

		public bool PayEnabled
		{
			get => _salesBottom.PayEnabled;
			set => _salesBottom.PayEnabled = value;
		}

		public bool PayAllowClicked
		{
			get => _salesBottom.PayAllowClicked;
			set => _salesBottom.PayAllowClicked = value;
		}

		public Colors PayColor
		{
			get => _salesBottom.PayColor;
			set => _salesBottom.PayColor = value;
		}

		public IEnumerable<ContextMenuItem> PayMenu
		{
			get => _salesBottom.PayMenu;
			set => _salesBottom.PayMenu = value;
		}

		public bool RemainingVisible
		{
			get => _salesBottom.RemainingVisible;
			set => _salesBottom.RemainingVisible = value;
		}

		public string RemainingText
		{
			get => _salesBottom.RemainingText;
			set => _salesBottom.RemainingText = value;
		}
		#endregion

		public IButton NotesAdd => _saleControl.NotesAdd;
		public IButton NotesEdit => _saleControl.NotesEdit;
		public IButton CustomerAdd => _saleControl.CustomerAdd;
		public IButtonContextMenu CustomerEdit => _saleControl.CustomerEdit;
		public IProgressBar CustomerBusy => _saleControl.CustomerBusy;
		public IButtonContextMenu DiningChoice => _saleControl.DiningChoice;
		public ITextBlock SaleTitle { get; private set; }
		public ITextBlock SaleSubTitle { get; private set; }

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

		public bool Editable
		{
			get => _saleControl.Editable;
			set => _saleControl.Editable = value;
		}

		/// <summary>
		/// Each read creates a new placeholder button that is not wired to any view.
		/// </summary>
		public IButton Search => new ButtonPlaceholder();
		public IButtonContextMenu Recall { get; private set; }
		public IButtonContextMenu Park => _salesBottom.Park;
		public IButton CloseSale => _salesBottom.CloseButton;
		public IButton Discard { get; private set; }
		public IButton Guests => _saleControl.Guests;
		public IButton Unsynced { get; private set; }
		public IButtonContextMenu CashDrawer { get; set; }
		public IButton SignOut { get; private set; }
		public IButton SwitchUser { get; private set; }
		public IButton Dashboard { get; private set; }
		public ITextBlock DiscountTotal => _saleControl.DiscountTotal;
		public IButton Discount => _saleControl.Discount;
		public IButtonSupertext Ecommerce { get; private set; }
		public override int LayoutId => Resource.Layout.ViewSaleTablet;
		private SaleControl _saleControl;
		private SaleControlBottom _salesBottom;
		private ProductSelectorGrid _productSelector;
		public event Action<Product> ProductClicked;
		public IButtonContextMenu Tables { get; private set; }

		/// <summary>
		/// Only the drawer toggle icon changes: the tables icon when true, the menu icon when
		/// false. A Home tap still opens the drawer either way, as OnOptionsItemSelected shows.
		/// </summary>
		public bool SaleTitleTableIcon
		{
			set => SupportActionBar.SetHomeAsUpIndicator(
					value ? Resource.Drawable.ic_tab_tables : Resource.Drawable.ic_menu);
		}

		public ITextBlock ItemsCount => _salesBottom.ItemsCount;
		public IButtonContextMenu Eftpos => _salesBottom.EftposButton;
		public IButtonContextMenu EftposAdmin { get; private set; }
		public IButton CameraBarcodeScanner { get; private set; }
		public IButton Calendar { get; private set; }
		public IButtonContextMenu Print { get; private set; }
		public IButton CustomerDisplayOffline { get; private set; }
		public IButtonContextMenu PricingLevel { get; private set; }
		public IButtonContextMenu GiftCard { get; private set; }
		public IButton TakeAwayQueue { get; private set; }
		public IButton TerminalConnect { get; private set; }

		public event Func<Tuple<Customer, Product>, System.Threading.Tasks.Task> SearchItemClicked;
		public event Action<Tuple<Customer, Product>> SearchInfoClicked;

		public SaleItemContextMenuItem[] SaleItemsContextMenu { get; set; }

		private ExtendedToolbar _toolbar;
		private DrawerLayout _drawerLayout;
		private NavigationView _navigationView;
		private TextView _navigationDrawerHeaderTitle;
		private TextView _navigationDrawerHeaderSubtitle;
		private SearchResultsAdapter _searchAdapter;
		private RecyclerView _searchResults;
		private AppBarLayout _salesAppBar;

		/// <summary>
		/// Forwarded straight to the sale control; ItemCombined below does nothing on this view.
		/// </summary>
		public void ItemAddedToSaleStart(SaleItem item)
		{
			_saleControl.ItemAddedToSale(item);
		}

		public void ItemCombined(SaleItem item)
		{
		}

		public void ItemRemoved(SaleItem item)
		{
			_saleControl.ItemRemoved(item);
		}

		public void ItemUpdated(SaleItem item)
		{
			_saleControl.ItemUpdated(item);
		}

		public void ScrollToSaleItem(int index)
		{
			_saleControl.ScrollToSaleItem(index);
		}

		public void SetSale(Sale sale)
		{
			_saleControl.SetSale(sale);
		}

		private View _saleControlBorder;

		/// <summary>
		/// Looks up each child control in the layout and connects it to this view's interface.
		/// Every SaleControl event is re-raised through a null-conditional invoke, so an event with
		/// no subscribers is ignored rather than throwing. The toolbar is made the support action
		/// bar before the action bar's Home settings are changed, because SupportActionBar refers
		/// to that toolbar.
		/// </summary>
		public override void SetupViewInterface()
		{
			_productSelector = FindViewById<ProductSelectorGrid>(Resource.Id.product_selector);
			_productSelector.ProductClicked += _productSelector_ProductClicked;

			_saleControl = FindViewById<SaleControl>(Resource.Id.sale);
			_saleControl.NotesClicked += i => NotesClicked?.Invoke(i);
			_saleControl.DiscountClicked += i => DiscountClicked?.Invoke(i);
			_saleControl.OptionsClicked += i => OptionsClicked?.Invoke(i);
			_saleControl.CourseClicked += i => CourseClicked?.Invoke(i);
			_saleControl.RemoveItemClicked += i => RemoveItemClicked?.Invoke(i);
			_saleControl.PriceClicked += i => PriceClicked?.Invoke(i);
			_saleControl.QuantityClicked += i => QuantityClicked?.Invoke(i);

			_salesBottom = FindViewById<SaleControlBottom>(Resource.Id.sale_bottom);

			_salesBottom.PayClicked += (s, e) => PayClickedOrF1Pressed?.Invoke(s, e);

			_saleControlBorder = FindViewById<View>(Resource.Id.sale_control_border);

			_salesAppBar = FindViewById<AppBarLayout>(Resource.Id.app_bar);
			_toolbar = FindViewById<ExtendedToolbar>(Resource.Id.toolbar);
			SaleTitle = new ToolbarTitleTextBlock(_toolbar);
			SaleSubTitle = new ToolbarSubTitleTextBlock(_toolbar);
			SetSupportActionBar(_toolbar);
			SupportActionBar.SetDisplayHomeAsUpEnabled(true);
			SupportActionBar.SetDisplayShowTitleEnabled(false);
			SupportActionBar.SetHomeButtonEnabled(true);
			SupportActionBar.SetHomeAsUpIndicator(Resource.Drawable.ic_menu);

			_drawerLayout = FindViewById<DrawerLayout>(Resource.Id.drawer_layout);
			_navigationView = FindViewById<NavigationView>(Resource.Id.nav_view);
			// Header view 0 is the drawer's header, which holds the business name and user name
			// text views.
			_navigationDrawerHeaderTitle =
				_navigationView.GetHeaderView(0).FindViewById<TextView>(Resource.Id.nav_header_title);
			_navigationDrawerHeaderSubtitle = _navigationView.GetHeaderView(0).FindViewById<TextView>(Resource.Id.nav_header_subtitle);

			// Drawer entries get both the navigation view and the drawer layout; toolbar entries
			// below get the toolbar and this activity.
			SwitchUser = new NavigationItemButton(_navigationView, _drawerLayout, Resource.Id.action_change_user);
			SignOut = new NavigationItemButton(_navigationView, _drawerLayout, Resource.Id.action_sign_out);
			Dashboard = new NavigationItemButton(_navigationView, _drawerLayout, Resource.Id.action_dashboard);
			Calendar = new NavigationItemButton(_navigationView, _drawerLayout, Resource.Id.action_calendar);
			EftposAdmin = new NavigationItemButtonContextMenu(_navigationView, _drawerLayout, Resource.Id.action_eftpos_admin);
			PricingLevel =
				new NavigationItemButtonContextMenu(_navigationView, _drawerLayout, Resource.Id.action_pricing_level);
			var giftInquiry = new NavigationItemButtonContextMenu(_navigationView, _drawerLayout,
				Resource.Id.action_gift_inquiry);
			GiftCard = giftInquiry;

			Recall = new MenuItemButton(_toolbar, this, Resource.Id.toolbar_menu_recall);
			CameraBarcodeScanner = new MenuItemButton(_toolbar, this, Resource.Id.toolbar_menu_barcode_scanner);
			CustomerDisplayOffline = new MenuItemButton(_toolbar, this, Resource.Id.toolbar_menu_customer_display_offline);
			Unsynced = new MenuItemButton(_toolbar, this, Resource.Id.toolbar_menu_unsynced);
			CashDrawer = new MenuItemButton(_toolbar, this, Resource.Id.toolbar_menu_cash_drawer);
			Tables = new MenuItemButton(_toolbar, this, Resource.Id.toolbar_menu_tables);
			TakeAwayQueue = new MenuItemButton(_toolbar, this, Resource.Id.toolbar_menu_take_away_queue);
			TerminalConnect = new MenuItemButton(_toolbar, this, Resource.Id.toolbar_menu_terminal_connectivity);
			Print = new MenuItemButton(_toolbar, this, Resource.Id.toolbar_menu_print);
			Ecommerce = new MenuItemButton(_toolbar, this, Resource.Id.toolbar_menu_ecommerce);
			Discard = new MenuItemButton(_toolbar, this, Resource.Id.toolbar_menu_discard);
			// Passes these toolbar buttons to the base class, which uses the same list when
			// HideMenuButtons and RestoreMenuButtons run for search.
			AddToolbarMenuItemButton(new object[] {
				Discard, Recall, CameraBarcodeScanner, Unsynced, CustomerDisplayOffline, CashDrawer, Tables, Print, TakeAwayQueue, Ecommerce
			});

			_searchAdapter = new SearchResultsAdapter();
			// Collapsing the search action first calls OnSearchResultsContracted, which hides the
			// result list and brings back the menu buttons before the chosen item is passed on.
			_searchAdapter.Click += (i) => {
				_toolbar.CollapseActionView();

				SearchItemClicked?.Invoke(i);
			};
			_searchAdapter.InfoClick += (i) => {
				_toolbar.CollapseActionView();

				SearchInfoClicked?.Invoke(i);
			};
			_searchResults = FindViewById<RecyclerView>(Resource.Id.product_selector_search_results);
			_searchResults.SetLayoutManager(new LinearLayoutManager(this));
			_searchResults.SetAdapter(_searchAdapter);
		}

		private void _productSelector_ProductClicked(ProductButton pb, Product p)
		{
			ProductClicked?.Invoke(p);
		}

		/// <summary>
		/// The grid is rebuilt from the new products, and then the totals cached in _lastTotal are
		/// reapplied so the newly shown buttons show totals that arrived earlier.
		/// </summary>
		public void ShowProductButtons(IPricingManager pricingManager, Product[] products, ProductCategory[] productCategories,
			ProductButtonContextMenuItem[] contextMenuItems)
		{
			_productSelector.ShowProducts(pricingManager, products, productCategories, contextMenuItems);

			UpdateButtonsTotal(_lastTotal);
		}

		/// <summary>
		/// One theme color, taken from the business profile, is applied to the app bar, the sale
		/// control, its border and the search results. On tablets the status bar is black instead.
		/// </summary>
		public void UpdateBusinessProfile(BusinessProfile businessProfile)
		{
			var color = businessProfile.ToAndroidColor();

			UiExtensions.SetThemeColor(color);

			Window.SetStatusBarColor (DeviceInfo.Tablet ? Color.Black : color);

			_salesAppBar.SetBackgroundColor(color);
			_saleControl.SetColor(color);
			_saleControlBorder.SetBackgroundColor(color);
			_searchResults.SetBackgroundColor(color);
		}

		/// <summary>
		/// Sets up the search action: each text change runs a lookup, and expanding or collapsing
		/// the action shows or hides the result list.
		/// </summary>
		public override bool OnCreateOptionsMenu(IMenu menu)
		{
			MenuInflater.Inflate(Resource.Menu.product_picker, menu);

			var searchItem = menu.FindItem(Resource.Id.product_picker_search);
			var searchView = (SearchView)searchItem.ActionView;
			searchView.QueryHint = "Search for a product or customer...";
			searchView.QueryTextChange += SearchView_QueryTextChange;

			var listener = new UI.Listeners.OnActionExpandListener(
				OnSearchResultsExpanded,
				OnSearchResultsContracted
			);
			searchItem.SetOnActionExpandListener(listener);

			return base.OnCreateOptionsMenu(menu);
		}

		/// <summary>
		/// Runs on each text change. The results are sorted by customer name when a customer is
		/// present and by product name otherwise, so (null, product "Apple") sorts under "Apple"
		/// and (customer "Bob", product) sorts under "Bob". The lookup is limited to the current
		/// store, and the customer price level setting is passed in as a flag.
		/// </summary>
		private void SearchView_QueryTextChange(object sender, SearchView.QueryTextChangeEventArgs e)
		{
			_searchAdapter.SetItems(IoC.Resolve<ILookupService>()
					.SearchProductCustomers(e.NewText, IoC.Resolve<IStoreManager>().CurrentStoreId,
						IoC.Resolve<ISyncService>().BusinessProfile.HasSetting(BusinessSettings.CustomerPriceLevel))
					.OrderBy(p => p.Item1 == null ? p.Item2.Name : p.Item1.Name).ToArray());
		}

		private void OnSearchResultsExpanded()
		{
			_searchResults.Visibility = ViewStates.Visible;
			HideMenuButtons();
		}

		private void OnSearchResultsContracted()
		{
			_searchResults.Visibility = ViewStates.Gone;
			RestoreMenuButtons();
		}

		/// <summary>
		/// The Home button opens the navigation drawer from the start edge and uses up the event.
		/// Other items go to the base class, which handles the toolbar menu buttons.
		/// </summary>
		public override bool OnOptionsItemSelected(IMenuItem item)
		{
			if(item.ItemId == Android.Resource.Id.Home) {
				_drawerLayout.OpenDrawer((int)GravityFlags.Start, true);
				return true;
			}
			return base.OnOptionsItemSelected(item);
		}

		public void SetPhoneCashDrawerButtons(List<Tuple<CashDrawerButton, string, Action>> buttons)
		{
			
		}

		public void ItemAddedToSaleSuccessfully(SaleItem item)
		{
		}

		public void ShowSaleTab()
		{
		}

		/// <summary>
		/// Without a call to the base method, the back key does not close this activity.
		/// </summary>
		public override void OnBackPressed()
		{
		}

		public void RefreshProductButtons(IPricingManager pricingManager)
		{
			_productSelector.RefreshButtons(pricingManager);
		}

		public void ShowCustomGrid(CustomGridData customGrid, ProductButtonContextMenuItem[] contextMenuItems)
		{
		}

		public void RefreshCustomGrid()
		{
		}

		/// <summary>
		/// Holds the last totals passed in (null until the first call), so ShowProductButtons can
		/// reapply them.
		/// </summary>
		private Dictionary<int, decimal> _lastTotal;

		/// <summary>
		/// Always stores the totals, even when the grid is not created yet. They are only pushed to
		/// the grid when both the grid and the totals are non-null.
		/// </summary>
		public void UpdateButtonsTotal(Dictionary<int, decimal> totals)
		{
			_lastTotal = totals;

			if(_productSelector != null && totals != null) {
				_productSelector.UpdateButtonsTotal(totals);
			}
		}

		public IButton Sync { get; } = new ButtonPlaceholder();
		public ITextBlock Store { get; } = new UI.TextBlockPlaceholder();
		public ITextBlock Environment { get; } = new UI.TextBlockPlaceholder();

		public IButtonContextMenu Add { get; } = new ButtonPlaceholder();
		public IButton PrintError { get; } = new ButtonPlaceholder();

		public SyncStatus SyncStatus { get; set; }

		public ITextBlock Scales => throw new NotSupportedException();

		public IButton OrderNumber => _saleControl.OrderNumber;
		/// <summary>
		/// Because of the null-conditional access, this returns null instead of throwing when read
		/// before SetupViewInterface has run.
		/// </summary>
		public ITextBlock CustomerEditMembership => _saleControl?.CustomerMembership;
	}
}
