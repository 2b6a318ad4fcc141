using ZenbeNia.Public.AppLogic.Platform;
using ZenbeNia.Public.AppLogic.SaleManager;
using ZenbeNia.Public.AppLogic.View.Sales.Refund;
using ZenbeNia.Public.AppLogic.ViewModel;
using ZenbeNia.Public.Model.Service;
using System.Linq;

namespace ZenbeNia.Public.AppLogic.ViewController.Sales.Refund
{
    /// <summary>
    /// First exchange step: staff pick the sale line to swap.
    /// </summary>
    public class ExchangePart1Controller : ViewControllerBase<IExchangePart1View>
    {
        private readonly ISaleManager _saleManager;
        private readonly ILookupService _lookupService;

        public ExchangePart1Controller(
            IViewService viewService, 
            IMessageBox messageBox, 
            ISaleManager saleManager,
            ILookupService lookupService)
            : base(viewService, messageBox)
        {
            _saleManager = saleManager;
            _lookupService = lookupService;
        }

        protected override void ViewLoaded()
        {
            View.Title = "Exchange";
            View.Cancel.Text = "Cancel";
            View.Cancel.Clicked += (s, e) => PopViewController();

            View.Items.Text = "Select Item To Exchange";
            View.Items.Items = _saleManager.Sale.Items.Select(i => new ExchangeSelectItemViewModel(i, Clicked, _lookupService)).ToArray();
        }

        private void Clicked(ExchangeSelectItemViewModel model)
        {
            // Only single-quantity lines can be exchanged, because the whole line is swapped for
            // one product.
            if (model.Model.Quantity != 1)
            {
                MessageBox.ShowMessage("Error", "Cannot exchange item with greater than 1 quantity.");
                return;
            }

            // Hands the chosen line to the next screen, which marks it and adds the replacement.
            PushViewController<ExchangePart2Controller>((vc) => vc.Item = model.Model, true);
        }
    }
}
