/*
 * Builds an HTML receipt for a sale and sends it to the receipt printer named in local settings.
 * GenerateHtml gathers the cached product categories and products and the sale's customer, then
 * passes them to Generate. Generate writes the header sections that the receipt text settings
 * switch on, then calls AppendItems for the item rows and the totals and payments table, then adds
 * balances, the date, the staff name and the footer. PrintHtmlOnReceiptPrinter queues a
 * ReceiptPrintTask that draws the HTML onto one page inside the margins from local settings. Every
 * step reads shared state: Settings.LocalSettings, BusinessProfile and the login screen's logo
 * image.
 */
using System;
using System.Collections.Generic;
using System.Drawing.Printing;
using System.IO;
using System.Linq;
using System.Text;
using Newtonsoft.Json;
using ZenbeNia.Api;
using static ZenbeNia.BackgroundSync.ProductSync;
using ZenbeNia.ViewModels;
using TheArtOfDev.HtmlRenderer.WinForms;
using Settings = ZenbeNia.Legacy.BusinessLogic.Settings;
using Printing = ZenbeNia.Legacy.BusinessLogic.Printing;

namespace ZenbeNia.Hardware.ModernPrinting
{
    /// <summary>
    /// Holds only static members and keeps no state of its own; every value comes from the
    /// arguments, the settings objects or BusinessProfile at the time of the call.
    /// </summary>
    public static class ModernReceipt
    {
        /// <summary>
        /// Uses the defaults of GenerateHtml: no embedded logo, the sale's own items and the sale's
        /// own payments.
        /// </summary>
        public static void PrintHtmlReceipt(Sale sale)
        {
            PrintHtmlOnReceiptPrinter(GenerateHtml(sale));
        }

        /// <summary>
        /// When no printer name is configured, the method returns quietly and shows no message.
        /// Otherwise the printer name and HTML are read now and captured by the queued lambda, so a
        /// later change to the setting does not move this job to another printer.
        /// </summary>
        public static void PrintHtmlOnReceiptPrinter(string html)
        {
            var printerName = Settings.LocalSettings.Values.ModernReceiptEngineSettings.PrinterName;
            if (string.IsNullOrEmpty(printerName))
            {
                return;
            }

            Printing.PrintTaskQueue.Queue(() =>
            {
                var printTask = new ReceiptPrintTask();
                printTask.Print(printerName, html);
            });
        }

        /// <summary>
        /// When splitItems is given, those rows replace the sale's items. When splitPayment is
        /// given, it replaces the sale's payments. Both are passed through to AppendItems
        /// unchanged.
        /// </summary>
        public static string GenerateHtml(Sale sale, bool embedLogo = false, SplitItemSelectionViewModel[] splitItems = null, Payment splitPayment = null)
        {
            return Generate(sale, BackgroundSync.ProductSync.Products.Categories, BackgroundSync.ProductSync.Products.AllItems, sale.GetCustomerUnsafe(), embedLogo, splitItems, splitPayment);
        }

    
   /// <summary>
   /// Renders one receipt. A new instance is created for each queued print job, so nothing is
   /// shared between jobs.
   /// </summary>
   private class ReceiptPrintTask
        {
            public void Print(string printerName, string html)
            {
                try
                {
                    // The document is created for the named printer. Drawing happens only inside
                    // the PrintPage handler attached below.
                    var doc = ModernPrintingHelpers.CreatePrintDocument(printerName);

                    // The handler never sets e.HasMorePages, so PrintDocument stops after this one
                    // page, however long the receipt is.
                    doc.PrintPage += (s, e) =>
                    {
                        var graphics = e.Graphics;

                        // Adds Math.Ceiling(BottomMargin / 40) small paragraphs after the receipt,
                        // each holding a dot and a 10px top margin, to leave blank space at the
                        // end. For example, a BottomMargin of 100 gives 2.5, which rounds up to 3
                        // paragraphs. A margin of 0 adds none.
                        for (var i = 0; i < Math.Ceiling(Settings.LocalSettings.Values.ModernReceiptEngineSettings.BottomMargin / 40m); i++)
                        {
                            html += "<p style=\"margin-top: 10px\">.</p>";
                        }

                        // Calculate drawing intent
                        var paperWidth = e.PageBounds.Width
                                         - Settings.LocalSettings.Values.ModernReceiptEngineSettings.LeftMargin
                                         - Settings.LocalSettings.Values.ModernReceiptEngineSettings.RightMargin;

                        // Drawing starts at the left and top margins. The width passed below is
                        // the page width minus both side margins; for example, a page 280 wide
                        // with margins of 10 and 10 leaves 260.
                        var startX = Settings.LocalSettings.Values.ModernReceiptEngineSettings.LeftMargin;
                        var startY = Settings.LocalSettings.Values.ModernReceiptEngineSettings.TopMargin;

                        // RenderGdiPlus lays the HTML out against the page graphics at startX,
                        // startY and wraps the content to paperWidth.
                        HtmlRender.RenderGdiPlus(graphics,
                             html,
                             startX,
                             startY,
                             paperWidth);
                    };

                    // Print raises PrintPage, so the padding and layout above run only at this
                    // point.
                    doc.Print();

                }
                catch (Exception ex)
                {
                    // Any exception thrown in the try block, including one raised while printing,
                    // is shown in a message box and not rethrown. The queued job then ends without
                    // output.
                    ErrorMessageBox.ShowAsync("Receipt Error", ex.Message);
                }
            }
        }
    

