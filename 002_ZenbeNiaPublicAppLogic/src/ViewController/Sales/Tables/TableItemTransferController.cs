/*
 * Lets the user move sale items between two tables before committing. When the view loads, the
 * sales on both tables are recalled and wrapped in view models that send clicks to ItemClicked,
 * and each click moves an item, or a chosen quantity of it, to the other list. UpdateItems redraws
 * both lists and enables Transfer only while either list differs from its snapshot taken at load.
 * Accept writes the lists back into the two sales and parks them, while Cancel unlocks both
 * tables. Both then pop the view and raise Closed, and FromTable and ToTable must be set before
 * the view loads.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using ZenbeNia.Public.AppLogic.Platform;
using ZenbeNia.Public.AppLogic.View.Sales.Tables;
using ZenbeNia.Public.AppLogic.ViewModel;
using ZenbeNia.Public.Logic;
using ZenbeNia.Public.Model;
using ZenbeNia.Public.Model.Service;

namespace ZenbeNia.Public.AppLogic.ViewController.Sales.Tables
{
    public class TableItemTransferController : ViewControllerBase<ITableItemTransferView>
    {
        private readonly IViewService _viewService;
        private readonly ZenbeNia.Public.AppLogic.Tables.ITableManager _tableManager;
        private readonly ILookupService _lookupService;
        /// <summary>
        /// Filled by LoadItems; Accept overwrites their Items and TableId before parking, so Accept
        /// relies on loading having finished.
        /// </summary>
        private Sale _fromTableSale;
        private Sale _toTableSale;
        /// <summary>
        /// Working lists that ItemClicked moves view models between; the Original fields are copies
        /// taken at load, used only to decide whether Transfer is enabled.
        /// </summary>
        private List<SaleItemViewModel> _fromItems;
        private List<SaleItemViewModel> _toItems;
        private List<SaleItemViewModel> _fromItemsOriginal;
        private List<SaleItemViewModel> _toItemsOriginal;

        public TableItemTransferController(IViewService viewService, IMessageBox messageBox, ZenbeNia.Public.AppLogic.Tables.ITableManager tableManager, ILookupService lookupService)
            : base(viewService, messageBox)
        {
            _viewService = viewService;
            _tableManager = tableManager;
            _lookupService = lookupService;
        }

        public Table FromTable { get; internal set; }
        public Table ToTable { get; internal set; }
        public Action Closed { get; internal set; }

        protected override void ViewLoaded()
        {
            View.Title = "Transfer Items";
            View.From.Text = FromTable.Name;
            View.To.Text = ToTable.Name;

            View.Cancel.Text = "Cancel";
            View.Cancel.Clicked += (s, e) => RunAsyncUiTask(Cancel, "Cancelling", "Failed To Cancel", () => UpdateUi(PopViewController));
            View.Accept.Text = "Transfer";
            View.Accept.Clicked += (s, e) => RunAsyncUiTask(Accept, "Updating Tables", "Failed To Update Tables");

            RunAsyncUiTask(LoadItems, "Loading Sales", "Failed To Load");
        }

        private async Task Accept()
        {
            // Each view model wraps its sale item, so quantities changed in ItemClicked are
            // already on these items.
            _fromTableSale.Items = _fromItems.Select(i => i.SaleItem).ToArray();
            _toTableSale.Items = _toItems.Select(i => i.SaleItem).ToArray();
            _fromTableSale.TableId = FromTable.Id;
            _toTableSale.TableId = ToTable.Id;

            await _tableManager.ParkSaleAsync(_fromTableSale);
            await _tableManager.ParkSaleAsync(_toTableSale);

            // A temporary transfer table left with no items is deleted, but only after both sales
            // are parked.
            if (FromTable.Type == TableType.SaleTransferTo && _fromTableSale.Items.Count() == 0)
            {
                await _tableManager.DeleteTemporaryTableAsync(FromTable);
            }

            UpdateUi(PopViewController);
            Closed?.Invoke();
        }

        private async Task LoadItems()
        {
            _fromTableSale = await _tableManager.Recall(FromTable);
            _toTableSale = await _tableManager.Recall(ToTable);

            // A sale with null Items is treated as empty. The direction tag records which list
            // each view model starts in, and ItemClicked uses it to pick source and target.
            _fromItems = (_fromTableSale.Items ?? Array.Empty<SaleItem>()).Select(i =>
                new SaleItemViewModel(i, ItemClicked, _lookupService, TransferDirection.FromTo)).ToList();
            _toItems = (_toTableSale.Items ?? Array.Empty<SaleItem>()).Select(i =>
                new SaleItemViewModel(i, ItemClicked, _lookupService, TransferDirection.ToFrom)).ToList();

            _fromItemsOriginal = _fromItems.ToList();
            _toItemsOriginal = _toItems.ToList();
            UpdateUi(UpdateItems);
        }

        private void UpdateItems()
        {
            View.From.Items = _fromItems.ToList();
            View.To.Items = _toItems.ToList();
            // The current lists are compared with their snapshots element by element, in order.
            View.Accept.Enabled = !_fromItemsOriginal.SequenceEqual(_fromItems) || !_toItemsOriginal.SequenceEqual(_toItems);
        }

        private void ItemClicked(SaleItemViewModel item)
        {
            // True when the clicked item sits in the from list; moved items get the opposite tag,
            // so a further click sends them back.
            var direction = item.Direction == TransferDirection.FromTo;
            var sourceItems = direction ? _fromItems : _toItems;
            var targetItems = direction ? _toItems : _fromItems;
            var oppositeDirection = direction ? TransferDirection.ToFrom : TransferDirection.FromTo;

            // Ignores a click on a view model that is no longer in its source list.
            if (!sourceItems.Contains(item))
            {
                return;
            }

            // Only quantities above one prompt for an amount; a quantity of 1 or less, such as
            // 0.5, moves the whole item.
            if (item.SaleItem.Quantity > 1)
            {
                var flags = new TextEntryFlags
                {
                    Title = "Item Quantity to Transfer",
                    Text = item.SaleItem.Quantity.ToStringTrimTrailingZerosV2(),
                    CanCancel = true,
                    AllowBlank = false,
                    AcceptButtonText = "Transfer",
                    Keyboard = Controls.TextBoxKeyboard.Decimal,
                };
                _viewService.ShowTextEntry(flags, acceptedInput =>
                {
                    // Example: with quantity 3, input 2 leaves 1 in the source and moves 2, while
                    // input 3 empties the item so it is removed below. Zero, negative, above 3 or
                    // unparsable input shows an error and changes nothing.
                    if (decimal.TryParse(acceptedInput, out var quantity) && quantity > 0 && quantity <= item.SaleItem.Quantity)
                    {
                        item.SaleItem.Quantity -= quantity;

                        // A target item with the same ProductId absorbs the quantity; otherwise a
                        // clone holding just the moved quantity is added.
                        var targetItem = targetItems.FirstOrDefault(i => i.SaleItem.ProductId == item.SaleItem.ProductId);

                        // Add to corresponding sale.
                        if (targetItem != null)
                        {
                            targetItem.SaleItem.Quantity += quantity;
                        }
                        else
                        {
                            var newItem = item.SaleItem.Clone();
                            newItem.Quantity = quantity;
                            var viewModel = new SaleItemViewModel(newItem, ItemClicked, _lookupService, oppositeDirection);
                            targetItems.Add(viewModel);
                        }

                        // Remove if nothing left.
                        if (item.SaleItem.Quantity <= 0)
                        {
                            sourceItems.Remove(item);
                        }

                        UpdateItems();
                    }
                    else
                    {
                        MessageBox.ShowMessage("Error", "Invalid quantity. Please try again.");
                    }
                });
            }
            else
            {
                // Remove from source and add to target
                sourceItems.Remove(item);
                // The same SaleItem is rewrapped with the opposite direction, so it keeps its
                // quantity and other data.
                var viewModel = new SaleItemViewModel(item.SaleItem, ItemClicked, _lookupService, oppositeDirection);
                targetItems.Add(viewModel);
                UpdateItems();
            }
        }

        private async Task Cancel()
        {
            // Nothing is parked here, so moves made in this view are not written back.
            await _tableManager.UnLockAsync(FromTable);
            await _tableManager.UnLockAsync(ToTable);
            UpdateUi(PopViewController);
            Closed?.Invoke();
        }
    }
}
