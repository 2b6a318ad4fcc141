/*
 * View models for point-of-sale screens. Each one wraps a model object (a sale line, scale, search
 * hit, staff login, stock-take entry, store, table or take-away order) and exposes text and flags
 * for binding. Most values are recomputed from the wrapped model on every read. A few are captured
 * once in the constructor and do not follow later model changes: OptionsText, HasOptionsText, and
 * the take-away Items and IsPaid. Click commands forward to a callback supplied by the creator.
 * ILookupService turns product ids into names or products. Most classes derive from ViewModelBase,
 * which raises PropertyChanged for one property or for all of them.
 */
namespace ZenbeNia.Public.AppLogic.ViewModel
{
    using ZenbeNia.Public.Logic;
    using ZenbeNia.Public.Model;
    using ZenbeNia.Public.Model.Service;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Linq;
    using System.Runtime.CompilerServices;

    /// <summary>
    /// Wraps one sale line for a list. Executing ClickCommand passes this instance to the clicked
    /// callback.
    /// </summary>
    public class SaleItemViewModel : ViewModelBase
    {
        private ILookupService _lookupService;

        public SaleItemViewModel(ZenbeNia.Public.Model.SaleItem saleItem, Action<SaleItemViewModel> clicked, ILookupService lookupService, TransferDirection direction = TransferDirection.None)
        {
            this._lookupService = lookupService;
            this.SaleItem = saleItem;
            this.ClickCommand = new ZenbeNia.Public.AppLogic.ViewModel.Command(delegate {
                clicked(this);
            });
            // Built once from the options given at construction. Names are joined with " / ", so
            // options named "Large" and "Extra" give "Large / Extra". A null SelectedOptions gives
            // an empty string, and HasOptionsText is then false.
            this.OptionsText = string.Join(" / ", from i in saleItem.SelectedOptions ?? Array.Empty<ProductOption>() select i.Name);
            this.HasOptionsText = (saleItem.SelectedOptions != null) && (saleItem.SelectedOptions.Length != 0);
            this.Direction = direction;
        }

        public ZenbeNia.Public.Model.SaleItem SaleItem { get; }

        public ZenbeNia.Public.AppLogic.ViewModel.Command ClickCommand { get; }

        public string ItemsText
        {
            get
            {
                // Recomputed on each read: the quantity formatted by ToStringTrimTrailingZerosV2,
                // then "x ", then whatever ProductNameSafe returns for the product id.
                return ((this.SaleItem.Quantity.ToStringTrimTrailingZerosV2() + "x ") + this._lookupService.ProductNameSafe(this.SaleItem.ProductId));
            }
        }

        public string OptionsText { get; }

        public bool HasOptionsText { get; }

        public TransferDirection Direction { get; }
    }


    public class ScaleViewModel : ViewModelBase
    {
        public ScaleViewModel(ZenbeNia.Public.AppLogic.Hardware.Scales.IScale scale)
        {
            this.Scale = scale;
        }

        public ZenbeNia.Public.AppLogic.Hardware.Scales.IScale Scale { get; }

        /// <summary>
        /// Returning the scale name lets controls that render the object as text show the name.
        /// </summary>
        public override string ToString() => 
            this.Scale.Name;
    }


    /// <summary>
    /// One hit from a combined search. The tuple carries a customer in Item1 and/or a product in
    /// Item2. When both are set, Text and SubText use the product.
    /// </summary>
    public class SearchItemViewModel
    {
        public SearchItemViewModel(Tuple<ZenbeNia.Public.Model.Customer, ZenbeNia.Public.Model.Product> item)
        {
            this.Model = item;
        }

        public Tuple<ZenbeNia.Public.Model.Customer, ZenbeNia.Public.Model.Product> Model { get; }

        public bool IsCustomer =>
            this.Model.Item1 != null;

        public bool IsProduct =>
            this.Model.Item2 != null;

