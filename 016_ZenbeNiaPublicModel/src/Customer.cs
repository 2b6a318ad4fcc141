/*
 * Defines customer data carriers: the Customer entity with name helpers and validation, plus
 * account payments, statement openings, profile card bundles, categories, detail summaries,
 * membership history rows and sold-item summaries. Customer and CustomerCategory derive from
 * EntityBase, take their id through the constructor, and each exposes a shared placeholder
 * instance built with NoId. Validation returns a ValidationResult rather than throwing, so callers
 * must inspect that result.
 */
using System;
using System.Collections.Generic;

using ZenbeNia.Public.Model;
using ZenbeNia.Public.Model.Time;
using ZenbeNia.Public.Model.Validation;

namespace ZenbeNia.Public.Model
{
	 public class Customer : EntityBase, IValidatable
    {
		/// <summary>
		/// Validate below does not check these length limits.
		/// </summary>
		public const int FirstNameMaxLength = 50;

		public const int LastNameMaxLength = 100;
        public string Name { get; set; }

		public string LastName { get; set; }


		/// <summary>
		/// Company is dropped when it is null or whitespace; otherwise it prefixes the full name.
		/// For example, Company "Co" with Name "Jo" and no LastName gives "Co - Jo".
		/// </summary>
		public string GetCompanyAndFullName()
		{
            if (string.IsNullOrWhiteSpace(Company))
            {
                return GetFullName();
            }
			return Company + " - " + GetFullName();
		}

		/// <summary>
		/// Joins the parts with a single space only when both are non-empty; otherwise it returns
		/// whichever part exists, or an empty string (never null) when neither does. For example,
		/// "Ann" and "Lee" give "Ann Lee", and a LastName alone gives "Lee".
		/// </summary>
		public string GetFullName()
		{
			if (!string.IsNullOrEmpty(Name)
			    && !string.IsNullOrEmpty(LastName))
			{
				return Name + " " + LastName;
			}
			if (!string.IsNullOrEmpty(Name))
			{
				return Name;
			}
			if (!string.IsNullOrEmpty(LastName))
			{
				return LastName;
			}

			return string.Empty;
		}

		public string Notes { get; set; }

        public string Phone { get; set; }

		public string Mobile { get; set; }

		public string Address { get; set; }

		public int? CategoryId { get; set; }

		public string Email { get; set; }

		public int Sales { get; set; }

		public bool? Male { get; set; }

		public string Company { get; set; }

		public UtcDateTime Added { get; set; }

		public UtcDateTime Dob { get; set; }

		public string AddressShipping { get; set; }

		public string AddressShippingCity { get; set; }

		public string AddressShippingSuburb { get; set; }

		public string AddressShippingPostCode { get; set; }

		public bool EcommerceRegistered { get; set; }

        public decimal ChargeBalance { get; set; }

        public decimal? ChargeBalanceLimit { get; set; }

        public decimal Loyalty { get; set; }

        public string CardNumber { get; set; }

        public CustomerRevenueType? RevenueType { get; set; }

        public int? StoreId { get; set; }


        public decimal? ChargeAccountTimeLimitAmount { get; set; }
        public ChargeAccountTimeLimit ChargeAccountTimeLimitType { get; set; }


        public bool Deactivated { get; set; }






        /// <summary>
        /// Id of the `MembershipCategory` customer has
        /// </summary>
        public int? MembershipCategoryId { get; set; }

        public string MembershipGroupName { get; set; }

        public UtcDateTime MembershipExpiryDate { get; set; }




        /// <summary>
        /// A single instance created once and shared by every caller. Its properties are settable,
        /// so a change made through it is seen by everyone who reads NoCustomer.
        /// </summary>
        public static Customer NoCustomer { get; } = new Customer(NoId)
        {
            Name = "No Customer"
        };


        public Customer(int id) : base(id)
        {
        }


        /// <summary>
        /// Checks run in order and stop at the first failure, so a missing name is reported even
        /// when the email is also invalid. The email rule is delegated to CommonValidation.Email.
        /// </summary>
        public ValidationResult Validate()
        {
            if (string.IsNullOrEmpty(Name))
            {
                return ValidationResult.FailedResult("Please enter a name");
            }
            if (!CommonValidation.Email(Email, true))
            {
                return ValidationResult.FailedResult("Please enter a valid email address");
            }
            return ValidationResult.PassedResult;
        }

        public override string ToString()
        {
            return GetFullName();
        }
    }

    public class CustomerAccountPayment
    {
        public int? Id { get; set; }

