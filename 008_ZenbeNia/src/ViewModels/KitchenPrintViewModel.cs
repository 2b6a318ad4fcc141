namespace ZenbeNia.ViewModels
{
    /// <summary>
    /// One item in the kitchen print dialog; Print is ticked for items not yet sent to the kitchen.
    /// </summary>
    public class KitchenPrintViewModel : ViewModelBase
    {
        private bool _print;

        public KitchenPrintViewModel(SaleItem item)
        {
            Model = item;
            _print = !item.GetSetting(SaleItemSettings.OrderAtTableLevel);
        }

        public SaleItem Model { get; }

        public string Name => Model.QuantityUi + " x " + Model.Name + (string.IsNullOrEmpty(Model.UiTypes) ? string.Empty : " (" + Model.UiTypes + ")");

        public bool Print
        {
            get => _print;
            set
            {
                _print = value;
                OnPropertyChanged(nameof(Print));
            }
        }
    }
}
