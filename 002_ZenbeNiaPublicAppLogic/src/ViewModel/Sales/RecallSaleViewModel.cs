/*
 * Builds display values for one Sale and its lines. The constructor looks up the customer only
 * when the sale has a customer id, and makes one RecallSaleItemViewModel per item; a null item
 * list gives none. State is computed once there, while the date, total and completion are read
 * from the sale on each access. RecallSaleItemViewModel.FormatItems is also used by the exchange
 * and split-payment rows, so sale lines read the same in those lists.
 */
using System;
using System.Linq;
using ZenbeNia.Public.AppLogic.Helpers;
using ZenbeNia.Public.AppLogic.Products;
using ZenbeNia.Public.Logic;
using ZenbeNia.Public.Model;
using ZenbeNia.Public.Model.Service;

namespace ZenbeNia.Public.AppLogic.ViewModel
{
    /// <summary>
    /// One sale in a recall or customer sales list: id, date, customer, total, state and a line per
    /// item.
    /// </summary>
    public class RecallSaleViewModel : ViewModelBase
    {
        public RecallSaleViewModel(ILookupService lookupService, Sale sale, Action<RecallSaleViewModel> clicked)
        {
            Sale = sale;
            ClickCommand = new Command(() => clicked?.Invoke(this));
            var customer = sale.CustomerId.HasValue ? lookupService.LookupCustomer(sale.CustomerId.Value) : null;
            CustomerName = customer?.GetFullName();
            ItemsList = (sale.Items ?? Array.Empty<SaleItem>())
                .Select(i => new RecallSaleItemViewModel(i, lookupService.LookupProductSafe(i.ProductId)))
                .ToArray();
            // Computed once. IsRefunded and IsPartiallyRefunded read this stored value, so a later
            // refund does not show until the row is rebuilt.
            State = sale.GetState();
        }

        public Sale Sale { get; }
        public long? Id => Sale.Id;
        public Command ClickCommand { get; }
        public SaleState State { get; }
        /// <summary>
        /// A sale with no id shows no number; id 42 gives "#42".
        /// </summary>
        public string DisplayId => Sale.Id.HasValue ? "#" + Sale.Id : string.Empty;
        public string CustomerName { get; }
        public bool HasCustomer => !string.IsNullOrEmpty(CustomerName);
        /// <summary>
        /// The completed time is used before the opened time; with neither, the date is an empty
        /// string.
        /// </summary>
        public string Date => (Sale.Completed ?? Sale.Opened)?.ToLocalTime()?.ToDateAndTimeDisplayString() ?? string.Empty;
        public string SaleTotal => Finance.Format(Sale.TotalAmountWithDiscount());
        public bool IsCompleted => Sale.IsCompleted();
        /// <summary>
        /// Exactly one of IsCompleted and IsParked is true.
        /// </summary>
        public bool IsParked => !Sale.IsCompleted();
        public bool IsRefunded => State == SaleState.Refunded;
        public bool IsPartiallyRefunded => State == SaleState.PartiallyRefunded;
        public RecallSaleItemViewModel[] ItemsList { get; }
    }

    /// <summary>
    /// One line of a recalled sale, as "quantity x name".
    /// </summary>
    public class RecallSaleItemViewModel
    {
        public RecallSaleItemViewModel(SaleItem item, Product product)
        {
            Model = item;
            Text = FormatItems(item, product);
        }

        public SaleItem Model { get; }
        public string Text { get; }
        public bool IsRefunded => Model.GetSetting(SaleItemSettings.Refunded);

        public static string FormatItems(SaleItem item, Product product)
        {
            // Example: a quantity of 2 and a product shown as Latte give "2 x Latte".
            return item.Quantity.ToStringTrimTrailingZerosV2() + " x " + ProductNameDisplay.Get(product, item);
        }
    }
}
