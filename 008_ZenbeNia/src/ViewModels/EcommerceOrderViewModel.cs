namespace ZenbeNia.ViewModels
{
    public class EcommerceOrderViewModel : ViewModelBase
    {
    }
}
