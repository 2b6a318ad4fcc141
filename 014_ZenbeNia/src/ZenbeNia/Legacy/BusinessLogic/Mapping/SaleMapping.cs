/*
 * Converts sales between the local Sale, SaleItem and Payment types and the shared Public.Model
 * ones, in both directions. Outbound, a cash-out payment is moved out of the payment list into
 * CashOut, the store comes from API settings, and the open and completion times are stamped with
 * the current UTC time. Inbound, CashOut starts at zero, and items and payments are set through
 * SetItems and SetPayments. Discount types and payment types go through switch tables that throw
 * NotSupportedException for any value they do not list.
 */
using System;
using System.Linq;
using Newtonsoft.Json;
using ZenbeNia.Legacy.BusinessLogic;
using ZenbeNia.Public.Model.Time;

namespace ZenbeNia.Legacy.BusinessLogic.Mapping
{
	public static class SaleMapping
	{
		public static Public.Model.Sale Map(this Sale sale)
		{
			// Cash-out payments are left out of Payments, since MapPayment would reject them, and
			// only the first one's amount becomes CashOut, or 0 when there is none. For example,
			// payments of cash 20 and cashout 10 map to one Cash payment of 20 with CashOut 10.
			// Opened is the time of mapping, and Completed is set to that same time only for a
			// completed sale.
			var saleModel = new Public.Model.Sale
			{
				Id = (sale.ID == null ? new long?() : ((long)(sale.ID.GetValueOrDefault()))),
				RecallId = sale.RecallId,
				StaffId = sale.StaffId,
				CustomerId = sale.CustomerId,
				PointId = MapPointId(sale.PointId),
				Guests = sale.GuestCount,
				Items = sale.Items.Map().ToArray(),
				DiscountPercent = (decimal)sale.DiscountPercent,
				Payments = sale.Payments.Where(p => p.Type != "cashout").ToList().Map().ToArray(),
				Notes = sale.Notes,
				CashOut = sale.Payments.FirstOrDefault(p => p.Type == "cashout")?.Amount ?? 0m,
				StoreId = Api.Settings.StoreID,
				Opened = UtcDateTime.Now,
				Completed = sale.Completed ? UtcDateTime.Now : (System.DateTime?)null,
				TableId = sale.TableId
			};

			return saleModel;
		}

		private static Guid MapPointId(string guid)
		{
			// A missing point ID pauses an attached debugger and then falls back to the point ID
			// from API settings. Either string must parse as a GUID, or Guid.Parse throws a
			// FormatException.
			if (string.IsNullOrEmpty(guid))
			{
				if (System.Diagnostics.Debugger.IsAttached)
					System.Diagnostics.Debugger.Break();
				return Guid.Parse(Api.Settings.PointId);
			}
			return Guid.Parse(guid);
		}

		internal static Sale Map(Public.Model.Sale sale)
		{
			// The decimal discount percent is cast to int, which drops any fraction, so 12.5
			// becomes 12.
			var localSale = new Sale
			{
				ID = (sale.Id == null ? new int?() : ((int)(sale.Id.GetValueOrDefault()))),
				RecallId = sale.RecallId,
				StaffId = sale.StaffId,
				CustomerId = sale.CustomerId,
				PointId = sale.PointId.ToString(),
				GuestCount = sale.Guests,
				DiscountPercent = (int)sale.DiscountPercent,
				TableId = sale.TableId,
				Notes = sale.Notes,
				CashOut = 0m
			};

			localSale.SetItems(MapItems(sale.Items));
			localSale.SetPayments(MapPayments(sale.Payments));

			return localSale;
		}

		private static System.Collections.Generic.List<SaleItem> MapItems(Public.Model.SaleItem[] items)
		{
			// A null array gives an empty list rather than throwing.
			return (items ?? new Public.Model.SaleItem[0]).Select(i => Map(i)).ToList();
		}

		private static System.Collections.Generic.List<Payment> MapPayments(Public.Model.Payment[] payments)
		{
			return (payments ?? new Public.Model.Payment[0]).Select(p => Map(p)).ToList();
		}

