using System;
using ZenbeNia.Public.AppLogic.Sync;
using ZenbeNia.Public.Logic;
using ZenbeNia.Public.Model;

namespace ZenbeNia.Public.AppLogic.ViewModel
{
    /// <summary>
    /// One payment on the sale: its type on the left, its amount on the right.
    /// </summary>
    public class PaymentViewModel : ViewModelBase
    {
        public PaymentViewModel(ISyncService syncService, Payment payment, Action<PaymentViewModel> clicked)
        {
            Model = payment;
            LeftText = PaymentDisplay.TypeToString(payment, syncService.BusinessProfile);
            ClickCommand = new Command(() => clicked?.Invoke(this));
        }

        public Payment Model { get; }
        public Command ClickCommand { get; }
        public string LeftText { get; }
        public string RightText => Finance.Format(Model.Amount);
    }
}
