using System;
using ZenbeNia.Public.AppLogic.SaleManager;
using ZenbeNia.Public.Logic;
using ZenbeNia.Public.Model;
using ZenbeNia.Public.Model.Service;

namespace ZenbeNia.Public.AppLogic.ViewModel
{
    /// <summary>
    /// One sale line in a split-by-items payment: ticked or not, how much of it this payment covers
    /// and how much was paid before.
    /// </summary>
    public class ItemSplitItemViewModel : ViewModelBase
    {
        private readonly ISaleManager _saleManager;
        private readonly Action<ItemSplitItemViewModel> _clicked;
        private readonly Action<ItemSplitItemViewModel> _payingForClicked;
        private bool _isChecked;
        private decimal _payingFor;

        public ItemSplitItemViewModel(ISaleManager saleManager, ILookupService lookupService, SaleItem item,
            Action<ItemSplitItemViewModel> clicked = null, Action<ItemSplitItemViewModel> payingForClicked = null)
        {
            _saleManager = saleManager;
            _clicked = clicked;
            _payingForClicked = payingForClicked;
            Model = item;
            Label = RecallSaleItemViewModel.FormatItems(item, lookupService.LookupProductSafe(item.ProductId));
            Options = item.SelectedOptionsDisplay();
        }

        public SaleItem Model { get; }
        public string Label { get; }
        public string Options { get; }
        public bool OptionsVisible => !string.IsNullOrEmpty(Options);

        public decimal Remaining => Model.Quantity - Model.GetPaid();
        public bool IsPaid => Remaining <= 0;

        /// <summary>
        /// Ticking an item pays for all that remains of it; unticking pays for none.
        /// </summary>
        public bool IsChecked
        {
            get => _isChecked;
            set
            {
                _isChecked = value;
                _payingFor = value ? (_payingFor > 0 ? _payingFor : Remaining) : 0;
                OnAllPropertiesChanged();
            }
        }

        public decimal PayingFor
        {
            get => _payingFor;
            set
            {
                _payingFor = value;
                _isChecked = value > 0;
                OnAllPropertiesChanged();
            }
        }

        /// <summary>
        /// The line's price, after its own and the sale's discount, for the quantity paid for now.
        /// </summary>
        public decimal PayTotal => Model.Quantity == 0 ? 0 : Finance.Round(Model.TotalAmount(_saleManager.Sale.DiscountPercent) / Model.Quantity * PayingFor);

        public string PayingForText => PayingFor.ToStringTrimTrailingZerosV2();
        public bool PayingForButonVisible => IsChecked;
        public string PaidForText => $"Paid {Model.GetPaid().ToStringTrimTrailingZerosV2()} of {Model.Quantity.ToStringTrimTrailingZerosV2()}";
        public bool PaidForTextVisible => Model.GetPaid() > 0;

        public void RaiseClicked() => _clicked?.Invoke(this);
        public void RaisePayingForClicked() => _payingForClicked?.Invoke(this);
    }
}
