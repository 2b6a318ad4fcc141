/*
 * Holds a business's profile: contact details, tax, brand colour, several integer bit-flag
 * settings, custom payment names, receipt and kitchen ticket texts, and point and loyalty options.
 * Each Has... method casts its stored integer to a flags enum and tests one bit. The colour
 * helpers unpack the packed colour into its channels. GetPhone picks a phone number and gives a
 * store's number priority. ReceiptTextSettings and KitchenTicketTextSettings hold the printable
 * texts, and CreateDefault supplies the starting receipt wording.
 */
using System;
using ZenbeNia.Public.Model;

namespace ZenbeNia.Public.Model
{
	public class BusinessProfile
	{
		/// <summary>
		/// Business's Trading Name
		/// </summary>
		public string Name { get; set; }
						
		public string Description { get; set; }

		public string FirstName { get; set; }
		public string LastName { get; set; }

		public string Address { get; set; }

		public string Phone { get; set; }

		public decimal Tax { get; set; }

		/// <summary>
		/// Packed as 0xRRGGBB, so 0x123456 gives red 18, green 52 and blue 86 in the methods below.
		/// </summary>
		public int Color { get; set; }

		public int ColorR()
		{
			return (Color >> 16) & 255;
		}

		public int ColorG()
		{
			return (Color >> 8) & 255;
		}

		public int ColorB()
		{
			return (Color >> 0) & 255;
		}

		/// <summary>
		/// These overloads add an offset to the channel and clamp the result to 0–255 through
		/// AdjustColor.
		/// </summary>
		public int ColorR(int adjust)
		{
			return AdjustColor((Color >> 16) & 255, adjust);
		}

		public int ColorG(int adjust)
		{
			return AdjustColor((Color >> 8) & 255, adjust);
		}

		public int ColorB(int adjust)
		{
			return AdjustColor((Color >> 0) & 255, adjust);
		}

		/// <summary>
		/// Bitwise number of enabled settings
		/// </summary>
		public long Settings { get; set; }

		public int PaymentMethods { get; set; }
		
		public int StaffSettings { get; set; }

		public int ReceiptSettings { get; set; }

		public int KitchenTicketSettings { get; set; }

        [Obsolete("Use KitchenTextSettings")]
        public string KitchenTicketHeader { get; set; }

		/// <summary>
		/// Account access key
		/// </summary>
		public string ProfileAccessKey { get; set; }

		public string CustomPaymentName { get; set; }
		public string CustomPayment2Name { get; set; }
		public string CustomPayment3Name { get; set; }
		public string CustomPayment4Name { get; set; }
		public string CustomPayment5Name { get; set; }
		public string CustomPayment6Name { get; set; }

		public ReceiptTextSettings ReceiptTextSettings { get; set; }
		public KitchenTicketTextSettings KitchenTextSettings { get; set; }

        public int? PointSettings { get; set; }
        public int? PointRequiredPermissions { get; set; }
        public string PointPermissionPassword { get; set; }

		public string Logo { get; set; }

        public bool LoyaltyEnabled { get; set; }
        public decimal LoyaltyRequired { get; set; }
        public decimal LoyaltyReward { get; set; }

        public int? DefaultCustomerCategoryId { get; set; }

        public decimal? ChargeLimit { get; set; }

        public bool IsDefault { get; set; }





        public bool HasSetting(BusinessSettings setting)
		{
			return ((BusinessSettings)Settings).HasFlag(setting);
		}

		public bool HasStaffSetting(StaffSettings setting)
		{
			return ((StaffSettings)StaffSettings).HasFlag(setting);
		}

		public bool HasReceiptSetting(ReceiptSettings setting)
		{
			return ((ReceiptSettings)ReceiptSettings).HasFlag(setting);
		}

		public bool HasKitchenTicketSetting(KitchenTicketSettings setting)
		{
			return ((KitchenTicketSettings)KitchenTicketSettings).HasFlag(setting);
		}

		/// <summary>
		/// Stops at the first flag that is set, and an empty argument list returns false.
		/// </summary>
		public bool HasAnyKitchenTicketSetting(params KitchenTicketSettings[] settings)
		{
			foreach (var setting in settings)
			{
				if (this.HasKitchenTicketSetting(setting))
				{
					return true;
				}
			}
			return false;
		}

		public bool HasPaymentMethod(PaymentMethods paymentMethod)
		{
			return ((PaymentMethods)PaymentMethods).HasFlag(paymentMethod);
		}

		/// <summary>
		/// A null PointSettings means no point flag is set, so every query returns false.
		/// </summary>
		public bool HasPointSetting(PointSettings pointSetting)
		{
		    if (!PointSettings.HasValue)
		    {
		        return false;
		    }
			return ((PointSettings)PointSettings.Value).HasFlag(pointSetting);
		}

		/// <summary>
		/// Follows the same null rule: with no stored value, every permission check is false.
		/// </summary>
		public bool HasPointRequiredPermission(PointRequiredPermissions permission)
		{
		    if (!PointRequiredPermissions.HasValue)
		    {
                return false;
		    }
			return ((PointRequiredPermissions)PointRequiredPermissions.Value).HasFlag(permission);
		}

		/// <summary>
		/// Clamps to the byte range: 250 plus 10 gives 255, and 20 minus 30 gives 0.
		/// </summary>
		private static int AdjustColor(int color, int add)
		{
			var c1 = color + add;
			if (c1 > 255)
				return 255;
			if (c1 < 0)
				return 0;
			return c1;
		}

        /// <summary>
        /// The store's own phone wins when it is non-empty, then the profile's phone. When neither
        /// exists the result is an empty string rather than null.
        /// </summary>
        public string GetPhone(Store store)
        {
            if (store != null && !string.IsNullOrEmpty(store.Phone))
            {
                return store.Phone;
            }
            if (!string.IsNullOrEmpty(Phone))
            {
                return Phone;
            }
            return string.Empty;
        }
	}


	public class ReceiptTextSettings
	{
		public string Subtitle { get; set; }

		public string TaxInfo { get; set; }
		public string SaleId { get; set; }
		public string SalesPerson { get; set; }
		public string Footer { get; set; }

		public string CustomCss { get; set; }

		/// <summary>
		/// Returns a new instance on each call, so callers can change it without affecting others.
		/// CustomCss is left null.
		/// </summary>
		public static ReceiptTextSettings CreateDefault()
		{
			return new ReceiptTextSettings()
			{
				Subtitle = "Receipt/Tax Invoice",
				TaxInfo = "GST #",
				SaleId = "Sale #",
				SalesPerson = "You were served by:",
				Footer = "POS by possystem.example"
			};
		}
	}

	public class KitchenTicketTextSettings
	{
		public string Header { get; set; }
	}
}
