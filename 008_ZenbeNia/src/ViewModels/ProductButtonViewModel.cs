namespace ZenbeNia.ViewModels
{
    public class ProductButtonViewModel : ViewModelBase
    {
    }
}
