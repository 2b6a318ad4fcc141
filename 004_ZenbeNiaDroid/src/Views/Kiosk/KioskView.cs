/*
 * Shows a kiosk product-selection screen. ShowProductButtons sorts products into category tabs,
 * and each page holds product buttons whose clicks are raised as ProductClicked. A category with
 * subcategories gets its own nested tab strip and pager. SetupViewInterface must run first,
 * because it finds the app bar, pager and main tab strip that ShowProductButtons fills and styles.
 * All tab colours come from one shared profile colour. Back presses are counted, and five within
 * ten seconds raise CloseClicked.
 */
using Android.App;
using Android.Content;
using Android.Graphics;
using Android.OS;
using Android.Views;
using Android.Widget;
using AndroidX.Core.Graphics;
using AndroidX.ViewPager.Widget;
using Google.Android.Material.AppBar;
using Google.Android.Material.Tabs;
using ZenbeNia.Public.AppLogic;
using ZenbeNia.Public.AppLogic.Controls;
using ZenbeNia.Public.AppLogic.Controls.Placeholder;
using ZenbeNia.Public.AppLogic.Products;
using ZenbeNia.Public.AppLogic.View;
using ZenbeNia.Public.AppLogic.View.Kiosk;
using ZenbeNia.Public.Model;
using ZenbeNia.Droid.UI;
using ZenbeNia.Droid.UI.Adapters;
using ZenbeNia.Droid.UI.ProductSelector;
using ZenbeNia.Droid.Views.Framework;
using Stopwatch = System.Diagnostics.Stopwatch;
using System;
using System.Collections.Generic;
using System.Linq;
using Orientation = Android.Widget.Orientation;
using Color = Android.Graphics.Color;
using System.IO;
using File = Java.IO.File;


namespace ZenbeNia.Droid.Views.Kiosk
{
    [Activity(Theme = "@style/ZenbeNiaTheme")]
    internal class KioskView : ViewBase<IKioskView>, IKioskView
    {
        /// <summary>
        /// The item count, total, pay and cart members of IKioskView are served by placeholder
        /// objects that no widget in this class is bound to.
        /// </summary>
        public ZenbeNia.Public.AppLogic.Controls.ITextBlock ItemCount { get; } = new TextBlockPlaceholder();

        public ZenbeNia.Public.AppLogic.Controls.ITextBlock Total { get; } = new TextBlockPlaceholder();

        public ZenbeNia.Public.AppLogic.Controls.IButton Pay { get; } = new ButtonPlaceholder();

        public ZenbeNia.Public.AppLogic.Controls.IButton Cart { get; } = new ButtonPlaceholder();

        private AppBarLayout _salesAppBar;
        private ViewPager _viewPager;
        private readonly List<View> _productTabs = new();
        private readonly List<TabLayout> _childTabLayouts = new();
        private readonly List<View> _buttonsContainers = new();
        private TabsAdapater _tabsAdapater;
        private TabLayout _tabs;
        /// <summary>
        /// Shared accent colour, as an ARGB int, for the main tab background and for the child
        /// tabs' indicator, text and tinted background.
        /// </summary>
        private readonly int _profileColor = unchecked((int)0xFF0066CC);
        /// <summary>
        /// Counts back presses in the current sequence; together with the start time below it is
        /// reset by OnBackPressed.
        /// </summary>
        private int _backButtonClickCount = 0;
        private DateTime _backButtonClickStartTime;

        public int ProductButtonMinWidth { get; set; } = 0;

        public override int LayoutId =>
            ZenbeNia.Droid.Resource.Layout.KioskView;

        public event Action<Product> ProductClicked;
        public event EventHandler CloseClicked;
        public event EventHandler IdleScreenClicked;

        public void HideIdleScreen()
        {
            
        }

