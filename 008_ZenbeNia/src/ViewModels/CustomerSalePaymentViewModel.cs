using System;
using System.Linq;
using ZenbeNia.Public.Model;

namespace ZenbeNia.ViewModels
{
    /// <summary>
    /// A customer's sale put on account, offered for paying off: its account payments make the total; it counts as
    /// paid once an account payment of the customer names it.
    /// </summary>
    public class CustomerSalePaymentViewModel : ViewModelBase
    {
        private readonly Action _selectedChanged;
        private bool _selected;

        public CustomerSalePaymentViewModel(Action selectedChanged, Public.Model.Sale sale, Public.Model.CustomerDetails details)
        {
            _selectedChanged = selectedChanged;
            Sale = sale;
            Paid = details.AccountPayments?.Any(p => p.SaleIds?.Contains(sale.Id ?? -1) == true) == true;
        }

        public Public.Model.Sale Sale { get; }
        public long SaleId => Sale.Id ?? -1;
        public DateTime Date => Sale.Completed?.Value.ToLocalTime() ?? DateTime.MinValue;
        public decimal Total => Sale.Payments?.Where(p => p.Type == PaymentType.Account).Sum(p => p.Amount) ?? 0m;
        public bool Paid { get; }
        public bool HasNonAccountPayments => Sale.Payments?.Any(p => p.Type != PaymentType.Account) == true;

        /// <summary>Selecting a sale that has other payments too calls for a word of warning.</summary>
        public bool NonAccountPaymentsWarning => Selected && HasNonAccountPayments;

        public bool Selected
        {
            get => _selected;
            set
            {
                _selected = value;
                OnPropertyChanged(nameof(Selected));
                _selectedChanged?.Invoke();
            }
        }
    }
}
