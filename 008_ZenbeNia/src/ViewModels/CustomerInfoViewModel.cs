using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using ZenbeNia.Legacy.BusinessLogic.Logging;
using ZenbeNia.Service;

namespace ZenbeNia.ViewModels
{
    /// <summary>
    /// The customer's card: their details at once, then their appointments, recent sales and current balances
    /// as the back office returns them.
    /// </summary>
    public class CustomerInfoViewModel : ViewModelBase
    {
        private readonly Customer _customer;

        public CustomerInfoViewModel(Customer customer)
        {
            _customer = customer;
        }

        public List<AppointmentViewModel> Appointments { get; private set; } = new List<AppointmentViewModel>();
        public List<NewSaleModelRecallViewModel> Sales { get; private set; } = new List<NewSaleModelRecallViewModel>();

        /// <summary>Loads the card off the UI thread; a failure leaves the lists empty.</summary>
        public void LoadDataAsync()
        {
            // The card is fetched on a pool thread. Results are applied through OnUi, so the lists
            // are swapped and announced on the UI thread.
            Task.Run(() =>
            {
                try
                {
                    var card = ApiDelegate.CustomerCard(_customer.ID);
                    OnUi(() =>
                    {
                        // Newest appointment first. A null card or list gives an empty list, never
                        // null, so bindings always have a list.
                        Appointments = (card?.Appointments ?? new List<Public.Model.Appointment>()).OrderByDescending(a => a.Start).Select(a => new AppointmentViewModel(a)).ToList();
                        Sales = (card?.RecentSales ?? new List<Public.Model.Sale>()).Select(s => new NewSaleModelRecallViewModel(s)).ToList();
                        // The lists are replaced rather than changed in place, and List<T> raises
                        // no change events, so bindings see new data only through these two
                        // notifications.
                        OnPropertyChanged(nameof(Appointments));
                        OnPropertyChanged(nameof(Sales));
                    });
                }
                catch (Exception ex)
                {
                    Log.Exception("Customer card load failed", ex);
                }
            });
            // Balances load in a separate task. They may arrive before or after the card, and a
            // card failure does not stop them.
            OnChargeAccountChange();
        }

        /// <summary>Reads the customer's loyalty and charge balances again (after an account payment).</summary>
        public void OnChargeAccountChange()
        {
            Task.Run(() =>
            {
                try
                {
                    var details = ApiDelegate.CustomerCurrentDetails(_customer.ID, false);
                    OnUi(() =>
                    {
                        _customer.LoyaltyDollars = details.LoyaltyBalance;
                        _customer.ChargeBalance = details.ChargeBalance;
                        OnAllPropertiesChanged();
                    });
                }
                catch (Exception ex)
                {
                    Log.Exception("Customer details load failed", ex);
                }
            });
        }

        /// <summary>
        /// With no Application the action is dropped and nothing is updated.
        /// </summary>
        private static void OnUi(Action action) => Application.Current?.Dispatcher.BeginInvoke(action);

        public override string ToString()
        {
            // A negative charge balance means the customer is in credit: -20 shows as Format(20) +
            // " Credit". Zero shows as Debit.
            var lines = new[]
            {
                _customer.CompleteName, _customer.Company, _customer.AnyPhone, _customer.Email, _customer.Address, _customer.Notes,
                "Loyalty: " + Api.Finance.Format(_customer.LoyaltyDollars),
                "Account: " + (_customer.ChargeBalance < 0 ? Api.Finance.Format(-_customer.ChargeBalance) + " Credit" : Api.Finance.Format(_customer.ChargeBalance) + " Debit"),
            };
            // Empty details are skipped, so a missing company or email leaves no blank line.
            return string.Join("\r\n", lines.Where(l => !string.IsNullOrEmpty(l)));
        }
    }
}
