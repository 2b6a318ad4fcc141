using System.Collections.Generic;
using System.Linq;
using ZenbeNia.Public.Model.Ecommerce;
using System.Xml;
using ZenbeNia.Api;

namespace ZenbeNia
{
    /// <summary>
    /// A product of the older till's catalogue, read from an item element of the XML API's GetProducts.
    /// </summary>
    public partial class Product : System.ComponentModel.INotifyPropertyChanged
    {
        public Product()
        {
        }

        public Product(XmlNode node)
        {
            ID = XmlHelper.SafeInnerInt(node, "ID");
            Name = XmlHelper.SafeInnerText(node, "Name");
            Code = XmlHelper.SafeInnerText(node, "Code");
            Price = XmlHelper.SafeInnerDecimal(node, "Price");
            Combo = XmlHelper.SafeInnerBool(node, "Combo");
            GiftVoucher = XmlHelper.SafeInnerBool(node, "GiftVoucher");
            CategoryID = XmlHelper.SafeInnerNullableInt(node, "CategoryID");
            KitchenOrder = XmlHelper.SafeInnerBool(node, "KitchenOrder");
            KitchenOrderAuxillary = XmlHelper.SafeInnerBool(node, "KitchenOrderAuxillary");
            KitchenOrderAuxillary2 = XmlHelper.SafeInnerBool(node, "KitchenOrderAuxillary2");
            KitchenOrderAuxillary3 = XmlHelper.SafeInnerBool(node, "KitchenOrderAuxillary3");
            KitchenPrintsOnReceiptPrinter = XmlHelper.SafeInnerBool(node, "KitchenPrintsOnReceiptPrinter");
            Settings = (ProductSettings)XmlHelper.SafeInnerInt(node, "Settings");
            SettingsData = XmlHelper.SafeInnerText(node, "SettingsData");
            Picture = XmlHelper.SafeInnerText(node, "Picture");
            Description = XmlHelper.SafeInnerText(node, "Description");
            KitchenName = XmlHelper.SafeInnerText(node, "KitchenName");
            KitchenInstructions = XmlHelper.SafeInnerText(node, "KitchenInstructions");
            SupplierCode = XmlHelper.SafeInnerText(node, "SupplierCode");
            Color = XmlHelper.SafeInnerNullableInt(node, "Color");
            CostPrice = XmlHelper.SafeInnerDecimal(node, "CostPrice");
            WholesalePrice = XmlHelper.SafeInnerDecimal(node, "WholesalePrice");
            CustomTax = XmlHelper.SafeInnerNullableDecimal(node, "CustomTax");
            EveryXFree = XmlHelper.SafeInnerNullableInt(node, "EveryXFree");
            SortOrder = XmlHelper.SafeInnerInt(node, "SortOrder");
            MinStockLevel = XmlHelper.SafeInnerDecimal(node, "MinStockLevel");
            ReduceStockLevel = XmlHelper.SafeInnerDecimal(node, "ReduceStockLevel");
            DiscountType = (ProductDiscountType)XmlHelper.SafeInnerInt(node, "DiscountType");
            StockMethod = (ProductStockMethods)XmlHelper.SafeInnerInt(node, "StockMethod");
            ShowOnSalesScreen = XmlHelper.SafeInnerBool(node, "ShowOnSalesScreen");
            Deprecated = XmlHelper.SafeInnerBool(node, "Deprecated");
            CoReductionSource = XmlHelper.SafeInnerBool(node, "CoReductionSource");
            TrackStockLevel = XmlHelper.SafeInnerBool(node, "TrackStockLevel");
            AskForPrice = XmlHelper.SafeInnerBool(node, "AskForPrice");
            AskForQuantity = XmlHelper.SafeInnerBool(node, "AskForQuantity");
            MultipleTypes = XmlHelper.SafeInnerBool(node, "MultipleTypes");
            QuantityFromScales = XmlHelper.SafeInnerBool(node, "QuantityFromScales");
            Recommendations = XmlHelper.SafeInnerBool(node, "Recommendations");
            BarcodeEmbedsPrices = XmlHelper.SafeInnerBool(node, "BarcodeEmbedsPrices");
            HideOnReceipt = XmlHelper.SafeInnerBool(node, "HideOnReceipt");
            SellInKg = XmlHelper.SafeInnerBool(node, "SellInKg");
            SellInL = XmlHelper.SafeInnerBool(node, "SellInL");
            SellInML = XmlHelper.SafeInnerBool(node, "SellInML");
            SellInMg = XmlHelper.SafeInnerBool(node, "SellInMg");
            RequiresId = XmlHelper.SafeInnerBool(node, "RequiresId");
            KitchenTicketNumber = XmlHelper.SafeInnerNullableInt(node, "KitchenTicketNumber");
            Serials = XmlHelper.SafeInnerText(node, "Serials").Split(new[] { '\n' }, System.StringSplitOptions.RemoveEmptyEntries).Select(s => s.TrimEnd('\r')).ToArray();
            Types = XmlHelper.SafeInnerText(node, "Types");
            OptionsForced = XmlHelper.SafeInnerBool(node, "OptionsForced");
            CoReduceBy = XmlHelper.SafeInnerText(node, "CoReduceBy");
            SupplierId = XmlHelper.SafeInnerNullableInt(node, "SupplierID");
            Sold = XmlHelper.SafeInnerDecimal(node, "Sold");
            RowSpan = XmlHelper.SafeInnerInt(node, "RowSpan");
            ColSpan = XmlHelper.SafeInnerInt(node, "ColSpan");
            Offset = XmlHelper.SafeInnerInt(node, "Offset");
            foreach (XmlNode level in node.SelectNodes("StockLevels/StockLevel"))
                StockLevels[XmlHelper.SafeInnerInt(level, "StoreId")] = XmlHelper.SafeInnerDecimal(level, "Level");
        }

