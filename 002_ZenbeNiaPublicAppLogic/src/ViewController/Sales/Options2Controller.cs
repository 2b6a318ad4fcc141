/*
 * Lets the user pick grouped options for one sale item and saves the choice to the sale. On load
 * it fetches the item's product and that product's option groups and options, builds one group
 * view model per group, and attaches the Cancel and Accept handlers. Accept checks each group's
 * minimum and maximum selection counts before handing the selected options to the sale manager.
 * Cancel instead offers to remove the whole item. Item must be set before the view loads.
 */
using ZenbeNia.Public.AppLogic.Platform;
using ZenbeNia.Public.AppLogic.SaleManager;
using ZenbeNia.Public.AppLogic.Sync;
using ZenbeNia.Public.AppLogic.ViewModel;
using ZenbeNia.Public.Logic;
using ZenbeNia.Public.Model;
using System;
using System.Linq;
using System.Threading.Tasks;

namespace ZenbeNia.Public.AppLogic.ViewController.Sales
{
    public class Options2Controller : ViewControllerBase<View.IOptions2View>
    {
        private readonly ISaleManager _saleManager;
        private readonly ISyncService _syncService;

        public SaleItem Item { get; set; }
        /// <summary>
        /// Called after Accept saves the options, and after a load error pops the view; Close does
        /// not call it.
        /// </summary>
        public Action CompleteAction { get; internal set; }

        public Options2Controller(IViewService viewService, IMessageBox messageBox, ISaleManager saleManager, ISyncService syncService)
            : base(viewService, messageBox)
        {
            _saleManager = saleManager;
            _syncService = syncService;
        }

        System.Collections.Generic.List<Options2GroupViewModel> _items;

        /// <summary>
        /// Any exception during loading is caught and ignored, so the view can stay open without
        /// items or button handlers.
        /// </summary>
        protected override async void ViewLoaded()
        {
            try
            {
                var product = _syncService.GetProduct(Item.ProductId);

                // A missing product, or a missing or empty group or option list, shows an error,
                // pops the view and still runs CompleteAction.
                if (product is null)
                {
                    await MessageBox.ShowMessage("Error", "Product Not Found");
                    PopViewController();
                    CompleteAction?.Invoke();
                    return;
                }

                // Item1 holds the option groups and Item2 the options.
                var options = _syncService.Options2Holder.GetItems(product);

                if (options is null
                    || options.Item1 is null || options.Item1.Count == 0
                    || options.Item2 is null || options.Item2.Count == 0)
                {
                    await MessageBox.ShowMessage("Error", "Item Options Invalid");
                    PopViewController();
                    CompleteAction?.Invoke();
                    return;
                }

                // Options are matched to groups by GroupId, so an option whose GroupId matches no
                // group is never shown, while a group with no matching options still appears.
                _items = options.Item1.Select(i => new Options2GroupViewModel(
                    Item,
                    i,
                    options.Item2.Where(o => o.GroupId == i.Id))).ToList();

                View.ShowItems(_items);
                // The handlers are attached only after _items is built, so Accept never runs with
                // it null.
                View.Cancel.Clicked += async (s, e) => await Close();
                View.Accept.Clicked += async (s, e) => await Accept();

                View.Title = "Select Options";
            }
            catch { }
        }

        private async Task Accept()
        {
            // Stops at the first group that breaks a rule: with Min 2 and one option selected, the
            // message is shown and nothing is saved.
            foreach (var item in _items)
            {
                if (item.Model.Min.HasValue)
                {
                    var count = item.Items.Count(i => i.IsSelected);

                    if (count < item.Model.Min)
                    {
                        await MessageBox.ShowMessage("Error", $"Please select at least {item.Model.Min.Value.Pluralise("item", true)} in {item.Name}.");

                        return;
                    }
                }

                if (item.Model.Max.HasValue)
                {
                    var count = item.Items.Count(i => i.IsSelected);

                    if (count > item.Model.Max)
                    {
                        await MessageBox.ShowMessage("Error", $"Please select at most {item.Model.Max.Value.Pluralise("item", true)} in {item.Name}.");

                        return;
                    }
                }
            }

            var selected = _items.SelectMany(i => i.Items)
                .Where(i => i.IsSelected)
                .Select(i =>
                {
                    // Each selected option is saved with quantity 1 and its AddsToPrice as the
                    // price.
                    var quantity = 1;

                    return new SaleItemOption2
                    {
                        OptionId = i.Model.Id,
                        Price = i.Model.AddsToPrice,
                        Quantity = quantity
                    };
                })
                .ToArray();

            _saleManager.SetItemOptions2(Item, selected);

            PopViewController();
            CompleteAction?.Invoke();
        }

        private async Task Close()
        {
            // Cancelling removes the whole sale item from the sale, not only the option choice; if
            // the user declines, the view stays open.
            if (!await ChangeQuantityController.RemoveItemMessage(MessageBox)) { return; }

            _saleManager.RemoveItem(Item);

            PopViewController();
        }
    }
}