        /// <summary>
        /// ShowProductButtons uses _tabs and _viewPager outside any null check, so these lookups
        /// must have run before it is called.
        /// </summary>
        public override void SetupViewInterface()
        {
            _salesAppBar = FindViewById<AppBarLayout>(ZenbeNia.Droid.Resource.Id.salesAppBar);
            _viewPager = FindViewById<ViewPager>(ZenbeNia.Droid.Resource.Id.viewPager);
            _tabs = FindViewById<TabLayout>(ZenbeNia.Droid.Resource.Id.tabLayout);
            _tabs.SetupWithViewPager(_viewPager);

        }

        public void ShowIdleScreen(string idleImageUrl, int idleBackground)
        {

            
        }

        public void ShowProductButtons(
            IPricingManager pricingManager, 
            Product[] products, 
            ProductCategory[] productCategories)
        {
            try
            {
                var grouping = new ProductGrouping();
                // Each returned group carries a Category, its own Products and optional Children
                // of the same shape, as read below.
                var groups = grouping.GroupProductsWithSubgroup(products, productCategories, false);
                var count = groups.Count;
                // The lists and the main adapter are rebuilt on every call, so a second call
                // replaces all tabs rather than adding to them.
                _childTabLayouts.Clear();
                _buttonsContainers.Clear();
                _productTabs.Clear();
                _tabsAdapater = new TabsAdapater();

                foreach (var group in groups)
                {
                    // A group with subcategories becomes one top-level tab with its own scrollable
                    // tab strip above a pager. Its pages are the group's own products first, then
                    // each child that has products, in order; children without products get no
                    // page.
                    if (group.Children != null && group.Children.Count > 0)
                    {
                        TabLayout childTabLayout = new TabLayout(this);
                        childTabLayout.TabMode = TabLayout.ModeScrollable;
                        childTabLayout.OverScrollMode = OverScrollMode.Never;

                        TabsAdapater childTabsAdapater = new TabsAdapater();
                        ViewPager childViewPager = new ViewPager(this);
                        childViewPager.Adapter = childTabsAdapater;

                        childTabLayout.SetupWithViewPager(childViewPager);

                        LinearLayout groupTab = 
                            new LinearLayout(this) { Orientation = Orientation.Vertical };
                        groupTab.AddView(childTabLayout);
                        groupTab.AddView(childViewPager);

                        if (group.Products != null && group.Products.Count > 0)
                        {
                            var view = CreateButtonsContainer(pricingManager, group.Category, group.Products.ToArray());
                            _buttonsContainers.Add(view);
                            childTabsAdapater.Add(view, group.Category.Name);
                        }

                        foreach (var child in group.Children)
                        {
                            if (child.Products != null && child.Products.Count > 0)
                            {
                                var view =
                                    CreateButtonsContainer(pricingManager, child.Category, child.Products.ToArray());
                                _buttonsContainers.Add(view);
                                childTabsAdapater.Add(view, child.Category.Name);
                            }
                        }

                        // The inner strip shows only when there is more than one page. E.g. own
                        // products plus two stocked children gives 3 pages and a visible strip; no
                        // own products and one stocked child gives 1 page and a hidden strip. The
                        // group tab is added even with 0 pages.
                        childTabLayout.SetVisibility(childTabsAdapater.Count > 1);
                        _tabsAdapater.Add(groupTab, group.Category.Name);
                        _productTabs.Add(groupTab);
                        _childTabLayouts.Add(childTabLayout);

                        SetChildTabLayoutStyle(childTabLayout);
                    }
                    else if (group.Products != null && group.Products.Count > 0)
                    {
                        // A group without children becomes a single button page placed directly in
                        // the main pager; a group with neither children nor products gets no tab
                        // at all.
                        var container = CreateButtonsContainer(pricingManager, group.Category, group.Products.ToArray());
                        _buttonsContainers.Add(container);
                        _tabsAdapater.Add(container, group.Category.Name);
                        _productTabs.Add(container);
                    }

                }

                _tabs.TabMode = TabLayout.ModeScrollable;
                _tabs.OverScrollMode = OverScrollMode.Never;
                _tabs.Visibility = ViewStates.Visible;
                // The new adapter is assigned before linking again so the main tab strip is built
                // from the new pages.
                _viewPager.Adapter = _tabsAdapater;
                _tabs.SetupWithViewPager(_viewPager);
            }
            catch (Exception ex)
            {
                // Any failure while building is logged and swallowed; tabs built so far stay in
                // the lists, and the styling below still runs.
                Public.AppLogic.Logging.LogManager.Get<KioskView>().Exception("Error Loading View", ex);
            }

            // Main strip: white indicator, profile-colour background, white selected text, and
            // white at alpha 125 of 255 for the other tabs.
            _tabs.SetSelectedTabIndicatorColor(Color.White);
            _tabs.SetBackgroundColor(_profileColor.ToAndroidColor());
            _tabs.SetTabTextColors(
                new Color(255, 255, 255, 125),
                Color.White);

            // Child strips are styled again here, on top of the call made as each one was built.
            foreach (var childTabLayout in _childTabLayouts)
            {
                SetChildTabLayoutStyle(childTabLayout);
            }
        }

