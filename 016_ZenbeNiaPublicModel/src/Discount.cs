/*
 * Models a discount: its amount and type, the days, dates and times it runs, and the products,
 * categories, stores and customers it covers. IsActive answers whether it runs at a given local
 * time. The two AppliesTo overloads answer whether it covers a product, or a customer at a store.
 * GetAmount and AmountAfterDiscount price an item. Most of these checks are driven by Settings, a
 * bit-flag set read through the private flag properties and the public Get methods.
 */
using System;
using System.Data.SqlTypes;
using System.Linq;
using ZenbeNia.Public.Model;
using ZenbeNia.Public.Model.Time;

namespace ZenbeNia.Public.Model
{
    public class Discount : EntityBase
	{
        public Discount(int id) : base(id)
        {
        }

		public string Name { get; set; }

		/// <summary>
		/// If this is empty it won't be required
		/// </summary>
		public string RequiredCode { get; set; }

		public DiscountType Type { get; set; }

		/// <summary>
		/// Discount amount, a percentage or a dollar value depending on Type
		/// </summary>
		public decimal Amount { get; set; }


		public Discount.DiscountSettings Settings { get; set; }

		/// <summary>
		/// Read-only views over Settings; the Get methods further down expose them publicly.
		/// </summary>
		private bool CustomersOnly { get { return Settings.HasFlag(DiscountSettings.CustomersOnly); } }
		private bool UsesStartTime { get { return Settings.HasFlag(DiscountSettings.UsesStartTime); } }
		private bool UsesFinishTime { get { return Settings.HasFlag(DiscountSettings.UsesFinishTime); } }

        /// <summary>
        /// Use `StartDate2`
        /// </summary>
        [Obsolete("Use StartDate2")]
		public UtcDateTime StartDate { get; set; }


        /// <summary>
        /// Use `FinishDate2`
        /// </summary>
        [Obsolete("Use FinishDate2")]
		public UtcDateTime FinishDate { get; set; }




		public DateTime? StartDate2 { get; set; }

		public DateTime? FinishDate2 { get; set; }





		public TimeSpan StartTime { get; set; }

		public TimeSpan FinishTime { get; set; }

        public int[] Stores { get; set; }



        public decimal AnyForPrice { get; set; }

        // Another way to include customer category
        public int[] CustomerCategories { get; set; }

        /// <summary>
        /// Products and Categories default to empty arrays, and AppliesTo still treats a null list
        /// as no match.
        /// </summary>
        public int[] Products { get; set; } = Array.Empty<int>();

		public int[] Categories { get; set; } = Array.Empty<int>();

        public DiscountGroup[] ProductGroups { get; set; }

        public DiscountGroup[] ProductCategoryGroups { get; set; }


        /// <summary>
        /// The date range decides when ByDate is set and both StartDate2 and FinishDate2 have
        /// values. In every other case, including ByDate with a missing date, the weekday flags
        /// decide. The start and finish times can then only turn an active result off.
        /// </summary>
        public bool IsActive(LocalDateTime usersDateTime)
        {
            bool active;
            var usersDay = new DateTime(usersDateTime.Year, usersDateTime.Month, usersDateTime.Day);

            if (Settings.HasFlag(DiscountSettings.ByDate) && StartDate2.HasValue && FinishDate2.HasValue)
            {
                // Truncating to the day and adding 24 hours makes the whole finish day count. A
                // FinishDate2 of 5 March 14:00 allows times up to just before 6 March 00:00. The
                // start comparison keeps StartDate2's time of day.
                var finishDay = new DateTime(FinishDate2.Value.Year, FinishDate2.Value.Month, FinishDate2.Value.Day);
                active = usersDateTime.Value >= StartDate2.Value
                    && usersDateTime.Value < finishDay.AddHours(24);
            }
            else
            {
                var dayOfWeek = usersDateTime.DayOfWeek;
                active = (Settings.HasFlag(DiscountSettings.ActiveMonday) && dayOfWeek == DayOfWeek.Monday)
                    || (Settings.HasFlag(DiscountSettings.ActiveTuesday) && dayOfWeek == DayOfWeek.Tuesday)
                    || (Settings.HasFlag(DiscountSettings.ActiveWednesday) && dayOfWeek == DayOfWeek.Wednesday)
                    || (Settings.HasFlag(DiscountSettings.ActiveThursday) && dayOfWeek == DayOfWeek.Thursday)
                    || (Settings.HasFlag(DiscountSettings.ActiveFriday) && dayOfWeek == DayOfWeek.Friday)
                    || (Settings.HasFlag(DiscountSettings.ActiveSaturday) && dayOfWeek == DayOfWeek.Saturday)
                    || (Settings.HasFlag(DiscountSettings.ActiveSunday) && dayOfWeek == DayOfWeek.Sunday);
            }

            // A zero StartTime is treated as unset even when UsesStartTime is on, so the discount
            // then runs from midnight.
            if (active && UsesStartTime && StartTime.TotalSeconds > 0)
            {
                var start = usersDay.AddSeconds(StartTime.TotalSeconds);
                if (usersDateTime.Value < start)
                {
                    active = false;
                }
            }

            // The finish check uses greater-than, so the finish moment itself is still active.
            // With FinishTime 17:00, a time of 17:00:00 passes and 17:00:01 does not.
            if (active && UsesFinishTime && FinishTime.TotalSeconds > 0)
            {
                var finish = usersDay.AddSeconds(FinishTime.TotalSeconds);
                if (usersDateTime.Value > finish)
                {
                    active = false;
                }
            }

            return active;
        }