		private static SaleItem Map(Public.Model.SaleItem item)
		{
			return new SaleItem
			{
				ProductID = item.ProductId,
				Quantity = item.Quantity,
				Price = item.Price,
				SelectedTypes = MapOptions(item.SelectedOptions),
				DiscountAmount = item.DiscountAmount,
				DiscountType = Map(item.DiscountType),
				Notes = item.Notes,
				Settings = item.Settings,
				Option2Ids = item.Option2Ids,
				ItemId = item.Id,
				StaffId = item.StaffId
			};
		}

		private static ProductDiscountType Map(Public.Model.ProductDiscountType discountType)
		{
			switch (discountType)
			{
				case Public.Model.ProductDiscountType.WholesalePrice:
					return ProductDiscountType.Manual;
				case Public.Model.ProductDiscountType.None:
					return ProductDiscountType.PriceOverridden;
				case Public.Model.ProductDiscountType.PriceOverridden:
					return ProductDiscountType.RecipeDiscountApplied;
				case Public.Model.ProductDiscountType.Dollar:
					return ProductDiscountType.Amount;
				case Public.Model.ProductDiscountType.Percent:
					return ProductDiscountType.Percent;
			}
			// Any discount type outside the listed cases throws, and that aborts the whole sale
			// mapping.
			throw new NotSupportedException($"Don't know discount type: {discountType}");
		}

		private static System.Collections.Generic.List<Product.ProductType> MapOptions(Public.Model.ProductOption[] selectedOptions)
		{
			// Null and empty input both give a new empty list, never null.
			if (selectedOptions == null || selectedOptions.Length == 0)
				return new System.Collections.Generic.List<Product.ProductType>();

			var types = new System.Collections.Generic.List<Product.ProductType>();
			foreach (var option in selectedOptions)
				types.Add(new Product.ProductType
				{
					Name = option.Name,
					AddsToPrice = option.AddToPrice
				});
			return types;
		}

		private static Payment Map(Public.Model.Payment item)
		{
			return new Payment
			{
				Amount = item.Amount,
				Type = MapPaymentType(item.Type)
			};
		}

		/// <summary>
		/// Each local type string goes through MapPayment, which throws on any string it does not
		/// list. The sequence is lazy, so that throw happens when ToArray in the outbound sale Map
		/// enumerates it.
		/// </summary>
		static System.Collections.Generic.IEnumerable<Public.Model.Payment> Map(this System.Collections.Generic.List<Payment> payments)
		{
			foreach (var sale in payments)
				yield return new Public.Model.Payment
					{
						Amount = sale.Amount,
						Type = MapPayment(sale.Type)
					};
		}

		/// <summary>
		/// Also lazy, and each element is converted by the public SaleItem Map below.
		/// </summary>
		static System.Collections.Generic.IEnumerable<Public.Model.SaleItem> Map(this System.Collections.Generic.List<SaleItem> items)
		{
			foreach (var item in items)
				yield return Map(item);
		}

		/// <summary>
		/// A discount type outside the outbound table below throws NotSupportedException and aborts
		/// the conversion.
		/// </summary>
		public static Public.Model.SaleItem Map(this SaleItem item)
		{
			return new Public.Model.SaleItem
			{
				ProductId = item.ProductID,
				Quantity = item.Quantity,
				Price = item.Price,
				SelectedOptions = MapOptions(item.SelectedTypes),
				DiscountAmount = item.DiscountAmount,
				DiscountType = Map(item.DiscountType),
				Notes = item.Notes,
				Settings = item.Settings,
				Option2Ids = item.Option2Ids,
				Id = item.ItemId,
				StaffId = item.StaffId
			};
		}

		private static Public.Model.ProductDiscountType Map(ProductDiscountType discountType)
		{
			// Local None and PriceOverridden both go out as shared None, so after mapping the two
			// can no longer be told apart.
			switch (discountType)
			{
				case ProductDiscountType.Manual:
					return Public.Model.ProductDiscountType.WholesalePrice;
				case ProductDiscountType.None:
				case ProductDiscountType.PriceOverridden:
					return Public.Model.ProductDiscountType.None;
				case ProductDiscountType.RecipeDiscountApplied:
					return Public.Model.ProductDiscountType.PriceOverridden;
				case ProductDiscountType.Amount:
					return Public.Model.ProductDiscountType.Dollar;
				case ProductDiscountType.Percent:
					return Public.Model.ProductDiscountType.Percent;
			}
			throw new NotSupportedException($"Don't know discount type: {discountType}");
		}

