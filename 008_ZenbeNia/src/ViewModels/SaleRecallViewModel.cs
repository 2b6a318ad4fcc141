namespace ZenbeNia.ViewModels
{
    public class SaleRecallViewModel : ViewModelBase
    {
    }
}
