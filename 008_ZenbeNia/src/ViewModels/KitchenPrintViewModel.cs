namespace ZenbeNia.ViewModels
{
    public class KitchenPrintViewModel : ViewModelBase
    {
    }
}
