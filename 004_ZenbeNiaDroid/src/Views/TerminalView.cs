/*
 * Hosts the payment terminal screen as an activity. It has a toolbar with scan and print actions,
 * a navigation drawer with sign-out, refund and EFTPOS admin entries, and a ViewPager whose first
 * tab is the pin pad. SetupViewInterface builds the pin pad, the drawer items and the toolbar
 * wrappers, and OnCreateOptionsMenu later gives those wrappers their menu items. ShowProducts
 * rebuilds the pager with one tab of product buttons per category after the pin pad, and digit and
 * product clicks are re-raised as this view's own events.
 */
using System;
using System.Collections.Generic;
using ZenbeNia.Droid.UI;
using ZenbeNia.Droid.UI.Adapters;
using ZenbeNia.Droid.UI.ProductSelector;
using ZenbeNia.Droid.Views.Framework;
using ZenbeNia.Public.AppLogic.View;
using Android.App;
using Android.Content;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Android.OS;
using AndroidX.AppCompat.Widget;
using AndroidX.Core.Content;
using AndroidX.Core.View;
using AndroidX.DrawerLayout.Widget;
using AndroidX.ViewPager.Widget;
using Google.Android.Material.Navigation;
using Google.Android.Material.Tabs;
using Android.Content.Res;
using Android.Text;
using Android.Views.InputMethods;
using Android.Graphics;
using ZenbeNia.Public.AppLogic.Controls;
using ZenbeNia.Public.AppLogic.Hardware;
using ZenbeNia.Public.AppLogic.Products;
using ZenbeNia.Public.Model;
using FragmentManager = AndroidX.Fragment.App.FragmentManager;

namespace ZenbeNia.Droid.Views
{
   /// <summary>
   /// SingleTask reuses a running instance instead of stacking a new one, and AdjustNothing keeps
   /// the layout from resizing or panning when the soft keyboard opens.
   /// </summary>
   [ClearHistory]
   [Activity(Theme = "@style/ZenbeNiaTheme", LaunchMode = Android.Content.PM.LaunchMode.SingleTask, WindowSoftInputMode = SoftInput.AdjustNothing)]
   public class TerminalView : ViewBaseWithScanning<ITerminalView>, ITerminalView
   {
      private MenuItemButton _cameraScan;
      private MenuItemButton _print;

      private PinPadControl _pinPadTab;
      private TabsAdapater _tabsAdapater;
      private ViewPager _viewPager;
      private TabLayout _tabs;
      private ExtendedToolbar _toolbar;
      private DrawerLayout _drawerLayout;
      private NavigationView _navigationView;
      private readonly List<View> _productTabs = new List<View>();

      public override int LayoutId => Resource.Layout.Terminal;

      public ITextBox Amount => _pinPadTab.Amount;
      public IButton Back => _pinPadTab.Back;
      public IButton Clear => _pinPadTab.Clear;
      public IButton Pay => _pinPadTab.Pay;
      public IButton PayPlusCash => _pinPadTab.PayPlusCash;
      public IButton SignOut { get; private set; }
      public IButton Refund { get; private set; }
      public IButton CameraScan => _cameraScan;
      public IButtonContextMenu Print => _print;

      public event Action<string> DigitClicked;
      public event Action<Product> ProductClicked;


      public override void SetupViewInterface()
      {
         _toolbar = FindViewById<ExtendedToolbar>(Resource.Id.terminalToolbar);
         _drawerLayout = FindViewById<DrawerLayout>(Resource.Id.terminalDrawerLayout);

         // SupportActionBar is available only after SetSupportActionBar, so the toolbar must be
         // set before the calls that follow; the home button then shows the menu icon and opens
         // the drawer in OnOptionsItemSelected.
         SetSupportActionBar(_toolbar);
         SupportActionBar.SetDisplayHomeAsUpEnabled(true);
         SupportActionBar.SetDisplayShowTitleEnabled(false);
         SupportActionBar.SetHomeButtonEnabled(true);
         SupportActionBar.SetHomeAsUpIndicator(Resource.Drawable.menu);

         _navigationView = FindViewById<NavigationView>(Resource.Id.NavigationView);
         var signout = _navigationView.Menu.Add("Sign Out");
         signout.SetIcon(ContextCompat.GetDrawable(this, Resource.Drawable.menu_signout));
         // The wrapper ties the menu item to the drawer and is kept as the SignOut button that app
         // logic listens to.
         SignOut = new NavigationItemButton(_navigationView, _drawerLayout, signout);
         
         var refund = _navigationView.Menu.Add("Refund");
         refund.SetIcon(ContextCompat.GetDrawable(this, Resource.Drawable.menu_refund));
         Refund = new NavigationItemButton(_navigationView, _drawerLayout, refund);

         // These wrappers exist before any menu item does; OnCreateOptionsMenu supplies the items,
         // so it depends on this method having run first.
         _cameraScan = new MenuItemButton(_toolbar, this);
         _print = new MenuItemButton(_toolbar, this);


         _pinPadTab = new PinPadControl(this);
         // Each pin pad digit is re-raised through this view's own event, so listeners attach to
         // the view rather than to the control.
         _pinPadTab.DigitClicked += s => DigitClicked?.Invoke(s);

         _tabsAdapater = new TabsAdapater();
         _tabsAdapater.Add(_pinPadTab, "PinPad");

         _tabs = FindViewById<TabLayout>(Resource.Id.tabLayout);
         _viewPager = FindViewById<ViewPager>(Resource.Id.viewpager);
         _viewPager.Adapter = _tabsAdapater;

         _toolbar.SetBackgroundColor(Color.Black);

         _tabs.SetupWithViewPager(_viewPager);
         _tabs.SetSelectedTabIndicatorColor(Color.White);
         _tabs.SetBackgroundColor(Color.Black);
         // Unselected tab titles are white at alpha 125 of 255, and the selected title is fully
         // white.
         _tabs.SetTabTextColors(new Color(255, 255, 255, 125), Color.White);
      }