        /// <summary>Switches of a product, as the catalogue stores them in Settings.</summary>
        [System.Flags]
        public enum ProductSettings
        {
            None = 0,
            CAPTURE_NAME = 1,
            NOT_FOR_SALE_IN_STORE = 2,
            NoLoyalty = 4,
            NotDiningParent = 8,
            OnlineOrderViaInStorePickup = 16,
            ProductNameOnly = 32,
            UseNotesAsKitchenName = 64,
            ageProdNoPriceAtSale = 128,
            promptNameAtSale = 256,
            selectPriceAtSale = 512,
        }

        public ProductSettings Settings { get; set; }
        public string SettingsData { get; set; }
        public string Picture { get; set; }
        public string Description { get; set; }
        public string KitchenName { get; set; }
        public string KitchenInstructions { get; set; }
        public string SupplierCode { get; set; }
        public int? Color { get; set; }
        public decimal CostPrice { get; set; }
        public decimal WholesalePrice { get; set; }
        public decimal? CustomTax { get; set; }
        public int? EveryXFree { get; set; }
        public int SortOrder { get; set; }
        public decimal MinStockLevel { get; set; }
        public decimal ReduceStockLevel { get; set; }
        public ProductDiscountType DiscountType { get; set; }
        public ProductStockMethods StockMethod { get; set; }
        public bool ShowOnSalesScreen { get; set; }
        public bool Deprecated { get; set; }
        public bool CoReductionSource { get; set; }
        public bool TrackStockLevel { get; set; }
        public bool AskForPrice { get; set; }
        public bool AskForQuantity { get; set; }
        public bool MultipleTypes { get; set; }
        public bool QuantityFromScales { get; set; }
        public bool Recommendations { get; set; }
        public bool BarcodeEmbedsPrices { get; set; }
        public bool HideOnReceipt { get; set; }
        public bool SellInKg { get; set; }
        public bool SellInL { get; set; }
        public bool SellInML { get; set; }
        public bool SellInMg { get; set; }

        /// <summary>The kitchen ticket the product's orders print on, when the kitchen splits its tickets.</summary>
        public int? KitchenTicketNumber { get; set; }

        /// <summary>An age restricted product: the buyer's ID is checked when the business requires it.</summary>
        public bool RequiresId { get; set; }

