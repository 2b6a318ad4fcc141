namespace ZenbeNia.ViewModels
{
    public class SearchResultViewModel : ViewModelBase
    {
    }
}
