/*
 * Shows a tabbed recall dialog. Six tab pages are inflated and their widgets are exposed through
 * the view interface properties. The pages are then added, in a fixed order, to a tabs adapter
 * that a view pager and a TabLayout display. The logic layer reads and drives the current page
 * through Mode, which maps between RecallViewMode values and tab positions via the TabIndex enum.
 * It learns of page changes through ModeChanged, which is raised from the TabLayout's selection
 * event. SetupViewInterface must run before any widget property, Mode or the dates are used,
 * because they all read fields it assigns.
 */
using System;
using System.Linq;

using Android.Views;
using Android.Widget;
using AndroidX.ViewPager.Widget;

using Google.Android.Material.Tabs;

using ZenbeNia.Droid.UI;
using ZenbeNia.Droid.UI.Adapters;
using ZenbeNia.Droid.Views.Framework;
using ZenbeNia.Public.AppLogic.Controls;
using ZenbeNia.Public.AppLogic.View;

namespace ZenbeNia.Droid.Views.Tablet.Sales
{
    public class RecallView : DialogViewTabbedBase<IRecallView>, IRecallView
    {
        /// <summary>
        /// Holds the six tab pages in the order SetupViewInterface adds them, and tab positions
        /// refer to that order.
        /// </summary>
        DialogTabsAdapter _tabsAdapter;
        DialogViewPager _pager;
        TabLayout _tabs;
        ExtendedDateTimePicker _startDateTimePicker;
        ExtendedDateTimePicker _finishDateTimePicker;

        /// <summary>
        /// One value per tab position: 0 to 5 match the order pages are added to _tabsAdapter, ID
        /// first and Search last. Reordering either one without the other makes SetMode select, and
        /// GetMode report, the wrong page.
        /// </summary>
        enum TabIndex
        {
            ID,
            Date,
            Customer,
            Recent,
            Parked,
            Search,
        }

        public override int LayoutId { get { return Resource.Layout.RecallView; } }

        /// <summary>
        /// Cancel is the dialog's back button from the base class, not a separate widget.
        /// </summary>
        public IButton Cancel {get { return BackButton; }}
        public IButton LastParked { get; private set; }
        public IButton LastSale { get; private set; }
        public ITextBox RecallId { get; private set; }
        public IButton RecallIdAccept { get; private set; }

        /// <summary>
        /// Mode is not stored. Reading it asks the TabLayout which tab is selected, and setting it
        /// selects a tab.
        /// </summary>
        public RecallViewMode Mode { get { return GetMode(); } set { SetMode(value); } }
        public event System.EventHandler ModeChanged;

        /// <summary>
        /// The date range lives in the two pickers on the Date page. These properties read and
        /// write the pickers directly, so a value set here shows in the picker at once.
        /// </summary>
        public DateTime FromDateTime { 
            get {
                return _startDateTimePicker.Value;
            }
            set {
                _startDateTimePicker.Value = value;
            }
        }

        public DateTime ToDateTime {
            get {
                return _finishDateTimePicker.Value;
            }
            set {
                _finishDateTimePicker.Value = value;
            }
        }

        public IButton RecallDateAccept { get; private set; }

        public ICheckBox RecallDateLimitToStore 
        { 
            get
            {
                return new ExtendedCheckBox(Context);
            }
        }

        public IListView Recent { get; private set; }
        public ITextBlock RecentMessage { get; private set; }
        public IListView Parked { get; private set; }
        public ITextBlock ParkedMessage { get; private set; }
        public ICheckBox RecentLimitToRegister { get; private set; }
        public ICheckBox ParkedLimitToRegister { get; private set; }
        public IListView Customers { get; private set; }
        public ITextBox CustomerFilter { get; private set; }
        public ITextBox Search { get; private set; }
        public IListView SearchResults { get; private set; }
        public ITextBlock SearchResultsMessage { get; private set; }
        public IProgressBar SearchProgress { get; private set; }

