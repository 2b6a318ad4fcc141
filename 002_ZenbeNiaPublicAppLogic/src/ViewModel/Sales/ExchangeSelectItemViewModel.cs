/*
 * Shows one SaleItem for exchange, using the same "quantity x name" format as recalled sale lines
 * on the left and its formatted total on the right. The name is worked out once when the row is
 * built; the total is worked out on each read. A click passes this row to the callback.
 */
using System;
using ZenbeNia.Public.AppLogic.Products;
using ZenbeNia.Public.Logic;
using ZenbeNia.Public.Model;
using ZenbeNia.Public.Model.Service;

namespace ZenbeNia.Public.AppLogic.ViewModel
{
    /// <summary>
    /// One sale line offered for exchange.
    /// </summary>
    public class ExchangeSelectItemViewModel : ViewModelBase
    {
        public ExchangeSelectItemViewModel(SaleItem item, Action<ExchangeSelectItemViewModel> clicked, ILookupService lookupService)
        {
            Model = item;
            LeftText = RecallSaleItemViewModel.FormatItems(item, lookupService.LookupProductSafe(item.ProductId));
            ClickCommand = new Command(() => clicked?.Invoke(this));
        }

        public SaleItem Model { get; }
        public Command ClickCommand { get; }
        public string LeftText { get; }
        public string RightText => Finance.Format(Model.TotalAmount());
    }
}
