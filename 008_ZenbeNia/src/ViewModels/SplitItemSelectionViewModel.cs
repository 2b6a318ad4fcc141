/*
 * Wraps one sale item as a selectable row in a split-payment list and tracks how many of its units
 * this split pays for. PayingFor starts at the unpaid remainder, and Total prices that many units
 * at the item's per-unit rate. Unchecking the row resets PayingFor, and MarkAsPaid adds it to the
 * item's paid count. Each setter also raises change notifications for the properties derived from
 * its value, so bound views stay in step.
 */
using System.Linq;
using ZenbeNia.Api;
using ZenbeNia.Legacy.BusinessLogic;
using ZenbeNia.Public.Model;

namespace ZenbeNia.ViewModels
{
	public class SplitItemSelectionViewModel : ViewModelBase
	{
		private readonly SaleItem _saleItem;
		private bool _isChecked;
		private decimal _payingFor;
		private bool _hasBorder;
		private bool _hasBorderMargin;

		public string Quantity => _saleItem.Quantity.ToStringTrimTrailingZeros();
		public decimal QuantityTotal => _saleItem.Quantity;
		public string Name => _saleItem.Name;
		public bool HasTypes => _saleItem.SelectedTypes != null && _saleItem.SelectedTypes.Count > 0;
		/// <summary>
		/// Select runs on SelectedTypes without a null check, so read this only when HasTypes is
		/// true.
		/// </summary>
		public string Types => string.Join(" / ", _saleItem.SelectedTypes.Select(t => t.Name));
        public string Amount => Finance.Format(Total);
		/// <summary>
		/// Per-unit price times units being paid for: item total 12, quantity 3, PayingFor 2 gives
		/// 12 / 3 * 2 = 8; zero or negative PayingFor gives 0.
		/// </summary>
		public decimal Total =>
		PayingFor <= 0 ? 0 : Finance.GetItemTotal(_saleItem) / _saleItem.Quantity * PayingFor;
        public decimal IsPaidQuantity => _saleItem.GetPaid();
		/// <summary>
		/// True only for a partial payment: some units paid but fewer than the quantity.
		/// </summary>
		public bool IsPaidQuantityVisible => _saleItem.Quantity > 0 && _saleItem.GetPaid() > 0 &&
		                                     _saleItem.GetPaid() < _saleItem.Quantity;
		public bool HasBorder
		{
			get => _hasBorder;
			set
			{
				_hasBorder = value;
				OnPropertyChanged(nameof(HasBorder));
			}
		}
		public bool HasBorderMargin
		{
			get => _hasBorderMargin;
			set
			{
				_hasBorderMargin = value;
				OnPropertyChanged(nameof(HasBorderMargin));
			}
		}
		public decimal PayingFor
		{
			get => _payingFor;
			// Total, Amount, PayingForFormatted and PayingForVisible are computed from PayingFor,
			// so each is re-notified here.
			set
			{
				_payingFor = value;
				OnPropertyChanged(nameof(PayingFor));
				OnPropertyChanged(nameof(PayingForVisible));
				OnPropertyChanged(nameof(PayingForFormatted));
				OnPropertyChanged(nameof(Total));
				OnPropertyChanged(nameof(Amount));
			}
		}
        public string PayingForFormatted => PayingFor.ToStringTrimTrailingZeros();
        public decimal Remaining => _saleItem.Quantity - _saleItem.GetPaid();
		public bool PayingForVisible => IsChecked && PayingFor > 0;

        public SaleItem SaleItem => _saleItem;

        public bool IsPaid => _saleItem.GetPaid() >= QuantityTotal;

        /// <summary>
        /// "Paid" when fully paid, the paid count when partly paid, otherwise empty, which hides it
        /// through PaidSummaryVisible.
        /// </summary>
        public string PaidSummary
        {
            get
            {
                if (IsPaid)
                    return "Paid";
                if (IsPaidQuantityVisible)
                    return IsPaidQuantity + " Paid";
                return string.Empty;
            }
        }
        public bool PaidSummaryVisible => !string.IsNullOrEmpty(PaidSummary);

		public bool IsChecked
		{
			get => _isChecked;
			set
			{
				// Unchecking resets PayingFor to the unpaid remainder; with nothing left (quantity
				// 3, paid 3) it falls back to the full quantity, 3.
				if (value == false)
				{
					PayingFor = _saleItem.Quantity - _saleItem.GetPaid();
					if (PayingFor <= 0)
						PayingFor = _saleItem.Quantity;

					OnPropertyChanged(nameof(PayingFor));
				}

				_isChecked = value;
                OnPropertyChanged(nameof(IsChecked));
				OnPropertyChanged(nameof(PayingForVisible));
				OnPropertyChanged(nameof(Total));
				OnPropertyChanged(nameof(Amount));
			}
		}

        public string Header { get; set;}
        public bool HasHeader => !string.IsNullOrEmpty(Header);

		public SplitItemSelectionViewModel(SaleItem saleItem)
		{
			_saleItem = saleItem;
			// Goes through the property setter, so the derived values are notified from the start.
			PayingFor = saleItem.Quantity - saleItem.GetPaid();
		}

		public void MarkAsPaid()
		{
			// Caps the paid count at the quantity: quantity 4, paid 3, PayingFor 2 sets paid to 4,
			// not 5.
			if (_saleItem.GetPaid() + PayingFor > _saleItem.Quantity)
			{
				_saleItem.SetPaid(_saleItem.Quantity);
				return;
			}

			_saleItem.SetPaid(_saleItem.GetPaid() + PayingFor);
		}
    }
}
