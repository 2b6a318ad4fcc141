/*
 * Builds one-line descriptions of discounts. The product overload shows a single amount. The
 * discount overload appends, in order, the discount kind, an Everything marker, the schedule (a
 * date or date range, the active weekdays, or Never), start and finish times, and customer
 * restrictions, so the later parts read as qualifiers on the first.
 */
using System;
using System.Linq;
using ZenbeNia.Public.Model;

namespace ZenbeNia.Public.Logic
{
	public static class DiscountDisplay
	{
		public static string Get(Product product)
		{
			if (product.DiscountType == ProductDiscountType.Percent)
			{
				// The percent amount is printed untrimmed, unlike the X-for-Y count below.
				return $@"{product.DiscountAmount}%";
			}

			if (product.DiscountType == ProductDiscountType.Dollar)
			{
				return $@"{Finance.Format(product.DiscountAmount)}";
			}

			if (product.DiscountType == ProductDiscountType.XForY)
			{
				// An amount of 3 and a Y of 10 read as "3 for " followed by the finance-formatted
				// 10.
				return $@"{product.DiscountAmount.ToStringTrimTrailingZerosV2()} for {Finance.Format(product.DiscountAmountY)}";
			}

			// Any other product discount type shows a formatted zero.
			return $@"{Finance.Format(0.00M)}";
		}


		public static string Get(Discount discount)
		{
			string s = string.Empty;

			if (discount.Type == DiscountType.AnyForPrice)
			{
				s += $@"Any {discount.Amount.ToStringTrimTrailingZerosV2()} for {Finance.Format(discount.AnyForPrice)}";
			}
			else if (discount.Type == DiscountType.XthFree)
			{
				string amount = discount.Amount.ToStringTrimTrailingZerosV2();
				s += $@"Every {amount}";

				// Picks the ordinal suffix from the last digit of the trimmed text, with 11, 12
				// and 13 taking "th": 2 gives "Every 2nd Free", 21 gives "Every 21st Free" and 12
				// gives "Every 12th Free".
				if (amount.EndsWith("1") && amount != "11" && amount != "1")
				{
					s += "st";
				}
				else if (amount.EndsWith("2") && amount != "12")
				{
					s += "nd";
				}
				else if (amount.EndsWith("3") && amount != "13")
				{
					s += "rd";
				}
				else
				{
					s += "th";
				}

				s += @" Free";
			}
			else if (discount.Type == DiscountType.Percent)
			{
				s += $@"{discount.Amount.ToStringTrimTrailingZerosV2()}%";
			}
			else if (discount.Type == DiscountType.SalePercent)
			{
				// A negative sale percent is shown as a positive surcharge, so -5 reads "5% Sale
				// Surcharge".
				if (discount.Amount < 0)
				{
					s += $@"{(-discount.Amount).ToStringTrimTrailingZerosV2()}% Sale Surcharge";
				}
				else
				{
					s += $@"{discount.Amount.ToStringTrimTrailingZerosV2()}% Sale Discount";
				}
			}
			else
			{
				// The remaining types show the amount in finance format.
				s += $@"{Finance.Format(discount.Amount)}";
			}

			if (discount.Settings.HasFlag(Discount.DiscountSettings.DiscountEverything))
			{
				s += @" Everything";
			}

			// Date display needs the ByDate flag and both dates; otherwise the weekday flags are
			// tried next.
			if (discount.Settings.HasFlag(Discount.DiscountSettings.ByDate) && discount.StartDate2 != null && discount.FinishDate2 != null)
			{
				// Equal start and finish dates are shown as a single day.
				if (discount.StartDate2 == discount.FinishDate2)
				{
					s += $@" on {discount.StartDate2.Value.ToString("MMM d, yyyy")}";
				}
				else
				{
					s += $@" from {discount.StartDate2.Value.ToString("MMM d, yyyy")} until {discount.FinishDate2.Value.ToString("MMM d, yyyy")}";
				}
			}
			else if (discount.Settings.HasFlag(Discount.DiscountSettings.ActiveMonday) ||
			         discount.Settings.HasFlag(Discount.DiscountSettings.ActiveTuesday) ||
			         discount.Settings.HasFlag(Discount.DiscountSettings.ActiveWednesday) ||
			         discount.Settings.HasFlag(Discount.DiscountSettings.ActiveThursday) ||
			         discount.Settings.HasFlag(Discount.DiscountSettings.ActiveFriday) ||
			         discount.Settings.HasFlag(Discount.DiscountSettings.ActiveSaturday) ||
			         discount.Settings.HasFlag(Discount.DiscountSettings.ActiveSunday))
			{
				s += @" On ";

				if (discount.Settings.HasFlag(Discount.DiscountSettings.ActiveMonday))
					s += @"Mondays, ";
				if (discount.Settings.HasFlag(Discount.DiscountSettings.ActiveTuesday))
					s += @"Tuesdays, ";
				if (discount.Settings.HasFlag(Discount.DiscountSettings.ActiveWednesday))
					s += @"Wednesdays, ";
				if (discount.Settings.HasFlag(Discount.DiscountSettings.ActiveThursday))
					s += @"Thursdays, ";
				if (discount.Settings.HasFlag(Discount.DiscountSettings.ActiveFriday))
					s += @"Fridays, ";
				if (discount.Settings.HasFlag(Discount.DiscountSettings.ActiveSaturday))
					s += @"Saturdays, ";
				if (discount.Settings.HasFlag(Discount.DiscountSettings.ActiveSunday))
					s += @"Sundays, ";

				// Removes the trailing ", " left by the last weekday appended.
				s = s.Substring(0, s.Length - 2);

				// These checks run in order on the built text. All seven days become "Every Day".
				// A list ending with Saturday and Sunday shortens them to "Weekends", so "On
				// Fridays, Saturdays, Sundays" becomes "On Fridays, Weekends". Monday to Friday at
				// the end becomes "Week days".
				if (s.EndsWith("On Mondays, Tuesdays, Wednesdays, Thursdays, Fridays, Saturdays, Sundays"))
				{
					s = s.Substring(0, s.Length - "On Mondays, Tuesdays, Wednesdays, Thursdays, Fridays, Saturdays, Sundays".Length) + "Every Day";
				}
				if (s.EndsWith(" Saturdays, Sundays"))
				{
					s = s.Substring(0, s.Length - "Saturdays, Sundays".Length) + "Weekends";
				}
				if (s.EndsWith(" Mondays, Tuesdays, Wednesdays, Thursdays, Fridays"))
				{
					s = s.Substring(0, s.Length - "Mondays, Tuesdays, Wednesdays, Thursdays, Fridays".Length) + "Week days";
				}
			}
			else
			{
				// With neither dates nor weekdays, the discount is described as never active.
				s += $@", Never";
			}

			if (discount.Settings.HasFlag(Discount.DiscountSettings.UsesStartTime))
			{
				s += $@", Starts {discount.StartTime.ToString(@"hh\:mm")}";
			}

			if (discount.Settings.HasFlag(Discount.DiscountSettings.UsesFinishTime))
			{
				s += $@", Finishes {discount.FinishTime.ToString(@"hh\:mm")}";
			}

			if (discount.Settings.HasFlag(Discount.DiscountSettings.CustomersOnly))
			{
				s += $@", Customer Only";
			}

			// A non-null array adds its count, pluralised by hand, so an empty array reads "0
			// Customer Categories".
			if (discount.CustomerCategories != null)
			{
				if (discount.CustomerCategories.Length == 1)
					s += $@", 1 Customer Category";
				else
					s += $@", {discount.CustomerCategories.Length} Customer Categories";
			}

			return s;
		}
	}
}