        /// <summary>
        /// Each page is inflated on its own, and its widgets are looked up within that page's view,
        /// so two pages can reuse the same ids.
        /// </summary>
        public override void SetupViewInterface(View view)
        {
            // id
            View tid = Inflate(Resource.Layout.RecallViewTabIdId);
            RecallIdAccept = tid.FindViewById<ExtendedButton>(Resource.Id.RecallIdAccept);
            RecallId = tid.FindViewById<ExtendedTextBox2>(Resource.Id.RecallId)
                .SetPrefixText("#")
                .LinkDoneTo(RecallIdAccept)
                .TrySetGravity(GravityFlags.Center);

            // date
            View tdate = Inflate(Resource.Layout.RecallViewTabDateRange);
            _startDateTimePicker = tdate.FindViewById<ExtendedDateTimePicker>(Resource.Id.RecallViewTabDateStartDate);
            _startDateTimePicker.Label = "From";
            _finishDateTimePicker = tdate.FindViewById<ExtendedDateTimePicker>(Resource.Id.RecallViewTabDateFinishDate);
            _finishDateTimePicker.Label = "To";
            RecallDateAccept = tdate.FindViewById<ExtendedButton>(Resource.Id.RecallDateAccept);

            // customer
            View tcustomer = Inflate(Resource.Layout.RecallViewTabCustomerId);
            Customers = tcustomer.FindViewById<ExtendedListView>(Resource.Id.RecallCustomersList).SetupWith(new CustomerListItemAdapter());
            CustomerFilter = tcustomer.FindViewById<ExtendedTextBoxOutlined>(Resource.Id.RecallCustomersFilter);

            // recent
            View trecent = Inflate(Resource.Layout.RecallViewTabRecentId);
            Recent = trecent.FindViewById<ExtendedListView>(Resource.Id.RecallViewTabList).SetupWith(new RecallSaleAdapter());
            RecentMessage = trecent.FindViewById<ExtendedTextBlock>(Resource.Id.RecallViewTabMessage);
            RecentLimitToRegister = trecent.FindViewById<ExtendedCheckBox>(Resource.Id.RecallViewTabSwitch);

            // parked
            View tparked = Inflate(Resource.Layout.RecallViewTabRecentId);
            Parked = tparked.FindViewById<ExtendedListView>(Resource.Id.RecallViewTabList).SetupWith(new RecallSaleAdapter());
            ParkedMessage = tparked.FindViewById<ExtendedTextBlock>(Resource.Id.RecallViewTabMessage);
            ParkedLimitToRegister = tparked.FindViewById<ExtendedCheckBox>(Resource.Id.RecallViewTabSwitch);

            // The Search page holds a results list, its message, the search text box and a
            // progress indicator wrapped to fit the interface.
            View tsearch = Inflate(Resource.Layout.RecallViewTabSearchId);
            SearchResults = tsearch.FindViewById<ExtendedListView>(Resource.Id.RecallViewTabList).SetupWith(new RecallSaleAdapter());
            SearchResultsMessage = tsearch.FindViewById<ExtendedTextBlock>(Resource.Id.RecallViewTabMessage);
            Search = tsearch.FindViewById<ExtendedTextBoxOutlined>(Resource.Id.SearchTxt);
            SearchProgress = tsearch.FindViewById<Google.Android.Material.ProgressIndicator.LinearProgressIndicator>(Resource.Id.RecallViewTabSearchProgress).Wrap();

            // required because of a race condition (https://forums.xamarin.com/discussion/40582/xamarin-android-circumventing-systemaccessexception-non-static-method-requires-a-target)
            // basically, when the adapter is added to the pager, and the pager items added to the tabs before
            // layouts are inflated, causing the tabs layout to ask for the title before the tab items have 
            // been loaded
            _tabsAdapter = new DialogTabsAdapter();
            _tabsAdapter.Add(tid, "ID");
            _tabsAdapter.Add(tdate, "Date");
            _tabsAdapter.Add(tcustomer, "Customer");
            _tabsAdapter.Add(trecent, "Recent");
            _tabsAdapter.Add(tparked, "Parked");
            _tabsAdapter.Add(tsearch, "Search");

            _pager = view.FindViewById<DialogViewPager>(Resource.Id.RecallViewPager);
            _pager.Adapter = (PagerAdapter)_tabsAdapter;

            // the tabs need to occur after the pager has been inflated because
            // the tabs layout will attempt to find the pager by ID upon being inflated
            _tabs = view.FindViewById<TabLayout>(Resource.Id.RecallViewTabs);
            // Subscribing before SetupWithViewPager means that any selection made while the tabs
            // are linked to the pager also reaches the handler.
            _tabs.TabSelected += _tabs_TabSelected;
            _tabs.SetupWithViewPager(_pager);

            // when the tab selection occurs, hide/show the toolbar menu items appropriately
            // i.e. last sale/last parked items are only visible on the recent/parked tabs 
            // respectively
            Toolbar.InflateMenu(Resource.Menu.RecallViewMenu);
            // Both buttons wrap items of the menu inflated just above and find them by id, so the
            // menu must be inflated first.
            LastParked = new ToolbarMenuItemButton(Context, Toolbar, Resource.Id.RecallViewActionMenuLastParked);
            LastSale = new ToolbarMenuItemButton(Context, Toolbar, Resource.Id.RecallViewActionMenuLast);

            // some important work to make all the widgets on this tabbed dialog
            // have the right highlight colors
            SetTopBarAndTabsColors(view, _tabs);
        }

