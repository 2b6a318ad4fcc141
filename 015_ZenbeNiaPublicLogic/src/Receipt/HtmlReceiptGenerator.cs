/*
 * Builds a sale receipt as one HTML string in a StringBuilder, with optional styling and a logo at
 * the top. Generate writes the header first: a refund banner, the business or store name, the
 * order number, address, phone, the configured texts and the sale id. It then writes customer
 * details and notes, and passes the same builder to AppendItems for the item table and the totals
 * table. It finishes with account and loyalty balances, time, salesperson and footer. Most
 * sections are switched on or off by receipt settings on the profile, and free text such as notes,
 * contact details and item lines goes through AppendHtmlEncoded.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using System.Text;
using System.Net;
using ZenbeNia.Public.Logic.Receipt.Html;
using ZenbeNia.Public.Model;
using ZenbeNia.Public.Model.Time;

// ReSharper disable once CheckNamespace
namespace ZenbeNia.Public.Logic.Receipt
{
    /// <summary>
    /// Generates a formatted HTML receipt, which can be displayed on devices with a web browser.
    /// </summary>
    public static class HtmlReceiptGenerator
    {
        // ReSharper disable once InconsistentNaming
        private static void AppendHtmlEncoded(this StringBuilder sb, string text)
        {
            // Null or empty text appends nothing. Otherwise the text is HTML-encoded first and
            // only then are line breaks turned into <br /> tags, so the inserted tags are not
            // themselves escaped. CRLF is replaced before LF so a Windows break yields one tag,
            // e.g. "A\r\nB" becomes "A<br />B" rather than keeping a stray carriage return.
            if (String.IsNullOrEmpty(text)) return;
            sb.Append(WebUtility.HtmlEncode(text).Replace("\r\n", "<br />").Replace("\n", "<br />"));
        }
 
        /// <summary>
        /// Returns a standalone fragment holding only the order number in extra-large centred text,
        /// e.g. 42 gives "Order #42", followed by a line break. When style is true, AppendStyle is
        /// called with null text settings, whereas Generate passes the profile's settings.
        /// </summary>
        public static string OrderNumber(int orderNumber, bool style = true)
        {
            var sb = new StringBuilder();

            if (style)
            {
                sb.AppendStyle(null);
            }

            sb.CenterXLarge(String.Format("Order #{0}", orderNumber), true);
            sb.AppendHtmlNewLine();

            return sb.ToString();
        }

        /// <summary>
        /// Sections are written in a fixed top-to-bottom order, most of them only when their
        /// receipt setting is on. profile and sale are dereferenced straight away, while store,
        /// staff and customer are checked for null wherever they are used. refundPayment, when
        /// given, is shown as its own refund line instead of among the payments.
        /// customerBalancesCurrent decides whether the customer's stored charge balance is used as
        /// is and whether loyalty is shown at all.
        /// </summary>
        public static string Generate(BusinessProfile profile, Sale sale, ProductCategory[] productCategories, Product[] products, Customer customer, Store store, Staff staff, LocalDateTime currentTime,
            bool   style = true,   string logo = "", Payment refundPayment = null, bool customerBalancesCurrent = true, 
            bool   calculateLoyalty = false)
        {
            var sb = new StringBuilder();

            // Missing receipt text settings fall back to ReceiptTextSettings.CreateDefault, so
            // text is never null below. The subtitle, tax info, sale-id label, salesperson label
            // and default footer all come from it.
            var text = profile.ReceiptTextSettings ?? ReceiptTextSettings.CreateDefault();

            if (style)
            {
                sb.AppendStyle(text);
            }

            // The logo is appended without encoding, so it may carry markup such as an image
            // element.
            if (!String.IsNullOrEmpty(logo))
            {
                sb.Append(logo);
            }

            if (sale.IsRefunded)
            {
                sb.CenterLarge("* REFUNDED SALE *", true);
                sb.AppendHtmlNewLine();
            }

            if (profile.HasReceiptSetting(ReceiptSettings.Name))
            {
                // The store name is used only when the store has a non-blank name and its
                // ReceiptUseStoreName setting is on. Otherwise the business name is shown.
                if (store != null && !String.IsNullOrWhiteSpace(store.Name) && store.HasSetting(StoreSettings.ReceiptUseStoreName))
                {
                    sb.CenterLarge(store.Name);
                }
                else
                {
                    sb.CenterLarge(profile.Name);
                }
            }   

            if (sale.OrderNumber != null)
            {
                sb.BoldCentre("Order #" + sale.OrderNumber.Value);
            }           

            if (profile.HasReceiptSetting(ReceiptSettings.Address))
            {             
                // The business address is used when there is no store, or when the store is the
                // main store and the business has an address. Otherwise the store's own address is
                // used, so a main store with an empty business address falls back to the store
                // address, and a branch with no address prints no address line.
                if ((store == null || store == Store.MainStore) && !String.IsNullOrEmpty(profile.Address))
                {
                    sb.Center(profile.Address);
                }
                else if (store != null && !String.IsNullOrEmpty(store.Address))
                {
                    sb.Center(store.Address);
                }
            }

            if (profile.HasReceiptSetting(ReceiptSettings.BusinessPhone))
            {
                // The store's phone overrides the business phone whenever it is non-empty, and
                // that includes the main store. The line is skipped only when both are empty.
                var phone = profile.Phone;
                if (store != null && !String.IsNullOrEmpty(store.Phone))
                {
                    phone = store.Phone;
                }
                if (!String.IsNullOrEmpty(phone))
                {
                    sb.Center("Phone: " + phone);
                }
            } 

            sb.Hr();

            if (profile.HasReceiptSetting(ReceiptSettings.SubTitle))
            {
                sb.Plain(text.Subtitle);
            }

            if (profile.HasReceiptSetting(ReceiptSettings.TaxInfo))
            {
                sb.Plain(text.TaxInfo);
            }

            if (profile.HasReceiptSetting(ReceiptSettings.SaleId))
            {
                // The line appears when either id exists, and RecallId is preferred for display.
                // For example, a sale with Id 1050 and RecallId 17 shows the sale-id label
                // followed by 17.
                if ((sale.Id ?? sale.RecallId) != null)
                {
                    sb.Plain(text.SaleId + (sale.RecallId ?? sale.Id));
                }
            }

            if (customer != null)
            {
                // The customer block is written when at least one of the three customer settings
                // is on. AppendCustomerDetails checks each setting again for its own line.
                if (profile.HasReceiptSetting(ReceiptSettings.CustomerName) || 
                    profile.HasReceiptSetting(ReceiptSettings.CustomerPhone) || 
                    profile.HasReceiptSetting(ReceiptSettings.CustomerAddress))
                {
                    AppendCustomerDetails(customer, profile, sb);
                }
            }

            if (profile.HasReceiptSetting(ReceiptSettings.Notes))
            {
                // Notes keep their line breaks as <br /> inside a paragraph with the notes class,
                // set off by a rule.
                if (!String.IsNullOrEmpty(sale.Notes))
                {
                    sb.Hr();
                    sb.Append("<p class='notes receipt'>");
                    sb.AppendHtmlEncoded(sale.Notes);
                    sb.Append("</p>");
                }
            }

            AppendItems(profile: profile, sb: sb, sale: sale, productCategories: productCategories, products: products, refundPayment: refundPayment);

            if (!profile.HasReceiptSetting(ReceiptSettings.DisableChargeAccountBalance) && customer != null && profile.HasSetting(BusinessSettings.CustomerChargeAccount))
            {
                // When customerBalancesCurrent is false, the stored charge balance is passed with
                // the sale to ChargeAccountAfterSale instead of being used as is. A positive
                // amount prints as DEBIT. A negative amount prints by its magnitude as CREDIT,
                // e.g. -25 shows the formatted 25 with CREDIT. Zero prints nothing.
                var amount = customerBalancesCurrent ? customer.ChargeBalance : SaleCalculator.ChargeAccountAfterSale(customer.ChargeBalance, sale);
                if (amount != 0)
                {
                    if (amount > 0)
                    {
                        sb.BoldCentre("Account Balance: " + Finance.Format(amount) + " DEBIT");
                    }
                    else
                    {
                        sb.BoldCentre("Account Balance: " + Finance.Format(-amount) + " CREDIT");
                    }
                }
            }

            // Loyalty needs the feature enabled with LoyaltyRequired above zero and the balances
            // flagged current, because the balance line prints customer.Loyalty exactly as stored.
            if (!profile.HasReceiptSetting(ReceiptSettings.DisableLoyaltyBalance) && customer != null && profile.LoyaltyEnabled && profile.LoyaltyRequired > 0
                && customerBalancesCurrent)
            {
                var earned = SaleCalculator.LoyaltyEarned(profile, sale, products);
                // The earned amount is computed every time but shown only for a completed sale
                // that is not refunded. The balance line below is shown in both cases.
                if (SaleCalculator.IsCompleted(sale) && !sale.IsRefunded)
                {
                    sb.BoldCentre("Loyalty Earned: " + Finance.Format(earned));
                    sb.Hr();
                }
                sb.BoldCentre("Loyalty Balance: " + Finance.Format(customer.Loyalty));
                sb.Hr();
            }

            if (profile.HasReceiptSetting(ReceiptSettings.TimeAndDate) && currentTime != null)
            {
                sb.Center(currentTime.ToString(), "date-time");
            }

            if (profile.HasReceiptSetting(ReceiptSettings.SalesPerson) && currentTime != null)
            {
                // Without a staff member the business name is used. Only the text before the first
                // space is kept, so "Front Desk" becomes "Front", and a name with no space is kept
                // whole. This section also requires currentTime to be non-null.
                var name = staff == null ? profile.Name : staff.FullName;
                if (!String.IsNullOrEmpty(name))
                {
                    var firstSpace = name.IndexOf(" ", StringComparison.Ordinal);
                    if (firstSpace != -1)
                    {
                        name = name.Substring(0, firstSpace);
                    }

                    sb.Center(text.SalesPerson + " " + name, "staff-name");
                }
            }

            if (profile.HasReceiptSetting(ReceiptSettings.Footer))
            {
                // A store's own footer takes precedence over the footer from the text settings. If
                // both are empty, no footer is written.
                if (store != null && !String.IsNullOrEmpty(store.ReceiptFooter))
                {
                    sb.Center(store.ReceiptFooter, "footer");
                }
                else if (!String.IsNullOrEmpty(text.Footer))
                {
                    sb.Center(text.Footer, "footer");
                }
            }

            return sb.ToString();
        }

        /// <summary>
        /// Writes the customer block after a rule, each part under its own setting. The labels
        /// Phone: and Mobile: appear only when the customer has both numbers. Address: and
        /// Shipping: appear only when a shipping address exists and differs from the main one. A
        /// value standing alone is printed without a label, and values are encoded so multi-line
        /// addresses keep their breaks.
        /// </summary>
        private static void AppendCustomerDetails(Customer customer, BusinessProfile profile, StringBuilder sb)
        {
            sb.Hr();
            if (profile.HasReceiptSetting(ReceiptSettings.CustomerName))
            {
                // A company name, when present, goes on its own line above the person's full name.
                if (!String.IsNullOrEmpty(customer.Company))
                {
                    sb.Plain(customer.Company);
                }

                sb.Plain(customer.GetFullName());
            }

            if (profile.HasReceiptSetting(ReceiptSettings.CustomerPhone) && !String.IsNullOrEmpty(customer.Phone))
            {
                sb.Append("<p class='receipt'>");
                if (!String.IsNullOrEmpty(customer.Mobile))
                {
                    sb.Append("<strong>Phone: </strong>");
                }
                sb.AppendHtmlEncoded(customer.Phone);
                sb.Append("</p>");
            }

            if (profile.HasReceiptSetting(ReceiptSettings.CustomerPhone) && !String.IsNullOrEmpty(customer.Mobile))
            {
                sb.Append("<p class='receipt'>");
                if (!String.IsNullOrEmpty(customer.Phone))
                {
                    sb.Append("<strong>Mobile: </strong>");
                }
                sb.AppendHtmlEncoded(customer.Mobile);
                sb.Append("</p>");
            }

            if (profile.HasReceiptSetting(ReceiptSettings.CustomerAddress) && !String.IsNullOrEmpty(customer.Address))
            {
                sb.Append("<p class='receipt'>");
                if (!String.IsNullOrEmpty(customer.AddressShipping) && customer.AddressShipping != customer.Address)
                {
                    sb.Append("<strong>Address: </strong>  <br />");
                }
                sb.AppendHtmlEncoded(customer.Address);
                sb.Append("</p>");
            }

            if (profile.HasReceiptSetting(ReceiptSettings.CustomerAddress) && !String.IsNullOrEmpty(customer.AddressShipping) && customer.AddressShipping != customer.Address)
            {
                sb.Append("<p class='receipt'>");
                if (!String.IsNullOrEmpty(customer.AddressShipping) && customer.AddressShipping != customer.Address)
                {
                    sb.Append("<strong>Shipping: </strong>  <br />");
                }
                sb.AppendHtmlEncoded(customer.AddressShipping);
                sb.Append("</p>");
            }
        }

        /// <summary>
        /// Writes two tables into the builder. The first has one row per item line, and the second,
        /// indented, holds discount or surcharge, tax, total, each payment, any refund and the
        /// amount outstanding. Item lines are taken from ConcatItemHelper.Concat(profile,
        /// sale.Items) rather than from sale.Items directly.
        /// </summary>
        private static void AppendItems(BusinessProfile profile, StringBuilder sb, Sale sale, ProductCategory[] productCategories, Product[] products, Payment refundPayment)
        {
            sb.Hr();
            sb.Append("<table  style=\"width: 100% \">"); 
            
            foreach (var item1 in ConcatItemHelper.Concat(profile, sale.Items))
            {
                // An item whose product is not in products is shown against
                // Product.DeletedProduct, so the row still renders with its own quantity, price
                // and name lookup.
                var product = products.FirstOrDefault(p => p.Id == item1.ProductId) ?? Product.DeletedProduct;

                bool discounted; List<string> lines;

                var category = product.CategoryId != null ? productCategories.FirstOrDefault(pc => pc.Id == product.CategoryId) : null;
                // The tax rate comes from the category's custom tax, then the product's custom
                // tax, then the business tax. A category without CustomTax falls through to the
                // product. The rate is used only for the excl-tax unit price and the excl-tax line
                // total.
                var taxRate = category?.CustomTax ?? product.CustomTax ?? profile.Tax;
                discounted = item1.GetSetting(SaleItemSettings.Discounted);
                
                // Gift vouchers and complimentary items are left out when their price is zero. Any
                // other item, or one of those with a non-zero price, gets a row.
                if (!(product.HasSetting(Product.ProductSettings.GiftVoucher) || product.HasSetting2(ProductSettings2.ComplimentaryItem)) 
                    || item1.Price != 0)
                {
                    sb.Append("<tr>");
                    // Discounted lines put the strike class on both the description cell and the
                    // amount cell.
                    if (discounted)
                    {
                        sb.Append("<td class=\"strike\">");
                    }
                    else
                    {
                        sb.Append("<td>");
                    }
                    sb.Append("<strong>");
                    // The quantity is written in bold using ToStringTrimTrailingZerosV2. It is
                    // followed by the unit suffix kg, L or hours, checked in that order, so only
                    // the first matching setting adds a suffix.
                    sb.AppendHtmlEncoded(item1.Quantity.ToStringTrimTrailingZerosV2());
                    if (product.HasSetting(Product.ProductSettings.SellInKg))
                    {
                        sb.Append("kg");
                    }
                    else if (product.HasSetting(Product.ProductSettings.SellInL))
                    {
                        sb.Append("L");
                    }
			        else if (product.HasSetting(Product.ProductSettings.SellInHours)) 
			        {
				        sb.Append("hours");
			        }
                    sb.Append("</strong> ");

                    lines = new List<string>();
                    
                    if (!profile.HasReceiptSetting(ReceiptSettings.NoProductName))
                    {
                        lines.Add(item1.GetName(product));
                    }
   
                    if (profile.HasReceiptSetting(ReceiptSettings.ProductCode) && !String.IsNullOrEmpty(product.Code))
                    {
                        lines.Add(product.Code);
                    }

                    if (profile.HasReceiptSetting(ReceiptSettings.ProductSupplierCode) && !String.IsNullOrEmpty(product.SupplierCode))
                    {
                        lines.Add(product.SupplierCode);
                    }

                    // The unit price is added to the first line only. If both ProductPrice and
                    // ProductPriceExclTax are set, two "@ price" parts are added one after the
                    // other. If the name is hidden and there are no codes, lines is empty and no
                    // price is shown.
                    if (profile.HasReceiptSetting(ReceiptSettings.ProductPrice) && lines.Count > 0)
                    {
                        lines[0] += " @ " + Finance.Format(item1.Price);				
                    }

                    if (profile.HasReceiptSetting(ReceiptSettings.ProductPriceExclTax) && lines.Count > 0)
                    {
                        // The excl-tax price is the item price minus the tax that
                        // Finance.GetTaxAfterInclusion finds contained in it at taxRate.
                        lines[0] += " @ " + Finance.Format(item1.Price - Finance.GetTaxAfterInclusion(taxRate, item1.Price));
                    }

                    // Name, product code and supplier code are joined with CRLF, which
                    // AppendHtmlEncoded turns into <br />, so each appears on its own line within
                    // the cell.
                    sb.AppendHtmlEncoded(String.Join("\r\n", lines));

                    // Only a positive discount adds an italic note. A percent discount shows the
                    // number followed by "% off", and a dollar discount shows the formatted amount
                    // followed by "off". Other discount types add nothing.
                    if (item1.DiscountAmount > 0)
                    {
                        switch (item1.DiscountType)
                        {
                            case ProductDiscountType.Percent:
                                sb.Append("<i>&nbsp;" + item1.DiscountAmount.ToStringTrimTrailingZeros() + "% off </i>");
                                break;
                            case ProductDiscountType.Dollar:
                                sb.Append("<i>&nbsp;" + Finance.Format(item1.DiscountAmount) + " off </i>");
                                break;
                        }
                    }

                    sb.Append("</td>");
                    if (discounted)
                    {
                        sb.Append("<td class=\"bold right strike\">");
                    }
                    else
                    {
                        sb.Append("<td class=\"bold right\">");
                    }
                    if (profile.HasReceiptSetting(ReceiptSettings.ItemTotalExclTax))
                    {
                        // The tax is taken out of the same line total that is displayed, refunded
                        // lines included.
                        sb.Append(Finance.Format(SaleCalculator.TotalAmount(item1, true) - Finance.GetTaxAfterInclusion(taxRate, SaleCalculator.TotalAmount(item1, true))));
                    }
                    else
                    {
                        sb.Append(Finance.Format(SaleCalculator.TotalAmount(item1, true)));
                    }
                    sb.Append("</td>");

                    sb.Append("</tr>");

                    // ItemOptionsAll lists every selected option when there is at least one.
                    // Otherwise ItemOptionsWithPrice lists only options with a positive
                    // AddToPrice, and writes no row if none qualify. Options are joined with " / "
                    // in a full-width row under the item, with prices added when
                    // ItemOptionsShowPrice is on.
                    if (profile.HasReceiptSetting(ReceiptSettings.ItemOptionsAll) && item1.SelectedOptions != null && item1.SelectedOptions.Length > 0)
                    {
                        sb.Append("<tr class=\"item-options\"><td colspan=\"2\">");
                        sb.AppendHtmlEncoded(String.Join(" / ", item1.SelectedOptions.Select(o => FormatItemOption(o, profile.HasReceiptSetting(ReceiptSettings.ItemOptionsShowPrice)))));
                        sb.Append("</td></tr>");
                    }
                    else if (profile.HasReceiptSetting(ReceiptSettings.ItemOptionsWithPrice) && item1.SelectedOptions != null)
                    {
                        var optionCount = item1.SelectedOptions.Where(o => o.AddToPrice > 0).Count();
                        if (optionCount > 0)
                        {
                            sb.Append("<tr class=\"item-options\"><td colspan=\"2\">");
                            sb.AppendHtmlEncoded(String.Join(" / ", item1.SelectedOptions.Where(o => o.AddToPrice > 0).Select(o => FormatItemOption(o, profile.HasReceiptSetting(ReceiptSettings.ItemOptionsShowPrice)))));
                            sb.Append("</td></tr>");
                        }
                    }

                    // Item notes are printed only for items of ProductType.Product that are not
                    // complimentary for all customers, and only when ItemNotes is on.
                    if (!String.IsNullOrEmpty(item1.Notes) && profile.HasReceiptSetting(ReceiptSettings.ItemNotes)
                        && !product.HasSetting2(ProductSettings2.ComplimentaryForAllCustomers) && product.ProductType == ProductType.Product)
                    {
                        sb.Append("<tr><td colspan=\"2\"><strong>");
                        sb.AppendHtmlEncoded(item1.Notes);
                        sb.Append("</strong></td></tr>");
                    }
                }
            }
            sb.Append("</table>");
            sb.Append("<hr  />");

            sb.Append("<div style=\"margin-left: 30px;\">");

            sb.Append("<table  style=\"width: 100%; border-spacing: 0px; \">");

            // A positive DiscountPercent is labelled Discount and shows the amount from
            // GetDiscountAmount with a minus sign. A negative one is labelled Surcharge, and the
            // amount is negated before formatting and prefixed with a plus sign. A zero percentage
            // adds no row.
            if (sale.DiscountPercent != 0)
            {
                sb.Append("<tr><td class=\"bb\">" + (sale.DiscountPercent > 0 ? "Discount" : "Surcharge" ) + "</td>");
                sb.Append("<td style=\"text-align:right\" class=\"bb\">");   
                if (sale.DiscountPercent > 0)
                {
                    sb.Append("-" + Finance.Format(SaleCalculator.GetDiscountAmount(sale)));
                }
                else
                {
                    sb.Append("+" + Finance.Format(-SaleCalculator.GetDiscountAmount(sale)));
                }
                sb.Append("</td></tr>");
            }

            sb.Append("<tr><td class=\"bb\"  class=\"included-tax\">");
            // The row is labelled Tax when line totals are shown excluding tax, and Included Tax
            // otherwise. The amount is the same SaleCalculator.TaxAmount either way, with the
            // business tax passed as the default rate.
            if (profile.HasReceiptSetting(ReceiptSettings.ItemTotalExclTax))
            {
                sb.Append("Tax");
            }
            else
            {
                sb.Append("Included Tax");
            }
            sb.Append("</td>");
            sb.Append("<td style=\"text-align:right\" class=\"bb\">");
            sb.Append(Finance.Format(SaleCalculator.TaxAmount(sale, productCategories, products, profile.Tax)));
            sb.Append("</td></tr>");

            sb.Append("<tr style=\"font-weight: bold;\" class=\"total-amount\"><td class=\"bb\">Total</td>");
            sb.Append("<td style=\"text-align:right\" class=\"bb\">");
            sb.Append(Finance.Format(SaleCalculator.TotalAmountWithDiscount(sale)));
            sb.Append("</td></tr>");
        
            // A null Payments array is treated as no payments. The refund payment is skipped here,
            // so it appears only in its own row below.
            foreach (var payment in sale.Payments ?? new Payment[0])
            {
                if (payment == refundPayment)
                    continue;

                // TypeToString with a null profile supplies the CSS class suffix, and the call
                // with the profile supplies the visible label.
                sb.Append("<tr class=\"payment  payment-" + PaymentDisplay.TypeToString(payment, null) + "\"><td class=\"bb\">");
                sb.AppendHtmlEncoded(PaymentDisplay.TypeToString(payment, profile));
                sb.Append("</td>");
                sb.Append("<td style=\"text-align:right\" class=\"bb\">");
                sb.AppendHtmlEncoded(Finance.Format(payment.Amount));
                sb.Append("</td></tr>");
            }

		if (refundPayment != null)
		{
			// The refund row appends " Refunded" to the payment's type name and shows its amount
			// negated.
			sb.Append("<tr class=\"payment  payment-" + PaymentDisplay.TypeToString(refundPayment, null) + "\"><td class=\"bb\">");
			sb.AppendHtmlEncoded(PaymentDisplay.TypeToString(refundPayment, profile) + " Refunded");
			sb.Append("</td>");
			sb.Append("<td style=\"text-align:right\" class=\"bb\">");
			sb.AppendHtmlEncoded(Finance.Format(-refundPayment.Amount));
			sb.Append("</td></tr>");
		}        

            // The Outstanding row is left out when a refund payment is being shown or the sale is
            // already marked refunded.
            if (refundPayment == null && !sale.IsRefunded) 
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
        /// Returns the bare option name when prices are not wanted or the option adds nothing.
        /// Otherwise it returns the name, " - " and the formatted AddToPrice, e.g. an option adding
        /// 1.50 gives its name followed by " - " and the formatted 1.50.
        /// </summary>
        public static string FormatItemOption(ProductOption o, bool showPrice)
        {
            if (!showPrice || o.AddToPrice == 0m)
            {
                return o.Name;
            }
            else
            {
                return o.Name + " - " + Finance.Format(o.AddToPrice);
            }
        }

        /// <summary>
        /// Wraps already generated receipt HTML with HtmlReceiptHelpers.ReceiptWrap, titled with
        /// the business name plus " E-Receipt", passing false as the third argument.
        /// </summary>
        public static string WrapHtmlReceipt(BusinessProfile profile, string htmlReceipt)
        {
            return HtmlReceiptHelpers.ReceiptWrap(htmlReceipt, profile.Name + " E-Receipt", false);
        }
    }
}
