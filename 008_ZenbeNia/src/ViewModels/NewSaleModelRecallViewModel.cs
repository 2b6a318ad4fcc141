using System.Linq;

namespace ZenbeNia.ViewModels
{
    /// <summary>
    /// A sale as the back office returns it (the shared model), listed for recall or for recreating it.
    /// </summary>
    public class NewSaleModelRecallViewModel : ViewModelBase
    {
        public NewSaleModelRecallViewModel(Public.Model.Sale sale)
        {
            Sale = sale;
        }

        public Public.Model.Sale Sale { get; }

        public override string ToString() =>
            "#" + (Sale.RecallId ?? Sale.Id) + "  " + Sale.Completed?.Value.ToLocalTime() + "  " +
            Api.Finance.Format(Sale.Payments?.Sum(p => p.Amount) ?? 0m);
    }
}
