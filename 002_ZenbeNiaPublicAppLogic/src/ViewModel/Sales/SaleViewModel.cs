/*
 * Wraps a Sale for the sales screen and keeps a list of SaleItemViewModel wrappers in step with
 * the model's Items array. Items and payments change by replacing the model's arrays with new
 * ones. The add, remove and discount methods first check CanChange and throw once the sale has a
 * Completed value. After each change, property notifications go out for the dependent totals, and
 * item changes also fire ItemsChanged. AddPayments allows at most one cash-out payment and no
 * Eftpos payment above the remaining amount, and shows a message box when it refuses one.
 */
using System;
using System.Linq;
using System.Collections.Generic;

using ZenbeNia.Public.AppLogic.Settings;
using ZenbeNia.Public.Model;
using ZenbeNia.Public.Logic;
using ZenbeNia.Public.AppLogic.Platform;

namespace ZenbeNia.Public.AppLogic.ViewModel.Sales
{
    public class SaleViewModel : ViewModelBase
    {
        private IProductManager _productManager;
        private List<SaleItemViewModel> _items;

        public event EventHandler PaymentsChanged;
        public event EventHandler ItemsChanged;

        public SaleViewModel(Model.Sale sale)
        {
            _productManager=IoC.Resolve<IProductManager>();
            Model = sale;

            // A sale without items has null Items. The wrapper list starts empty, and AddItem
            // creates the array on first use.
            if (Model.Items == null)
                _items = new List<SaleItemViewModel>();
            else
                _items = new List<SaleItemViewModel>(Model.Items.Select(item => new SaleItemViewModel(item)));
        }
        
        public decimal PaymentsTotal {
            get{ return Model.PaymentsTotal(); }
        }

        public decimal RemainingAmount {
            get{ return Model.RemainingAmount(); }
        }

        public decimal Total {
            get{ return Model.TotalAmount(); }
        }

        public decimal Change {
            get{ return decimal.Zero; }
        }
        
        public IEnumerable<Payment> Payments {
            get{ return Model.Payments; }
        }
        
        public IEnumerable<SaleItemViewModel> Items {
            get{ return _items; }
        }

        public decimal DiscountPercent{
            get { return Model.DiscountPercent; }
        }

        public Model.Sale Model { get; }
        public bool HasChanges { get; set; }
        /// <summary>
        /// Any Completed value marks the sale as completed, which also makes CanChange false and
        /// blocks every mutator below.
        /// </summary>
        public bool IsCompleted { get { return Model.Completed != null; } }
		public bool IsRefunded { get { return Model.IsRefunded; } }
        
        public bool CanChange{ get { return !IsCompleted; } }
        public int? CustomerId { get { return Model.CustomerId; } }
        public long? RecallId { get { return Model.RecallId; } }

        public string ItemsCountText {
            // Quantities are summed rather than lines counted, e.g. lines of 1 and 0.5 give "1.5
            // Items".
            get{ return _items.Count == 0 ? "No Items" : _items.Sum(i => i.Quantity) + " Items"; }
        }

        public bool AddPayment(Payment payment)
        {
            return AddPayments(new[]{payment});
        }

        public void RemovePayment(Payment payment)
        {
            if (!CanChange)
                throw new Exception("Sale cannot be changed. Please check CanChange");
            // Removal is by reference, so only that exact Payment instance is dropped.
            // Model.Payments must be non-null here, or Where throws.
            Model.Payments = Model.Payments.Where(s => s != payment).ToArray();
            OnPaymentsChanged();
        }
        
        private void OnPaymentsChanged(){
            OnPropertyChanged("PaymentsTotal");
            OnPropertyChanged("RemainingAmount");
            OnPropertyChanged("Payments");
        }

        public void SetDiscountPercent(int discountPercent)
        {
            if (!CanChange)
                throw new Exception("Sale cannot be changed. Please check CanChange");
            Model.DiscountPercent = discountPercent;
            OnPropertyChanged("DiscountPercent");
            OnPropertyChanged("RemainingAmount");
        }

        public void AddItem(int productId, ProductOption[] options, decimal amount, decimal quantity)
        {
            if (!CanChange)
                throw new Exception("Sale cannot be changed. Please check CanChange");
            
            var newItem = new SaleItem(){ ProductId= productId, Price=amount, Quantity=quantity, SelectedOptions=options };
            // Union drops duplicates under SaleItem's default equality. newItem is a new object,
            // so it is appended at the end unless that equality matches it to an existing item.
            Model.Items = Model.Items?.Union(new []{ newItem }).ToArray() ?? new []{ newItem };
            // The wrapper is appended in the same order so Items stays parallel to Model.Items.
            _items.Add(new SaleItemViewModel(newItem));
            OnItemsChanged();
        }
        
        public void Remove(SaleItemViewModel saleItem)
        {
            if (!CanChange)
                throw new Exception("Sale cannot be changed. Please check CanChange");
            // The model array and the wrapper list are filtered by the same model reference so
            // they stay in step. RemoveAll also drops any duplicate wrappers of that item.
            Model.Items = Model.Items.Where(s => s != saleItem.Model).ToArray();
            _items.RemoveAll(s => s.Model == saleItem.Model);
            OnItemsChanged();
        }
        
        private void OnItemsChanged(){
            OnPropertyChanged("RemainingAmount");
            OnPropertyChanged("Total");
            OnPropertyChanged("Items");
            OnPropertyChanged("ItemsCountText");
            ItemsChanged?.Invoke(this, new EventArgs());
        }

        public bool AddPayments(Payment[] payments)
        {
            if (!CanChange)
                throw new Exception("Sale cannot be changed. Please check CanChange");
            // This runs after the CanChange check, so a completed sale throws even for an empty
            // batch. Otherwise an empty or null batch returns false with no notifications.
            if (payments == null || payments.Length == 0)
                return false;
            
            // Payments are added one by one, so if a later one is rejected the earlier ones in the
            // same batch remain on the sale, and the change is still announced.
            foreach (Payment payment in payments) {
                if (payment.Type == PaymentType.CashOut) {
                    // Model.Payments already holds any payments accepted earlier in this batch, so
                    // two cash-outs in one batch are caught too.
                    if(Model.Payments != null && Model.Payments.Any(pay => pay.Type == PaymentType.CashOut))
                    {
                        IoC.Resolve<IMessageBox>().ShowMessage("Cash Out", "You cannot have cash out twice.");
                        OnPaymentsChanged();
                        return false;
                    }
                }
                
                // RemainingAmount is read after the earlier payments in the batch were added. For
                // example, with 10 remaining, an Eftpos payment of 10 passes but 10.01 is
                // rejected.
                if (payment.Type == PaymentType.Eftpos && payment.Amount > RemainingAmount)
                {
                    IoC.Resolve<IMessageBox>().ShowMessage("Eftpos Payment", "Customer cannot pay more on Eftpos than the balance.");
                    OnPaymentsChanged();
                    return false;
                }

                // Same append-by-Union pattern as AddItem, so Payments.Last() is the most recently
                // accepted payment.
                Model.Payments = Model.Payments?.Union(new []{ payment }).ToArray() ?? new []{ payment };
            }

            OnPaymentsChanged();
            return true;
        }
    }
}
