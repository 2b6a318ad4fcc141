namespace ZenbeNia.ViewModels
{
    /// <summary>
    /// One line of a sale being refunded: ticked to refund, and how many of it.
    /// </summary>
    public class RefundItemViewModel : ViewModelBase
    {
        private bool _isChecked;
        private decimal _quantityToRefund;

        public RefundItemViewModel(SaleItem item)
        {
            Model = item;
            // Starts at the whole quantity sold, so ticking a line refunds all of it unless
            // changed.
            _quantityToRefund = item.Quantity;
        }

        public SaleItem Model { get; }
        public decimal QuantitySold => Model.Quantity;

        public bool IsChecked
        {
            get => _isChecked;
            set
            {
                _isChecked = value;
                OnPropertyChanged(nameof(IsChecked));
            }
        }

        public decimal QuantityToRefund
        {
            get => _quantityToRefund;
            set
            {
                _quantityToRefund = value;
                OnPropertyChanged(nameof(QuantityToRefund));
                OnPropertyChanged(nameof(RefundQuantity));
                // RefundQuantity and RefundTotal derive from this value, so they are announced
                // too.
                OnPropertyChanged(nameof(RefundTotal));
            }
        }

        /// <summary>
        /// RefundTotal is pro rata: a line of 3 totalling 30 with 2 refunded gives Round(30 / 3 *
        /// 2) = 20. A line with quantity 0 gives 0 rather than dividing by zero.
        /// </summary>
        public decimal RefundQuantity => QuantityToRefund;

        /// <summary>The line's total for the quantity refunded.</summary>
        public decimal RefundTotal => Model.Quantity == 0 ? 0 : Api.Finance.Round(Api.Finance.GetItemTotal(Model) / Model.Quantity * QuantityToRefund);

        public override string ToString() => Model.Name;
    }
}