        public bool HasCompany =>
            !string.IsNullOrEmpty(this.Model.Item1?.Company);

        public string Company =>
            this.Model.Item1?.Company ?? string.Empty;

        public bool HasRightText =>
            !string.IsNullOrEmpty(this.RightText);

        public string Text
        {
            get
            {
                // Product is tested first, so it wins over a customer. A tuple with neither set
                // makes Text throw NotSupportedException.
                if (this.IsProduct)
                {
                    return this.Model.Item2.Name;
                }
                if (!this.IsCustomer)
                {
                    throw new NotSupportedException();
                }
                return this.Model.Item1.GetFullName();
            }
        }

        public string SubText
        {
            get
            {
                if (this.IsProduct)
                {
                    return this.Model.Item2.Code;
                }
                // SubText returns empty instead of throwing when neither a customer nor a product
                // is present.
                if (!this.IsCustomer)
                {
                    return string.Empty;
                }
                // Only non-empty phone, mobile and address are joined with ", ". A customer with a
                // phone and an address but no mobile gives "phone, address", and one with none of
                // the three gives an empty string.
                List<string> source = new List<string>();
                if (!string.IsNullOrEmpty(this.Model.Item1?.Phone))
                {
                    source.Add(this.Model.Item1.Phone);
                }
                if (!string.IsNullOrEmpty(this.Model.Item1?.Mobile))
                {
                    source.Add(this.Model.Item1.Mobile);
                }
                if (!string.IsNullOrEmpty(this.Model.Item1?.Address))
                {
                    source.Add(this.Model.Item1.Address);
                }
                return string.Join(", ", source);
            }
        }

        public string RightText
        {
            get
            {
                // Only products with a non-zero retail price get text. Customers and zero-priced
                // products give an empty string, which makes HasRightText false.
                if (this.IsProduct && (this.Model.Item2.Retail != new decimal(0)))
                {
                    return ZenbeNia.Public.Logic.Finance.Format(this.Model.Item2.Retail);
                }
                return string.Empty;
            }
        }
    }


    public class StaffAuthViewModel : ViewModelBase
    {
        public StaffAuthViewModel(ZenbeNia.Public.Model.Auth.UserAuth model)
        {
            this.Model = model;
        }

        public string FullName =>
            this.Model.FullName;

        public string Picture =>
            this.Model.Picture;

        public bool HasPicture =>
            !string.IsNullOrEmpty(this.Picture);

        /// <summary>
        /// Takes the text before the first space, so "Ann Lee" gives "Ann". A name without spaces
        /// is returned whole, and a null FullName gives null.
        /// </summary>
        public string FirstName =>
            this.FullName?.Split(' ')[0];

        public ZenbeNia.Public.Model.Auth.UserAuth Model { get; }
    }


    public class StockTakeViewModel : ViewModelBase
    {
        public StockTakeViewModel(string barcode, Product product)
        {
            this.Barcode = barcode;
            this.Product = product;
            this.ProductName = product.Name;
            // The stock level starts as the text "0". The setter raises no PropertyChanged, so
            // bound views are not told about later assignments.
            this.StockLevel = 0.ToString();
        }

        public string Barcode { get; }

        public Product Product { get; }

        public string ProductName { get; }

        public string StockLevel { get; set; }
    }


    public class StoreViewModel
    {
        public StoreViewModel(ZenbeNia.Public.Model.Store s)
        {
            this.Model = s;
        }

        public ZenbeNia.Public.Model.Store Model { get; }

        public string Name
        {
            get
            {
                // A null model gives the literal "(null)" instead of throwing.
                if (this.Model == null)
                {
                    return "(null)";
                }
                // Stores with a ParentId are prefixed with " - ", so a child store "Bar" shows as
                // " - Bar", which sets it apart from top-level stores.
                if (this.Model.ParentId != null)
                {
                    return (" - " + this.Model.Name);
                }
                return this.Model.Name;
            }
        }

        public override string ToString() => 
            this.Name;
    }