        /// <summary>
        /// Appends the sections in a fixed order: styles, logo, business name, address, phone,
        /// order number, refund or subtitle line, tax info, sale id, partial-payment marker,
        /// customer, notes, items and totals, charge balance, loyalty, date, salesperson and
        /// footer. Each optional section is guarded by its own receipt setting.
        /// </summary>
        private static string Generate(Sale sale, IEnumerable<ProductCategory> productCategories, IEnumerable<Product> products, Customer customer, bool embedLogo = false, SplitItemSelectionViewModel[] splitItems = null, Payment splitPayment = null)
        {
            var sb = new StringBuilder();
            var textSetttings = ReceiptTextSettings.Create();
            var store = BusinessProfile.CurrentStore;

            // The base style goes first and the custom CSS second, so custom rules that have the
            // same specificity override the base ones.
            ModernPrintingHelpers.AppendBasicStyle(sb);

            if (!string.IsNullOrEmpty(textSetttings.CustomCss))
            {
                sb.AppendLine("<style>");
                sb.AppendLine(textSetttings.CustomCss);
                sb.AppendLine("</style>");
            }

            // A logo is added only when the Logo setting is on, the login screen's logo is visible
            // and its source is a file URI. With embedLogo, the image bytes go inline as a base64
            // data URI. Otherwise the img points at that file URI.
            if (textSetttings.HasReceiptSetting(ReceiptSettings.Logo) &&
                MainWindow.LoginScreen.businessLogo1.Visibility == System.Windows.Visibility.Visible &&
                MainWindow.LoginScreen.businessLogo1.Source.ToString().StartsWith("file:///"))
            {
                if (embedLogo)
                {
                    sb.Append($"<div style=\"text-align: center; margin-bottom: 20px;\"> " +
                        $"<img class=\"logo\" src=\"data:image/jpeg;charset=utf-8;base64, {GetLogoBase64()}\" " +
                        $"/></div>");
                }
                else
                {
                    sb.Append($"<div style=\"text-align: center; margin-bottom: 20px;\"> " +
                                 $"<img class=\"logo\" src=\"{MainWindow.LoginScreen.businessLogo1.Source.ToString()}\" " +
                                 $"/></div>");
                }
            }

            // The description is printed only when it is non-empty, and only together with the
            // name, because both depend on the Name setting.
            if (textSetttings.HasReceiptSetting(ReceiptSettings.Name))
            {
                sb.Append($"<p class='receipt center' style='font-size: 120%'>");
                sb.AppendHtmlEncoded(BusinessProfile.BusinessName);
                sb.Append($"</p>");

                if (!string.IsNullOrEmpty(BusinessProfile.BusinessDescription))
                {
                    sb.Append($"<p class='receipt center' style='font-style: italic'>");
                    sb.AppendHtmlEncoded(BusinessProfile.BusinessDescription);
                    sb.Append($"</p>");
                }
            }

            // The store's address wins when a current store exists and its address is non-empty.
            // Otherwise the business address is used. The paragraph is written even if both are
            // empty.
            if (textSetttings.HasReceiptSetting(ReceiptSettings.Address))
            {
                sb.Append($"<p class='receipt center'>");
                if (store == null || string.IsNullOrEmpty(store.Address))
                    sb.AppendHtmlEncoded(BusinessProfile.BusinessAddress);
                else
                    sb.AppendHtmlEncoded(store.Address);
                sb.Append($"</p>");
            }


            // The store phone overrides the business phone in the same way. Unlike the address,
            // the whole line is left out when neither has a value.
            if (textSetttings.HasReceiptSetting(ReceiptSettings.BusinessPhone))
            {
                var phone = BusinessProfile.BusinessPhone;
                if (store != null && !string.IsNullOrEmpty(store.Phone))
                    phone = store.Phone;

                if (!string.IsNullOrEmpty(phone))
                {
                    sb.Append($"<p class='receipt center'>");
                    sb.AppendHtmlEncoded("Phone: " + phone);
                    sb.Append($"</p>");
                }
            }

            // This rule is written every time, whether or not any header section was printed.
            sb.Append(Hr);
            // The order number block is added only for sales whose takeaway details carry a
            // non-null order number. It gets its own rule below it.
            if (sale.TakeAwayDetails?.OrderNumber != null)
            {
                sb.Append($"<p class='receipt center' style='font-size: 110%'><strong>");
                sb.AppendHtmlEncoded("Order #" + sale.TakeAwayDetails.OrderNumber);
                sb.Append($"</strong></p>");
                sb.Append(Hr);
            }
            // Only one of these three lines can appear. A full refund takes priority over a
            // partial refund, and either one replaces the configured subtitle.
            if (sale.Refunded)
            {
                sb.Append($"<p class='receipt'><b>");
                sb.AppendHtmlEncoded("Refunded Sale");
                sb.Append($"</b></p>");
            }
            else if (sale.PartialRefundedItems != null && sale.PartialRefundedItems.Length > 0)
            {
                sb.Append($"<p class='receipt'><b>");
                sb.AppendHtmlEncoded("Partially Refunded Sale");
                sb.Append($"</b></p>");
            }
            else if (textSetttings.HasReceiptSetting(ReceiptSettings.SubTitle) && !string.IsNullOrEmpty(textSetttings.Subtitle))
            {
                sb.Append($"<p class='receipt'>");
                sb.AppendHtmlEncoded(textSetttings.Subtitle);
                sb.Append($"</p>");
            }

            // The tax info text is written whenever the setting is on, even if the text is empty.
            if (textSetttings.HasReceiptSetting(ReceiptSettings.TaxInfo))
            {
                sb.Append($"<p class='receipt'>");
                sb.AppendHtmlEncoded(textSetttings.TaxInfo);
                sb.Append($"</p>");
            }

            // The null check accepts either ID or RecallId, but the printed number prefers
            // RecallId. With ID 42 and RecallId 7 the line shows the SaleId label followed by 7;
            // with only ID 42 it shows 42.
            if (textSetttings.HasReceiptSetting(ReceiptSettings.SaleId))
            {
                var saleId = sale.ID ?? sale.RecallId;

                if (saleId != null)
                {
                    sb.Append($"<p class='receipt'>");
                    sb.AppendHtmlEncoded(textSetttings.SaleId + " " + (sale.RecallId ?? (long?)sale.ID));
                    sb.Append($"</p>");
                }
            }

            // Marks receipts generated for a single split payment. That payment also replaces the
            // payment list in AppendItems.
            if (splitPayment != null)
            {
                sb.Append($"<p class='receipt'><strong>Partial Payment</strong></p>");
            }

            // Customer details need a customer and at least one of the three customer settings.
            // AppendCustomerDetails checks each setting again for its own lines.
            if (customer != null)
            {
                if (textSetttings.HasReceiptSetting(ReceiptSettings.CustomerName) ||
                    textSetttings.HasReceiptSetting(ReceiptSettings.CustomerPhone) ||
                    textSetttings.HasReceiptSetting(ReceiptSettings.CustomerAddress))
                {
                    AppendCustomerDetails(textSetttings, customer, sb);
                }
            }

            // Notes are HTML-encoded and followed by their own rule, which separates them from the
            // item table that starts with another rule.
            if (textSetttings.HasReceiptSetting(ReceiptSettings.Notes) && !string.IsNullOrEmpty(sale.Notes))
            {
                sb.Append($"<p class='receipt'>");
                sb.AppendHtmlEncoded(sale.Notes);
                sb.Append($"</p>");
                sb.Append(Hr);
            }

            AppendItems(textSetttings, sb, sale, productCategories, products, splitItems, splitPayment);


            // A positive balance prints as DEBIT. A negative balance is negated and prints as
            // CREDIT, so -15 is formatted as 15 and labelled CREDIT. A zero balance prints
            // nothing.
            if (!textSetttings.HasReceiptSetting(ReceiptSettings.DisableChargeAccountBalance) && customer != null  && BusinessProfile.CustomerChargeAccount)
            {
                if (customer.ChargeBalance != 0)
                {
                    sb.Append($"<p class='receipt center'><b>");
                    sb.Append($"Account Balance: ");
                    if (customer.ChargeBalance > 0)
                        sb.AppendHtmlEncoded(Api.Finance.Format(customer.ChargeBalance) + " DEBIT");
                    else
                        sb.AppendHtmlEncoded(Api.Finance.Format(-customer.ChargeBalance) + " CREDIT");
                    sb.Append("</b></p>");
                }
            }

            // Loyalty needs loyalty enabled with a positive CustomerLoyaltyRequire. The balance
            // shown is the customer's current loyalty dollars carried through this sale. The
            // earned line appears only when the sale earned more than zero, and the balance is
            // always printed between two hr tags.
            if (!textSetttings.HasReceiptSetting(ReceiptSettings.DisableLoyaltyBalance) && customer != null && BusinessProfile.CustomerLoyaltyEnabled && BusinessProfile.CustomerLoyaltyRequire > 0)
            {
                var loyalty = Api.Finance.LoyaltyAfterSale(customer.LoyaltyDollars, sale, products);
                var loyaltyEarned = Api.Finance.LoyaltyEarned(sale, products);
                sb.Append($"<hr />");
                if (loyaltyEarned > 0)
                {
                    sb.Append($"<p class='receipt center'><b>");
                    sb.Append("Loyalty Earned: ");
                    sb.AppendHtmlEncoded(Api.Finance.Format(loyaltyEarned));
                    sb.Append("</b></p>");
                }

                sb.Append($"<p class='receipt center'><b>");
                sb.Append("Loyalty Balance: ");
                sb.AppendHtmlEncoded(Api.Finance.Format(loyalty));
                sb.Append("</b></p>");
                sb.Append($"<hr />");
            }

            // The time is taken when the HTML is generated, not when the sale happened, and uses
            // DateTime's default current-culture format.
            if (textSetttings.HasReceiptSetting(ReceiptSettings.TimeAndDate))
            {
                sb.Append($"<p class='receipt center'>");
                sb.AppendHtmlEncoded(DateTime.Now.ToString());
                sb.Append($"</p>");
            }

            // Looks up the sale's staff member by StaffId. When there is no StaffId, no match or
            // no full name, BusinessProfile.FirstName is used instead. Only the first word is
            // kept, so a full name of "Jane Doe" prints as "Jane".
            if (textSetttings.HasReceiptSetting(ReceiptSettings.SalesPerson))
            {
                var staff = sale.StaffId == null ? null : BusinessProfile.GetStaff().FirstOrDefault(s => s.ID == sale.StaffId);

                string firstName;
                if (staff == null || string.IsNullOrEmpty(staff.FullName))
                    firstName = BusinessProfile.FirstName;
                else
                    firstName = staff.FullName.Contains(" ") ? staff.FullName.Substring(0, staff.FullName.IndexOf(" ")) : staff.FullName;

                if (!string.IsNullOrEmpty(firstName))
                {
                    // This second trim also shortens the fallback name to its first word. For a
                    // staff name it changes nothing, because that name was already cut at the
                    // first space.
                    var indexOfSpace = firstName.IndexOf(" ", StringComparison.Ordinal);
                    if (indexOfSpace != -1)
                        firstName = firstName.Substring(0, indexOfSpace);

                    sb.Append($"<p class='receipt center'>");
                    sb.AppendHtmlEncoded(textSetttings.SalesPerson + " " + firstName);
                    sb.Append($"</p>");
                }
            }

            // A current store's non-empty receipt footer takes priority over the footer in the
            // text settings.
            if (textSetttings.HasReceiptSetting(ReceiptSettings.Footer))
            {
                sb.Append($"<p class='receipt center'>");
                if (store != null && !string.IsNullOrEmpty(store.ReceiptFooter))
                    sb.AppendHtmlEncoded(store.ReceiptFooter);
                else
                    sb.AppendHtmlEncoded(textSetttings.Footer);
                sb.Append($"</p>");
            }


            return sb.ToString();
        }