      public override bool OnCreateOptionsMenu(IMenu menu)
      {
         // Item ids 1 and 2 keep scan and print apart, and both always show as toolbar icons
         // rather than overflow entries.
         var cameraScanMenu = menu.Add(0, 1, 0, "");
         cameraScanMenu.SetIcon(ContextCompat.GetDrawable(this, Resource.Drawable.barcode));
         cameraScanMenu.SetShowAsAction(ShowAsAction.Always);
         _cameraScan.SetItem(cameraScanMenu);

         var printMenu = menu.Add(0, 2, 0, "");
         printMenu.SetIcon(ContextCompat.GetDrawable(this, Resource.Drawable.print));
         printMenu.SetShowAsAction(ShowAsAction.Always);
         _print.SetItem(printMenu);

         
         return base.OnCreateOptionsMenu(menu);
      }



      public override bool OnOptionsItemSelected(IMenuItem item)
      {
         // Scan and print are tried first, then the home item opens the drawer, and anything else
         // falls through to the base handling.
         if (_cameraScan.HandleClick(item))
         {
            return true;
         }

         if (_print.HandleClick(item))
         {
            return true;
         }

         if (item.ItemId == Android.Resource.Id.Home)
         {
            _drawerLayout.OpenDrawer(GravityCompat.Start);
            return true;
         }


         return base.OnOptionsItemSelected(item);
      }



      public override void OnBackPressed()
      {
         // Back works in order: close an open drawer, otherwise open the drawer when the pin pad
         // tab is showing, otherwise return to the pin pad tab; the base handler is never called.
         if (_drawerLayout.IsOpen)
         {
            _drawerLayout.CloseDrawer(GravityCompat.Start);
            return;
         }

         if (_tabs.SelectedTabPosition == 0)
         {
            _drawerLayout.OpenDrawer(GravityCompat.Start);
            return;
         }

         _tabs.GetTabAt(0).Select();
      }

      public void ShowProducts(IEnumerable<Tuple<ProductCategory, Product[]>> groupedProducts, IPricingManager pricingManager, ProductButtonContextMenuItem[] contextMenuItems)
      {
         // The adapter is replaced rather than updated, so the pin pad is added again first and
         // stays at tab 0, which OnBackPressed relies on.
         _productTabs.Clear();
         _tabsAdapater = new TabsAdapater();
         _tabsAdapater.Add(_pinPadTab, "PinPad");

         foreach (var productCategory in groupedProducts)
         {
            var category = productCategory.Item1;
            var categoryProducts = productCategory.Item2;
            var container = CreateButtonsContainer(pricingManager, category, categoryProducts, contextMenuItems);
            

            // The category name becomes the tab title; for example, two categories give the tabs
            // PinPad, first name, second name.
            _tabsAdapater.Add(container, category.Name);
            _productTabs.Add(container);
         }

         _viewPager.Adapter = _tabsAdapater;
         // The tabs are rebound after the pager gets the new adapter so that their titles match
         // it, then shown again in case HideProducts hid them.
         _tabs.SetupWithViewPager(_viewPager);
         _tabs.SetVisibility(true);
      }


      private View CreateButtonsContainer(IPricingManager pricingManager, ProductCategory category, Product[] products, ProductButtonContextMenuItem[] contextMenuItems)
      {
         var buttons = ProductButtonsCreator.Create(this, category, products, pricingManager, contextMenuItems);
         buttons.ButtonClicked += button => ProductClicked?.Invoke(button.Product);
         var container = (View)buttons;
         // -1 is MatchParent, so the buttons fill the page in both directions, with 4 dp of
         // padding on each side.
         container.LayoutParameters = new LinearLayout.LayoutParams(-1, -1);
         container.SetPadding(DpToPx(4), DpToPx(4), DpToPx(4), DpToPx(4));

         return container;
      }

      /// <summary>
      /// Only the tab strip is hidden; the pager and its pages stay as they were.
      /// </summary>
      public void HideProducts()
      {
         _tabs.SetVisibility(false);
      }

      public void ShowAdminFunctions(IEnumerable<IEftposAdminFunction> adminFunctions)
      {
         // Each call adds a further EFTPOS submenu, and no earlier one is removed.
         var adminFunctionsMenuItem = _navigationView.Menu.AddSubMenu("EFTPOS");
         foreach (var adminFunction in adminFunctions)
         {
            var item = adminFunctionsMenuItem.Add(adminFunction.Label);
            // A synchronous Action takes priority; otherwise AsyncAction is wrapped in a lambda
            // that starts it without awaiting, and with neither the item gets a null action.
            var action = adminFunction.Action ?? (adminFunction.AsyncAction != null ? (Action)(() => adminFunction.AsyncAction()) : null);
            new NavigationItemButton(_navigationView, _drawerLayout, item, action);
         }
      }
   }
}