        /// <summary>The serial numbers in stock of a serialised product; a scanned serial finds its product.</summary>
        public string[] Serials { get; set; }
        public string CountString { get; set; }
        public ProductTypeList Types { get; set; } = new ProductTypeList();

        /// <summary>The option groups, as the product editor shows them: each one's title and its options' texts.</summary>
        public ProductType[] TypeArray => Types.GroupBy(t => t.Title).Select(g => new ProductType { Title = g.Key, Types = g.Select(t => t.Text).ToArray() }).ToArray();

        /// <summary>The product editor's fields beyond the till's: options must be picked, linked stock reductions
        /// ("ID=qty;ID=qty"), the supplier, units sold, and the button's size and place on the sales screen.</summary>
        public bool OptionsForced { get; set; }
        public string CoReduceBy { get; set; }
        public int? SupplierId { get; set; }

        [Newtonsoft.Json.JsonIgnore]
        public Supplier Supplier { get => _supplier; set { _supplier = value; SupplierId = value?.ID; } }
        private Supplier _supplier;

        public decimal Sold { get; set; }
        public int RowSpan { get; set; }
        public int ColSpan { get; set; }
        public int Offset { get; set; }

        public bool NoLoyalty { get => HasSetting(ProductSettings.NoLoyalty); set => SetSetting(ProductSettings.NoLoyalty, value); }

        /// <summary>The stock of all the stores together.</summary>
        public decimal TotalCount => StockLevels.Values.Sum();

        public string CategoryText => Category?.Name ?? string.Empty;

        public void SetStockLevels(Dictionary<Store, decimal> levels)
        {
            foreach (var level in levels)
                StockLevels[level.Key.ID] = level.Value;
        }

        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        public void OnPropertyChanged(string name) => PropertyChanged?.Invoke(this, new System.ComponentModel.PropertyChangedEventArgs(name));

        /// <summary>Stock level per store id.</summary>
        public Dictionary<int, decimal> StockLevels { get; set; } = new Dictionary<int, decimal>();

        public decimal CurrentStoreStockLevel => StockLevels.TryGetValue(Properties.Settings.Default.StoreID, out var level) ? level : 0;

        /// <summary>The stock level of each of the business's stores.</summary>
        public Dictionary<Store, decimal> GetStockLevels() =>
            (BusinessProfile.Stores ?? new List<Store> { Store.MainStore }).ToDictionary(s => s, s => StockLevels.TryGetValue(s.ID, out var level) ? level : 0);

        /// <summary>The category set here, else the catalogue's category of CategoryID.</summary>
        [Newtonsoft.Json.JsonIgnore]
        public ProductCategory Category { get => _category ?? GetCategory(); set { _category = value; CategoryID = value?.ID; } }
        private ProductCategory _category;

        public ProductCategory GetCategory() =>
            CategoryID == null ? null : BackgroundSync.ProductSync.Products?.Categories.FirstOrDefault(c => c.ID == CategoryID);

        public bool HasSetting(ProductSettings setting) => (Settings & setting) == setting;

        public bool HasAnySetting(params ProductSettings[] settings) => settings.Any(HasSetting);

        public void SetSetting(ProductSettings setting, bool on) => Settings = on ? Settings | setting : Settings & ~setting;

        /// <summary>A product may have several codes, separated by commas; case is ignored.</summary>
        public bool HasCode(string code) =>
            !string.IsNullOrEmpty(code) && (Code ?? string.Empty).Split(',').Any(c => string.Equals(c.Trim(), code.Trim(), System.StringComparison.OrdinalIgnoreCase));

        /// <summary>Whether any of the given codes (comma separated) is one of the product's.</summary>
        public bool HasCodes(string codes) => (codes ?? string.Empty).Split(',').Any(HasCode);

        public bool ContainsSearchTerm(string term) =>
            !string.IsNullOrEmpty(term) && ((Name ?? string.Empty).IndexOf(term, System.StringComparison.OrdinalIgnoreCase) >= 0 || HasCode(term));