        /// <summary>
        /// Reads the logo file named by the login screen's image source and returns its bytes as
        /// base64. Generate uses it only when embedLogo is set.
        /// </summary>
        public static String GetLogoBase64()
        {
            try
            {
                var uri = new Uri(ZenbeNia.MainWindow.LoginScreen.businessLogo1.Source.ToString());
                // LocalPath turns the file URI into a local path. Any failure returns an empty
                // string, which leaves the image data empty.
                return Convert.ToBase64String(File.ReadAllBytes(uri.LocalPath));
            }
            catch (Exception)
            {
                return string.Empty;
            }
        }

        /// <summary>
        /// Hr and RowBorder are expression-bodied, so each access returns the fixed markup.
        /// RowBorder spans both columns of the two-column tables that AppendItems writes.
        /// </summary>
        public static string Hr => "<div class=\"line\"></div>";
        public static string RowBorder => "<tr><td colspan=\"2\" class=\"row-border\"></td></tr>";

        /// <summary>
        /// Always starts with a rule, even when none of the fields below turns out to print, for
        /// example when only CustomerPhone is on and the customer has no phone numbers.
        /// </summary>
        private static void AppendCustomerDetails(ReceiptTextSettings textSetttings, Customer customer, StringBuilder sb)
        {
            sb.Append(Hr);

            if (textSetttings.HasReceiptSetting(ReceiptSettings.CustomerName))
            {
                if (!string.IsNullOrEmpty(customer.Company))
                {
                    sb.Append($"<p class='receipt'>");
                    sb.AppendHtmlEncoded(customer.Company);
                    sb.Append($"</p>");
                }

                sb.Append($"<p class='receipt'>");
                sb.AppendHtmlEncoded(customer.CompleteName);
                sb.Append($"</p>");
            }

            // The phone and the mobile number go in separate paragraphs, and each is written only
            // when it is non-empty.
            if (textSetttings.HasReceiptSetting(ReceiptSettings.CustomerPhone) && !string.IsNullOrEmpty(customer.Phone))
            {
                sb.Append($"<p class='receipt'>");
                if (!string.IsNullOrEmpty(customer.Phone))
                {
                    sb.Append($"<strong>Phone: </strong>");
                }
                sb.AppendHtmlEncoded(customer.Phone);
                sb.Append($"</p>");
            }
            if (textSetttings.HasReceiptSetting(ReceiptSettings.CustomerPhone) && !string.IsNullOrEmpty(customer.PhoneMob))
            {
                sb.Append($"<p class='receipt'>");
                if (!string.IsNullOrEmpty(customer.PhoneMob))
                {
                    sb.Append($"<strong>Mobile: </strong>");
                }
                sb.AppendHtmlEncoded(customer.PhoneMob);
                sb.Append($"</p>");
            }

            // The Address label is added only when a different shipping address exists. When the
            // two are equal, one unlabelled address paragraph is printed and the shipping block is
            // skipped. When they differ, both appear with labels.
            if (textSetttings.HasReceiptSetting(ReceiptSettings.CustomerAddress) && !string.IsNullOrEmpty(customer.Address))
            {
                sb.Append($"<p class='receipt'>");
                if (!string.IsNullOrEmpty(customer.Address) && customer.AddressShipping != customer.Address)
                {
                    sb.Append($"<strong>Address: </strong>  <br />");
                }
                sb.AppendHtmlEncoded(customer.Address);
                sb.Append($"</p>");
            }
            if (textSetttings.HasReceiptSetting(ReceiptSettings.CustomerAddress) && !string.IsNullOrEmpty(customer.AddressShipping) && customer.AddressShipping != customer.Address)
            {
                sb.Append($"<p class='receipt'>");
                if (!string.IsNullOrEmpty(customer.AddressShipping) && customer.AddressShipping != customer.Address)
                {
                    sb.Append($"<strong>Shipping: </strong>  <br />");
                }
                sb.AppendHtmlEncoded(customer.AddressShipping);
                sb.Append($"</p>");
            }
        }

