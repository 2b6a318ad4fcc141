namespace ZenbeNia.ViewModels
{
    public class NewSaleModelRecallViewModel : ViewModelBase
    {
    }
}
