namespace ZenbeNia.ViewModels
{
    public class RecommenedProductViewModel : ViewModelBase
    {
    }
}
