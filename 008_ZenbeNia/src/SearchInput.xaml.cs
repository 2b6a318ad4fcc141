/*
 * A WPF search box for a sales screen with two paths: live search while typing, and code lookup on
 * Enter or barcode scan. Each text change restarts a 50 ms dispatcher timer, and its tick sends
 * matching products and customers through SearchResults, or null when the box is blank.
 * HandleCodeInput runs a code through a fixed chain: an intercept callback, CodeEnter handlers,
 * price-embedded barcodes, product codes, stock-matrix sell codes, combos, gift vouchers, a
 * trimmed match for long codes, then serial numbers. A match raises ProductAdded or SaleItemAdded
 * and clears the box; if nothing matches, CodeNotFound is raised. Scanned strings are queued onto
 * the control's dispatcher before entering the same path.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Threading;
using ZenbeNia.Api.Types;
using ZenbeNia.BackgroundSync;
using ZenbeNia.Hardware.BarcodeScanner;
using ZenbeNia.Legacy.BusinessLogic;
using ZenbeNia.Legacy.BusinessLogic.Products;
using ZenbeNia.Legacy.BusinessLogic.Settings;
using ZenbeNia.ViewModels;

namespace ZenbeNia
{
    public partial class SearchInput
    {
        /// <summary>
        /// Debounce timer; every keystroke restarts it, so a search runs only once typing pauses
        /// for 50 ms.
        /// </summary>
        private readonly DispatcherTimer _searchTimer;

        /// <summary>
        /// Must be set before typed text reaches a timer tick, which reads it without a null check;
        /// HandleCodeInput skips all lookups when it is null.
        /// </summary>
        public Products ProductCache { get; set; }
        public bool IgnoreDeprecated { get; set; }

        public event EventHandler EmptyEnterPressed;
        public event Action CancelSearch;
        /// <summary>
        /// A null argument tells listeners to hide the results; otherwise up to 40 merged product
        /// and customer entries are passed.
        /// </summary>
        public event Action<IEnumerable<SearchResultViewModel>> SearchResults;
        public event ProductAddedHandler ProductAdded;
        public event SaleItemAddedHandler SaleItemAdded;
        public event CodeEnterHandler CodeEnter;
        /// <summary>
        /// Raised after HandleCodeInput for any non-empty text, whether or not the code matched.
        /// </summary>
        public event EventHandler EnterPresed;
        public event CodeNotFoundHandler CodeNotFound;

        public SearchInput()
        {
            InitializeComponent();
            codeInput.EnterPressed += codeInput_EnterPressed;
            codeInput.TextChanged += codeInput_TextChanged;

            // Bound to the control's Dispatcher, so Tick runs on the UI thread and can read
            // codeInput directly.
            _searchTimer = new DispatcherTimer(DispatcherPriority.Normal, Dispatcher);
            _searchTimer.Interval = new TimeSpan(0, 0, 0, 0, 50);
            _searchTimer.Tick += _searchTimer_Tick;

            // Sets the clear button to match the initial text before any TextChanged event
            // arrives.
            UpdateClearButton();
        }

        private void CodeSearchResultItem_Clicked(object sender, MouseButtonEventArgs e)
        {
            // Clearing raises TextChanged, which restarts the timer; the next tick then sends null
            // results.
            codeInput.Text = string.Empty;
        }

        void _searchTimer_Tick(object sender, EventArgs e)
        {
            // Stopping first makes the timer one-shot, so each burst of typing yields a single
            // search.
            _searchTimer.Stop();

            // If no longer visible, don't do anything
            if (IsVisible == false)
            {
                // A hidden control skips the search and leaves previously sent results in place.
                return;
            }

            // Are we hiding?
            var enteredText = codeInput.Text.Trim();
            // Text is trimmed first, so a box holding only spaces counts as empty and hides the
            // results.
            if (string.IsNullOrEmpty(enteredText))
            {
                if (SearchResults != null)
                {
                    SearchResults(null);
                }
                return;
            }


            var items = new List<SearchResultViewModel>(40);

            if (string.IsNullOrEmpty(enteredText) == false)
            {
                // Each source is sorted by name and cut to its first 20 entries, so the list holds
                // at most 40 items, matching its capacity.
                items.AddRange(ProductCache.AllItems.Where(i => i.IsSellableSearchMathch(enteredText)).OrderBy(p => p.Name).Take(20).Select(p => new SearchResultViewModel(p)));
                items.AddRange(CustomerSync.Customers.Where(i => i.MatchesSearch(enteredText)).OrderBy(c => c.CompleteName).Take(20).Select(c => new SearchResultViewModel(c)));
            }

            if (SearchResults != null)
            {
                // In the concatenation, a null from either null-conditional access becomes an
                // empty string, so products and customers merge into one alphabetical list.
                SearchResults(items.OrderBy(i => i.Product?.Name + i.Customer?.CompleteName));
            }
        }

        void codeInput_TextChanged(object sender, TextChangedEventArgs e)
        {
            _searchTimer.Stop();
            // Stop then Start resets the interval: typing "abc" quickly gives one tick 50 ms after
            // the "c".
            _searchTimer.Start();

            UpdateClearButton();
        }

        void UpdateClearButton()
        {
            // Uses the untrimmed text, so spaces alone still show the clear button.
            btnClearResults.Visibility = (!string.IsNullOrEmpty(codeInput.Text)).BoolToVisible();
        }

        void codeInput_EnterPressed(object sender, EventArgs e)
        {
            // Only a truly empty box counts here; whitespace goes on to HandleCodeInput and
            // through the full lookup chain.
            if (string.IsNullOrEmpty(codeInput.Text))
            {
                OnEmptyEnterPressed();
                return;
            }

            HandleCodeInput(codeInput.Text);
            if (EnterPresed != null)
            {
                EnterPresed(this, new EventArgs());
            }
        }

        void OnEmptyEnterPressed()
        {
            if (EmptyEnterPressed != null)
            {
                EmptyEnterPressed(this, new EventArgs());
            }
        }

        /// <summary>
        /// Read from settings on each use, so a changed start character applies to the next scan.
        /// </summary>
        private string PriceEmbeddedStartCharacter => LocalSettings.Values.Barcode.StartCharacter;


        /// <summary>
        /// Standard GTIN check digit: digits are weighted 3,1,3,… from the rightmost one. For "12",
        /// reversed "21" gives 2×3 + 1×1 = 7, so the result is (10 − 7) % 10 = 3.
        /// </summary>
        static int GetGTINCheckDigitUsingRange(string code)
        {
            var reversed = code.Reverse().ToArray();
            int sum = Enumerable.Range(0, reversed.Count())
                .Sum(i => ((int)char.GetNumericValue(reversed[i])) * (i % 2 == 0 ? 3 : 1));

            return (10 - (sum % 10)) % 10;
        }

        /// <summary>
        /// When set, every non-empty code is handed to this callback instead of the lookup chain;
        /// its return value is ignored and the text box is not cleared.
        /// </summary>
        Func<string, int> _StringAvailable;
        public void HandleCodeInput(string code)
        {
            if (string.IsNullOrEmpty(code))
            {
                return;
            }

            if(_StringAvailable != null)
            {
                _StringAvailable(code);
                return;
            }

            // A CodeEnter handler can set Cancel to stop processing; the entered text then stays
            // in the box.
            var ce = new CodeEnterResult(code) { Cancel = false };
            if (CodeEnter != null)
            {
                CodeEnter(ce);
            }
            if (ce.Cancel)
            {
                return;
            }

            if (ProductCache != null)
            {
                // Price-embedded codes are checked first. That handler also returns true after
                // showing an error for a discontinued or co-reduction item, which ends processing
                // without a not-found event.
                if (HandlePriceEmbeddedBarcode(code))
                {
                    return;
                }

                // The first item with this code wins. If HandleFoundItem refuses the sale, the
                // method still returns, so later lookups and CodeNotFound are skipped.
                foreach (var item in ProductCache.Items)
                {
                    if (item.HasCode(code))
                    {
                        HandleFoundItem(item);
                        return;
                    }
                }

                // check the stock options sell codes
                foreach (var mat in ProductSync.Products.StockMatrix)
                {
                    // Sell codes come from ProductSync's stock matrix, not from ProductCache, and
                    // must match exactly.
                    if (mat.Code == code)
                    {
                        // look up the product.
                        var prod = Lookup.ProductFromProductId(mat.ProductId);
                        // An entry whose product id is unknown is passed over, and the search
                        // moves on to later matrix entries.
                        if (prod != null)
                        {
                            if (CanSellProduct(prod) == false)
                            {
                                return;
                            }
                            var item = new SaleItem();
                            item.Option2Ids = mat.Options2Ids;
                            item.ProductID = mat.ProductId;
                            item.Quantity = decimal.One;
                            // A per-option override price takes precedence over the product's base
                            // price.
                            item.Price = mat.PriceOverride != null ? mat.PriceOverride.Value : prod.Price;
                            item.ProductID = mat.ProductId;
                            if (SaleItemAdded != null)
                            {
                                SaleItemAdded(item);
                            }

                            codeInput.Text = string.Empty;
                            return;
                        }
                    }
                }

                // Combos and gift vouchers are added at their own Price, without the sellability
                // and category checks that HandleFoundItem applies.
                foreach (var item in ProductCache.Combos)
                {
                    if (item.HasCode(code))
                    {
                        if (ProductAdded != null)
                            ProductAdded(this, item, decimal.One, item.Price);
                        codeInput.Text = string.Empty;
                        return;
                    }
                }

                // Gift voucher codes are searched only when the business profile enables vouchers.
                if (BusinessProfile.GiftVouchers)
                {
                    foreach (var item in ProductCache.GiftVouchers)
                    {
                        if (item.HasCode(code))
                        {
                            if (ProductAdded != null)
                                ProductAdded(this, item, decimal.One, item.Price);
                            codeInput.Text = string.Empty;
                            return;
                        }
                    }
                }

                // On large barcodes, check if we can find the product by trimmed search (2021-03)
                if (code.Length > 10)
                {
                    // Drops the first and last characters: "9312345678903" becomes "31234567890".
                    // A product is taken only if exactly one code contains that text; zero or
                    // several matches fall through.
                    string trimmed = code.Substring(1, code.Length - 2);
                    var prods = ProductCache.Items.Where(c => c.Code != null && c.Code.Contains(trimmed)).ToArray();
                    if (prods.Length == 1)
                    {
                        HandleFoundItem(prods[0]);
                        return;
                    }
                }


                // Only serialized products are checked, comparing each stored serial exactly
                // against the code.
                foreach (var item in ProductCache.Items.Where(p => p.StockMethod == ProductStockMethods.Serialized))
                {
                    if (item.Serials != null)
                    {
                        if (item.Serials.Any(s => s == code))
                        {
                            // A sale line with the same product code whose Notes hold this serial
                            // means this unit was already scanned.
                            if (MainWindow.SalesScreen.salesList.Items.Any(i => i.GetProduct().Code == item.Code && i.Notes == code))
                            {
                                ErrorMessageBox.ShowAsync("Already Entered", code + " has already been added to the sale.");
                                codeInput.Text = string.Empty;
                                return;
                            }

                            ProductAdded(this, item, decimal.One, item.Price);

                            // Relies on the ProductAdded handler appending the new line at the
                            // end; the serial stored in Notes is what the duplicate check above
                            // reads.
                            MainWindow.SalesScreen.salesList.Items.Last().Notes = code;
                            codeInput.Text = string.Empty;
                            return;
                        }
                    }
                }
            }

            // Reached when ProductCache is null or no lookup matched.
            codeInput.Text = string.Empty;
            OnCodeNotFound(code);
        }

        /// <summary>
        /// Checks sellability, then category availability, and prices the item through
        /// PricingManager rather than its stored Price.
        /// </summary>
        void HandleFoundItem(Product item)
        {
            if (CanSellProduct(item) == false)
            {
                return;
            }
            if (item.GetCategory() != null && item.GetCategory().IsAvailable == false)
            {
                string err = "";
                // Start and finish times give "between"; only a finish time gives "before"; any
                // other case falls back to "after" the start time.
                if (item.GetCategory().UsesFinishTime && item.GetCategory().UsesStartTime)
                {
                    err = $"It is available for sale between {item.GetCategory().AvailabilityStartTime} and {item.GetCategory().AvailabilityFinishTime}.";
                }
                else if (item.GetCategory().UsesFinishTime)
                {
                    err = $"It is available for sale before {item.GetCategory().AvailabilityFinishTime}.";
                }
                else
                {
                    err = $"It is available for sale after {item.GetCategory().AvailabilityStartTime}.";
                }
                ErrorMessageBox.ShowAsync(item.Name + " Cannot Be Sold Right Now", item.Code + " (" + item.Name + ") is not available at this time.\r\n\r\n" + err);
                return;
            }

            if (ProductAdded != null)
            {
                ProductAdded(this, item, decimal.One, PricingManager.GetPrice(item));
            }
            codeInput.Text = string.Empty;
        }

        /// <summary>
        /// Checks run in this order, and only the first failing reason is shown.
        /// </summary>
        bool CanSellProduct(Product item)
        {
            // "inactive" items cannot be sold
            if (item.Deprecated)
            {
                ErrorMessageBox.ShowAsync("Error", item.Name + " has been discontinued.");
                return false;
            }

            if (item.HasSetting(Product.ProductSettings.NOT_FOR_SALE_IN_STORE))
            {
                ErrorMessageBox.ShowAsync("Error", item.Name + " cannot be sold in store.");
                return false;
            }

            if (item.CoReductionSource)
            {
                ErrorMessageBox.ShowAsync("Error", item.Name + " is a co-reduction source and cannot be sold.");
                return false;
            }

            return true;
        }

        bool HandlePriceEmbeddedBarcode(string code)
        {
            // Accepts codes beginning with the start character, or with "0" plus it, and at least
            // 12 characters long.
            if ((code.StartsWith(PriceEmbeddedStartCharacter) == false && code.StartsWith("0" + PriceEmbeddedStartCharacter) == false) || code.Length < 12)
            {
                return false;
            }

            // Price Embedded Barcode!
            var barcode = string.Copy(code);
            // The leading zero is stripped only when the code is longer than 12, so a 12-character
            // code starting with "0" keeps it.
            if (barcode.StartsWith("0" + PriceEmbeddedStartCharacter) && code.Length > 12 /* "14" + product code + price + gtin check digit */ ) // truncate leading 0 added by scanner
                barcode = barcode.Substring(1);

            var plu = barcode.Substring(1, 5);           //product code is 6 digits; first digit appears to be reserved in GTIN (only used for extra *large* PLUs to allow for a 'wraparound')
            // A 13-character barcode also tries the five characters after the first two as the
            // PLU.
            var pluAlt = barcode.Length == 13 ? barcode.Substring(2, 5) : plu;
            // The price position comes from settings, except 13-character barcodes, which always
            // use characters 7 to 11.
            var priceCode = barcode.Substring(LocalSettings.Values.Barcode.PriceStart, LocalSettings.Values.Barcode.PriceLength);
            if (barcode.Length == 13) // 13 digit barcode means no warp around PLU, and a different barcode structure
            {
                priceCode = barcode.Substring(7, 5);        //price is 5 digits
            }

            // For a 13-character barcode, the first 7 characters plus a leading "0" make 8; five
            // zeros give 13, the check digit 14, and stripping the "0" leaves 13.
            var gtin13 = "0" + barcode.Substring(0, barcode.Length - 6);        //convert PLU to GTIN13 with zero padding
            gtin13 += "00000";                                           //add zeros for price 0 as required by GTIN specification
            gtin13 += GetGTINCheckDigitUsingRange(gtin13).ToString();    //compute gtin13's Check Digit
            gtin13 = gtin13.Substring(1);                                //convert to GTIN14 format by stripping the leading zero

            decimal price;
            // A non-numeric price field returns false, so HandleCodeInput goes on to the ordinary
            // code lookups.
            if (decimal.TryParse(priceCode, out price) == false)
            {
                return false;
            }

            foreach (var item in ProductCache.Items)
            {
                // Matches the built GTIN with or without a leading zero, either PLU form, or a
                // supplier code equal to the alternate PLU.
                if (item.HasCode(gtin13) || item.HasCode("0" + gtin13) || item.HasCode(plu) || item.HasCode(pluAlt) || item.SupplierCode == pluAlt)
                {
                    // Only the discontinued and co-reduction checks apply here; each shows its
                    // message and returns true.
                    if (item.Deprecated)
                    {
                        ErrorMessageBox.ShowAsync(item.Code + " (" + item.Name + ") has been discontinued.");
                        return true;
                    }

                    if (item.CoReductionSource)
                    {
                        ErrorMessageBox.ShowAsync(item.Code + " (" + item.Name + ") is a co-reduction source and cannot be sold.");
                        return true;
                    }

                    // this is a price-embedded barcode!
                    var priceEmbeddedKg = BusinessProfile.Settings.HasFlag(BusinessSettings.PriceEmbeddedBarcodeKg);
                    // In kg mode the field is grams: 01250 gives a quantity of 1.25 at the item's
                    // price.
                    if (priceEmbeddedKg)
                    {
                        // 2, 5 is the kg portion of the weight
                        if (ProductAdded != null)
                            ProductAdded(this, item, price / 1000m, item.Price);
                    }
                    else
                    {
                        // 2, 4 is the dollar cents
                        price = price / 100;
                        // Otherwise the field is cents: 01250 is 12.50. A per-kg item priced at 10
                        // gets a quantity of 1.25, rounded to 3 places; any other item is one unit
                        // at 12.50.
                        if (item.Price > 0 && item.SellInKg)
                        {
                            if (ProductAdded != null)
                                ProductAdded(this, item, Math.Round(price / item.Price, 3, MidpointRounding.AwayFromZero), item.Price);
                        }
                        else
                        {
                            if (ProductAdded != null)
                                ProductAdded(this, item, decimal.One, price);
                        }
                    }
                    codeInput.Text = string.Empty;
                    return true;
                }
            }
            return false;
        }


        internal void Cancel()
        {
            codeInput.Text = string.Empty;
            // Clearing the text restarts the timer through TextChanged; stopping it afterwards
            // drops that tick, so listeners get CancelSearch rather than null results.
            _searchTimer.Stop();

            if (CancelSearch != null)
            {
                CancelSearch();
            }
        }

        void OnCodeNotFound(string code)
        {
            // Nothing is raised when there are no subscribers or the code is empty.
            if (CodeNotFound == null || string.IsNullOrEmpty(code))
            {
                return;
            }
            CodeNotFound(this, code);
        }

        internal void StopHardwareHook()
        {
            BarcodeScannerManager.Current.BarcodeScanned -= BarcodeScanner_BarcodeScanned;
        }

        void BarcodeScanner_BarcodeScanned(string obj)
        {
            // Queued on the control's dispatcher so HandleCodeInput, which touches codeInput, runs
            // on its thread.
            Dispatcher.BeginInvoke(new Action(() =>
            {
                HandleCodeInput(obj);
            }));
        }

        /// <summary>
        /// Every code goes to the callback until CancelInterceptBarcodeCard clears it.
        /// </summary>
        internal void InterceptBarcodeCard(Func<string, int> stringAvailable)
        {
            _StringAvailable = stringAvailable;
        }
        internal void CancelInterceptBarcodeCard()
        {
            _StringAvailable = null;
        }

        /// <summary>
        /// Passed to CodeEnter subscribers; setting Cancel stops HandleCodeInput right after they
        /// return.
        /// </summary>
        public class CodeEnterResult
        {
            public CodeEnterResult(string code)
            {
                Code = code;
            }
            public bool Cancel { get; set; }
            public string Code { get; private set; }
        }
        public delegate void CodeEnterHandler(CodeEnterResult result);
        string hookKeysBuffer = string.Empty;

        private void BtnClearResults_Click(object sender, RoutedEventArgs e)
        {
            // Clears the box, drops any pending search and raises CancelSearch.
            Cancel();
        }
    }
}
