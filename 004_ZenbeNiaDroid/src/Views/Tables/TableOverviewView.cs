/*
 * Displays the table overview as two tabs. The Summary tab holds six label/value blocks for the
 * totals, and the Open Tables tab lists rows bound by the nested adaptor. ShowItems replaces the
 * list's rows. Each row's card forwards clicks to its view model's ClickCommand. OnViewLoaded
 * creates the tabs and the toolbar sort button before calling the base load.
 */
using Android.Content;
using Android.Views;
using Android.Widget;
using AndroidX.RecyclerView.Widget;
using ZenbeNia.Droid.UI;
using ZenbeNia.Droid.UI.Adapters;
using ZenbeNia.Droid.Views.Dynamic;
using ZenbeNia.Public.AppLogic.Controls;
using ZenbeNia.Public.AppLogic.View.Sales.Tables;
using ZenbeNia.Public.AppLogic.ViewModel;
using System.Collections.Generic;
using AndroidX.CardView.Widget;

namespace ZenbeNia.Droid.Views.Tables
{
    class TableOverviewView : DynamicTabbedView, ITableOverviewView
    {
        ControlListTab _summary;
        DynamicListViewTab _openTables;

        public IButton Back => BackButton;
        public IButtonContextMenu Sort { get; private set; }
        public ILabelTextBlock OpenTables { get; private set; }
        public ILabelTextBlock OpenBalance { get; private set; }
        public ILabelTextBlock Paid { get; private set; }
        public ILabelTextBlock Outstanding { get; private set; }
        public ILabelTextBlock TotalGuests { get; private set; }
        public ILabelTextBlock AverageSpend { get; private set; }
        public override int MenuId => Resource.Layout.menu_tableoverview;

        /// <summary>
        /// Replaces the whole row list in one assignment. _openTables exists only after
        /// OnViewLoaded.
        /// </summary>
        public void ShowItems(List<TableListItemViewModel> items)
        {
            _openTables.ListViewControl.Items = items;
        }

        protected override void OnViewLoaded()
        {
            // The tabs and the sort menu button are created before base.OnViewLoaded, which runs
            // last here.
            _summary = this.AddControlListTab("Summary");
            // These summary properties stay null until this point.
            OpenTables = _summary.AddLabelTextBlock();
            OpenBalance = _summary.AddLabelTextBlock();
            Paid = _summary.AddLabelTextBlock();
            Outstanding = _summary.AddLabelTextBlock();
            TotalGuests = _summary.AddLabelTextBlock();
            AverageSpend = _summary.AddLabelTextBlock();
            _openTables = this.AddListViewTab("Open Tables");
            _openTables.ListViewControl.SetupWith(new TableListItemViewAdaptor());
            Sort = new UI.ToolbarMenuItemButton(Context, Toolbar, Resource.Drawable.outline_sort_24);
            base.OnViewLoaded();
        }

        class TableListItemViewAdaptor : RecyclerAdaperBase<TableListItemViewModel, TableListItemViewHolder>
        {
            public override int LayoutId => Resource.Layout.item_tableoverview;
            /// <summary>
            /// Copies preformatted strings from the view model. Guests is the only value converted
            /// here, with ToString.
            /// </summary>
            protected override void Bind(TableListItemViewHolder vh, TableListItemViewModel item)
            {

                vh.TableName.Text = item.TableName;
                vh.Balance.Text = item.BalanceFormatted;
                vh.Paid.Text = item.PaidFormatted;
                vh.Outstanding.Text = item.OutstandingFormatted;
                vh.Guests.Text = item.Guests.ToString();
                vh.AverageSpend.Text = item.AveargeSpendFormatted;
            }

            protected override TableListItemViewHolder CreateViewHolder(View view)
            {
                return new TableListItemViewHolder(view);
            }
        }

        class TableListItemViewHolder : RecyclerViewHolderBase<TableListItemViewModel>
        {
            public CardView Card { get; private set; }
            public ExtendedLabelTextBlock TableName { get; private set; }
            public ExtendedLabelTextBlock Balance { get; private set; }
            public ExtendedLabelTextBlock Paid { get; private set; }
            public ExtendedLabelTextBlock Outstanding { get; private set; }
            public ExtendedLabelTextBlock Guests { get; private set; }
            public ExtendedLabelTextBlock AverageSpend { get; private set; }

            public TableListItemViewHolder(View itemView) : base(itemView)
            {
                Card = itemView.FindViewById<CardView>(Resource.Id.card);
                // Model is read when the click happens, not when the holder is built. A recycled
                // holder therefore runs the command of the item it is bound to at that moment,
                // with a null parameter.
                Card.Click += (s, e) =>
                {
                    Model.ClickCommand.Execute(null);
                };
                TableName = itemView.FindViewById<ExtendedLabelTextBlock>(Resource.Id.layTableName);
                // The labels are the same for every row, so they are set once per holder rather
                // than on each bind.
                TableName.Label = "Table";
                Balance = itemView.FindViewById<ExtendedLabelTextBlock>(Resource.Id.layBalance);
                Balance.Label = "Balance";
                Paid = itemView.FindViewById<ExtendedLabelTextBlock>(Resource.Id.layPaid);
                Paid.Label = "Paid";
                Outstanding = itemView.FindViewById<ExtendedLabelTextBlock>(Resource.Id.layOutstanding);
                Outstanding.Label = "Outstanding";
                Guests = itemView.FindViewById<ExtendedLabelTextBlock>(Resource.Id.layGuests);
                Guests.Label = "Guests";
                AverageSpend = itemView.FindViewById<ExtendedLabelTextBlock>(Resource.Id.layAverageSpend);
                AverageSpend.Label = "Average Spend";
            }
        }
    }
}