    public class TableListItemViewModel : ViewModelBase
    {
        private readonly Table _table;
        private ZenbeNia.Public.AppLogic.MasterX.Tables.TableDataX _tableData;
        private bool _isTemporary;

        public TableListItemViewModel(Table table, ZenbeNia.Public.AppLogic.MasterX.Tables.TableDataX tableData, bool isTemporary)
        {
            this.ClickCommand = new ZenbeNia.Public.AppLogic.ViewModel.Command(delegate {
            });
            // Both arguments are required. A null value throws ArgumentNullException naming the
            // parameter.
            if (table == null)
            {
                throw new ArgumentNullException("table");
            }
            if (tableData == null)
            {
                throw new ArgumentNullException("tableData");
            }
            this._table = table;
            this._tableData = tableData;
            this._isTemporary = isTemporary;
        }

        public System.Windows.Input.ICommand ClickCommand { get; }

        public int TableId =>
            this._table.Id;

        public bool IsTemporary =>
            this._isTemporary;

        public string TableName
        {
            get
            {
                if (!string.IsNullOrEmpty(this._tableData?.Name))
                {
                    // A named table data entry is shown on a second line in parentheses, e.g.
                    // "T4", newline, "(Smith party)". Without that name only the table name is
                    // shown.
                    return (this._table.Name + Environment.NewLine + "(" + this._tableData.Name + ")");
                }
                return this._table.Name;
            }
        }

        public int Guests
        {
            get
            {
                // With no sale or no recorded guest count, Guests defaults to 1. A recorded 0
                // stays 0.
                byte? guests = this._tableData?.Sale?.Guests;
                return guests.HasValue ? guests.GetValueOrDefault() : 1;
            }
        }

        public bool HasGuests
        {
            get
            {
                // Checks the recorded count, not Guests. The default of 1 therefore never counts
                // as having guests, and a recorded 0 does not count either.
                if (this._tableData?.Sale?.Guests != null)
                {
                    return (this.Guests > 0);
                }
                return false;
            }
        }

        public decimal AverageSpend
        {
            get
            {
                // Guards the division when the recorded guest count is 0. A balance of 60 with 4
                // guests gives 15. With no count the divisor is the default 1, so the average
                // equals the balance.
                if (this.Guests <= 0)
                {
                    return new decimal(0);
                }
                return (this.Balance / ((decimal) this.Guests));
            }
        }

        public string AveargeSpendFormatted =>
            this.AverageSpend.Format();

        public decimal Paid
        {
            get
            {
                Sale sale = this._tableData?.Sale;
                // The sum comes from SaleCalculator.PaymentsTotal. Without a sale, Paid is 0.
                decimal? paid = (sale != null) ? new decimal?(ZenbeNia.Public.Logic.SaleCalculator.PaymentsTotal(sale)) : null;
                return paid.HasValue ? paid.GetValueOrDefault() : new decimal(0);
            }
        }

        public string PaidFormatted =>
            this.Paid.Format();

        public decimal Balance
        {
            get
            {
                Sale sale = this._tableData?.Sale;
                // Balance is the sale total from SaleCalculator.TotalAmount, with payments not
                // deducted. Without a sale it is 0.
                decimal? total = (sale != null) ? new decimal?(ZenbeNia.Public.Logic.SaleCalculator.TotalAmount(sale)) : null;
                return total.HasValue ? total.GetValueOrDefault() : new decimal(0);
            }
        }

        public string BalanceFormatted =>
            this.Balance.Format();

        /// <summary>
        /// The sale total minus payments: a total of 80 with 50 paid gives 30 outstanding.
        /// </summary>
        public decimal Outstanding =>
            (this.Balance - this.Paid);

        public string OutstandingFormatted =>
            this.Outstanding.Format();
    }


