/*
 * Builds the bytes of a sale receipt by driving an IPrinterDataBuilder from BeginPrint to EndPrint
 * in a fixed order: header, split banner, subtitle and ids, customer, items, notes, totals, time,
 * salesperson, footer, then a paper cut. Most sections are switched on by a ReceiptSettings flag
 * on the business profile. Split mode is signalled by passing splitItems or peopleSplitPayments.
 * The people split wins for the banner, splitItems narrows the item list, and either one limits
 * the payment lines to the last payment. GenerateOrderNumber prints a separate short ticket with
 * the same BeginPrint, print, CutPaper and EndPrint order.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using ZenbeNia.Public.Model;
using ZenbeNia.Public.Model.Time;
using ZenbeNia.Public.Logic.Receipt.Html;

namespace ZenbeNia.Public.Logic.Receipt.Custom
{
    public static class CustomReceiptGenerator
    {
        /// <summary>
        /// Profile, sale and products are read directly. productCategories is searched only for
        /// products with a CategoryId, and store, customer and staff are null-checked before use.
        /// </summary>
        public static byte[] Generate(IPrinterDataBuilder customReceiptGenerator, BusinessProfile profile, Sale sale,
            ProductCategory[] productCategories, Product[] products, Customer customer, Store store,
            Staff staff, LocalDateTime saleTime, Payment refundPayment = null,
            SplitItem[] splitItems = null, PeopleSplitPayment peopleSplitPayments = null)
        {
            // Opens the job the builder accumulates. EndPrint at the end returns the bytes, so
            // every print call must fall between the two.
            customReceiptGenerator.BeginPrint();

            if (profile.HasReceiptSetting(ReceiptSettings.Name))
            {
                // A store name is only used when the store has one and opts in with ReceiptUseStoreName;
                // otherwise the profile name is printed.
                if (store != null && !string.IsNullOrWhiteSpace(store.Name) && store.HasSetting(StoreSettings.ReceiptUseStoreName))
                    customReceiptGenerator.PrintCenter(store.Name, TextSize.Double);
                else
                    customReceiptGenerator.PrintCenter(profile.Name, TextSize.Double);

                customReceiptGenerator.PrintLine();
            }

            // The order number banner ignores receipt settings and appears whenever the sale has
            // an order number.
            if (sale.OrderNumber != null)
            {
                customReceiptGenerator.PrintCenter("Order #" + sale.OrderNumber, TextSize.DoubleHeight, TextWeight.Bold);
                customReceiptGenerator.PrintLine();
            }

            // Set when an address or phone line is printed, so the blank line after the header
            // block appears only if that block printed something.
            var hasHeader = false;

            if (profile.HasReceiptSetting(ReceiptSettings.Address))
            {
                // The store address wins when it has non-whitespace text; otherwise the profile
                // address is used if it is non-empty.
                if (store != null &&!string.IsNullOrWhiteSpace(store.Address))
                {
                    customReceiptGenerator.PrintCenter(store.Address, TextSize.Normal);
                    hasHeader = true;
                }
                else if (!string.IsNullOrEmpty(profile.Address))
                {
                    customReceiptGenerator.PrintCenter(profile.Address, TextSize.Normal);
                    hasHeader = true;
                }
            }

            // The phone line uses whatever profile.GetPhone(store) returns and is skipped when
            // that is null or empty.
            if (profile.HasReceiptSetting(ReceiptSettings.BusinessPhone) &&
                !string.IsNullOrEmpty(profile.GetPhone(store)))
            {
                customReceiptGenerator.PrintCenter("Phone: " + profile.GetPhone(store), TextSize.Normal);
                hasHeader = true;
            }

            if (hasHeader)
            {
                customReceiptGenerator.PrintLine();
            }

            // The people-split and item-split banners never both print, and the people split is
            // checked first. For example, CompletedCount 2 and TotalPeople 3 print "* 2 OUT OF 3
            // PAYMENTS  *".
            if (peopleSplitPayments != null)
            {
                customReceiptGenerator.PrintCenter(
                    string.Format("* {0} OUT OF {1} PAYMENTS  *", peopleSplitPayments.CompletedCount,
                        peopleSplitPayments.TotalPeople), TextSize.Normal, TextWeight.Bold);
                customReceiptGenerator.PrintLine();
            }
            else if (splitItems != null)
            {
                // Compares the split quantities with all sale quantities. For decimal quantities
                // G29 drops trailing zeros, so 2.50 of 4.00 shows as "* 2.5 OUT OF 4 ITEMS  *".
                var allItems = sale.Items.Sum(item => item.Quantity);
                var splitItemQty = splitItems.Sum(i => i.SplitQuantity);

                customReceiptGenerator.PrintCenter(
                    string.Format("* {0:G29} OUT OF {1:G29} ITEMS  *", splitItemQty, allItems), TextSize.Normal,
                    TextWeight.Bold);
                customReceiptGenerator.PrintLine();
            }



            // Subtitle and tax info print as given, with no blank lines added around them.
            if (profile.HasReceiptSetting(ReceiptSettings.SubTitle))
            {
                customReceiptGenerator.Print(profile.ReceiptTextSettings.Subtitle, TextSize.Normal);
            }

            if (profile.HasReceiptSetting(ReceiptSettings.TaxInfo))
            {
                customReceiptGenerator.Print(profile.ReceiptTextSettings.TaxInfo, TextSize.Normal);
            }

            if (profile.HasReceiptSetting(ReceiptSettings.SaleId))
            {
                // The line prints when either id is set. RecallId takes priority over Id in the
                // printed text, which follows the SaleId label from ReceiptTextSettings.
                if ((sale.Id ?? sale.RecallId) != null)
                    customReceiptGenerator.Print(
                        profile.ReceiptTextSettings.SaleId + (sale.RecallId ?? sale.Id), TextSize.Normal);
            }

            // Customer details need a customer and at least one of the name, phone or address
            // settings; AppendCustomerDetails then checks each setting again for its own field.
            if (customer != null)
            {
                if (profile.HasReceiptSetting(ReceiptSettings.CustomerName) ||
                    profile.HasReceiptSetting(ReceiptSettings.CustomerPhone) ||
                    profile.HasReceiptSetting(ReceiptSettings.CustomerAddress))
                {
                    AppendCustomerDetails(customer, profile, customReceiptGenerator);
                }
            }

            // Blank lines bracket the item list.
            customReceiptGenerator.PrintLine();

            AppendItems(customReceiptGenerator, profile, sale, productCategories, products, splitItems, peopleSplitPayments);

            customReceiptGenerator.PrintLine();

            // Sale notes need both the Notes setting and non-empty text, and get their own
            // trailing blank line.
            if (profile.HasReceiptSetting(ReceiptSettings.Notes))
            {
                if (!string.IsNullOrEmpty(sale.Notes))
                {
                    customReceiptGenerator.Print(sale.Notes, TextSize.Normal);
                    customReceiptGenerator.PrintLine();
                }
            }

            AppendTotals(customReceiptGenerator, profile, sale, productCategories, products, refundPayment, splitItems, peopleSplitPayments);

            customReceiptGenerator.PrintLine();

            // Date and time print only when the setting is on and saleTime is not null, using
            // saleTime.ToString().
            if (profile.HasReceiptSetting(ReceiptSettings.TimeAndDate))
            {
                if (saleTime != null)
                {
                    customReceiptGenerator.PrintCenter(saleTime.ToString(), TextSize.Normal);
                }
            }

            if (profile.HasReceiptSetting(ReceiptSettings.SalesPerson))
            {
                // The salesperson line also requires saleTime to be present, not just the setting.
                if (saleTime != null)
                {
                    // Without staff the profile name is used. Only the text before the first space
                    // is kept, so a two-word name prints as its first word after the SalesPerson
                    // label.
                    var salesPerson = (staff == null ? profile.Name : staff.FullName);

                    if (!string.IsNullOrEmpty(salesPerson))
                    {
                        var spaceIndex = salesPerson.IndexOf(" ", StringComparison.Ordinal);
                        if (spaceIndex != -1)
                        {
                            salesPerson = salesPerson.Substring(0, spaceIndex);
                        }

                        customReceiptGenerator.PrintCenter(
                            profile.ReceiptTextSettings.SalesPerson + " " + salesPerson, TextSize.Normal);
                    }
                }
            }

            if (profile.HasReceiptSetting(ReceiptSettings.Footer))
            {
                customReceiptGenerator.PrintCenter(profile.ReceiptTextSettings.Footer, TextSize.Normal);
            }

            // The cut comes before EndPrint so that it is included in the returned bytes.
            customReceiptGenerator.CutPaper();

            return customReceiptGenerator.EndPrint();
        }

        /// <summary>
        /// Prints each customer field its setting allows. The "Phone:" and "Mobile:" labels appear
        /// only when both numbers exist; a lone number, such as only a mobile, prints without a
        /// label.
        /// </summary>
        private static void AppendCustomerDetails(Customer customer, BusinessProfile profile, IPrinterDataBuilder sb)
        {
            if (profile.HasReceiptSetting(ReceiptSettings.CustomerName))
            {
                sb.Print(customer.GetFullName(), TextSize.Normal);
            }

            // Phone and mobile are both controlled by the single CustomerPhone setting.
            if (profile.HasReceiptSetting(ReceiptSettings.CustomerPhone) &&
                !string.IsNullOrEmpty(customer.Phone))
            {
                if (!string.IsNullOrEmpty(customer.Mobile))
                {
                    sb.Print("Phone: " + customer.Phone, TextSize.Normal);
                }
                else
                {
                    sb.Print(customer.Phone, TextSize.Normal);
                }
            }

            if (profile.HasReceiptSetting(ReceiptSettings.CustomerPhone) &&
                !string.IsNullOrEmpty(customer.Mobile))
            {
                if (!string.IsNullOrEmpty(customer.Phone))
                {
                    sb.Print("Mobile: " + customer.Mobile, TextSize.Normal);
                }
                else
                {
                    sb.Print(customer.Mobile, TextSize.Normal);
                }
            }

            // The "Address:" label is added only when a different, non-empty shipping address will
            // print after it, so a single address prints unlabelled.
            if (profile.HasReceiptSetting(ReceiptSettings.CustomerAddress) &&
                !string.IsNullOrEmpty(customer.Address))
            {
                if (!string.IsNullOrEmpty(customer.AddressShipping) && customer.AddressShipping != customer.Address)
                {
                    sb.Print("Address:", TextSize.Normal);
                }

                sb.Print(customer.Address, TextSize.Normal);
            }

            // The shipping address prints whenever it is non-empty and differs from Address, even
            // when Address is empty and was not printed.
            if (profile.HasReceiptSetting(ReceiptSettings.CustomerAddress) &&
                !string.IsNullOrEmpty(customer.AddressShipping) && customer.AddressShipping != customer.Address)
            {
                if (!string.IsNullOrEmpty(customer.AddressShipping) && customer.AddressShipping != customer.Address)
                {
                    sb.Print("Shipping:", TextSize.Normal);
                }

                sb.Print(customer.AddressShipping, TextSize.Normal);
            }
        }
        
        /// <summary>
        /// Prints, in order: the total after discount, the included tax, any discount or surcharge,
        /// the payment lines and the outstanding amount.
        /// </summary>
        private static void AppendTotals(IPrinterDataBuilder receipt, BusinessProfile profile, Sale sale,
            ProductCategory[] productCategories, Product[] products, Payment refundPayment, 
            SplitItem[] splitItems = null, PeopleSplitPayment peopleSplitPayments = null)
        {
            receipt.PrintSplit("Total", Finance.Format(SaleCalculator.TotalAmountWithDiscount(sale)), TextWeight.Bold);

            receipt.PrintSplit("Included Tax",
                Finance.Format(SaleCalculator.TaxAmount(sale, productCategories, products, profile.Tax)));

            // A positive DiscountPercent prints as a Discount with a minus sign. A negative one
            // prints as a Surcharge with a plus sign before the negated GetDiscountAmount value.
            // Zero prints nothing.
            if (sale.DiscountPercent != 0)
            {
                var discountType = sale.DiscountPercent > 0 ? "Discount" : "Surcharge";
                var discount = sale.DiscountPercent > 0
                    ? "-" + Finance.Format(SaleCalculator.GetDiscountAmount(sale))
                    : "+" + Finance.Format(-SaleCalculator.GetDiscountAmount(sale));

                receipt.PrintSplit(discountType, discount);
            }

            // A null Payments array is treated as empty.
            foreach (var payment in sale.Payments ?? Array.Empty<Payment>())
            {
                // In either split mode only the last entry of sale.Payments is printed, and
                // earlier entries are skipped by comparing each payment with it.
                if (splitItems != null || peopleSplitPayments != null)
                {
                    var last = sale.Payments[sale.Payments.Length - 1];
                    if (payment != last)
                        continue;
                }
                receipt.PrintSplit(PaymentDisplay.TypeToString(payment, profile), Finance.Format(payment.Amount));
            }

            receipt.PrintLine();

            // Outstanding is computed from the whole sale, even in split mode.
            receipt.PrintSplit("Outstanding", Finance.Format(SaleCalculator.RemainingAmount(sale)), TextWeight.Bold);
        }

        /// <summary>
        /// Writes one left/right line per visible item, followed by its code lines, options, notes
        /// and kitchen instructions.
        /// </summary>
        private static void AppendItems(IPrinterDataBuilder receipt, BusinessProfile profile, Sale sale,
            ProductCategory[] productCategories, Product[] products, SplitItem[] splitItems = null,
            PeopleSplitPayment peopleSplitPayments = null)
        {
            // Items arrive in the order and grouping that ConcatItemHelper.Concat produces for
            // this profile.
            foreach (var orderedItem in ConcatItemHelper.Concat(profile, sale.Items))
            {
                var item = orderedItem;

                // With a non-empty splitItems, unmatched items are skipped. A matched item prints
                // from a Clone that carries the split price and quantity, so orderedItem itself is
                // not assigned. An empty array prints every item, though it still switches on
                // split mode elsewhere.
                if (splitItems != null && splitItems.Length > 0)
                {
                    var splittedItem = splitItems.FirstOrDefault(s => s.Item == item);
                    if (splittedItem == null)
                        continue;
                    item = orderedItem.Clone();
                    item.Price = splittedItem.SplitPrice;
                    item.Quantity = splittedItem.SplitQuantity;
                }

                // An item whose product id is not in products falls back to
                // Product.DeletedProduct.
                var product = products.FirstOrDefault(p => p.Id == item.ProductId) ?? Product.DeletedProduct;
                var productCategory = product.CategoryId == null
                    ? null
                    : productCategories.FirstOrDefault(pc => pc.Id == product.CategoryId);

                // Tax precedence is the category's custom tax, then the product's custom tax, then
                // the profile tax.
                var tax = productCategory?.CustomTax ?? product.CustomTax ?? profile.Tax;

                // Zero-priced items are omitted when the product allows a zero price or asks for a
                // price.
                if ((product.HasSetting2(ProductSettings2.CanSetZeroPrice) || 
                    product.HasSetting(Product.ProductSettings.AskForPrice)) && item.Price == 0)
                {
                    continue;
                }

                // Menu products marked HideFromReceipt are skipped entirely, including their
                // total.
                if (product.ProductType == ProductType.Menu && product.HasSetting(Product.ProductSettings.HideFromReceipt))
                    continue;

                // The left-hand text is built from segments joined by single spaces: quantity with
                // unit, name, unit price and discount. Every segment except the quantity is
                // optional.
                var segments = new List<string>();

                // Only one unit suffix is used, checked in the order kg, L, hours, and it is
                // appended with no space.
                if (product.HasSetting(Product.ProductSettings.SellInKg))
                {
                    segments.Add(item.Quantity.ToStringTrimTrailingZerosV2() + "kg");
                }
                else if (product.HasSetting(Product.ProductSettings.SellInL))
                {
                    segments.Add(item.Quantity.ToStringTrimTrailingZerosV2() + "L");
                }
                else if (product.HasSetting(Product.ProductSettings.SellInHours))
                {
                    segments.Add(item.Quantity.ToStringTrimTrailingZerosV2() + "hours");
                }
                else
                {
                    segments.Add(item.Quantity.ToStringTrimTrailingZerosV2());
                }

                // NoProductName drops the name segment.
                if (!profile.HasReceiptSetting(ReceiptSettings.NoProductName))
                {
                    segments.Add(item.GetName(product));
                }

                // ProductPrice takes priority over ProductPriceExclTax. The price without tax
                // subtracts Finance.GetTaxAfterInclusion(tax, price) from the item price.
                if (profile.HasReceiptSetting(ReceiptSettings.ProductPrice))
                {
                    segments.Add("@ " + Finance.Format(item.Price));
                }

                else if (profile.HasReceiptSetting(ReceiptSettings.ProductPriceExclTax))
                {
                    segments.Add("@ " + Finance.Format(item.Price - Finance.GetTaxAfterInclusion(tax, item.Price)));
                }

                // Discount text appears only for a positive amount, and only for the Percent and
                // Dollar discount types.
                if (item.DiscountAmount > 0)
                {
                    switch (item.DiscountType)
                    {
                        case ProductDiscountType.Percent:
                            segments.Add(item.DiscountAmount.ToStringTrimTrailingZerosV2() + "% off");
                            break;

                        case ProductDiscountType.Dollar:
                            segments.Add(Finance.Format(item.DiscountAmount) + " off");
                            break;
                    }
                }
                
                // ItemTotalExclTax replaces the right-hand total with the same total minus its
                // included tax at the resolved rate.
                var totalAmount = Finance.Format(SaleCalculator.TotalAmount(item, false));

                if (profile.HasReceiptSetting(ReceiptSettings.ItemTotalExclTax))
                {
                    totalAmount = Finance.Format(SaleCalculator.TotalAmount(item, false) -
                                                     Finance.GetTaxAfterInclusion(tax,
                                                         SaleCalculator.TotalAmount(item, false)));
                }

                receipt.PrintSplit(string.Join(" ", segments), totalAmount);

                var extraLines = new List<string>();

                // Product code and supplier code each go on their own line when set and enabled.
                if (profile.HasReceiptSetting(ReceiptSettings.ProductCode) && !string.IsNullOrEmpty(product.Code))
                {
                    extraLines.Add(product.Code);
                }

                if (profile.HasReceiptSetting(ReceiptSettings.ProductSupplierCode) &&
                    !string.IsNullOrEmpty(product.SupplierCode))
                {
                    extraLines.Add(product.SupplierCode);
                }

                // ItemOptionsAll lists every option; otherwise ItemOptionsWithPrice only
                // lists options that add to the price.
                if (profile.HasReceiptSetting(ReceiptSettings.ItemOptionsAll) &&
                    item.SelectedOptions != null && item.SelectedOptions.Length > 0)
                {
                    extraLines.Add(String.Join(" / ",
                        item.SelectedOptions.Select(o => o.FormatItemOption(profile.HasReceiptSetting(ReceiptSettings.ItemOptionsShowPrice)))));
                }
                else if (profile.HasReceiptSetting(ReceiptSettings.ItemOptionsWithPrice) && item.SelectedOptions != null)
                {
                    // ItemOptionsShowPrice only changes how FormatItemOption renders each option;
                    // the chosen options are joined with " / " on one line.
                    if (item.SelectedOptions.Any(o => o.AddToPrice > 0))
                    {
                        extraLines.Add(string.Join(" / ", item.SelectedOptions.Where(o => o.AddToPrice > 0)
                            .Select(o => o.FormatItemOption(profile.HasReceiptSetting(ReceiptSettings.ItemOptionsShowPrice)))));
                    }
                }

                foreach (var extraLine in extraLines)
                {
                    receipt.Print(extraLine, TextSize.Normal);
                }

                // Item notes are only printed for plain products (Product type, no modifiers).
                if (!String.IsNullOrEmpty(item.Notes) && 
                    profile.HasReceiptSetting(ReceiptSettings.ItemNotes) && 
                    !product.HasSetting2(ProductSettings2.UseModifiers) && 
                    product.ProductType==ProductType.Product)
                {
                    receipt.Print(item.Notes, TextSize.Normal, TextWeight.Italic);
                }

                // Kitchen instructions print in bold for every item whose product has them; no
                // receipt setting switches them off.
                if (!string.IsNullOrEmpty(product.KitchenInstructions))
                {
                    receipt.Print(product.KitchenInstructions, TextSize.Normal, TextWeight.Bold);
                }
            }
        }

        /// <summary>
        /// Prints a standalone ticket as its own BeginPrint/EndPrint job. For example, 42 prints
        /// "Order", then "#42" in double size, then five line feeds before the cut.
        /// </summary>
        internal static byte[] GenerateOrderNumber(IPrinterDataBuilder dataBuilder, int orderNumber)
        {
            dataBuilder.BeginPrint();
            dataBuilder.PrintCenter("Order", TextSize.Normal);
            dataBuilder.PrintCenter($"#{orderNumber}", TextSize.Double);
            dataBuilder.PrintLine(5);
            dataBuilder.CutPaper();
            
            return dataBuilder.EndPrint();
        }
    }
}
