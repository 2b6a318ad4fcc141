/*
 * Presents one sale line for binding. The product is looked up once at construction and supplies
 * the name, picture, cost and unit settings. Amounts, discounts and options come from the wrapped
 * SaleItem. The text properties format those values, choosing unit suffixes from the product's
 * settings. Setting SelectedOptions writes through to the model, raises notifications for the
 * option-dependent properties, then calls Refresh to re-announce price, quantity and totals.
 */
using System.Linq;
using ZenbeNia.Public.Model;
using ZenbeNia.Public.Logic;
using ZenbeNia.Public.Model.Service;

namespace ZenbeNia.Public.AppLogic.ViewModel.Sales
{
    public class SaleItemViewModel : ViewModelBase
    {
        private static readonly ILookupService LookupService = IoC.Resolve<ILookupService>();
        private readonly Product _product;
        
        public SaleItemViewModel(SaleItem saleItem){
            Model = saleItem;
            // The placeholder stands in when the lookup returns null, so the product-backed
            // properties below need no null checks.
            _product = LookupService.LookupProduct(saleItem.ProductId) ?? Product.DeletedProduct;
        }

        public SaleItem Model { get; }

        public string Name
        {
            get{ return _product.Name; }
        }

        public string Picture
        {
            get{ return _product.Picture; }
        }
        
        public decimal Total
        {
            get{ return Model.TotalAmount(); }
        }
        
        public string TotalText
        {
            get{ return Finance.Format(Total); }
        }

        public decimal TotalWithoutDiscount
        {
            get{ return Model.TotalAmountWithoutDiscount(); }
        }

        public decimal Price
        {
            get{ return Model.Price; }
        }

        public decimal Quantity {
            get{ return Model.Quantity; }
        }

        public decimal CostPrice
        {
            get{ return _product.Cost; }
        }
        
        public bool HasDiscount
        {
            // For X-for-Y deals a discount exists only when a deal price above zero is set. For
            // the other types any nonzero amount counts, negative included.
            get{ return Model.DiscountType != ProductDiscountType.XForY ? Model.DiscountAmount != 0 : Model.XForYPrice > 0; }
        }
        
        public string DiscountTypeText
        {
            get
            {
                switch (Model.DiscountType)
                {
                    case ProductDiscountType.Percent:
                        // "#.##" drops trailing zeros and a leading zero, e.g. 12.50 shows as
                        // "12.5%" and 0.5 as ".5%", followed by a line break and "off".
                        return Model.DiscountAmount != decimal.Zero ? Model.DiscountAmount.ToString("#.##") + "%\r\noff" : string.Empty;
                        case ProductDiscountType.XForY:
                        // For example, a count of 3 and a price of 10 gives "3 for ", a line
                        // break, then 10 in Finance format. This text is built even when the price
                        // is zero.
                        return Model.XForYCount + " for \r\n" + Finance.Format(Model.XForYPrice);
                    default:
                        return Model.DiscountAmount != decimal.Zero ? Finance.Format(Model.DiscountAmount) + "\r\noff" : string.Empty;
                }
                
            }
        }
        
        public decimal DiscountTotal
        {
            get{ return Model.GetDiscount(); }
        }
        
        public string DiscountTotalText
        {
            get{ return Finance.Format(DiscountTotal); }
        }

		public decimal TypeAddAmount {
			get{ return Model.OptionsTotal(); }
		}

		public bool PaidFor { get; set; }

	    public ProductOption[] SelectedOptions{
            get{ return Model.SelectedOptions; }
            set{
                Model.SelectedOptions = value;
                OnPropertyChanged("SelectedOptions");
                OnPropertyChanged("HasSelectedTypes");
                OnPropertyChanged("SelectedTypesUi");
                OnPropertyChanged("TypeAddAmount");
                // Refresh follows so that bindings also re-read price, quantity and totals after
                // the options change.
                Refresh();
            }
        }
        
        public bool HasSelectedTypes
        {
            get{ return (SelectedOptions?.Length ?? 0) > 0; }
        }
        
        public string SelectedTypesUi
        {
            // An option with a surcharge shows it in the current culture's currency format, e.g.
            // "Large (+ " then 1.50 formatted and ")". Options with no surcharge show only their
            // name.
            get{ return SelectedOptions==null ? string.Empty : string.Join(", ", SelectedOptions.Select(s => s.AddToPrice>0 ? string.Format("{0} (+ {1:C})", s.Name, s.AddToPrice) : s.Name)); }
        }

        public string QuantityText
        {
            get
            {
                // Checks run in order and the first match wins, e.g. a product with both SellInKg
                // and UseMilligram shows "kg".
                if (_product.HasSetting(Product.ProductSettings.SellInKg))
                    return Quantity.ToStringTrimTrailingZeros() + "kg";
                if (_product.HasSetting(Product.ProductSettings.SellInL))
                    return Quantity.ToStringTrimTrailingZeros() + "L";
                if (_product.HasSetting2(ProductSettings2.UseMilligram))
                    return Quantity.ToStringTrimTrailingZeros() + "mg";
                if (_product.HasSetting2(ProductSettings2.UseMilliLiter))
                    return Quantity.ToStringTrimTrailingZeros() + "mL";
                return Quantity.ToStringTrimTrailingZeros();
            }
        }
        
        public string PriceText {
            get{
                // Only the kg and millilitre settings add a per-unit suffix here, and the
                // millilitre setting is labelled "/L". Other products show the plain price.
                if (_product.HasSetting(Product.ProductSettings.SellInKg))
                    return Finance.Format(Price) + "/kg";
                if (_product.HasSetting2(ProductSettings2.UseMilliLiter))
                    return Finance.Format(Price) + "/L";
                return Finance.Format(Price);
            }
        }

        /// <summary>
        /// Raises notifications for the price, quantity and total properties so bindings re-read
        /// them from the model. The SelectedOptions setter calls it after every change.
        /// </summary>
        public void Refresh()
        {
            OnPropertyChanged("Price");
            OnPropertyChanged("PriceText");
            OnPropertyChanged("Total");
            OnPropertyChanged("TotalText");
            OnPropertyChanged("TotalWithoutDiscount");
            OnPropertyChanged("DiscountTotalText");
            OnPropertyChanged("Quantity");
            OnPropertyChanged("QuantityText");
        }
    }
}
