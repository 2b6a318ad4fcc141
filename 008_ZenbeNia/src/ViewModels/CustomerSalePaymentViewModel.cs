namespace ZenbeNia.ViewModels
{
    public class CustomerSalePaymentViewModel : ViewModelBase
    {
    }
}