    public class TakeAwayViewModel : ViewModelBase
    {
        internal TakeAwayViewModel(ZenbeNia.Public.Model.Service.ILookupService lookupService, ZenbeNia.Public.Model.TakeAwayItem model, Action<TakeAwayViewModel> clicked)
        {
            this.Model = model;
            this.ClickCommand = new ZenbeNia.Public.AppLogic.ViewModel.Command(delegate {
                clicked(this);
            });
            // Built once in the constructor, one line per sale item, with each line produced by
            // RecallSaleItemViewModel.FormatItems from the item and the product that
            // LookupProductSafe returns. Null Items gives an empty string.
            List<string> source = new List<string>();
            foreach (SaleItem item in this.Model.Sale.Items ?? Array.Empty<SaleItem>())
            {
                Product product = lookupService.LookupProductSafe(item.ProductId);
                source.Add(RecallSaleItemViewModel.FormatItems(item, product));
            }
            this.Items = string.Join(Environment.NewLine, source);
            // Captured at construction. PaidText and IsUnpaid reflect this snapshot, not later
            // payments.
            this.IsPaid = ZenbeNia.Public.Logic.SaleCalculator.IsPaid(model.Sale);
        }

        public TakeAwayItem Model { get; }

        public ZenbeNia.Public.AppLogic.ViewModel.Command ClickCommand { get; }

        public Sale Sale =>
            this.Model.Sale;

        public string Name =>
            this.Model.Name;

        public bool HasName =>
            !string.IsNullOrEmpty(this.Name);

        public string Phone =>
            this.Model.Phone;

        public bool HasPhone =>
            !string.IsNullOrEmpty(this.Phone);

        public byte? OrderNumber =>
            this.Model.Sale.OrderNumber;

        public bool HasOrderNumber =>
            this.Model.Sale.OrderNumber.HasValue;

        public string Items { get; private set; }

        public bool IsPaid { get; }

        public bool IsUnpaid =>
            !this.IsPaid;

        public string PaidText
        {
            get
            {
                if (this.IsPaid)
                {
                    return "PAID";
                }
                // If not paid and no payments exist, the order is "UNPAID". If some payment exists
                // but the sale is not paid, it is "PARTIAL PAYMENT".
                if ((this.Model.Sale.Payments == null) || (this.Model.Sale.Payments.Length == 0))
                {
                    return "UNPAID";
                }
                return "PARTIAL PAYMENT";
            }
        }

        public DateTime Added =>
            this.Model.Added;

        public string Age
        {
            get
            {
                // Measured against the local clock on each read and rounded to whole minutes. 100
                // seconds (1.67 minutes) gives "2 minutes ago". Only exactly 1 uses the singular.
                // No change notification is raised as time passes.
                double minutes = Math.Round((DateTime.Now - this.Model.Added).TotalMinutes, 0);
                return ((minutes.ToString() + " minute") + ((minutes == 1.0) ? "" : "s") + " ago");
            }
        }

        public string SingleLineFormat
        {
            get
            {
                // Only present parts are added, and the payment state always comes last. Order 7
                // with no name or phone, unpaid, gives "#7, UNPAID".
                List<string> source = new List<string>();
                if (this.HasOrderNumber)
                {
                    source.Add("#" + this.OrderNumber.ToString());
                }
                if (this.HasName)
                {
                    source.Add(this.Name);
                }
                if (this.HasPhone)
                {
                    source.Add(this.Phone);
                }
                source.Add(this.PaidText);
                return string.Join(", ", source);
            }
        }
    }


    public abstract class ViewModelBase : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        protected void OnPropertyChanged(string propertyName)
        {
            // Copying the handler to a local means that an unsubscription between the null check
            // and the call cannot lead to invoking null.
            PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if (propertyChanged != null)
            {
                propertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        protected void OnAllPropertiesChanged()
        {
            PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if (propertyChanged != null)
            {
                // A null property name signals to bindings that every property may have changed,
                // so all of them are re-read.
                propertyChanged(this, new PropertyChangedEventArgs(null));
            }
        }
    }
}
