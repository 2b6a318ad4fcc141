/*
 * Builds the HTML kitchen ticket as one string: an optional style block, a header of centred
 * lines, the items grouped by course and then by category, the sale notes, and a footer. It calls
 * KitchenCustomReceiptGenerator's DiningChoiceText and CustomerLines, so the HTML and printed
 * tickets pick the same dining choice and customer lines. Generate calls AppendItems once per
 * course, or once for all items when no item has a course.
 */
using System;
using System.Linq;
using System.Text;
using ZenbeNia.Public.Logic.Receipt.Html;
using ZenbeNia.Public.Model;
using ZenbeNia.Public.Model.Ecommerce;
using ZenbeNia.Public.Model.Time;

namespace ZenbeNia.Public.Logic.Receipt
{
    public static partial class KitchenHtmlReceiptGenerator
    {
        /// <summary>
        /// The kitchen ticket as HTML: the same header, items (by course and category) and footer
        /// as the printer form, each part as the kitchen ticket settings say.
        /// </summary>
        public static string Generate(BusinessProfile profile, string customCss, Sale sale, SaleItem[] printItems, ProductOption2Item[] options, TakeAwayItem takeAway, EcommerceOrder ecommerceOrder, Customer customer, ProductCategory[] productCategories, Product[] products, Staff staff, LocalDateTime currentTime, Table table, string machineName, string kitchenPrinterName, CourseConfig courseNames, bool style = true)
        {
            // Read once and passed to every Append call, so all lines are upper-cased alike when
            // the UpperCase setting is on.
            var upper = profile.HasKitchenTicketSetting(KitchenTicketSettings.UpperCase);
            var sb = new StringBuilder();
            // With style false no style block is written, so customCss has no effect.
            if (style)
                sb.AppendStyle(new ReceiptTextSettings { CustomCss = customCss });

            var header = profile.KitchenTextSettings?.Header;
            if (profile.HasKitchenTicketSetting(KitchenTicketSettings.Header) && !string.IsNullOrEmpty(header))
                AppendHeader(sb, header, upper);
            if (!string.IsNullOrEmpty(kitchenPrinterName))
                AppendSubheader(sb, kitchenPrinterName, upper);
            if (profile.HasKitchenTicketSetting(KitchenTicketSettings.TableName) && table != null)
                AppendHeader(sb, table.Name, upper);
            if (profile.HasKitchenTicketSetting(KitchenTicketSettings.SequentialNumber) && sale.OrderNumber != null)
                AppendHeader(sb, "#" + sale.OrderNumber, upper);
            // RecallId is used in preference to Id; the line is skipped only when both are null.
            if (profile.HasKitchenTicketSetting(KitchenTicketSettings.SaleId) && (sale.RecallId ?? sale.Id) != null)
                AppendSubheader(sb, "Sale " + (sale.RecallId ?? sale.Id), upper);
            // Null when the DiningChoice setting is off or when neither the items nor a default
            // setting chooses; TAKE AWAY on any item wins over DINE IN on another.
            var diningChoice = KitchenCustomReceiptGenerator.DiningChoiceText(profile, printItems);
            if (diningChoice != null)
                AppendSubheader(sb, diningChoice, upper);
            // The null-conditional reads let a null takeAway give no lines; an empty name or phone
            // is dropped.
            foreach (var line in new[] { takeAway?.Name, takeAway?.Phone }.Where(s => !string.IsNullOrEmpty(s)))
                AppendSubheader(sb, line, upper);
            if (ecommerceOrder != null)
            {
                AppendHeader(sb, "Online Order #" + ecommerceOrder.Id, upper);
                if (ecommerceOrder.ShippingScheduled != null)
                    AppendSubheader(sb, ecommerceOrder.ShippingScheduledToString(), upper);
            }
            foreach (var line in KitchenCustomReceiptGenerator.CustomerLines(profile, customer))
                AppendSubheader(sb, line, upper);
            sb.Append(Hr);

            // Unless the original order is kept, items are ordered by product name.
            var items = profile.HasKitchenTicketSetting(KitchenTicketSettings.OriginalOrder) ? printItems
                : printItems.OrderBy(i => KitchenCustomReceiptGenerator.GetProductSafe(products, i).Name).ToArray();
            // Course grouping only applies when some item has a course; items without one form a
            // null-key group titled "Others".
            if (items.HasCourseItems())
            {
                // Within each course the items keep the order chosen above, because GroupBy keeps
                // source order; the courses themselves are sorted by GetCourseSortOrder.
                foreach (var course in items.GroupBy(CourseHelpers.GetItemCourse).OrderBy(g => CourseHelpers.GetCourseSortOrder(g.Key)))
                {
                    AppendHeader(sb, course.Key.HasValue ? courseNames.GetItemCourseName(course.Key.Value) : "Others", upper);
                    AppendItems(sb, profile, course.ToArray(), productCategories, products, options);
                }
            }
            else
            {
                AppendItems(sb, profile, items, productCategories, products, options);
            }

            if (!string.IsNullOrEmpty(sale.Notes))
            {
                sb.Append(Hr);
                sb.AppendHtmlEncodedParagraphUpper(sale.Notes, upper);
            }
            // One rule goes above the footer when any of PaidUnpaid, StaffName or DateAndTime is
            // on; PointName alone gets no rule.
            if (profile.HasAnyKitchenTicketSetting(KitchenTicketSettings.PaidUnpaid, KitchenTicketSettings.StaffName, KitchenTicketSettings.DateAndTime))
                sb.Append(Hr);
            if (profile.HasKitchenTicketSetting(KitchenTicketSettings.PaidUnpaid))
                AppendHeader(sb, sale.IsPaid() ? "Paid" : "Unpaid", upper);
            // With no staff given, the business profile's name is shown instead.
            if (profile.HasKitchenTicketSetting(KitchenTicketSettings.StaffName))
                AppendSubheader(sb, "By: " + (staff == null ? profile.Name : staff.FullName), upper);
            if (profile.HasKitchenTicketSetting(KitchenTicketSettings.DateAndTime))
                AppendSubheader(sb, currentTime.ToDateAndTimeDisplayString(), upper);
            // The machineName argument wins; the sale's own MachineName is used only when it is
            // null.
            if (profile.HasKitchenTicketSetting(KitchenTicketSettings.PointName))
                AppendSubheader(sb, machineName ?? sale.MachineName, upper);
            return sb.ToString();
        }

        /// <summary>
        /// With GroupByCategory the items go under their category (or its parent), in category
        /// sort order; otherwise one after another.
        /// </summary>
        private static void AppendItems(StringBuilder sb, BusinessProfile profile, SaleItem[] items, ProductCategory[] productCategories, Product[] products, ProductOption2Item[] options)
        {
            if (profile.HasKitchenTicketSetting(KitchenTicketSettings.GroupByCategory))
            {
                var useParent = profile.HasKitchenTicketSetting(KitchenTicketSettings.GroupByCategoryUseParent);
                // A null productCategories array becomes an empty one before lookup, and a null
                // category key sorts as SortOrder 0.
                AppendCategorisedItems(sb, profile, products, options, items
                    .GroupBy(i => GetCategoryByProductId(i, products, productCategories ?? Array.Empty<ProductCategory>(), useParent))
                    .OrderBy(g => g.Key?.SortOrder ?? 0).ToList());
                // Returning here stops the plain per-item listing below from printing the items a
                // second time.
                return;
            }
            foreach (var item in items)
                KitchenPrintLineItem(sb, item, profile, products, options);
        }
    }
}
