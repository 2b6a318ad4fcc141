/*
 * Builds a sale receipt as an HTML string, appending every section in page order to one
 * StringBuilder that the private helpers share. Generate writes the header lines, the split
 * banner, the subtitle, tax info, sale ID, customer details and notes. AppendItems then writes the
 * item table, the discount, tax and total rows, and the payment rows. Generate finishes with the
 * account and loyalty balances, date, salesperson and footer. Most sections appear only when the
 * matching receipt setting is on in the business profile. OrderNumber builds a standalone
 * order-number fragment, and WrapHtmlReceipt hands a finished receipt to the wrap helper.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Text;
using ZenbeNia.Public.Model;
using ZenbeNia.Public.Model.Time;

namespace ZenbeNia.Public.Logic.Receipt.Html
{
    public static class HtmlReceiptGenerator
    {
        /// <summary>
        /// Builds only a fragment with no html or body tags, unlike Generate. When style is true,
        /// the style block is written before the heading, so the text is never placed before its
        /// styles.
        /// </summary>
        public static string OrderNumber(int orderNumber, bool style = true)
        {
            var sb = new StringBuilder();
            if (style)
            {
                HtmlReceiptHelpers.AppendStyle(sb);
            }
            HtmlReceiptHelpers.CenterXLarge(sb, $"Order #{orderNumber}", true);
            HtmlReceiptHelpers.AppendHtmlNewLine(sb);
            return sb.ToString();
        }

        /// <summary>
        /// customerBalancesCurrent tells whether customer.ChargeBalance already includes this sale.
        /// When it is false, the balance is worked out from the sale instead, and the loyalty
        /// section is left out. When splitItems or peopleSplitPayments is set, the receipt covers
        /// only part of the sale. The banner then changes, the item table is filtered, and only the
        /// last payment is listed.
        /// </summary>
        public static string Generate(BusinessProfile profile, Sale sale, ProductCategory[] productCategories,
            Product[] products, Customer customer, Store store, Staff staff, LocalDateTime saleTime, bool style = true,
            string logo = "", Payment refundPayment = null, bool customerBalancesCurrent = true,
            bool calculateLoyalty = false, SplitItem[] splitItems = null, PeopleSplitPayment peopleSplitPayments = null)
        {
            var sb = new StringBuilder();
            // The charset meta tag makes the page read as UTF-8, so names and notes with non-ASCII
            // characters render correctly.
            sb.Append("<html><head><meta charset=\"UTF-8\"></head><body>");

            // Get print settings for this business
            var print = profile.ReceiptTextSettings ?? ReceiptTextSettings.CreateDefault();

            if (style)
            {
                // The settings resolved above, or the defaults when the profile has none, also go
                // to the style helper.
                HtmlReceiptHelpers.AppendStyle(sb, print);
            }

            // Place logo
            if (!string.IsNullOrEmpty(logo))
                sb.Append(logo);

            // Place business title
            if (sale.IsRefunded == true)
            {
                HtmlReceiptHelpers.CenterLarge(sb, "* REFUNDED SALE *", true);
                HtmlReceiptHelpers.AppendHtmlNewLine(sb);
            }
            // The store name replaces the business name only when a store is given, its name is
            // not blank, and that store has ReceiptUseStoreName set. Otherwise the profile name is
            // used.
            if (profile.HasReceiptSetting(ReceiptSettings.Name))
            {
                if (store != null && !string.IsNullOrWhiteSpace(store.Name) && store.HasSetting(StoreSettings.ReceiptUseStoreName))
                {
                    HtmlReceiptHelpers.CenterLarge(sb, store.Name, false);
                }
                else
                {
                    HtmlReceiptHelpers.CenterLarge(sb, profile.Name, false);
                }
            }

            // The order number does not depend on any receipt setting. It is printed whenever the
            // sale has one.
            if (sale.OrderNumber != null)
            {
                HtmlReceiptHelpers.BoldCentre(sb, "Order #" + sale.OrderNumber.Value);
            }

            // Display Address if Available and set to display
            if (profile.HasReceiptSetting(ReceiptSettings.Address))
            {
                // With no store, or with the main store, the profile address wins. The main store
                // falls back to its own address only if the profile address is empty. Any other
                // store uses only its own address, and if that is empty no address line is
                // written.
                if ((store == null || store == Store.MainStore) && !string.IsNullOrEmpty(profile.Address))
                {
                    HtmlReceiptHelpers.Center(sb, profile.Address);
                }
                else if (store != null && !string.IsNullOrEmpty(store.Address))
                {
                    HtmlReceiptHelpers.Center(sb, store.Address);
                }
            }
            if (profile.HasReceiptSetting(ReceiptSettings.BusinessPhone))
            {
                // Unlike the address, a non-empty store phone always replaces the profile phone,
                // even for the main store.
                var phone = profile.Phone;
                if (store != null && !string.IsNullOrEmpty(store.Phone))
                {
                    phone = store.Phone;
                }
                if (!string.IsNullOrEmpty(phone))
                {
                    HtmlReceiptHelpers.Center(sb, "Phone: " + phone);
                }
            }

            // Hr (like an <hr> tag)
            HtmlReceiptHelpers.Hr(sb);

            // A people split takes precedence over an item split. For example, 2 of 3 people paid
            // gives "* 2 OUT OF 3 PAYMENTS *".
            if (peopleSplitPayments != null)
            {
                HtmlReceiptHelpers.CenterLarge(sb, $"* {peopleSplitPayments.CompletedCount} OUT OF {peopleSplitPayments.TotalPeople} PAYMENTS  *", true);
                HtmlReceiptHelpers.AppendHtmlNewLine(sb);
            }
            else if (splitItems != null)
            {
                // The total counts quantities over every item in the sale, not just the split. For
                // decimal quantities, G29 drops trailing zeros, so splitting 1.50 of 4.00 shows
                // "1.5 OUT OF 4".
                var totalItemsCount = sale.Items.Sum(item => item.Quantity);
                var splitItemsCount = splitItems.Sum(i => i.SplitQuantity);
                HtmlReceiptHelpers.CenterLarge(sb, $"* {splitItemsCount:G29} OUT OF {totalItemsCount:G29} ITEMS  *", true);
                HtmlReceiptHelpers.AppendHtmlNewLine(sb);
            }
            // Subtitle for receipt
            if (profile.HasReceiptSetting(ReceiptSettings.SubTitle))
                HtmlReceiptHelpers.Plain(sb, print.Subtitle);

            // Tax information (GST No.)
            if (profile.HasReceiptSetting(ReceiptSettings.TaxInfo))
                HtmlReceiptHelpers.Plain(sb, print.TaxInfo);

            // Sale ID
            if (profile.HasReceiptSetting(ReceiptSettings.SaleId) && (sale.Id ?? sale.RecallId).HasValue)
                HtmlReceiptHelpers.Plain(sb, print.SaleId + (sale.RecallId ?? sale.Id));

            // AppendCustomerDetails runs when any one of the three customer settings is on. It
            // then checks each setting again on its own.
            if (customer != null)
            {
                if (profile.HasReceiptSetting(ReceiptSettings.CustomerName) || profile.HasReceiptSetting(ReceiptSettings.CustomerPhone) || profile.HasReceiptSetting(ReceiptSettings.CustomerAddress))
                    AppendCustomerDetails(customer, profile, sb);
            }

            // Notes
            if (profile.HasReceiptSetting(ReceiptSettings.Notes) && !string.IsNullOrEmpty(sale.Notes))
            {
                HtmlReceiptHelpers.Hr(sb);
                // The notes are HTML-encoded, so markup typed into a sale note shows as text and
                // does not change the page.
                sb.Append("<p class='notes receipt'>");
                sb.AppendHtmlEncoded(sale.Notes);
                sb.Append("</p>");
            }

            // Sale Details
            AppendItems(profile, sb, sale, productCategories, products, refundPayment, splitItems, peopleSplitPayments);

            // Balance

            if (!profile.HasReceiptSetting(ReceiptSettings.DisableChargeAccountBalance))
            {
                if (customer != null)
                {
                    if (profile.HasSetting(BusinessSettings.CustomerChargeAccount))
                    {
                        // A positive balance is labelled DEBIT. A negative one is negated before
                        // formatting and labelled CREDIT, so -15 prints as the formatted 15
                        // followed by " CREDIT". A zero balance prints nothing.
                        var balance = customerBalancesCurrent ? customer.ChargeBalance : SaleCalculator.ChargeAccountAfterSale(customer.ChargeBalance, sale);
                        if (balance != 0)
                        {
                            if (balance > 0)
                                HtmlReceiptHelpers.BoldCentre(sb, "Account Balance: " + Finance.Format(balance) + " DEBIT");
                            else
                                HtmlReceiptHelpers.BoldCentre(sb, "Account Balance: " + Finance.Format(-balance) + " CREDIT");
                        }
                    }
                }
            }

            // Loyalty lines need loyalty enabled with a positive LoyaltyRequired, a customer, and
            // up-to-date balances. They are also hidden by DisableLoyaltyBalance.
            if (!profile.HasReceiptSetting(ReceiptSettings.DisableLoyaltyBalance) && customer != null && profile.LoyaltyEnabled && profile.LoyaltyRequired > 0 && customerBalancesCurrent)
            {
                var earned = SaleCalculator.LoyaltyEarned(profile, sale, products);

                // Points earned appear only for a completed sale that is not refunded. The loyalty
                // balance line is printed whenever this block runs.
                if (SaleCalculator.IsCompleted(sale) && !sale.IsRefunded)
                {
                    HtmlReceiptHelpers.BoldCentre(sb, "Loyalty Earned: " + Finance.Format(earned));
                    HtmlReceiptHelpers.Hr(sb);
                }
                HtmlReceiptHelpers.BoldCentre(sb, "Loyalty Balance: " + Finance.Format(customer.Loyalty));
                HtmlReceiptHelpers.Hr(sb);
            }

            // Date
            if (profile.HasReceiptSetting(ReceiptSettings.TimeAndDate) && saleTime != null)
                HtmlReceiptHelpers.Center(sb, saleTime.ToString(), "date-time");

            // Sales person
            if (profile.HasReceiptSetting(ReceiptSettings.SalesPerson) && saleTime != null)
            {

                // The salesperson line also needs a non-null saleTime. With no staff member, the
                // business name is used in place of a person's name.
                var name = staff == null ? profile.Name : staff.FullName;
                // Shorten Staff Name down to first name only
                if (!string.IsNullOrEmpty(name))
                {
                    // Only the text before the first space is kept. A two-word name prints its
                    // first word, and a name with no space is printed whole.
                    var index = name.IndexOf(" ", StringComparison.Ordinal);
                    if (index != -1)
                    {
                        name = name.Substring(0, index);
                    }
                    HtmlReceiptHelpers.Center(sb, print.SalesPerson + ' ' + name, "staff-name");
                }
            }

            // Footer
            if (profile.HasReceiptSetting(ReceiptSettings.Footer))
            {
                // A non-empty store footer takes precedence over the footer text in the print
                // settings.
                if (store != null && !string.IsNullOrEmpty(store.ReceiptFooter))
                {
                    HtmlReceiptHelpers.Center(sb, store.ReceiptFooter, "footer");
                }
                else if (!string.IsNullOrEmpty(print.Footer))
                {
                    HtmlReceiptHelpers.Center(sb, print.Footer, "footer");
                }
            }

            sb.Append("</body></html>");
            return sb.ToString();
        }
        /// <summary>
        /// Called by Generate only when a customer exists and at least one customer setting is on.
        /// It starts with a rule line, then writes each enabled detail in its own paragraph,
        /// HTML-encoded.
        /// </summary>
        private static void AppendCustomerDetails(Customer customer, BusinessProfile profile, StringBuilder sb)
        {
            HtmlReceiptHelpers.Hr(sb);

            if (profile.HasReceiptSetting(ReceiptSettings.CustomerName))
            {
                // The company name, when present, goes above the customer's full name.
                if (!string.IsNullOrEmpty(customer.Company))
                    HtmlReceiptHelpers.Plain(sb, customer.Company);
                HtmlReceiptHelpers.Plain(sb, customer.GetFullName());
            }

            if (profile.HasReceiptSetting(ReceiptSettings.CustomerPhone))
            {
                if (!string.IsNullOrEmpty(customer.Phone))
                {
                    sb.Append("<p class='receipt'>");

                    // The "Phone:" and "Mobile:" labels appear only when both numbers exist. A
                    // customer with just one number gets it printed with no label.
                    if (!string.IsNullOrEmpty(customer.Mobile))
                    {
                        sb.Append("<strong>Phone: </strong>");
                    }
                    sb.AppendHtmlEncoded(customer.Phone);
                    sb.Append("</p>");
                }
            }

            if (profile.HasReceiptSetting(ReceiptSettings.CustomerPhone))
            {
                if (!string.IsNullOrEmpty(customer.Mobile))
                {
                    sb.Append("<p class='receipt'>");

                    if (!string.IsNullOrEmpty(customer.Phone))
                    {
                        sb.Append("<strong>Mobile: </strong>");
                    }
                    sb.AppendHtmlEncoded(customer.Mobile);
                    sb.Append("</p>");
                }
            }

            if (profile.HasReceiptSetting(ReceiptSettings.CustomerAddress) && !string.IsNullOrEmpty(customer.Address))
            {
                sb.Append("<p class='receipt'>");

                // The "Address:" label is added only when a different shipping address will
                // follow. A lone address is written without a label.
                if (!string.IsNullOrEmpty(customer.AddressShipping) && customer.AddressShipping != customer.Address)
                {
                    sb.Append("<strong>Address: </strong>  <br />");
                }
                sb.AppendHtmlEncoded(customer.Address);
                sb.Append("</p>");
            }

            // The shipping paragraph does not require a main address. It is written whenever the
            // shipping address is non-empty and differs from the main one.
            if (profile.HasReceiptSetting(ReceiptSettings.CustomerAddress) && !string.IsNullOrEmpty(customer.AddressShipping) && customer.AddressShipping != customer.Address)
            {
                sb.Append("<p class='receipt'>");

                if (!string.IsNullOrEmpty(customer.AddressShipping) && customer.AddressShipping != customer.Address)
                {
                    sb.Append("<strong>Shipping: </strong>  <br />");
                }
                sb.AppendHtmlEncoded(customer.AddressShipping);
                sb.Append("</p>");
            }
        }

        /// <summary>
        /// Writes the item table from the items returned by ConcatItemHelper.Concat. It then writes
        /// a second table with discount or surcharge, tax, total, payments, refund and outstanding
        /// rows. The totals rows are computed over the whole sale, even when the item rows show
        /// only a split.
        /// </summary>
        private static void AppendItems(BusinessProfile profile, StringBuilder sb, Sale sale, ProductCategory[] productCategories, Product[] products, Payment refundPayment, SplitItem[] splitItems = null, PeopleSplitPayment peopleSplitPayments = null)
        {
            HtmlReceiptHelpers.Hr(sb);
            sb.Append("<table  style=\"width: 100% \">");
            foreach (var saleItem in ConcatItemHelper.Concat(profile, sale.Items))
            {
                var item = saleItem;
                // On a split receipt, an item with no split entry that ContentsEqual matches is
                // skipped, and the first match wins. A matched item is shown through its Clone()
                // with the split's price and quantity in place of the originals.
                if (splitItems != null && splitItems.Any())
                {
                    var split = splitItems.FirstOrDefault(s => s.Item.ContentsEqual(item));
                    if (split == null)
                        continue;

                    item = saleItem.Clone();
                    item.Price = split.SplitPrice;
                    item.Quantity = split.SplitQuantity;
                }


                // An item whose product is missing from products falls back to
                // Product.DeletedProduct. That keeps the product lookups below off null.
                var product = products.FirstOrDefault(p => p.Id == item.ProductId) ?? Product.DeletedProduct;

                var productCategory = product.CategoryId.HasValue ? productCategories.FirstOrDefault(pc => pc.Id == product.CategoryId) : null;

                // Tax rate precedence: the category's custom tax first, then the product's custom
                // tax, then the business-wide rate.
                var tax = productCategory?.CustomTax ?? product.CustomTax ?? profile.Tax;

                var thisItemIsCompletelyRefunded = item.GetSetting(SaleItemSettings.Refunded);

                // Department and printer-notes-department products are hidden when their price is
                // zero. With a non-zero price, they print like any other item.
                if (!(product.HasSetting2(ProductSettings2.ProductIsDepartment) || product.HasSetting2(ProductSettings2.PrinterNotesDepartment)) || item.Price != 0)
                {
                    // Weight-and-price products of type QuantityCalculated2 never get a row.
                    if (product.ProductType != ProductType.QuantityCalculated2 || !product.HasSetting2(ProductSettings2.ProductIsWeightAndPriceProduct))
                    {
                        sb.Append("<tr>");

                        // Place quantity
                        sb.Append(thisItemIsCompletelyRefunded ? "<td class=\"strike\">" : "<td>");
                        sb.Append("<strong>");
                        // The quantity is printed with trailing zeros trimmed, followed by the
                        // first unit suffix that applies, checked in the order kg, L, hours.
                        sb.AppendHtmlEncoded(item.Quantity.ToStringTrimTrailingZerosV2());
                        if (product.HasSetting(Product.ProductSettings.SellInKg))
                            sb.Append("kg");
                        else if (product.HasSetting(Product.ProductSettings.SellInL))
                            sb.Append("L");
                        else if (product.HasSetting(Product.ProductSettings.SellInHours))
                            sb.Append("hours");

                        sb.Append("</strong> ");

                        // The name, product code and supplier code are collected in order, each
                        // one only when its setting is on and it has a value. Price text is
                        // attached to the first entry only. With NoProductName set, that first
                        // entry can be the code.
                        var names = new List<string>();
                        if (!profile.HasReceiptSetting(ReceiptSettings.NoProductName))
                        {
                            names.Add(item.GetName(product));
                        }

                        if (profile.HasReceiptSetting(ReceiptSettings.ProductCode))
                        {
                            if (!string.IsNullOrEmpty(product.Code)) names.Add(product.Code);
                        }

                        if (profile.HasReceiptSetting(ReceiptSettings.ProductSupplierCode))
                        {
                            if (!string.IsNullOrEmpty(product.SupplierCode)) names.Add(product.SupplierCode);
                        }

                        if (profile.HasReceiptSetting(ReceiptSettings.ProductPrice) && names.Count > 0)
                        {
                            names[0] += " @ " + Finance.Format(item.Price);
                        }

                        if (profile.HasReceiptSetting(ReceiptSettings.ProductPriceExclTax) && names.Count > 0)
                        {
                            // The ex-tax unit price is the price minus the tax included in it,
                            // using the rate chosen above. If both price settings are on, the
                            // first entry ends with two "@" parts.
                            names[0] += " @ " + Finance.Format(item.Price - Finance.GetTaxAfterInclusion(tax, item.Price));
                        }
                        sb.AppendHtmlEncoded(string.Join("\r\n", names));

                        // Only positive discounts are shown. A percent discount of 10 shows "10%
                        // off", a dollar discount shows the formatted amount off, and any other
                        // type shows nothing.
                        if (item.DiscountAmount > 0)
                        {
                            switch (item.DiscountType)
                            {
                                case ProductDiscountType.Percent:
                                    sb.Append($"<i>&nbsp;{item.DiscountAmount.ToStringTrimTrailingZeros()}% off </i>");
                                    break;
                                case ProductDiscountType.Dollar:
                                    sb.Append($"<i>&nbsp;{Finance.Format(item.DiscountAmount)} off </i>");
                                    break;
                                default:
                                    break;
                            }
                        }
                        sb.Append("</td>");

                        // A refunded item keeps its row, but the strike class is added to both
                        // cells.
                        sb.Append(thisItemIsCompletelyRefunded ? "<td class=\"bold right strike\">" : "<td class=\"bold right\">");
                        // With ex-tax pricing, the tax is taken out of the same line total that
                        // is displayed, refunded lines included.
                        sb.Append(profile.HasReceiptSetting(ReceiptSettings.ItemTotalExclTax) ?
                            Finance.Format(SaleCalculator.TotalAmount(item, true) - Finance.GetTaxAfterInclusion(tax, SaleCalculator.TotalAmount(item, true)))
                             : Finance.Format(SaleCalculator.TotalAmount(item, true)));
                        sb.Append("</td>");
                        sb.Append("</tr>");

                        // ItemOptionsAll lists every selected option. Failing that,
                        // ItemOptionsWithPrice lists only options that add to the price. In both
                        // cases, ItemOptionsShowPrice decides whether each option's extra price is
                        // printed.
                        if (profile.HasReceiptSetting(ReceiptSettings.ItemOptionsAll) && item.SelectedOptions?.Length > 0)
                        {
                            sb.Append("<tr class=\"item-options\"><td colspan=\"2\">");
                            sb.AppendHtmlEncoded(string.Join(" / ", item.SelectedOptions.Select(o => FormatItemOption(o, profile.HasReceiptSetting(ReceiptSettings.ItemOptionsShowPrice)))));
                            sb.Append("</td></tr>");
                        }
                        else if (profile.HasReceiptSetting(ReceiptSettings.ItemOptionsWithPrice) && item.SelectedOptions != null)
                        {
                            if (item.SelectedOptions.Count(o => o.AddToPrice > 0) > 0)
                            {
                                sb.Append("<tr class=\"item-options\"><td colspan=\"2\">");

                                sb.AppendHtmlEncoded(string.Join(" / ", item.SelectedOptions.Where(o => o.AddToPrice > 0).Select(o => FormatItemOption(o, profile.HasReceiptSetting(ReceiptSettings.ItemOptionsShowPrice)))));
                                sb.Append("</td></tr>");
                            }
                        }

                        // Display notes
                        if (!string.IsNullOrEmpty(item.Notes) && profile.HasReceiptSetting(ReceiptSettings.ItemNotes) && !product.HasSetting2(ProductSettings2.ShowPrinterNotes) && product.ProductType == ProductType.Product)
                        {
                            // Item notes print only for plain Product-type items whose product
                            // does not have ShowPrinterNotes set.
                            sb.Append("<tr><td colspan=\"2\"><strong>");
                            sb.AppendHtmlEncoded(item.Notes);
                            sb.Append("</strong></td></tr>");
                        }
                    }
                }
            }
            sb.Append("</table>");
            sb.Append("<hr  />");

            /* Discount and Surcharge display */
            sb.Append("<div style=\"margin-left: 30px;\">");
            sb.Append("<table  style=\"width: 100%; border-spacing: 0px; \">");
            // A positive DiscountPercent is a discount shown with "-". A negative one is a
            // surcharge: the amount is negated and shown with "+". Item-level discounts are summed
            // only when there is no sale-level percentage.
            if (sale.DiscountPercent != 0)
            {
                sb.Append("<tr><td class=\"bb\">" + (sale.DiscountPercent > 0 ? "Discount" : "Surcharge") + "</td>");
                sb.Append("<td style=\"text-align:right\" class=\"bb\">");
                if (sale.DiscountPercent > 0)
                    sb.Append("-" + Finance.Format(SaleCalculator.GetDiscountAmount(sale)));
                else
                    sb.Append("+" + Finance.Format(-SaleCalculator.GetDiscountAmount(sale)));
                sb.Append("</td></tr>");
            }
            /* Item discount display */
            else
            {
                // Only items with a DiscountId count. The sum runs over all of sale.Items, so a
                // split receipt shows the discount for the whole sale.
                var totalDiscount = sale.Items.Where(saleItem => saleItem.DiscountId.HasValue).Sum(saleItem => SaleCalculator.GetDiscount(saleItem));
                if (totalDiscount > 0)
                {

                    sb.Append("<tr><td class=\"bb\">Discount</td>");
                    sb.Append("<td style=\"text-align:right\" class=\"bb\">");
                    sb.Append("-" + Finance.Format(totalDiscount));
                    sb.Append("</td></tr>");
                }
            }
            sb.Append("<tr><td class=\"bb\"  class=\"included-tax\">");
            // The label follows ItemTotalExclTax, so ex-tax receipts say "Tax" and others say
            // "Included Tax". The amount is the same sale-wide tax either way.
            sb.Append(profile.HasReceiptSetting(ReceiptSettings.ItemTotalExclTax) ? "Tax" : "Included Tax");
            sb.Append("</td>");
            sb.Append("<td style=\"text-align:right\" class=\"bb\">");
            sb.Append(Finance.Format(SaleCalculator.TaxAmount(sale, productCategories, products, profile.Tax)));
            sb.Append("</td></tr>");
            sb.Append("<tr style=\"font-weight: bold;\" class=\"total-amount\"><td class=\"bb\">Total</td>");
            sb.Append("<td style=\"text-align:right\" class=\"bb\">");
            sb.Append(Finance.Format(SaleCalculator.TotalAmountWithDiscount(sale)));
            sb.Append("</td></tr>");
            // The refund payment is matched by reference and left out here, because it gets its
            // own negated row below.
            foreach (var p in sale.Payments ?? Array.Empty<Payment>())
            {
                if (p == refundPayment)
                {
                    continue;
                }

                // A split receipt lists only the last payment in the sale's payment array.
                if (splitItems != null || peopleSplitPayments != null)
                {
                    var lastPayment = sale.Payments[sale.Payments.Length - 1];
                    if (p != lastPayment)
                    {
                        continue;
                    }
                }

                // The CSS class uses the type name without the profile, while the visible label
                // uses the profile-aware name and is HTML-encoded.
                sb.Append($"<tr class=\"payment  payment-{PaymentDisplay.TypeToString(p)}\"><td class=\"bb\">");
                sb.AppendHtmlEncoded(PaymentDisplay.TypeToString(p, profile));
                sb.Append("</td>");
                sb.Append("<td style=\"text-align:right\" class=\"bb\">");
                sb.AppendHtmlEncoded(Finance.Format(p.Amount));
                sb.Append("</td></tr>");
            }

            if (refundPayment != null)
            {
                sb.Append($"<tr class=\"payment  payment-{PaymentDisplay.TypeToString(refundPayment)}\"><td class=\"bb\">");
                sb.AppendHtmlEncoded(PaymentDisplay.TypeToString(refundPayment, profile) + " Refunded");
                sb.Append("</td>");
                sb.Append("<td style=\"text-align:right\" class=\"bb\">");
                // The refund amount is negated, so the row reads as money going back.
                sb.AppendHtmlEncoded(Finance.Format(-refundPayment.Amount));
                sb.Append("</td></tr>");
            }

            // The outstanding row appears only when no refund payment is shown and the sale is not
            // marked refunded.
            if (refundPayment == null && sale.IsRefunded == false)
            {
                sb.Append("<tr style=\"font-weight: bold;\" class=\"outstanding\"><td class=\"bb\">Outstanding</td>");
                sb.Append("<td style=\"text-align:right\" class=\"bb\">");
                sb.Append(Finance.Format(SaleCalculator.RemainingAmount(sale)));
                sb.Append("</td></tr>");
            }
            sb.Append("</table>");
            sb.Append("</div>");
        }

        /// <summary>
        /// An extension method. An option that adds nothing, or a call with showPrice false,
        /// returns just its name. An option adding 2 with showPrice true returns its name, then " -
        /// ", then the formatted 2.
        /// </summary>
        public static string FormatItemOption(this ProductOption o, bool showPrice)
        {
            if (!showPrice || o.AddToPrice == 0)
            {
                return o.Name;
            }
            else
            {
                return o.Name + " - " + Finance.Format(o.AddToPrice);
            }
        }

        public static string WrapHtmlReceipt(BusinessProfile profile, string htmlReceipt)
        {
            // The wrap title is the business name followed by " E-Receipt".
            return HtmlReceiptHelpers.ReceiptWrap(htmlReceipt, profile.Name + " E-Receipt", false);
        }
    }
}
