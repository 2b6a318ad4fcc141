/*
 * Represents one selectable product option for a sale item in the kiosk. The initial selection
 * comes from the item's SelectedOptions, a click toggles Selected, and each real change raises
 * both PropertyChanged and SelectedChanged for listeners.
 */
using System;
using System.Linq;
using ZenbeNia.Public.Logic;
using ZenbeNia.Public.Model;

namespace ZenbeNia.Public.AppLogic.ViewModel.Kiosk
{
    public class ProductOptionViewModel : ViewModelBase
    {
        bool _selected;

        public ProductOptionViewModel(ProductOption option, SaleItem saleItem)
        {
            Model = option;
            Clicked = new Command(OnClicked);

            // A null SelectedOptions gives null, which does not equal true, so the option starts
            // unselected.
            _selected = saleItem.SelectedOptions?.Any(o => o == option) == true;
        }

        void OnClicked()
        {
            Selected = !Selected;
        }

        public event EventHandler SelectedChanged;

        public ProductOption Model { get; }
        public Command Clicked { get; }
        public string Text => Model.Name;
        public string Price => Finance.Format(Model.AddToPrice);
        /// <summary>
        /// False when the option adds nothing to the price.
        /// </summary>
        public bool HasPrice => Model.AddToPrice != 0;

        public bool Selected
        {
            get { return _selected; }
            set
            {
                // Setting the current value raises no events.
                if (_selected == value)
                {
                    return;
                }
                _selected = value;
                OnPropertyChanged("Selected");

                // Raised after PropertyChanged, so listeners already see the new value.
                SelectedChanged?.Invoke(this, EventArgs.Empty);
            }
        }
    }
}