        /// <summary>
        /// A match on the product's Id is checked first, then a match on its CategoryId. A null
        /// product never matches.
        /// </summary>
        public bool AppliesTo(Product product)
        {
            if (product == null)
            {
                return false;
            }
            if (Products != null && Products.Any(p => p == product.Id))
            {
                return true;
            }
            return Categories != null && Categories.Any(c => c == product.CategoryId);
        }

        /// <summary>
        /// Floored at zero so the discounted price is never negative.
        /// </summary>
        public decimal AmountAfterDiscount(decimal fullPrice)
        {
            var amount = fullPrice - GetAmount(fullPrice);
            return amount < 0 ? 0 : amount;
        }

        /// <summary>
        /// A percent amount above 100 is capped at 100, and a dollar amount is capped at the full
        /// price. For example, 50 percent of 20 gives 10, and a 15 dollar discount on a price of 10
        /// gives 10. A zero Amount, or any other DiscountType, gives 0.
        /// </summary>
        public decimal GetAmount(decimal fullPrice)
        {
            if (Amount == 0)
            {
                return 0;
            }
            switch (Type)
            {
                case DiscountType.Percent:
                    var percent = Amount > 100 ? 100 : Amount;
                    return fullPrice * (percent / 100);
                case DiscountType.Dollar:
                    return Amount > fullPrice ? fullPrice : Amount;
                default:
                    return 0;
            }
        }

        /// <summary>
        /// The store check comes first: a non-empty Stores list without the current store rejects
        /// the discount, using Store.MainStore.Id when no store is given. Without CustomersOnly,
        /// any customer passes, including none. With it, a customer is required, and when
        /// CustomerCategories is non-empty the customer's category Id must be in that list.
        /// </summary>
        public bool AppliesTo(Customer customer, CustomerCategory customerCategory, int? currentStoreId)
        {
            if (Stores != null && Stores.Any()
                && Stores.All(s => s != (currentStoreId ?? Store.MainStore.Id)))
            {
                return false;
            }
            if (!CustomersOnly)
            {
                return true;
            }
            if (customer == null)
            {
                return false;
            }
            if (CustomerCategories != null && CustomerCategories.Any())
            {
                if (customerCategory == null)
                {
                    return false;
                }
                return CustomerCategories.Any(cc => cc == customerCategory.Id);
            }
            return true;
        }

        public bool GetUsesStartTime()
        {
            return UsesStartTime;
        }

        public bool GetUsesFinishTime()
        {
            return UsesFinishTime;
        }

        public bool GetXthFreeCustomerHistory()
        {
            return Settings.HasFlag(DiscountSettings.XthFreeCustomerHistory);
        }

        public bool GetCustomersOnly()
        {
            return CustomersOnly;
        }



		public override string ToString()
		{
			return this.Name;
		}

		/// <summary>
		/// Each member is one bit, so members combine in Settings. IsActive reads ByDate,
		/// UsesStartTime, UsesFinishTime and the weekday flags. CustomersOnly and
		/// XthFreeCustomerHistory are read through the accessor methods above.
		/// </summary>
		[Flags]
		public enum DiscountSettings
		{
			/// <summary>
			/// Used to flag uninitialized variables
			/// </summary>
			None = 0,
            
			ByDate = 1 << 0,
			UsesStartTime = 1 << 1,
			UsesFinishTime = 1 << 2,
			ActiveMonday = 1 << 3,
			ActiveTuesday = 1 << 4,
			ActiveWednesday = 1 << 5,
			ActiveThursday = 1 << 6,
			ActiveFriday = 1 << 7,
			ActiveSaturday = 1 << 8,
			ActiveSunday = 1 << 9,

			PercentDiscount = 1 << 10,
			DiscountEverything = 1 << 11,

			AnyForPrice = 1 << 12,

			CustomersOnly = 1 << 13,

			XthFree = 1 << 14,
			XthFreeCustomerHistory = 1 << 15,

			SalePercent = 1 << 16
		}
    }
}
