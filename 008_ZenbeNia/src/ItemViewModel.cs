/*
 * Wraps one SaleItem for a checkable payment list, tracking how much of its quantity is being paid
 * for now (PayingFor) and deriving the matching amount from the item's unit price. The PayingFor
 * and IsChecked setters raise change notifications for the properties computed from them. Every
 * IsChecked change is also reported to the callback passed to the constructor. MarkAsPaid writes
 * the chosen quantity back into the SaleItem's paid total.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using ZenbeNia.Annotations;
using ZenbeNia.Api;

namespace ZenbeNia
{
    internal class ItemViewModel : INotifyPropertyChanged
    {
        private readonly SaleItem _saleItem;
        private readonly Action<ItemViewModel> _isCheckedChange;
        private bool _isChecked;
        private decimal _payingFor;

        public string Quantity => _saleItem.QuantityUi;
        public decimal QuantityTotal => _saleItem.Quantity;
        public string Name => _saleItem.Name;
        public bool HasTypes => !string.IsNullOrEmpty(_saleItem.UiTypes);
        public string Types => _saleItem.UiTypes;
        public string Amount => Finance.Format(Total);

        /// <summary>
        /// Unit price times the quantity being paid for, e.g. Total 30 over Quantity 3 with
        /// PayingFor 2 gives 20; zero or negative PayingFor yields 0.
        /// </summary>
        public decimal Total
        {
            get
            {
                if (PayingFor <= 0) return 0;
                return (_saleItem.Total/_saleItem.Quantity)* PayingFor;
            }
        }

        public decimal IsPaidQuantity => _saleItem.GetPaid();
        /// <summary>
        /// True only for a partly paid item: something has been paid, but less than the full
        /// quantity.
        /// </summary>
        public bool IsPaidQuantityVisible => (_saleItem.Quantity > 0 && _saleItem.GetPaid() > 0 &&(_saleItem.GetPaid()<_saleItem.Quantity));
        public decimal PayingFor
        {
            get { return _payingFor; }
            set
            {
                _payingFor = value;
                OnPropertyChanged(nameof(PayingFor));
                OnPropertyChanged(nameof(PayingForFormatted));
                OnPropertyChanged(nameof(PayingForVisible));
                OnPropertyChanged(nameof(Total));
                OnPropertyChanged(nameof(Amount));
            }
        }
        public string PayingForFormatted => _payingFor.ToStringTrimTrailingZeros();
        public decimal Remaining => _saleItem.Quantity - _saleItem.GetPaid();

        /// <summary>
        /// Shown only while checked and paying for a positive quantity other than the full one,
        /// i.e. a partial payment.
        /// </summary>
        public bool PayingForVisible => IsChecked && PayingFor > 0 && PayingFor != QuantityTotal;

        public SaleItem SaleItem => _saleItem;

        public bool IsPaid => _saleItem.GetPaid() >= QuantityTotal;

        public bool IsChecked
        {
            get { return _isChecked; }
            set
            {
                // Unchecking resets PayingFor to the unpaid remainder, or to the whole quantity
                // when nothing remains, so the next check starts from a sensible default.
                if (!value)
                {
                    PayingFor = _saleItem.Quantity - _saleItem.GetPaid();
                    if (PayingFor <= 0)
                    {
                        PayingFor = _saleItem.Quantity;
                    }
                    OnPropertyChanged(nameof(PayingFor));
                }
                _isChecked = value;
                // The owner's callback runs after the new state is stored but before IsChecked and
                // its derived properties are announced.
                _isCheckedChange(this);
                OnPropertyChanged(nameof(IsChecked));
                OnPropertyChanged(nameof(PayingForVisible));
                OnPropertyChanged(nameof(Total));
                OnPropertyChanged(nameof(Amount));
            }
        }

        public ItemViewModel(SaleItem saleItem, Action<ItemViewModel> isCheckedChange)
        {
            _saleItem = saleItem;
            _isCheckedChange = isCheckedChange;
            // Starts out paying for whatever is still unpaid.
            PayingFor = saleItem.Quantity - saleItem.GetPaid();
        }

        /// <summary>
        /// Adds PayingFor to the paid total but caps it at the item quantity, e.g. quantity 3, paid
        /// 2, paying 2 sets paid to 3, not 4.
        /// </summary>
        public void MarkAsPaid()
        {
            if (_saleItem.GetPaid() + PayingFor > _saleItem.Quantity)
            {
                _saleItem.SetPaid(_saleItem.Quantity);
                return;
            }
            _saleItem.SetPaid(_saleItem.GetPaid() + PayingFor);
        }

        public event PropertyChangedEventHandler PropertyChanged;

        [NotifyPropertyChangedInvocator]
        protected virtual void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
