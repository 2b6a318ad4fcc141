using System.Linq;
using ZenbeNia.Public.Model;
using ZenbeNia.Public.Model.Ecommerce;

namespace ZenbeNia.Public.Logic.Receipt
{
	public static partial class KitchenCustomReceiptGenerator
	{
		/// <summary>
		/// Header of a kitchen ticket: the header text, printer, table, order number, sale id,
		/// dining choice, take-away, online order and customer, each as the ticket settings say.
		/// </summary>
		private static void PrintHeader(IPrinterDataBuilder builder, BusinessProfile profile, Table table, Sale sale, SaleItem[] printItems, TakeAwayItem takeAway, EcommerceOrder ecommerceOrder, Customer customer, string kitchenPrinterName)
		{
			bool upper = profile.HasKitchenTicketSetting(KitchenTicketSettings.UpperCase);
			var header = profile.KitchenTextSettings?.Header;
			if (profile.HasKitchenTicketSetting(KitchenTicketSettings.Header) && !string.IsNullOrEmpty(header)) builder.PrintCenter(Upper(header, upper), TextSize.Double, TextWeight.Bold);
			if (!string.IsNullOrEmpty(kitchenPrinterName)) builder.PrintCenter(Upper(kitchenPrinterName, upper), TextSize.Normal);
			if (profile.HasKitchenTicketSetting(KitchenTicketSettings.TableName) && table != null) builder.PrintCenter(Upper(table.Name, upper), TextSize.Double, TextWeight.Bold);
			if (profile.HasKitchenTicketSetting(KitchenTicketSettings.SequentialNumber) && sale.OrderNumber != null) builder.PrintCenter("#" + sale.OrderNumber, TextSize.Double, TextWeight.Bold);
			if (profile.HasKitchenTicketSetting(KitchenTicketSettings.SaleId) && (sale.RecallId ?? sale.Id) != null) builder.PrintCenter(Upper("Sale " + (sale.RecallId ?? sale.Id), upper), TextSize.Normal);
			var diningChoice = DiningChoiceText(profile, printItems);
			if (diningChoice != null) builder.PrintCenter(Upper(diningChoice, upper), TextSize.Double, TextWeight.Bold);
			if (takeAway != null) foreach (var s in new[] { takeAway.Name, takeAway.Phone }.Where(s => !string.IsNullOrEmpty(s))) builder.PrintCenter(Upper(s, upper), TextSize.Double);
			if (ecommerceOrder != null)
			{
				builder.PrintCenter(Upper("Online Order #" + ecommerceOrder.Id, upper), TextSize.Double, TextWeight.Bold);
				if (ecommerceOrder.ShippingScheduled != null) builder.PrintCenter(Upper(ecommerceOrder.ShippingScheduledToString(), upper), TextSize.Normal);
			}
			foreach (var s in CustomerLines(profile, customer)) builder.PrintCenter(Upper(s, upper), TextSize.Normal);
			builder.PrintHorizontalRule();
		}

		/// <summary>
		/// "TAKE AWAY" or "DINE IN" when the ticket shows the dining choice: taken from the items,
		/// else from the default the settings name; null when none applies.
		/// </summary>
		internal static string DiningChoiceText(BusinessProfile profile, SaleItem[] items)
		{
			if (!profile.HasKitchenTicketSetting(KitchenTicketSettings.DiningChoice)) return null;
			if (items.Any(i => i.GetSetting(SaleItemSettings.TakeAway))) return "TAKE AWAY";
			if (items.Any(i => i.GetSetting(SaleItemSettings.DineIn))) return "DINE IN";
			if (profile.HasKitchenTicketSetting(KitchenTicketSettings.DiningChoiceTakeAwayDefault)) return "TAKE AWAY";
			return profile.HasKitchenTicketSetting(KitchenTicketSettings.DiningChoiceDineInDefault) ? "DINE IN" : null;
		}

		/// <summary>
		/// The customer's name, phones and address, as far as the ticket settings show them.
		/// </summary>
		internal static string[] CustomerLines(BusinessProfile profile, Customer customer)
		{
			if (customer == null) return new string[0];
			var lines = new[]
			{
				profile.HasKitchenTicketSetting(KitchenTicketSettings.CustomerName) ? customer.GetFullName() : null,
				profile.HasKitchenTicketSetting(KitchenTicketSettings.CustomerPhone) ? customer.Phone : null,
				profile.HasKitchenTicketSetting(KitchenTicketSettings.CustomerPhone) ? customer.Mobile : null,
				profile.HasKitchenTicketSetting(KitchenTicketSettings.CustomerAddress) ? customer.Address : null
			};
			return lines.Where(s => !string.IsNullOrEmpty(s)).ToArray();
		}
	}
}