        /// <summary>
        /// Runs for each newly selected tab, whether the user picked it or Mode was set.
        /// </summary>
        private void _tabs_TabSelected(object sender, TabLayout.TabSelectedEventArgs e)
        {
            // we have to rely on a tab layout event to detect a change of mode, as the mode changing
            // is a gui mechanism, not a user interface such as F2
            ModeChanged?.Invoke(this, EventArgs.Empty);

            // hide the keyboard whenever we switch tab to something which *isn't* something
            // requiring keyboard interaction
            TabIndex index = (TabIndex)e.Tab.Position;
            // Date, Recent and Parked have no text entry. ID, Customer and Search keep the
            // keyboard, because each has a text box.
            if (index == TabIndex.Date || index == TabIndex.Recent || index == TabIndex.Parked)
            {
                View.HideKeyboard();
            }
        }

        /// <summary>
        /// Two modes share one page: Id and ReturnsId both select the ID tab, and Reference selects
        /// the Search tab. Any other mode throws NotSupportedException. Setting ReturnsId and then
        /// reading Mode gives back Id, since GetMode cannot tell the two apart.
        /// </summary>
        void SetMode(RecallViewMode mode)
        {
            switch( mode )
            {
                case RecallViewMode.Id: 
                case RecallViewMode.ReturnsId:
                    _tabs.GetTabAt((int)TabIndex.ID).Select();
                    break;

                case RecallViewMode.Recent:
                    _tabs.GetTabAt((int)TabIndex.Recent).Select();
                    break;

                case RecallViewMode.Customer:
                    _tabs.GetTabAt((int)TabIndex.Customer).Select();
                    break;

                case RecallViewMode.Date:
                    _tabs.GetTabAt((int)TabIndex.Date).Select();
                    break;

                case RecallViewMode.Parked:
                    _tabs.GetTabAt((int)TabIndex.Parked).Select();
                    break;

                case RecallViewMode.Reference:
                    _tabs.GetTabAt((int)TabIndex.Search).Select();
                    break;

                default: throw new NotSupportedException(string.Format("Recall mode {0} not supported.", mode));
            }
        }

        /// <summary>
        /// Works as the inverse of SetMode over tab positions: position 5 gives Reference and
        /// position 0 gives Id. A position outside 0 to 5, such as -1 when no tab is selected,
        /// throws NotSupportedException.
        /// </summary>
        RecallViewMode GetMode()
        {
            switch( _tabs.SelectedTabPosition )
            {
            case (int)TabIndex.ID:
                return RecallViewMode.Id;

            case (int)TabIndex.Date:
                return RecallViewMode.Date;

            case (int)TabIndex.Recent:
                return RecallViewMode.Recent;

            case (int)TabIndex.Customer:
                return RecallViewMode.Customer;

            case (int)TabIndex.Parked:
                return RecallViewMode.Parked;

            case (int)TabIndex.Search:
                return RecallViewMode.Reference;

            default: throw new NotSupportedException(string.Format("Recall tab index {0} not supported.", _tabs.SelectedTabPosition));
            }
        }
    }
}
