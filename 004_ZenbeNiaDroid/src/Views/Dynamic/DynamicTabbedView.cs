/*
 * Runs a full-screen dialog whose pages are tabs in a ViewPager with a TabLayout header.
 * SetupViewInterface wires the pager, TabLayout and DynamicDialogTabsAdapter together, adds a
 * progress bar and the Sort and Accept toolbar buttons, and then calls OnViewLoaded for
 * subclasses. Add methods build each page's view and register it with the adapter. Whenever a tab
 * is shown, any DeferredCrudControl inside it is inflated, starting with the tab selected at load.
 */
using Android.Widget;
using AndroidX.ViewPager.Widget;
using Google.Android.Material.Tabs;
using ZenbeNia.Droid.UI;
using ZenbeNia.Droid.Views.Framework;
using ZenbeNia.Public.AppLogic.Binding;
using System;
using System.Linq.Expressions;
using ZenbeNia.Public.AppLogic.Controls;
using ZenbeNia.Public.AppLogic.View.Dynamic;
using ZenbeNia.Droid.UI.Adapters;
using ZenbeNia.Droid.Views.Crud;

namespace ZenbeNia.Droid.Views.Dynamic
{
    [FullScreenDialog]
    public class DynamicTabbedView : DialogViewBase,
        IDynamicTabbedView
    {
        /// <summary>
        /// Bottom padding for control list pages, read from activity_vertical_margin during setup.
        /// </summary>
        private int _bottomMargin;
        private ViewPager _pager;

        public DynamicDialogTabsAdapter TabsAdapter { get; private set; }
        protected TabLayout TabLayout { get; private set; }
        public override int LayoutId => Resource.Layout.DynamicView;

        #region IDynamicView

        public ToolbarMenuItemButton Accept { get; private set; }
        IButton IDynamicTabbedView.Accept => Accept;
        public ToolbarMenuItemButton Sort { get; private set; }
        IButton IDynamicTabbedView.Sort => Sort;
        public IButton Cancel => BackButton;
        public virtual int MenuId => Resource.Menu.edit_menu;
        public IProgressBar Busy { get; private set; }

        #endregion

        public override void SetupViewInterface(Android.Views.View view)
        {
            _bottomMargin = (int)view.Resources.GetDimension(Resource.Dimension.activity_vertical_margin);
            _pager = view.FindViewById<ViewPager>(Resource.Id.pager);
            TabLayout = view.FindViewById<TabLayout>(Resource.Id.tabLayout);

            // The adapter must exist and be set on the pager before SetupWithViewPager. The
            // TabLayout builds its tabs from that adapter.
            TabsAdapter = new DynamicDialogTabsAdapter(TabLayout);
            _pager.Adapter = TabsAdapter;
            TabLayout.SetupWithViewPager(_pager);

            // Inflate deferred controls inside the selected tab
            TabsAdapter.SelectedTabChanged += (s, e) =>
            {
                var tab = TabsAdapter.SelectedTab;
                if (tab is DynamicDialogTab dialogTab && dialogTab.View != null)
                {
                    // Posting runs the inflation later on the UI thread, after the selection event
                    // has finished, rather than inside it.
                    dialogTab.View.Post(() => InflateDeferredControlsIn(dialogTab.View));
                }
            };
            // Covers the tab that is already selected when the view first shows. The handler above
            // only runs on a selection change.
            view.Post(() =>
            {
                if (TabsAdapter.Count > 0 && TabsAdapter.SelectedTab is DynamicDialogTab selectedTab && selectedTab.View != null)
                    InflateDeferredControlsIn(selectedTab.View);
            });

            var busy = view.FindViewById<Google.Android.Material.ProgressIndicator.LinearProgressIndicator>(Resource.Id.busyProgressBar);
            busy.Indeterminate = true;
            busy.SetIndicatorColor((int)UiExtensions.GetThemeColor());
            Busy = busy.Wrap();

            // The menu is inflated first so that the action_sort and action_save items exist when
            // the buttons are created around them.
            Toolbar.InflateMenu(MenuId);
            Sort = new ToolbarMenuItemButton(Context, Toolbar, Resource.Id.action_sort);
            Accept = new ToolbarMenuItemButton(Context, Toolbar, Resource.Id.action_save);
            UpdateUi(() =>
            {
                Sort.Visible = false;
            });

            SetTopBarAndTabsColors(view, TabLayout);
            // Runs last, so overrides see the adapter, TabLayout, Busy, Sort and Accept already
            // set.
            OnViewLoaded();
        }

        /// <summary>Depth-first inflate of any <see cref="DeferredCrudControl"/> descendants.</summary>
        private static void InflateDeferredControlsIn(Android.Views.View root)
        {
            if (root == null) return;
            // A deferred control is inflated before its own children are walked, so the loop below
            // also reaches views it has just created.
            if (root is DeferredCrudControl deferred)
                deferred.EnsureInflated();
            if (root is Android.Views.ViewGroup group)
                for (int i = 0; i < group.ChildCount; i++)
                    InflateDeferredControlsIn(group.GetChildAt(i));
        }

        protected virtual void OnViewLoaded() { }

        public ControlListTab AddControlListTab(string title)
        {
            var scrollView = new ExtendedScrollView(Context)
            {
                VerticalScrollBarEnabled = true,
                FillViewport = true
            };

            var linearLayout = new LinearLayout(Context)
            {
                Orientation = Android.Widget.Orientation.Vertical,
                LayoutParameters = new LinearLayout.LayoutParams(Android.Views.ViewGroup.LayoutParams.MatchParent, Android.Views.ViewGroup.LayoutParams.WrapContent)
            };

            scrollView.AddView(linearLayout);

            var tab = TabsAdapter.Add(scrollView, title);
            // Bottom padding keeps the last control clear of the page edge when the list is
            // scrolled to the end.
            linearLayout.SetPadding(0,0,0, _bottomMargin);

            return new ControlListTab(Context, tab, scrollView, linearLayout);
        }
        public DynamicListViewTab AddListViewTab(string title)
        {
            var listView = new ExtendedListView(Context);
            var tab = TabsAdapter.Add(listView, title);
            return new DynamicListViewTab(tab, listView);
        }

        public DynamicListViewTab AddListViewTabWithFooter(string title, string footerButtonText = null)
        {
            var linearLayout = new LinearLayout(Context)
            {
                Orientation = Android.Widget.Orientation.Vertical
            };

            var listView = new ExtendedListView(Context);
            // Height 0 with weight 1 makes the list fill whatever height the footer button leaves.
            var param = new LinearLayout.LayoutParams(Android.Views.ViewGroup.LayoutParams.MatchParent, 0) // height 0, weight 1 to take remaining space
            {
                Weight = 1
            };
            linearLayout.AddView(listView, param);
            
            // A null or empty footerButtonText falls back to "BUY".
            var buyButton = new ExtendedButtonPrimary(Context) { Id = Resource.Id.btnPrimary, Text = string.IsNullOrEmpty(footerButtonText) ? "BUY" : footerButtonText };
            var margin = UiExtensions.ResourceDimen(Context, Resource.Dimension.common_padding_middle);
            linearLayout.AddView(buyButton, UiExtensions.CreateMatchParentWrapContent(p =>
            {
                p.LeftMargin = margin;
                p.RightMargin = margin;
                // Vertical margins are half the side margins, using integer division. For example,
                // a 15 px dimension gives 15 at the sides and 7 above and below.
                p.TopMargin = margin / 2;
                p.BottomMargin = margin / 2;
            }));

            var tab = TabsAdapter.Add(linearLayout, title);

            return new DynamicListViewTab(tab, listView);
        }
        protected void CreateBinding<TProperty, TViewHolder, TViewModel>(TViewHolder target, TViewModel source, Expression<Func<TViewHolder, TProperty>> targetProperty, Expression<Func<TViewModel, TProperty>> sourceProperty)
            where TViewModel : Public.AppLogic.ViewModel.ViewModelBase
        {
            // The binding is created and bound but not stored in a field here.
            var binding = new ZenbeNia.Public.AppLogic.Binding.Binding<TViewModel, TViewHolder, TProperty>(target, source, targetProperty, sourceProperty);
            binding.Bind();
        }
        

        public ControlListTab AddTab(string label)
        {
            return AddControlListTab(label);
        }

        /// <summary>
        /// The icon argument is not passed on. Both interface overloads build the same pages as
        /// their plain counterparts.
        /// </summary>
        IDynamicTab IDynamicTabbedView.AddTab(string label, ButtonIcon icon)
        {
            return AddTab(label);
        }

        public IDynamicListViewTab AddListViewTab(string label, ButtonIcon icon)
        {
            return AddListViewTab(label);
        }
    }
}