        public decimal Amount { get; set; }

        public UtcDateTime Date { get; set; }

        public PaymentType PaymentType { get; set; }

        public int CustomerId { get; set; }

        /// <summary>
        /// Defaults to an empty array, so a new payment can be enumerated without a null check.
        /// </summary>
        public long[] SaleIds { get; set; } = Array.Empty<long>();
    }

    public class CustomerAccountStatementOpening
    {
        public decimal AccountSpent { get; set; }

        public decimal AccountPayments { get; set; }


        /// <summary>
        /// Computed on each read: 150 spent and 100 paid gives 50. When payments exceed spending,
        /// the balance is negative.
        /// </summary>
        public decimal OpeningBalance { get { return AccountSpent - AccountPayments; } }
    }

	public class CustomerCard
	{
		public Customer Customer { get; set; }
		public List<Sale> RecentSales { get; set; }
		public List<Appointment> Appointments { get; set; }
		public List<Sale> AppointmentSales { get; set; }

		public int LifetimeSalesCount{ get; set; }
		public decimal LifetimeSalesAmount{ get; set; }
	}

    public class CustomerCategory : EntityBase, IValidatable
    {
        public CustomerCategory(int id) : base(id)
        {
        }

        /// <summary>
        /// A placeholder category built once with NoId and shared by all callers, in the same way
        /// as Customer.NoCustomer.
        /// </summary>
        public static CustomerCategory NoCategory { get; } = new CustomerCategory(NoId)
        {
            Name = "None",
            Color = 26316
        };

        public string Name { get; set; }

        public int Color { get; set; }

        public int DiscountPercent { get; set; }

        public CategoryType CategoryType { get; set; }

        public int Settings { get; set; }

        /// <summary>
        /// Casts the stored integer to the flags enum and tests the bit. Asking for None always
        /// returns true, because HasFlag with a zero value does.
        /// </summary>
        public bool HasSetting(CustomerCategorySettings setting)
        {
            return ((CustomerCategorySettings)Settings).HasFlag(setting);
        }

        public override string ToString()
        {
            return Name;
        }

        /// <summary>
        /// Only the name is required: a null or empty Name fails and everything else passes.
        /// </summary>
        public ValidationResult Validate()
        {
            if (string.IsNullOrEmpty(Name))
            {
                return ValidationResult.FailedResult("Name cannot be empty");
            }
            return ValidationResult.PassedResult;
        }

        /// <summary>
        /// The bit values combine in Settings, so 3 means both CostPrice and WholesalePrice are
        /// set.
        /// </summary>
        [Flags]
		public enum CustomerCategorySettings
		{
			None = 0,
			CostPrice = 1,
			WholesalePrice = 2,
		}
    }

    /// <summary>
    /// Customer's details, using new API, e.g. loyalty and charge balance, account payments
    /// </summary>
    public class CustomerDetails
    {
        /// <summary>
        /// These defaults keep the arrays non-null when the object is created without them.
        /// </summary>
        public Sale[] RecentSales { get; set; } = Array.Empty<Sale>();

        public CustomerAccountPayment[] AccountPayments { get; set; } = Array.Empty<CustomerAccountPayment>();

        public decimal LoyaltyBalance { get; set; }

        public decimal ChargeBalance { get; set; }

        public decimal? AccountTimeBasedSpend { get; set; }
    }

    /// <summary>
    /// Holds info on upgrades and which membership the customer has
    /// </summary>
    public class CustomersMembershipHistory : EntityBase
    {
        public CustomersMembershipHistory(int id) : base(id)
        {
        }

        public int AccountId { get; set; }

        public int SaleId { get; set; }

        public int CustomerId { get; set; }

        public int ProductId { get; set; }

        /// <summary>
        /// Upgrades are captured in this table as well
        /// Allows for the ability to find out what category membership a customer had on any day
        /// </summary>
        public int MembershipCategoryId { get; set; }

        public UtcDateTime Expiry { get; set; }

        public UtcDateTime Starts { get; set; }


        public string MembershipProductName { get; set; }

        public string MembershipCategoryName { get; set; }


        public ValidityType ValidityType { get; set; }

        public int Validity { get; set; }
    }

    /// <summary>
    /// Represents a row of CustomerSoldItemSummary table.
    /// This table is for quick retrieval of any sold items to given customers,
    /// a performance feature to quickly retrieve what products were sold to
    /// customers previously.
    /// </summary>
    public class CustomerSoldItemSummary
    {
        public int ProductId { get; set; }

        public decimal Quantity { get; set; }
    }
}
