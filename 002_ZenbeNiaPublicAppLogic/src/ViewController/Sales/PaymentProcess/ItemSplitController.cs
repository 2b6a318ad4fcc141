/*
 * Lets the user choose which items of the current sale to pay for and how much of each, then hands
 * the chosen items back to the caller. On load it wraps every sale item in an
 * ItemSplitItemViewModel and recomputes the footer whenever any of them raises PropertyChanged.
 * Show Paid and Hide Paid switch which items the list displays. Accept passes the checked items to
 * ItemsAccepted and closes the screen.
 */
using ZenbeNia.Public.AppLogic.Platform;
using ZenbeNia.Public.AppLogic.SaleManager;
using ZenbeNia.Public.AppLogic.View.Sales.PaymentProcess;
using ZenbeNia.Public.AppLogic.ViewModel;
using ZenbeNia.Public.Model.Service;
using System;
using System.Collections.Generic;
using System.Linq;
using ZenbeNia.Public.Logic;
namespace ZenbeNia.Public.AppLogic.ViewController.Sales.PaymentProcess
{
    public class ItemSplitController : ViewControllerBase<IItemSplitView>
    {
        private readonly ISaleManager _saleManager;
        private readonly ILookupService _lookupService;
        /// <summary>
        /// Holds every item, paid or not. The view only gets a filtered projection of it, so totals
        /// and Accept still see items that are hidden.
        /// </summary>
        private List<ItemSplitItemViewModel> _allItems = new List<ItemSplitItemViewModel>();
        private bool _showPaid;
        public Action<List<ItemSplitItemViewModel>> ItemsAccepted { get; set; }

        public ItemSplitController(IViewService viewService, IMessageBox messageBox,
            ISaleManager saleManager, ILookupService lookupService) : base(viewService, messageBox)
        {
            _saleManager = saleManager;
            _lookupService = lookupService;
        }

        protected override void ViewLoaded()
        {
            View.Accept.Clicked += View_Accept_Clicked;
            View.Cancel.Clicked += (s, e) => PopViewController();
            View.HidePaid.Text = "Hide Paid";
            View.HidePaid.Clicked += HidePaid_Clicked;
            View.ShowPaid.Text = "Show Paid";
            View.ShowPaid.Clicked += ShowPaid_Clicked;
            View.Accept.Text = "Accept";
            View.Cancel.Text = "Cancel";
            View.Title = "Item Split";

            _showPaid = false;
            _allItems = _saleManager.Sale.Items.Select(si => new ItemSplitItemViewModel(_saleManager, _lookupService, si, ItemClicked, ShowPayingFor)).ToList();
            // These subscriptions keep the footer current when the quantity screen changes an
            // item's PayingFor.
            foreach (var i in _allItems)
                i.PropertyChanged += (s, e) =>
                {
                    UpdateTotal();
                };
            // Must run after _allItems is rebuilt, because the button visibility depends on
            // whether any item is paid.
            UpdateShowHidePaid();
            UpdateViewItems();
            UpdateTotal();
        }

        private void ItemClicked(ItemSplitItemViewModel item)
        {
			item.IsChecked = !item.IsChecked;

			UpdateTotal();
        }

        private void ShowPayingFor(ItemSplitItemViewModel item)
        {
            PushViewController<ItemSplitQuantityController>(vc => vc.SetItem(item), true);
        }

        private void ShowPaid_Clicked(object sender, EventArgs e)
        {
            _showPaid = true;

            UpdateViewItems();
            UpdateShowHidePaid();
        }

        private void HidePaid_Clicked(object sender, EventArgs e)
        {
            _showPaid = false;

            UpdateViewItems();
            UpdateShowHidePaid();
        }

        private void UpdateViewItems()
        {
            // Where is lazy, so the paid filter is applied when the view enumerates the items, not
            // at this point.
            View.Items.Items = _showPaid ? _allItems : _allItems.Where(i => !i.IsPaid);
        }

        private void UpdateShowHidePaid()
        {
            // With no paid items both toggles are hidden. Otherwise only the toggle that switches
            // to the other mode is shown.
            if (_allItems.Any(i => i.IsPaid))
            {
                View.ShowPaid.Visible = !_showPaid;
                View.HidePaid.Visible = _showPaid;
            }
            else
                View.ShowPaid.Visible = View.HidePaid.Visible = false;
        }

		private void UpdateTotal()
		{
			View.Accept.Enabled = _allItems.Any(i => i.IsChecked);
			// Sums PayingFor across all items, including unchecked and hidden ones, not only the
			// checked items.
			View.ItemsTotalLeft.Text = _allItems.Sum(i => i.PayingFor).Pluralise("Item", true, true);
			View.ItemsTotalRight.Text = _allItems.Sum(i => i.PayTotal).Format();
		}

		private void View_Accept_Clicked(object sender, EventArgs e)
        {
			// ToList takes a snapshot of the checked items before the controller is popped.
			ItemsAccepted?.Invoke(_allItems.Where(i => i.IsChecked).ToList());

			PopViewController();
        }
    }
}
