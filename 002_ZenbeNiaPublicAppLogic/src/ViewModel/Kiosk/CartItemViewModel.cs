/*
 * Wraps one sale line for display in the kiosk cart. Quantity, product name, total and options are
 * computed from Model on every read, so the owner calls NotifyModelUpdated after the item changes
 * to refresh all bindings. The quantity commands go through the sale manager, while removal and
 * option editing are delegated to callbacks supplied by the owner.
 */
using System;
using ZenbeNia.Public.AppLogic.SaleManager;
using ZenbeNia.Public.Logic;
using ZenbeNia.Public.Model;
using ZenbeNia.Public.Model.Service;
using System.Windows.Input;

namespace ZenbeNia.Public.AppLogic.ViewModel.Kiosk
{
    public class CartItemViewModel : ViewModelBase
    {
        readonly ILookupService _lookupService;
        readonly ISaleManager _saleManager;

        /// <summary>
        /// Either callback may be null; both are invoked with a null check.
        /// </summary>
        readonly Action<CartItemViewModel> _removeItem;
        readonly Action<CartItemViewModel> _editItemOptions;

        public SaleItem Model { get; }

        public CartItemViewModel(ILookupService lookupService, ISaleManager saleManager, SaleItem i, Action<CartItemViewModel> removeItem, Action<CartItemViewModel> editItemOptions)
        {
            Model = i;

            _removeItem = removeItem;
            _editItemOptions = editItemOptions;

            LessCommand = new Command(Less);
            MoreCommand = new Command(More);
            EditOptionsCommand = new Command(EditOptions);

            _lookupService = lookupService;
            _saleManager = saleManager;
        }

        void EditOptions()
        {
            _editItemOptions?.Invoke(this);
        }

        /// <summary>
        /// Raises a change for every property at once, since all displayed values derive from
        /// Model.
        /// </summary>
        internal void NotifyModelUpdated()
        {
            OnAllPropertiesChanged();
        }

        public string Count => Model.Quantity.ToStringTrimTrailingZerosV2();
        public string ProductName => _lookupService.ProductNameSafe(Model.ProductId);
        public string Total => Finance.Format(SaleCalculator.TotalAmount(Model, false));
        public string Options => SaleItemDisplay.SelectedOptionsDisplay(Model);
        public bool HasOptions => SaleItemDisplay.DisplaySelectedOptions(Model);

        public ICommand LessCommand { get; }
        public ICommand MoreCommand { get; }
        public ICommand EditOptionsCommand { get; }

        /// <summary>
        /// Enabled below ten; for example quantity 9 allows More and quantity 10 does not.
        /// </summary>
        public bool MoreEnabled => Model.Quantity < 10;

        void More()
        {
            _saleManager.SetItemQuantity(Model, Model.Quantity + 1);
        }

        void Less()
        {
            // At quantity 1 or below, Less asks the owner to remove the line instead of setting
            // zero; quantity 3 goes to 2 through the sale manager.
            if (Model.Quantity <= 1)
            {
                _removeItem?.Invoke(this);
            }
            else
            {
                _saleManager.SetItemQuantity(Model, Model.Quantity - 1);
            }
        }
    }
}