        /// <summary>A search match that can also be sold: not deprecated, not a co-reduction source, not online only.</summary>
        public bool IsSellableSearchMathch(string term) =>
            ContainsSearchTerm(term) && !Deprecated && !CoReductionSource && !HasSetting(ProductSettings.NOT_FOR_SALE_IN_STORE);

        /// <summary>Whether the product can be sold now: its category's hours allow it (ignoreDeprecated: a deprecated product counts).</summary>
        public bool IsAvailable(bool ignoreDeprecated) => (ignoreDeprecated || !Deprecated) && (Category == null || Category.IsAvailable);

        /// <summary>The products of a combo, whose ids its SettingsData lists, comma separated.</summary>
        public static List<Product> GetComboProducts(Product combo, List<Product> products) =>
            (combo.SettingsData ?? string.Empty).Split(new[] { ',' }, System.StringSplitOptions.RemoveEmptyEntries)
                .Select(id => int.TryParse(id, out var i) ? products.FirstOrDefault(p => p.ID == i) : null).Where(p => p != null).ToList();

        public ShippingMethodScheduling ShippingScheduling { get; set; }
        public int ScheduledWaitTime { get; set; }
        public ShippingMethodScheduling GetShippingMethodScheduling() => ShippingScheduling;
        public void SetShippingMethodScheduling(ShippingMethodScheduling scheduling) => ShippingScheduling = scheduling;
        public int GetScheduledWaitTime() => ScheduledWaitTime;
        public void SetScheduledWaitTime(int minutes) => ScheduledWaitTime = minutes;

        /// <summary>Adds the product to the catalogue through the XML API; the ID it gets is kept.</summary>
        public void Add(string accessKey, int? staffId) => ID = AdminApiFunctions.AddProduct(accessKey, staffId, this);

        public void Update(string accessKey, int? staffId) => AdminApiFunctions.Call(ApiRequest.ApiAction.UpdateProduct, accessKey, staffId, "&id=" + ID + PostData);

        public int ID { get; set; }
        public string Name { get; set; }
        public string Code { get; set; }
        public decimal Price { get; set; }
        public bool Combo { get; set; }
        public bool GiftVoucher { get; set; }
        public int? CategoryID { get; set; }

        /// <summary>
        /// Which kitchen printers the product's orders go to: the kitchen printer, the auxiliary ones, the
        /// receipt printer.
        /// </summary>
        public bool KitchenOrder { get; set; }
        public bool KitchenOrderAuxillary { get; set; }
        public bool KitchenOrderAuxillary2 { get; set; }
        public bool KitchenOrderAuxillary3 { get; set; }
        public bool KitchenPrintsOnReceiptPrinter { get; set; }

        /// <summary>
        /// Whether an order of this product prints in the kitchen at all.
        /// </summary>
        public bool DetermineKitchenPrints() => KitchenOrder || KitchenOrderAuxillary || KitchenOrderAuxillary2 || KitchenOrderAuxillary3 || KitchenPrintsOnReceiptPrinter;

        /// <summary>
        /// Stands in for a product that the catalogue no longer holds.
        /// </summary>
        public static Product Deleted { get; } = new Product { ID = -1, Name = "DELETED" };

        /// <summary>
        /// The reserved shipping method that stands for picking the order up in the store.
        /// </summary>
        public static Product EcommerceInStorePickup { get; } = new Product { ID = -2, Name = "In Store Pick Up" };

        /// <summary>
        /// The product's fields as the XML API's AddProduct takes them, each starting with its own "&".
        /// </summary>
        public string PostData =>
            "&name=" + System.Uri.EscapeDataString(Name ?? string.Empty) +
            "&code=" + System.Uri.EscapeDataString(Code ?? string.Empty) +
            "&price=" + Price.ToString(System.Globalization.CultureInfo.InvariantCulture) +
            "&category=" + CategoryID +
            "&combo=" + (Combo ? "1" : "0") +
            "&giftvoucher=" + (GiftVoucher ? "1" : "0") +
            string.Concat(PostFields.Select(f => "&" + f.ToLower() + "=" + System.Uri.EscapeDataString(PostValue(GetType().GetProperty(f).GetValue(this))))) +
            string.Concat(StockLevels.Select(l => "&stocklevel[" + l.Key + "]=" + PostValue(l.Value)));