		private static Public.Model.ProductOption[] MapOptions(System.Collections.Generic.List<Product.ProductType> selectedType)
		{
			// Returns a fresh empty array for null or empty input, so SelectedOptions is never
			// null.
			if (selectedType == null || selectedType.Count == 0)
				return new Public.Model.ProductOption[0];

			var options = new System.Collections.Generic.List<Public.Model.ProductOption>();
			foreach (var type in selectedType)
				options.Add(new Public.Model.ProductOption
				{
					Name = type.Name,
					AddToPrice = type.AddsToPrice
				});
			return options.ToArray();
		}

		/// <summary>
		/// Matching is exact and case-sensitive, so "Cash" with a capital letter throws.
		/// </summary>
		public static Public.Model.PaymentType MapPayment(string type)
		{
			switch (type)
			{
				case "eftpos": return Public.Model.PaymentType.Eftpos;
				case "cash": return Public.Model.PaymentType.Cash;
				case "cheque": return Public.Model.PaymentType.Cheque;
				case "creditcard": return Public.Model.PaymentType.CreditCard;
				case "account": return Public.Model.PaymentType.Account;
				case "custom": return Public.Model.PaymentType.Custom;
				case "custom2": return Public.Model.PaymentType.Custom2;
				case "custom3": return Public.Model.PaymentType.Custom3;
				case "bank": return Public.Model.PaymentType.Bank;
				case "cashrounding": return Public.Model.PaymentType.CashRounding;
				case "wtf": return Public.Model.PaymentType.GiftVoucher;
			}
			// Strings not listed here, including "cashout", throw.
			throw new NotSupportedException("Don't know payment type: " + type);
		}

		/// <summary>
		/// Used for inbound payments. For each listed type, including GiftVoucher, the string
		/// returned here is one that MapPayment(string) turns back into the same enum value, so the
		/// two round-trip. The enum overload of MapPayment below differs only in the string it
		/// returns for GiftVoucher.
		/// </summary>
		public static string MapPaymentType(Public.Model.PaymentType type)
		{
			switch (type)
			{
				case Public.Model.PaymentType.Eftpos: return "eftpos";
				case Public.Model.PaymentType.Cash: return "cash";
				case Public.Model.PaymentType.Cheque: return "cheque";
				case Public.Model.PaymentType.CreditCard: return "creditcard";
				case Public.Model.PaymentType.Account: return "account";
				case Public.Model.PaymentType.Custom: return "custom";
				case Public.Model.PaymentType.Custom2: return "custom2";
				case Public.Model.PaymentType.Custom3: return "custom3";
				case Public.Model.PaymentType.Bank: return "bank";
				case Public.Model.PaymentType.CashRounding: return "cashrounding";
				case Public.Model.PaymentType.GiftVoucher: return "wtf";
			}
			throw new NotSupportedException($"Don't know payment type: {type}");
		}

		public static string MapPayment(Public.Model.PaymentType type)
		{
			switch (type)
			{
				case Public.Model.PaymentType.Eftpos: return "eftpos";
				case Public.Model.PaymentType.Cash: return "cash";
				case Public.Model.PaymentType.Cheque: return "cheque";
				case Public.Model.PaymentType.CreditCard: return "creditcard";
				case Public.Model.PaymentType.Account: return "account";
				case Public.Model.PaymentType.Custom: return "custom";
				case Public.Model.PaymentType.Custom2: return "custom2";
				case Public.Model.PaymentType.Custom3: return "custom3";
				case Public.Model.PaymentType.Bank: return "bank";
				case Public.Model.PaymentType.CashRounding: return "cashrounding";
				case Public.Model.PaymentType.GiftVoucher: return "giftvoucher";
			}
			throw new NotSupportedException($"Don't know payment type: {type}");
		}
	}
}