        /// <summary>
        /// Text uses the same colour whether selected or not, so only the indicator marks the
        /// current child tab.
        /// </summary>
        private void SetChildTabLayoutStyle(TabLayout tabLayout)
        {
            tabLayout.SetSelectedTabIndicatorColor(_profileColor);
            // Blends 80% of the way toward white, giving a pale tint of the profile colour behind
            // the child tabs.
            tabLayout.SetBackgroundColor(new Color(ColorUtils.BlendARGB(_profileColor, Color.White, (float)0.8)));
            tabLayout.SetTabTextColors(_profileColor, _profileColor);
        }

        private View CreateButtonsContainer(
            IPricingManager pricingManager,
            ProductCategory category,
            Product[] products)
        {
            var container = ProductButtonsCreator.Create(this, category, products, pricingManager, null);
            // Forwards each button click as ProductClicked with the clicked button's product.
            container.ButtonClicked += (productButton) => 
                ProductClicked?.Invoke(productButton.Product);

            // The creator's result is cast to View, so it must be an Android view or this cast
            // throws InvalidCastException.
            var containerView = (View)container;
            containerView.LayoutParameters = new LinearLayout.LayoutParams(
                ViewGroup.LayoutParams.MatchParent, 
                ViewGroup.LayoutParams.MatchParent);

            // 4 dp of padding on the left, top and right, and none at the bottom.
            containerView.SetPadding(DpToPx(4), DpToPx(4), DpToPx(4), 0);
            
            return containerView;
        }
        
        public void UpdateButtonsTotal(Dictionary<int, decimal> totals)
        {
        }

        /// <summary>
        /// Base is never called, so back never closes the activity by itself; only a fifth press
        /// within 10 seconds of the first raises CloseClicked.
        /// </summary>
        public override void OnBackPressed()
        {
            if (_backButtonClickCount == 0)
            {
                _backButtonClickStartTime = DateTime.Now;
            }

            _backButtonClickCount++;
            // Trace: presses at 0, 2, 4, 6 and 8 s reach count 5 within 10 s, so CloseClicked
            // fires and the method returns with the count left at 5; a sixth press then goes past
            // 5 and resets.
            if (_backButtonClickCount == 5 && DateTime.Now - _backButtonClickStartTime <= TimeSpan.FromSeconds(10))
            {
                CloseClicked?.Invoke(this, EventArgs.Empty);
                return;
            }

            // A press more than 10 s after the first resets instead of counting; the next press
            // then starts a new sequence with a fresh start time.
            if (_backButtonClickCount > 5 || DateTime.Now - _backButtonClickStartTime > TimeSpan.FromSeconds(10))
            {
                _backButtonClickCount = 0;
                _backButtonClickStartTime = DateTime.MinValue;
            }
        }


    }
}