        /// <summary>
        /// Writes the item table, then the totals table with the discount, tax, total, payment and
        /// outstanding rows. The customer discount is computed once from the chosen items and
        /// reused for both the discount row and the tax amount.
        /// </summary>
        private static void AppendItems(ReceiptTextSettings textSetttings, StringBuilder sb, Sale sale, IEnumerable<ProductCategory> productCategories, IEnumerable<Product> products, SplitItemSelectionViewModel[] splitItems, Payment splitPayment)
        {
            List<SaleItem> items;

            if (splitItems == null)
            {
                items = sale.Items ?? new List<SaleItem>();
            }
            else
            {
                // Each split row becomes an independent copy of its SaleItem, with its quantity
                // set to the amount being paid for.
                items = splitItems.Select(CreateSplitItem).ToList();
            }

            var customerDiscount = Api.Finance.GetCustomerCategoryDiscountAmount(items, sale.DiscountPercent);

            sb.Append(Hr);
            sb.Append("<table  style=\"width: 100%;\">");
            foreach (var item in items)
            {
                // A product missing from the cached list falls back to Product.Deleted. A category
                // is looked up only when a matching product with a CategoryID exists.
                var product = products.FirstOrDefault(p => p.ID == item.ProductID) ?? Product.Deleted;
                var productCategory = products.FirstOrDefault(p => p.ID == item.ProductID)?.CategoryID == null
                    ? null : productCategories.FirstOrDefault(pc => pc.ID == products.FirstOrDefault(p => p.ID == item.ProductID)?.CategoryID);

                // The tax rate comes from the category's custom tax first, then from the product's
                // custom tax, then from the business-wide rate.
                var itemTaxPercent = productCategory?.CustomTax ?? product.CustomTax ?? BusinessProfile.Tax;

                // Items whose price is chosen at sale and is still zero get no row. They remain in
                // items, so the totals below still include them.
                if (product.HasAnySetting(Product.ProductSettings.selectPriceAtSale, Product.ProductSettings.ageProdNoPriceAtSale) && item.Price == 0)
                {
                    continue;
                }

                sb.Append($"<tr>");

                sb.Append("<td>");

                // A "kg" or "L" suffix is added for products sold by weight or volume; other
                // products show the bare quantity.
                var displayQuantity = item.Quantity.ToStringTrimTrailingZerosV2();

                if (product.SellInKg)
                {
                    sb.Append($"<strong>{displayQuantity}kg</strong> ");
                }
                else if (product.SellInL)
                {
                    sb.Append($"<strong>{displayQuantity}L</strong> ");
                }
                else
                {
                    sb.Append($"<strong>{displayQuantity}</strong> ");
                }

                // For products that prompt for a name at sale, the item's notes replace the
                // product name. Those notes are then not printed again as item notes further down.
                var name = (product.Name ?? "Deleted");
                if (product.HasSetting(Product.ProductSettings.promptNameAtSale) && !string.IsNullOrEmpty(item.Notes))
                    name = item.Notes;

                // The price is appended to the first detail entry. That entry is the name, or the
                // product code or supplier code when NoProductName is on. If both price settings
                // are on, two "@" prices follow. If no details were collected, no price is shown.
                var productDetails = new List<string>();
                if (!textSetttings.HasReceiptSetting(ReceiptSettings.NoProductName))
                    productDetails.Add(name);

                if (textSetttings.HasReceiptSetting(ReceiptSettings.ProductCode) && !string.IsNullOrEmpty(product.Code))
                    productDetails.Add(product.Code);

                if (textSetttings.HasReceiptSetting(ReceiptSettings.ProductSupplierCode) && !string.IsNullOrEmpty(product.SupplierCode))
                    productDetails.Add(product.SupplierCode);

                if (textSetttings.HasReceiptSetting(ReceiptSettings.ProductPrice) && productDetails.Count > 0)
                    productDetails[0] += " @ " + Api.Finance.Format(item.Price);

                if (textSetttings.HasReceiptSetting(ReceiptSettings.ProductPriceExclTax) && productDetails.Count > 0)
                    productDetails[0] += " @ " + Api.Finance.Format(item.Price - Api.Finance.GetTaxAfterInclusion(itemTaxPercent, item.Price));

                sb.AppendHtmlEncoded(string.Join("\r" + "\n", productDetails));

                // ItemOptionsAll lists every selected option. Otherwise ItemOptionsWithPrice lists
                // only the options with a positive AddsToPrice. ItemOptionsShowPrice decides
                // whether FormatItemOption appends each option's price.
                if (textSetttings.HasReceiptSetting(ReceiptSettings.ItemOptionsAll) && item.SelectedTypes != null && item.SelectedTypes.Count > 0)
                {
                    sb.Append($"<br />");
                    sb.AppendHtmlEncoded(string.Join(" / ", item.SelectedTypes.Select(o => FormatItemOption(o, textSetttings.HasReceiptSetting(ReceiptSettings.ItemOptionsShowPrice)))));
                }
                else if (textSetttings.HasReceiptSetting(ReceiptSettings.ItemOptionsWithPrice) && item.SelectedTypes != null && item.SelectedTypes.Count(o => o.AddsToPrice > 0) > 0)
                {
                    sb.Append($"<br />");
                    sb.AppendHtmlEncoded(string.Join(" / ", item.SelectedTypes.Where(o => o.AddsToPrice > 0).Select(o => FormatItemOption(o, textSetttings.HasReceiptSetting(ReceiptSettings.ItemOptionsShowPrice)))));
                }

                if (textSetttings.HasReceiptSetting(ReceiptSettings.ItemNotes) && !string.IsNullOrEmpty(item.Notes) && !product.HasSetting(Product.ProductSettings.promptNameAtSale))
                {
                    sb.Append("<br /><b>");
                    sb.AppendHtmlEncoded(item.Notes);
                    sb.Append("</b>");
                }

                // An amount discount is shown as formatted money and a percent discount as a
                // trimmed number with %. Any other discount type adds no text.
                if (item.DiscountAmount > 0)
                {
                    switch (item.DiscountType)
                    {
                        case ProductDiscountType.Amount:
                            sb.Append($"<i>&nbsp;{Api.Finance.Format(item.DiscountAmount)} off </i>");
                            break;
                        case ProductDiscountType.Percent:
                            sb.Append($"<i>&nbsp;{item.DiscountAmount.ToStringTrimTrailingZeros()}% off </i>");
                            break;
                    }
                }
                // Negative feedback is checked before neutral; anything else counts as positive.
                // The wording comes from the extended settings.
                if (item.HasFeedback() && textSetttings.HasReceiptSetting(ReceiptSettings.ItemCustomerFeedback))
                {
                    sb.Append($"<br />");
                    sb.AppendHtmlEncoded("You rated this: ");
                    if (item.GetSetting(SaleItemSettings.CustomerFeedback_Negative))
                    {
                        sb.AppendHtmlEncoded(Settings.ExtendedSettingsHelper.CustomerFeedbackNegative);
                    }
                    else if (item.GetSetting(SaleItemSettings.CustomerFeedback_Neutral))
                    {
                        sb.AppendHtmlEncoded(Settings.ExtendedSettingsHelper.CustomerFeedbackNeutral);
                    }
                    else
                    {
                        sb.AppendHtmlEncoded(Settings.ExtendedSettingsHelper.CustomerFeedbackPositive);
                    }
                }

                sb.Append("</td>");

                // The right-hand cell shows the item total. When ItemTotalExclTax is on, the tax
                // included at the item's own rate is subtracted first.
                var itemTotal = Api.Finance.GetItemTotal(item);


                sb.Append("<td style=\"text-align:right\"><strong>");
                if(textSetttings.HasReceiptSetting(ReceiptSettings.ItemTotalExclTax))
                    sb.Append(Api.Finance.Format(itemTotal - Api.Finance.GetTaxAfterInclusion(itemTaxPercent, itemTotal)));
                else
                    sb.Append(Api.Finance.Format(itemTotal));
                sb.Append("</strong></td>");

                sb.Append("</tr>");
            }


            // Each tuple pairs the original item with the quantity returned. The value shown is
            // the negated total of a temporary item built from that quantity and the original
            // price and discount string, with the sale passed in so the sale discount is applied.
            // A single-cell "(item returned)" row follows.
            var partialRefundItems = sale.PartialRefundedItems ?? new Tuple<SaleItem, decimal>[0];
            foreach (var item in partialRefundItems)
            {
                var product = products.FirstOrDefault(p => p.ID == item.Item1.ProductID) ?? Product.Deleted;

                sb.Append($"<tr>");

                sb.Append("<td><strong>");
                sb.AppendHtmlEncoded(item.Item2.ToStringTrimTrailingZerosV2());
                sb.Append("</strong>");
                sb.AppendHtmlEncoded(" " + product.Name);
                sb.Append("</td>");


                sb.Append("<td style=\"text-align:right\"><strong>");
                sb.Append(Api.Finance.Format(-Api.Finance.GetItemTotalWithSaleDiscount(new SaleItem
                {
                    ProductID = product.ID,
                    Quantity = item.Item2,
                    Price = item.Item1.Price,
                    DiscountString = item.Item1.DiscountString,
                }, sale)));
                sb.Append("</strong></td>");

                sb.Append("</tr>");

                sb.Append($"<tr>");
                sb.Append("<td><small>");
                sb.AppendHtmlEncoded("(item returned)");
                sb.Append("</small></td>");
                sb.Append($"</tr>");
            }

            sb.Append("</table>");

            sb.Append(Hr);

            // The totals table is indented by 20px and sits in its own div below the item table.
            sb.Append("<div style=\"margin-left: 20px; margin-bottom: 20px;\">");
            sb.Append("<table  style=\"width: 100%;\">");

            // The customer discount row appears only when the customer's exclusive discount
            // applies to these items. The same test decides whether that discount is passed to the
            // tax calculation.
            if (Api.Finance.GetCustomerUsesExclusiveDiscount(items, sale.GetCustomerUnsafe())) 
            {
                sb.Append($"<tr><td>Customer Discount</td>");
                sb.Append($"<td style=\"text-align:right\">");
                sb.Append(Api.Finance.Format(customerDiscount));
                sb.Append("</td></tr>");
                sb.Append(RowBorder);
            }


            // A positive percent is labelled Discount and prefixed with a minus sign. A negative
            // percent is labelled Surcharge, computed from the negated percent and prefixed with a
            // plus sign, so -5 is calculated as 5 and shown with "+".
            if (sale.DiscountPercent != 0)
            {
                sb.Append($"<tr><td>{(sale.DiscountPercent > 0 ? "Discount" : "Surcharge")}</td>");
                sb.Append($"<td style=\"text-align:right\">");
                if (sale.DiscountPercent > 0)
                {
                    sb.Append($"-{Api.Finance.Format(Api.Finance.GetCustomerCategoryDiscountAmount(items, sale.DiscountPercent))}");
                }
                else
                {
                    sb.Append($"+{Api.Finance.Format(Api.Finance.GetCustomerCategoryDiscountAmount(items, -sale.DiscountPercent))}");
                }
                sb.Append("</td></tr>");
                sb.Append(RowBorder);
            }

            // The label reads Tax when item totals are shown without tax, and Included Tax
            // otherwise. The amount is the same in both cases.
            sb.Append($"<tr><td class=\"bb\"  class=\"included-tax\">");
            if (textSetttings.HasReceiptSetting(ReceiptSettings.ItemTotalExclTax))
                sb.Append("Tax");
            else
                sb.Append("Included Tax");
            sb.Append("</td>");
            sb.Append($"<td style=\"text-align:right\" >");
            sb.Append(Api.Finance.Format(Api.Finance.GetTaxAmount(items, sale.DiscountPercent,
                Api.Finance.GetCustomerUsesExclusiveDiscount(items, sale.GetCustomerUnsafe())
                        ? customerDiscount
                        : 0m)));
            sb.Append($"</td></tr>");
            sb.Append(RowBorder);

            sb.Append($"<tr style=\"font-weight: bold;\"><td>Total</td>");
            sb.Append($"<td style=\"text-align:right\">");
            // The total is taken before the sale discount and then reduced by the sale's
            // discount percent (raised when it is a surcharge), the amount shown just above.
            sb.Append(Api.Finance.Format(Api.Finance.GetSaleTotal(items, 0, 0m)
                        - Api.Finance.GetCustomerCategoryDiscountAmount(items, sale.DiscountPercent)));
            sb.Append("</td></tr>");
            sb.Append(RowBorder);

            // A split payment replaces the sale's whole payment list, so only that one payment is
            // listed.
            var paymentsMade = sale.Payments ?? new List<Payment>();
            if (splitPayment != null)
            {
                paymentsMade = new List<Payment>() { splitPayment };
            }

            foreach (var payment in paymentsMade)
            {
                sb.Append($"<tr class=\"payment\"><td>");
                sb.AppendHtmlEncoded(payment.TypeText);
                sb.Append("</td>");
                sb.Append($"<td style=\"text-align:right\">");
                sb.AppendHtmlEncoded(Api.Finance.Format(payment.Amount));
                sb.Append("</td></tr>");
                sb.Append(RowBorder);
            }

            // A refund payment gets its own row, marked Refunded, after the regular payments.
            if (sale.RefundPayment != null)
            {
                sb.Append($"<tr class=\"payment\"><td>{sale.RefundPayment.TypeText} - <b>Refunded</b></td>"); ;
                sb.Append($"<td style=\"text-align:right\">");
                sb.Append(Api.Finance.Format(sale.RefundPayment.Amount));
                sb.Append("</td></tr>");
                sb.Append(RowBorder);
            }

            // The outstanding amount is computed from the whole sale and BusinessProfile.Payment.
            // It does not depend on the split items or the split payment.
            sb.Append($"<tr style=\"font-weight: bold;\" class=\"outstanding\"><td>Outstanding</td>");
            sb.Append($"<td style=\"text-align:right\">");
            sb.Append(Api.Finance.Format(Api.Finance.GetRemaining(BusinessProfile.Payment, sale)));
            sb.Append("</td></tr>");
            sb.Append(RowBorder);

            sb.Append("</table>");
            sb.Append("</div>");
        }

        /// <summary>
        /// Serializing and deserializing through JSON yields a separate SaleItem, so changing
        /// Quantity leaves the view model's item untouched. For example, an item with quantity 3
        /// that is paying for 1 becomes a copy with quantity 1.
        /// </summary>
        private static SaleItem CreateSplitItem(SplitItemSelectionViewModel arg)
        {
            var item = JsonConvert.DeserializeObject<SaleItem>(JsonConvert.SerializeObject(arg.SaleItem));
            item.Quantity = arg.PayingFor;
            return item;
        }

        /// <summary>
        /// Returns just the name when prices are hidden or the option adds nothing. Otherwise it
        /// returns the name, " - " and the formatted AddsToPrice; a negative amount is shown too.
        /// </summary>
        private static string FormatItemOption(Product.ProductType o, bool showPrice)
        {
            if (showPrice == false || o.AddsToPrice == 0)
            {
                return o.Name;
            }

            return o.Name + " - " + Api.Finance.Format(o.AddsToPrice);
        }
    }
}