        private static readonly string[] PostFields =
        {
            "Description", "CostPrice", "WholesalePrice", "ShowOnSalesScreen", "TrackStockLevel", "AskForQuantity", "AskForPrice", "Deprecated",
            "RequiresId", "Settings", "SettingsData", "EveryXFree", "SellInKg", "SellInL", "Types", "CoReductionSource", "MultipleTypes", "OptionsForced",
            "MinStockLevel", "ReduceStockLevel", "CoReduceBy", "Recommendations", "SupplierId", "KitchenOrder", "KitchenOrderAuxillary",
            "KitchenPrintsOnReceiptPrinter", "RowSpan", "ColSpan", "Offset"
        };

        private static string PostValue(object value) =>
            value is bool b ? (b ? "1" : "0") : value is System.Enum ? System.Convert.ToInt32(value).ToString() : System.Convert.ToString(value, System.Globalization.CultureInfo.InvariantCulture) ?? string.Empty;

        public override string ToString() => Name;

        /// <summary>
        /// One option ("type") of a product as a sale item carries it: its name and what it adds to the price.
        /// </summary>
        public class ProductType
        {
            public ProductType()
            {
            }

            public ProductType(string name)
            {
                Name = name;
            }

            public string Name { get; set; }
            public decimal AddsToPrice { get; set; }

            /// <summary>The title of the option's group; for a group (TypeArray) also its options' texts.</summary>
            public string Title { get; set; }
            public string[] Types { get; set; }

            /// <summary>The option as the product editor writes it: "Name +price" when it adds to the price.</summary>
            public string Text => Name + (AddsToPrice > 0 ? " +" + AddsToPrice.ToString(System.Globalization.CultureInfo.InvariantCulture) : string.Empty);

            /// <summary>
            /// The option as one line of the XML API's product_type field: name and price, tab between.
            /// </summary>
            public string Data => Name + "\t" + AddsToPrice.ToString(System.Globalization.CultureInfo.InvariantCulture);

            public static ProductType FromData(string data)
            {
                var parts = data.Split('\t');
                decimal.TryParse(parts.Length > 1 ? parts[1] : "0", System.Globalization.NumberStyles.Any, System.Globalization.CultureInfo.InvariantCulture, out var adds);
                return new ProductType { Name = parts[0], AddsToPrice = adds };
            }
        }

        /// <summary>
        /// The options of a product as the XML API and the product editor hold them in text: groups apart by a
        /// blank line, a group's title as "|Title|", then an option a line, "Name +price" when it adds to the price.
        /// </summary>
        public class ProductTypeList : List<ProductType>
        {
            public static implicit operator ProductTypeList(string data)
            {
                var list = new ProductTypeList();
                foreach (var group in (data ?? string.Empty).Replace("\r\n", "\n").Split(new[] { "\n\n" }, System.StringSplitOptions.RemoveEmptyEntries))
                {
                    string title = null;
                    foreach (var line in group.Split(new[] { '\n' }, System.StringSplitOptions.RemoveEmptyEntries))
                    {
                        var plus = line.LastIndexOf(" +");
                        if (line.Length > 1 && line.StartsWith("|") && line.EndsWith("|"))
                            title = line.Trim('|');
                        else if (plus > 0 && decimal.TryParse(line.Substring(plus + 2).Trim('(', ')', '$'), System.Globalization.NumberStyles.Number, System.Globalization.CultureInfo.InvariantCulture, out var adds))
                            list.Add(new ProductType(line.Substring(0, plus)) { AddsToPrice = adds, Title = title });
                        else
                            list.Add(new ProductType(line) { Title = title });
                    }
                }
                return list;
            }

            public override string ToString() =>
                string.Join("\r\n\r\n", this.GroupBy(t => t.Title).Select(g => (g.Key == null ? string.Empty : "|" + g.Key + "|\r\n") + string.Join("\r\n", g.Select(t => t.Text))));
        }
    }
}
