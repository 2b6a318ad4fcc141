/*
 * Builds a tabbed dialog for moving sale items between two lists, From and To. Each list is a
 * full-size ExtendedListView with its own TransferSaleItemAdapter. Both lists go into one
 * DialogTabsAdapter that feeds the pager, and the TabLayout is bound to that pager so the tab
 * titles come from the adapter. Cancel reuses the base dialog's back button, while Accept is
 * looked up in the inflated layout.
 */
using Android.Content;
using Android.OS;
using Android.Text;
using Android.Util;
using Android.Views;
using Android.Views.InputMethods;
using Android.Widget;
using Google.Android.Material.Tabs;
using ZenbeNia.Droid.UI;
using ZenbeNia.Droid.UI.Adapters;
using ZenbeNia.Droid.Views.Framework;
using ZenbeNia.Public.AppLogic.Controls;
using ZenbeNia.Public.AppLogic.View.Sales.Tables;
using AlertDialog = AndroidX.AppCompat.App.AlertDialog;
using AndroidX.ViewPager.Widget;
using Android.Runtime;

namespace ZenbeNia.Droid.Views.Tables
{
   class TableItemTransferView : DialogViewTabbedBase<ITableItemTransferView>, ITableItemTransferView
   {
      private DialogTabsAdapter _tabsAdapter;
      private ExtendedListView _to;
      private ExtendedListView _from;
      private DialogViewPager _pager;
      private TabLayout _tabs;

      public override int LayoutId => Resource.Layout.TableItemTransferView;
      public IButton Cancel => BackButton;
      public IButton Accept { get; private set; }
      public IListView From => _from;
      public IListView To => _to;
      public override void SetupViewInterface(Android.Views.View view)
      {
         Accept = view.FindViewById<ExtendedButton>(Resource.Id.TransferAccept);


         _tabsAdapter = new DialogTabsAdapter();

         _from = new ExtendedListView(Context).SetupWith(new TransferSaleItemAdapter());
         _from.LayoutParameters = new Android.Views.ViewGroup.LayoutParams(Android.Views.ViewGroup.LayoutParams.MatchParent, Android.Views.ViewGroup.LayoutParams.MatchParent);
         // The order of Add calls fixes the tab order: From is the first tab and To the second.
         _tabsAdapter.Add(_from, "From");
         
         _to = new ExtendedListView(Context).SetupWith(new TransferSaleItemAdapter());
         _to.LayoutParameters = new Android.Views.ViewGroup.LayoutParams(Android.Views.ViewGroup.LayoutParams.MatchParent, Android.Views.ViewGroup.LayoutParams.MatchParent);
         _tabsAdapter.Add(_to, "To");



         _pager = view.FindViewById<DialogViewPager>(Resource.Id.TransferPager);
         _pager.Adapter = _tabsAdapter;

         _tabs = view.FindViewById<TabLayout>(Resource.Id.TransferTabs);
         // The pager must already have its adapter here, because the tabs are built from the
         // adapter's pages and titles.
         _tabs.SetupWithViewPager(_pager);

         SetTopBarAndTabsColors(view, _tabs);
      }
   }
}
