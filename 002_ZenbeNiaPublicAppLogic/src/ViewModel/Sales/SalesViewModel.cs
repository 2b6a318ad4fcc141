/*
 * Drives the sales screen around one current SaleViewModel, restored at construction from the
 * CurrentSale setting or started blank. NewSale, Cancel and a recall through Park replace it via
 * SetSale, which moves the change handlers to the new wrapper and re-announces the button
 * properties. Pay collects payments from a dialog and adds them, then TryCompleteSale shows the
 * completion dialog once there are items and nothing remains owing.
 */
using System;
using System.Linq;

using ZenbeNia.Public.AppLogic.Settings;
using ZenbeNia.Public.Model;
using ZenbeNia.Public.AppLogic.Platform;

namespace ZenbeNia.Public.AppLogic.ViewModel.Sales
{
    public class SalesViewModel : ViewModelBase
    {
        private const string CurrentSaleSettingsKeyName = "CurrentSale";
        private readonly ISettings _settings;
        private SaleViewModel _sale;
        private readonly IDialogService _dialogService=IoC.Resolve<IDialogService>();
        private readonly ISaleService _saleService=IoC.Resolve<ISaleService>();

        public SalesViewModel(ISettings settings){
            _settings = settings;
            var sale = _settings.GetObject<Model.Sale>(CurrentSaleSettingsKeyName);

            // With no stored sale, the screen starts with a blank one.
            if (sale==null)
                sale = new Model.Sale();

            Sale = new SaleViewModel(sale);
            Sale.ItemsChanged += Sale_ItemsChanged;
            Sale.PaymentsChanged += Sale_PaymentsChanged;
        }

        public SaleViewModel Sale
        {
            get { return _sale; }
            private set {
                _sale = value;
                OnPropertyChanged("Sale");
            }
        }

        public bool CancelButtonEnabled
        {
            get{ return Sale.Items.Any(); }
        }

        public string CancelButtonText
        {
            get { return "Cancel Sale"; }
        }

        public string ParkButtonText
        {
            // With items the button parks the sale; with none it recalls a parked one, matching
            // the two branches of Park.
            get { return Sale.Items.Any() ? "Park" : "Recall"; }
        }

        public bool ParkButtonEnabled
        {
            get { return true; }
        }
        
        public bool PayButtonEnabled
        {
            get { return Sale.Items.Any() && !Sale.IsCompleted; }
        }

        public void NewSale()
        {
            SetSale(new Model.Sale());
        }

        private void SetSale(Model.Sale sale)
        {
            // Handlers are detached from the old wrapper first so it can no longer raise
            // notifications here. The constructor only attaches, since no wrapper exists yet.
            Sale.ItemsChanged -= Sale_ItemsChanged;
            Sale.PaymentsChanged -= Sale_PaymentsChanged;

            Sale = new SaleViewModel(sale);

            Sale.ItemsChanged += Sale_ItemsChanged;
            Sale.PaymentsChanged += Sale_PaymentsChanged;

            OnPropertyChanged("CancelButtonEnabled");
            OnPropertyChanged("CancelButtonText");
            OnPropertyChanged("ParkButtonText");
            OnPropertyChanged("PayButtonEnabled");
        }

        private void Sale_ItemsChanged(object sender, EventArgs e)
        {
            OnPropertyChanged("CancelButtonEnabled");
            OnPropertyChanged("CancelButtonText");
            OnPropertyChanged("ParkButtonText");
            OnPropertyChanged("PayButtonEnabled");
        }

        private void Sale_PaymentsChanged(object sender, EventArgs e)
        {
            OnPropertyChanged("CancelButtonEnabled");
            OnPropertyChanged("CancelButtonText");
            OnPropertyChanged("ParkButtonText");
            OnPropertyChanged("PayButtonEnabled");
        }

        private void TryCompleteSale()
        {
            if (!Sale.Items.Any())
                return;

            // Completion goes ahead only when the remaining amount is zero or negative.
            if (Sale.RemainingAmount > decimal.Zero)
                return;

            // The recall id is ensured on the model before the completion dialog receives it.
            _saleService.EnsureRecallId(Sale.Model);

            var result = _dialogService.ShowCompleted(Sale.Model);

            // RemoveLastPayment takes back the payment that completed the sale. Every other result
            // throws, so a new ShowCompletedResult value needs its own branch here.
            if (result == ShowCompletedResult.RemoveLastPayment)
                Sale.RemovePayment(Sale.Payments.Last());
            else
                throw new Exception(); //Must handle all enum options
        }

        public void Cancel()
        {
            NewSale();
        }

        public void Park()
        {
            if (Sale.Items.Any())
            {
                // A sale with items is submitted, shown as parked, then replaced by a blank sale.
                _saleService.Submit(Sale.Model);
                _dialogService.ShowParked(Sale.Model);
                NewSale();
            }
            else
            {
                var sale = _dialogService.Recall();
                // A null result, i.e. nothing recalled, leaves the current sale as it is.
                if (sale != null)
                    SetSale(sale);
            }
        }

        public void Pay()
        {
            var payments = _dialogService.ShowPayment(Sale.Model);
            // A dialog that returns no payments leaves the sale untouched.
            if (payments == null || payments.Length == 0)
                return;

            Sale.AddPayments(payments);
            // Whether or not every payment was accepted, completion is then decided from the
            // sale's remaining amount.
            TryCompleteSale();
        }
    }
}
