/*
 * Builds the printer byte stream for a sale receipt by driving one IPrinterDataBuilder through a
 * fixed sequence. The sequence is BeginPrint, then the header blocks, the items, notes, totals,
 * time, sales person and footer, then CutPaper and EndPrint, which returns the bytes. The header
 * blocks are the name, order number, contact lines, subtitle, tax info, sale id and customer
 * details. Most blocks are switched on by a receipt setting on the business profile. Generate
 * fixes the order and hands the customer, item and total sections to private helpers that write
 * into the same builder instance. GenerateOrderNumber prints a separate short order-number ticket
 * using the same begin, cut and end pattern.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using ZenbeNia.Public.Model;
using ZenbeNia.Public.Model.Time;

namespace ZenbeNia.Public.Logic.Receipt
{
    public static class CustomReceiptGenerator
    {
        public static byte[] Generate(IPrinterDataBuilder customReceiptGenerator, BusinessProfile profile, Sale sale, ProductCategory[] productCategories, Product[] products, Customer customer, Store store, Staff staff, LocalDateTime currentTime, Payment refundPayment = null)
        {
            // BeginPrint has to come before any print call, and EndPrint comes last because it
            // returns what the builder collected; the helpers below receive this same instance so
            // their output lands in sequence.
            customReceiptGenerator.BeginPrint();

            // Display profile name
            if (profile.HasReceiptSetting(ReceiptSettings.Name))
            {
                // The store name replaces the profile name only when a store is passed, its name
                // is not blank and the store has ReceiptUseStoreName; in every other case the
                // profile name is printed at double size.
                if (store != null
                    && !string.IsNullOrWhiteSpace(store.Name)
                    && store.HasSetting(StoreSettings.ReceiptUseStoreName))
                {
                    customReceiptGenerator.PrintCenter(store.Name, TextSize.Double);
                }
                else
                {
                    customReceiptGenerator.PrintCenter(profile.Name, TextSize.Double);
                }
                customReceiptGenerator.PrintLine();
            }

            // Display Order Number if present
            if (sale.OrderNumber.HasValue)
            {
                // The order number is appended to the text as is, so OrderNumber 42 prints "Order
                // #42" in bold at double height.
                customReceiptGenerator.PrintCenter("Order #" + sale.OrderNumber.Value, TextSize.DoubleHeight, TextWeight.Bold);
                customReceiptGenerator.PrintLine();
            }

            // Records whether any contact line (address or phone) was printed, so one blank
            // separator follows the block and none is added when the block came out empty.
            bool hasPrintAddress = false;
            if (profile.HasReceiptSetting(ReceiptSettings.Address))
            {
                // A store address that is not blank is used first; otherwise the profile address
                // is printed when it is not empty, and if neither has text no address line
                // appears.
                if ((store != null || store == Store.MainStore)
                    && !string.IsNullOrWhiteSpace(store.Address))
                {
                    customReceiptGenerator.PrintCenter(store.Address, TextSize.Normal);
                    hasPrintAddress = true;
                }
                else
                {
                    if (!string.IsNullOrEmpty(profile.Address))
                    {
                        customReceiptGenerator.PrintCenter(profile.Address, TextSize.Normal);
                        hasPrintAddress = true;
                    }
                }
            }

            // GetPhone(store) is evaluated twice, once for the emptiness check and once for the
            // printed text; a phone line alone is enough to trigger the separator.
            if (profile.HasReceiptSetting(ReceiptSettings.BusinessPhone) && !string.IsNullOrEmpty(profile.GetPhone(store)))
            {
                customReceiptGenerator.PrintCenter("Phone: " + profile.GetPhone(store), TextSize.Normal);
                hasPrintAddress = true;
            }

            if (hasPrintAddress)
            {
                customReceiptGenerator.PrintLine();
            }

            // Receipt Subtitle
            if (profile.HasReceiptSetting(ReceiptSettings.SubTitle))
            {
                customReceiptGenerator.Print(profile.ReceiptTextSettings.Subtitle, TextSize.Normal);
            }

            // Receipt Tax Information
            if (profile.HasReceiptSetting(ReceiptSettings.TaxInfo))
            {
                customReceiptGenerator.Print(profile.ReceiptTextSettings.TaxInfo, TextSize.Normal);
            }

            // The presence check tries Id before RecallId, but the printed value prefers RecallId:
            // with Id 10 and RecallId 7 the SaleId label is followed by 7. The label is
            // concatenated with no separator, so any spacing must be part of the label text.
            if (profile.HasReceiptSetting(ReceiptSettings.SaleId)
                && (sale.Id ?? sale.RecallId).HasValue)
            {
                customReceiptGenerator.Print(profile.ReceiptTextSettings.SaleId + (sale.RecallId ?? sale.Id), TextSize.Normal);
            }

            // The customer block runs when a customer exists and at least one of the three
            // customer settings is on; the helper checks each setting again for its own lines.
            if (customer != null && (profile.HasReceiptSetting(ReceiptSettings.CustomerName)
                || profile.HasReceiptSetting(ReceiptSettings.CustomerPhone)
                || profile.HasReceiptSetting(ReceiptSettings.CustomerAddress)))
            {
                AppendCustomerDetails(customer, profile, customReceiptGenerator);
            }

            // This separator between the header and the items is printed unconditionally, even
            // when every header block was skipped.
            customReceiptGenerator.PrintLine();

            // Receipt Item(s)
            AppendItems(customReceiptGenerator, profile, sale, productCategories, products);

            customReceiptGenerator.PrintLine();
            // Sale notes print between the items and the totals and bring their own trailing blank
            // line.
            if (profile.HasReceiptSetting(ReceiptSettings.Notes) && !string.IsNullOrEmpty(sale.Notes))
            {
                customReceiptGenerator.Print(sale.Notes, TextSize.Normal);
                customReceiptGenerator.PrintLine();
            }

            // Receipt Totals
            AppendTotals(customReceiptGenerator, profile, sale, productCategories, products, refundPayment);

            // Separates the totals from the time, sales person and footer lines.
            customReceiptGenerator.PrintLine();

            // Receipt Local Time
            if (profile.HasReceiptSetting(ReceiptSettings.TimeAndDate) && currentTime != null)
            {
                customReceiptGenerator.PrintCenter(currentTime.ToString(), TextSize.Normal);
            }

            // Receipt Sales Person
            if (profile.HasReceiptSetting(ReceiptSettings.SalesPerson) && currentTime != null)
            {
                // Uses the staff member's full name, or the profile name when no staff is given,
                // and keeps only its first word. For example "Ann Lee" becomes "Ann". This block
                // is also skipped when currentTime is null, the same as the time line.
                string salesPerson = staff == null ? profile.Name : staff.FullName;
                if (!string.IsNullOrEmpty(salesPerson))
                {
                    // Ordinal search for a single space; a name with no space is printed whole.
                    int spaceIndex = salesPerson.IndexOf(" ", StringComparison.Ordinal);
                    if (spaceIndex != -1) { salesPerson = salesPerson.Substring(0, spaceIndex); }
                    customReceiptGenerator.PrintCenter(profile.ReceiptTextSettings.SalesPerson + " " + salesPerson, TextSize.Normal);
                }
            }

            // Receipt Footer
            if (profile.HasReceiptSetting(ReceiptSettings.Footer))
            {
                customReceiptGenerator.PrintCenter(profile.ReceiptTextSettings.Footer, TextSize.Normal);
            }

            // The cut is issued before EndPrint so the cut command is part of the returned bytes.
            customReceiptGenerator.CutPaper();

            return customReceiptGenerator.EndPrint();
        }

        /// <summary>
        /// Prints the name, then phone and mobile, then billing and shipping addresses, each under
        /// its own profile setting. Labels such as "Phone:" or "Address:" appear only when both
        /// values of a pair are present, so a lone value prints bare.
        /// </summary>
        private static void AppendCustomerDetails(Customer customer, BusinessProfile profile, IPrinterDataBuilder sb)
        {
            if (profile.HasReceiptSetting(ReceiptSettings.CustomerName))
            {
                sb.Print(customer.GetFullName(), TextSize.Normal);
            }
            if (profile.HasReceiptSetting(ReceiptSettings.CustomerPhone))
            {
                // With both numbers present each line is labelled ("Phone: 123" and "Mobile:
                // 456"); with only a phone of 123 the line is just "123".
                if (!string.IsNullOrEmpty(customer.Phone))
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

                if (!string.IsNullOrEmpty(customer.Mobile))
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
            }

            if (profile.HasReceiptSetting(ReceiptSettings.CustomerAddress)
                && !string.IsNullOrEmpty(customer.Address))
            {
                // The "Address:" heading is printed only when a different, non-empty shipping
                // address will follow it.
                if (!string.IsNullOrEmpty(customer.AddressShipping) && customer.AddressShipping != customer.Address)
                {
                    sb.Print("Address:", TextSize.Normal);
                }
                sb.Print(customer.Address, TextSize.Normal);
            }

            // The shipping address prints when it is non-empty and differs from Address, under a
            // "Shipping:" heading. This includes a customer with no billing address, where only
            // the shipping block appears.
            if (profile.HasReceiptSetting(ReceiptSettings.CustomerAddress)
                && !string.IsNullOrEmpty(customer.AddressShipping) && customer.AddressShipping != customer.Address)
            {
                if (!string.IsNullOrEmpty(customer.AddressShipping) && customer.AddressShipping != customer.Address)
                {
                    sb.Print("Shipping:", TextSize.Normal);
                }
                sb.Print(customer.AddressShipping, TextSize.Normal);
            }
        }

        /// <summary>
        /// Writes the totals block in this order: total after discount in bold, included tax, an
        /// optional discount or surcharge line, one line per payment, a blank line, and the
        /// outstanding amount in bold.
        /// </summary>
        private static void AppendTotals(IPrinterDataBuilder receipt, BusinessProfile profile, Sale sale, ProductCategory[] productCategories, Product[] products, Payment refundPayment)
        {
            // Total
            receipt.PrintSplit("Total", Finance.Format(SaleCalculator.TotalAmountWithDiscount(sale)), TextWeight.Bold);
            // Tax is computed from the sale together with the categories, products and the
            // profile's default rate, so it can reflect per-item custom rates.
            receipt.PrintSplit("Included Tax", Finance.Format(SaleCalculator.TaxAmount(sale, productCategories, products, profile.Tax)), TextWeight.Normal);

            // Discount
            if (sale.DiscountPercent != 0)
            {
                // A positive DiscountPercent is shown as "Discount" with a "-" sign. A negative
                // one is shown as "Surcharge" with a "+" sign, and its amount is negated before
                // formatting so that a negative discount amount prints as a positive figure.
                string discountTotalTitle = sale.DiscountPercent > 0 ? "Discount" : "Surcharge";
                string discountTotalValue = sale.DiscountPercent > 0 ? "-" + (Finance.Format(SaleCalculator.GetDiscountAmount(sale))) : "+" + Finance.Format(-(SaleCalculator.GetDiscountAmount(sale)));
                receipt.PrintSplit(discountTotalTitle, discountTotalValue, TextWeight.Normal);
            }

            // Payment Type
            foreach (Payment payment in sale.Payments ?? new Payment[] { })
            {
                // A null Payments array is treated as empty, leaving only the blank line and
                // Outstanding; each payment's label comes from PaymentDisplay using the profile.
                receipt.PrintSplit(PaymentDisplay.TypeToString(payment, profile), Finance.Format(payment.Amount), TextWeight.Normal);
            }

            // Leave some space between previous content and outstanding
            receipt.PrintLine();

            // Outstanding
            receipt.PrintSplit("Outstanding", Finance.Format(SaleCalculator.RemainingAmount(sale)), TextWeight.Bold);
        }

        /// <summary>
        /// Walks the items returned by ConcatItemHelper.Concat for this profile. Each item is
        /// resolved to its product, or Product.DeletedProduct when no product id matches, so the
        /// lines still print. Each printed item gets one bold main line, then optional subtitle
        /// lines and italic notes.
        /// </summary>
        private static void AppendItems(IPrinterDataBuilder receipt, BusinessProfile profile, Sale sale, ProductCategory[] productCategories, Product[] products)
        {
            foreach (SaleItem item in ConcatItemHelper.Concat(profile, sale.Items))
            {
                Product product = products.FirstOrDefault(p => p.Id == item.ProductId) ?? Product.DeletedProduct;
                // The category lookup runs only when the product has a CategoryId; an id with no
                // matching category also gives null.
                ProductCategory productCategory = product.CategoryId != null ? productCategories.FirstOrDefault(pc => pc.Id == product.CategoryId) : null;
                // The item's tax rate falls back in order: the category's custom tax, then the
                // product's custom tax, then the profile's default tax.
                decimal itemTaxRate = productCategory?.CustomTax ?? product.CustomTax ?? profile.Tax;

                // Items without the AskForPrice or Priced settings always print. Items with either
                // setting are left out when their price is zero.
                if (!(product.HasSetting(Product.ProductSettings.AskForPrice) || product.HasSetting2(ProductSettings2.Priced))
                    || item.Price != decimal.Zero)
                {
                    // Main-line parts are joined with single spaces: quantity with any unit
                    // suffix, optional name, optional "@ price", optional discount text.
                    List<string> itemSubtitle = new List<string>();

                    // Quantity (If applicable)
                    if (product.HasSetting(Product.ProductSettings.SellInKg))
                    {
                        itemSubtitle.Add(item.Quantity.ToStringTrimTrailingZerosV2() + "kg");
                    }
                    else if (product.HasSetting(Product.ProductSettings.SellInL))
                    {
                        itemSubtitle.Add(item.Quantity.ToStringTrimTrailingZerosV2() + "L");
                    }
                    else if (product.HasSetting(Product.ProductSettings.SellInHours))
                    {
                        // Units are appended with no space, for example 1.5 of a SellInHours
                        // product gives "1.5hours"; products with no unit setting show the bare
                        // quantity.
                        itemSubtitle.Add(item.Quantity.ToStringTrimTrailingZerosV2() + "hours");
                    }
                    else
                    {
                        itemSubtitle.Add(item.Quantity.ToStringTrimTrailingZerosV2());
                    }

                    // NoProductName suppresses the name, leaving quantity, price and discount on
                    // the main line.
                    if (!profile.HasReceiptSetting(ReceiptSettings.NoProductName))
                    {
                        itemSubtitle.Add(item.GetName(product));
                    }

                    // Price (Including Tax)
                    if (profile.HasReceiptSetting(ReceiptSettings.ProductPrice))
                    {
                        // ProductPrice is checked first, so when both price settings are on only
                        // the tax-inclusive unit price is shown.
                        itemSubtitle.Add("@ " + Finance.Format(item.Price));
                    }
                    // Price (Excluding Tax)
                    else if (profile.HasReceiptSetting(ReceiptSettings.ProductPriceExclTax))
                    {
                        // The tax-exclusive unit price is the item price minus the tax contained
                        // in it at itemTaxRate, as computed by Finance.GetTaxAfterInclusion.
                        itemSubtitle.Add("@ " + Finance.Format(item.Price - Finance.GetTaxAfterInclusion(itemTaxRate, item.Price)));
                    }

                    // Discount
                    if (item.DiscountAmount > decimal.Zero)
                    {
                        // Only Percent and Dollar discounts add text; any other type, or an amount
                        // of zero or less, adds nothing.
                        switch (item.DiscountType)
                        {
                            case ProductDiscountType.Percent:
                                itemSubtitle.Add(item.DiscountAmount.ToStringTrimTrailingZerosV2() + "% off");
                                break;
                            case ProductDiscountType.Dollar:
                                itemSubtitle.Add(Finance.Format(item.DiscountAmount) + " off");
                                break;
                        }
                    }

                    // Display Amount
                    string itemAmount = Finance.Format(SaleCalculator.TotalAmount(item));
                    // ItemTotalExclTax replaces the displayed amount with the item total minus the
                    // tax included in it, using the same rate as the unit price.
                    if (profile.HasReceiptSetting(ReceiptSettings.ItemTotalExclTax))
                    {
                        itemAmount = Finance.Format(SaleCalculator.TotalAmount(item) - Finance.GetTaxAfterInclusion(itemTaxRate, SaleCalculator.TotalAmount(item)));
                    }

                    // Print Item
                    receipt.PrintSplit(string.Join(" ", itemSubtitle), itemAmount, TextWeight.Bold);

                    // Print Other Item Info if necessary
                    List<string> subTitles = new List<string>();

                    // Item Code
                    if (profile.HasReceiptSetting(ReceiptSettings.ProductCode) && !string.IsNullOrEmpty(product.Code))
                    {
                        // Code, supplier code and the option summary each become a separate
                        // normal-size line under the main line, in that order.
                        subTitles.Add(product.Code);
                    }

                    // Item Supplier Code
                    if (profile.HasReceiptSetting(ReceiptSettings.ProductSupplierCode)
                        && !string.IsNullOrEmpty(product.SupplierCode))
                    {
                        subTitles.Add(product.SupplierCode);
                    }

                    // Item Options (inline)
                    if (profile.HasReceiptSetting(ReceiptSettings.ItemOptionsAll)
                        && item.SelectedOptions != null && item.SelectedOptions.Length > 0)
                    {
                        // The inline option summary takes precedence. ItemOptionsWithPrice is consulted
                        // only when the summary is off or there are no options.
                        subTitles.Add(string.Join(" / ", item.SelectedOptions.Select(o => HtmlReceiptGenerator.FormatItemOption(o, profile.HasReceiptSetting(ReceiptSettings.ItemOptionsShowPrice)))));
                    }

                    // Item Options (only those that added to price)
                    else if (profile.HasReceiptSetting(ReceiptSettings.ItemOptionsWithPrice) && item.SelectedOptions != null)
                    {
                        // Only options with a positive AddToPrice are listed; when none qualify,
                        // no option line is added.
                        if (item.SelectedOptions.Any(o => o.AddToPrice > decimal.Zero))
                        {
                            subTitles.Add(string.Join(" / ", item.SelectedOptions.Where(o => o.AddToPrice > decimal.Zero).Select(o => HtmlReceiptGenerator.FormatItemOption(o, profile.HasReceiptSetting(ReceiptSettings.ItemOptionsShowPrice)))));
                        }
                    }

                    // Print Sub Titles
                    foreach (string subTitle in subTitles)
                    {
                        // Each collected subtitle is printed on its own line, so an item with no
                        // code, supplier code or option line gets none.
                        receipt.Print(subTitle, TextSize.Normal);
                    }

                    // Item Notes
                    if (!string.IsNullOrEmpty(item.Notes) && profile.HasReceiptSetting(ReceiptSettings.ItemNotes)
                        && !product.HasSetting2(ProductSettings2.KitchenNotesOnly) && product.ProductType == ProductType.Product)
                    {
                        // Item notes print in italics only for items of type Product whose product
                        // does not have KitchenNotesOnly, and only when the ItemNotes setting is
                        // on.
                        receipt.Print(item.Notes, TextSize.Normal, TextWeight.Italic);
                    }
                }
            }
        }

        /// <summary>
        /// Prints a minimal ticket with "Order" at normal size and "#" plus the number at double
        /// size. PrintLine(5) then feeds extra blank lines before the paper is cut, and EndPrint
        /// returns the bytes.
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
