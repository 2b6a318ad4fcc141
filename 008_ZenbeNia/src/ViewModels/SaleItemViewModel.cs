namespace ZenbeNia.ViewModels
{
    public class SaleItemViewModel : ViewModelBase
    {
    }
}
