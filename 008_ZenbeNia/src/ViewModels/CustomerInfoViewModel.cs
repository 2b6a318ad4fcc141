namespace ZenbeNia.ViewModels
{
    public class CustomerInfoViewModel : ViewModelBase
    {
    }
}
