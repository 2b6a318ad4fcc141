namespace ZenbeNia.ViewModels
{
    public class RefundItemViewModel : ViewModelBase
    {
    }
}
