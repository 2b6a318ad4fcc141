/*
 * Builds a kitchen ticket as printer bytes for a set of sale items by driving an
 * IPrinterDataBuilder through BeginPrint, the header, the items, the footer and EndPrint. Each
 * section reads kitchen ticket settings from the BusinessProfile to decide ordering, grouping,
 * casing and which lines appear. Items may be sorted by product name and split into course groups,
 * then category groups, before each item prints with its quantity, options and note. Products and
 * categories are looked up by id in the passed arrays, with fallbacks so unknown ids still print.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using ZenbeNia.Public.Model;
using ZenbeNia.Public.Model.Ecommerce;
using ZenbeNia.Public.Model.Time;

namespace ZenbeNia.Public.Logic.Receipt
{
	public static partial class KitchenCustomReceiptGenerator
	{
		/// <summary>
		/// Returns s unchanged when it is null or upper is false, so each caller can pass the
		/// UpperCase setting straight through.
		/// </summary>
		private static string Upper(string s, bool upper) => s != null && upper ? s.ToUpper() : s;
		/// <summary>
		/// The builder is stateful: its output is only complete once EndPrint runs after every
		/// section has been written, so the calls below must stay in this order.
		/// </summary>
		public static byte[] Generate(IPrinterDataBuilder customReceiptGenerator, BusinessProfile profile, Table table, Sale sale, SaleItem[] printItems, ProductOption2Item[] options, TakeAwayItem takeAway, EcommerceOrder ecommerceOrder, ProductCategory[] productCategories, Product[] products, Customer customer, Store store, Staff staff, LocalDateTime currentTime, string kitchenPrinterName, CourseConfig courseNames)
		{
			// With nothing to print the builder is never touched, not even BeginPrint, and the
			// caller gets an empty array instead of a blank ticket.
			if (printItems == null || printItems.Length == 0) return Array.Empty<byte>();
			customReceiptGenerator.BeginPrint();
			PrintHeader(customReceiptGenerator, profile, table, sale, printItems, takeAway, ecommerceOrder, customer, kitchenPrinterName);
			PrintItems(customReceiptGenerator, profile, printItems, productCategories, products, options, courseNames);
			PrintFooter(customReceiptGenerator, profile, sale, staff, currentTime);
			return customReceiptGenerator.EndPrint();
		}
		private static void PrintItems(IPrinterDataBuilder builder, BusinessProfile profile, SaleItem[] printItems, ProductCategory[] productCategories, Product[] products, ProductOption2Item[] options, CourseConfig courseNames)
		{
			bool upper = profile.HasKitchenTicketSetting(KitchenTicketSettings.UpperCase);
			// Unless OriginalOrder is set, items are ordered by product name; unknown products sort under
			// the name of Product.DeletedProduct. Grouping later keeps this order inside each
			// group, so it must run before the GroupBy calls.
			if (!profile.HasKitchenTicketSetting(KitchenTicketSettings.OriginalOrder)) printItems = printItems.OrderBy(i => GetProductSafe(products, i).Name).ToArray();
			// GroupByCategory nests category groups inside each course. Without it, course headings
			// still print when any item has a course, but items are not split by category.
			if (profile.HasKitchenTicketSetting(KitchenTicketSettings.GroupByCategory))
			{
				if (CourseHelpers.HasCourseItems(printItems))
				{
					// Course4 only gets its own heading when courseNames gives it a non-empty
					// name.
					bool isCourse4Named = !string.IsNullOrEmpty(CourseHelpers.GetItemCourseName(courseNames, SaleItemSettings.Course4));
					// Unnamed Course4 items share the null key with any item whose course is null,
					// so they print together under "Others". Groups are ordered by
					// GetCourseSortOrder of the key.
					var courseGroups = printItems.GroupBy(item => { var c = CourseHelpers.GetItemCourse(item); return (c == SaleItemSettings.Course4 && !isCourse4Named) ? (SaleItemSettings?)null : c; }).OrderBy(g => CourseHelpers.GetCourseSortOrder(g.Key));
					int gi = 0;
					foreach (var gCourse in courseGroups ?? Enumerable.Empty<IGrouping<SaleItemSettings?, SaleItem>>())
					{
						// gi counts course groups, so a rule separates consecutive courses but
						// never comes before the first one.
						gi++; if (gi > 1) builder.PrintHorizontalRule();
						string courseName = gCourse.Key.HasValue ? CourseHelpers.GetItemCourseName(courseNames, gCourse.Key.Value) : "Others";
						builder.PrintCenter(Upper(courseName, upper), TextSize.Double, TextWeight.Bold); builder.PrintLine();
						// With GroupByCategoryUseParent, items are grouped under their parent
						// category when it exists. Groups are then ordered by SortOrder, and a
						// null key counts as 0.
						var categorisedItems = gCourse.GroupBy(p => GetProductCategorySafe(p, productCategories, products, profile.HasKitchenTicketSetting(KitchenTicketSettings.GroupByCategoryUseParent))).OrderBy(c => c.Key?.SortOrder ?? 0).ToList();
						PrintCategorisedItems(profile, builder, products, options, categorisedItems);
					}
				}
				else
				{
					// With no course items, category groups form the only level, using the same
					// key and order as inside a course.
					var categorisedItems = printItems.GroupBy(p => GetProductCategorySafe(p, productCategories, products, profile.HasKitchenTicketSetting(KitchenTicketSettings.GroupByCategoryUseParent))).OrderBy(c => c.Key?.SortOrder ?? 0).ToList();
					PrintCategorisedItems(profile, builder, products, options, categorisedItems);
				}
			}
			else if (CourseHelpers.HasCourseItems(printItems))
			{
				bool isCourse4Named = !string.IsNullOrEmpty(CourseHelpers.GetItemCourseName(courseNames, SaleItemSettings.Course4));
				// Same course grouping as with categories, but courses are not separated by rules.
				// Items in a course keep the name or original order set above.
				var courseGroups = printItems.GroupBy(item => { var c = CourseHelpers.GetItemCourse(item); return (c == SaleItemSettings.Course4 && !isCourse4Named) ? (SaleItemSettings?)null : c; }).OrderBy(g => CourseHelpers.GetCourseSortOrder(g.Key));
				foreach (var gCourse in courseGroups ?? Enumerable.Empty<IGrouping<SaleItemSettings?, SaleItem>>())
				{
					string courseName = gCourse.Key.HasValue ? CourseHelpers.GetItemCourseName(courseNames, gCourse.Key.Value) : "Others";
					builder.PrintCenter(Upper(courseName, upper), TextSize.Double, TextWeight.Bold); builder.PrintLine();
					foreach (var iItem in gCourse) PrintItem(builder, profile, iItem, products, options);
				}
			}
			else { foreach (var iItem in printItems) PrintItem(builder, profile, iItem, products, options); }
		}
		private static void PrintItem(IPrinterDataBuilder builder, BusinessProfile profile, SaleItem item, Product[] products, ProductOption2Item[] options)
		{
			bool upper = profile.HasKitchenTicketSetting(KitchenTicketSettings.UpperCase);
			Product product = GetProductSafe(products, item);
			// The name falls back from KitchenName to Name and then to "DELETED".
			string printName = !string.IsNullOrEmpty(product.KitchenName) ? product.KitchenName : (product.Name ?? "DELETED");
			// NotesIsName products print the item notes in place of the name. For the same
			// products, the separate note line below is suppressed so the text is not printed
			// twice.
			if (product.HasSetting(Product.ProductSettings.NotesIsName) && !string.IsNullOrEmpty(item.Notes)) printName = item.Notes;
			var parts = new List<string>();
			// A free item with HIDE_QUANTITY_WHEN_FREE prints its name alone, whatever the
			// QuantityThenName setting.
			if (product.HasSetting2(ProductSettings2.HIDE_QUANTITY_WHEN_FREE) && item.Price == 0m) parts.Add(printName);
			else if (profile.HasKitchenTicketSetting(KitchenTicketSettings.QuantityThenName)) { parts.Add(item.Quantity.ToStringTrimTrailingZerosV2()); parts.Add(" x "); parts.Add(printName); }
			else { parts.Add(printName); parts.Add(" x "); parts.Add(item.Quantity.ToStringTrimTrailingZerosV2()); }
			// The parts are joined with a space even though " x " already has spaces. For "Chips"
			// with quantity text "2", the default prints "Chips  x  2" and QuantityThenName prints
			// "2  x  Chips".
			builder.Print(Upper(string.Join(" ", parts), upper), TextSize.Double);
			if (item.SelectedOptions != null && item.SelectedOptions.Length > 0)
			{
				// OptionsOnSingleLine joins the names into one line, for example "  Large / No
				// ice". Without it, each option gets its own indented line.
				if (profile.HasKitchenTicketSetting(KitchenTicketSettings.OptionsOnSingleLine)) builder.Print(Upper("  " + string.Join(" / ", item.SelectedOptions.Select(o => o.Name)), upper), TextSize.DoubleHeight);
				else foreach (var o in item.SelectedOptions) builder.Print(Upper("  " + o.Name, upper), TextSize.DoubleHeight);
			}
			if (item.SelectedOptions2 != null && item.SelectedOptions2.Length > 0)
			{
				// SelectedOptions2 entries are turned into text by SaleItemDisplay.GetOptionsText
				// against the options array. They follow the same single-line or one-per-line rule
				// as SelectedOptions.
				if (profile.HasKitchenTicketSetting(KitchenTicketSettings.OptionsOnSingleLine)) builder.Print(Upper("  " + string.Join(" / ", SaleItemDisplay.GetOptionsText(options, item.SelectedOptions2, false)), upper), TextSize.DoubleHeight);
				else foreach (var s in SaleItemDisplay.GetOptionsText(options, item.SelectedOptions2, false)) builder.Print(Upper("  " + s, upper), TextSize.DoubleHeight);
			}
			// The note line needs the ItemNotes setting, and it is printed in italics after all
			// option lines.
			if (profile.HasKitchenTicketSetting(KitchenTicketSettings.ItemNotes) && !string.IsNullOrEmpty(item.Notes) && !product.HasSetting(Product.ProductSettings.NotesIsName)) builder.Print(Upper("Note: " + item.Notes, upper), TextSize.Normal, TextWeight.Italic);
		}
		/// <summary>
		/// Prints each category group as a heading followed by its items, separated by blank lines.
		/// </summary>
		private static void PrintCategorisedItems(BusinessProfile profile, IPrinterDataBuilder builder, Product[] products, ProductOption2Item[] options, List<IGrouping<ProductCategory, SaleItem>> categorisedItems)
		{
			bool upper = profile.HasKitchenTicketSetting(KitchenTicketSettings.UpperCase); int i = 0;
			foreach (var g in categorisedItems ?? Enumerable.Empty<IGrouping<ProductCategory, SaleItem>>())
			{
				i++;
				// A null key prints as "Other". With GroupByCategoryHideNames the heading is skipped, but
				// the blank line between groups is still printed.
				if (!profile.HasKitchenTicketSetting(KitchenTicketSettings.GroupByCategoryHideNames)) builder.PrintCenter(Upper(g.Key == null ? "Other" : g.Key.Name, upper), TextSize.Double, TextWeight.Bold);
				foreach (var item in g) PrintItem(builder, profile, item, products, options);
				// i counts groups against categorisedItems.Count, so no blank line follows the
				// last group.
				if (i < categorisedItems.Count) builder.PrintLine();
			}
		}
		/// <summary>
		/// The first product whose Id matches the item's ProductId wins. Unmatched ids fall back to
		/// Product.DeletedProduct, which is why callers use the result without a null check.
		/// </summary>
		internal static Product GetProductSafe(Product[] products, SaleItem i) => products.FirstOrDefault(p => p.Id == i.ProductId) ?? Product.DeletedProduct;
		private static ProductCategory GetProductCategorySafe(SaleItem i, ProductCategory[] productCategories, Product[] products, bool useParentCategory)
		{
			var product = GetProductSafe(products, i);
			// A product with no category, including one missing from the array, falls into
			// ProductCategory.NoCategory.
			if (!product.CategoryId.HasValue) return ProductCategory.NoCategory;
			var category = productCategories.FirstOrDefault(pc => pc.Id == product.CategoryId);
			// A parent is used only when asked for and when its id is found in productCategories.
			// For a "Pizzas" category whose ParentId is "Mains", this returns Mains; if that
			// parent is missing, it returns Pizzas.
			if (useParentCategory && category?.ParentId != null) { var p = productCategories.FirstOrDefault(pc => pc.Id == category.ParentId); if (p != null) return p; }
			// A CategoryId that matches no category also ends up in NoCategory.
			return category ?? ProductCategory.NoCategory;
		}
		private static void PrintFooter(IPrinterDataBuilder customReceiptGenerator, BusinessProfile profile, Sale sale, Staff staff, LocalDateTime currentTime)
		{
			bool upper = profile.HasKitchenTicketSetting(KitchenTicketSettings.UpperCase);
			// The sale notes get their own rule before them, even when nothing else follows.
			if (!string.IsNullOrEmpty(sale.Notes)) { customReceiptGenerator.PrintHorizontalRule(); customReceiptGenerator.Print(Upper(sale.Notes, upper), TextSize.Normal); }
			// One shared rule comes before the paid, staff and date lines whenever any of them is
			// enabled. PointName is not part of this check, so on its own it prints without a
			// rule.
			if (profile.HasKitchenTicketSetting(KitchenTicketSettings.DateAndTime) || profile.HasKitchenTicketSetting(KitchenTicketSettings.StaffName) || profile.HasKitchenTicketSetting(KitchenTicketSettings.PaidUnpaid)) customReceiptGenerator.PrintHorizontalRule();
			if (profile.HasKitchenTicketSetting(KitchenTicketSettings.PaidUnpaid)) customReceiptGenerator.PrintCenter(Upper(SaleCalculator.IsPaid(sale) ? "Paid" : "Unpaid", upper), TextSize.Double, TextWeight.Bold);
			// With no staff member, the business profile's name is printed after "By: ".
			if (profile.HasKitchenTicketSetting(KitchenTicketSettings.StaffName)) customReceiptGenerator.PrintCenter(Upper("By: " + (staff == null ? profile.Name : staff.FullName), upper), TextSize.Normal);
			if (profile.HasKitchenTicketSetting(KitchenTicketSettings.DateAndTime)) customReceiptGenerator.PrintCenter(Upper(currentTime.ToDateAndTimeDisplayString(), upper), TextSize.Normal);
			// The point line prints sale.MachineName as it is, and it is always the last line of
			// the ticket.
			if (profile.HasKitchenTicketSetting(KitchenTicketSettings.PointName)) customReceiptGenerator.PrintCenter(Upper(sale.MachineName, upper), TextSize.Normal);
		}
	}
}
