/*
 * A product category entity with display data, an optional availability window in local time of
 * day, and a Settings flags value that HasSetting and SetSetting read and write. Validate requires
 * a non-empty name. GetPicturePath turns the stored picture value into a usable path. Three shared
 * static instances stand for the no-category, empty-name and gift-card cases.
 */
using System;
using ZenbeNia.Public.Model.Validation;

namespace ZenbeNia.Public.Model
{
    public class ProductCategory : EntityBase, IValidatable
    {
        public ProductCategory(int id) : base(id)
        {
        }
        public string Name { get; set; }
        public int Color { get; set; }
        public int? ParentId { get; set; }
        public string Picture { get; set; }
        public decimal? CustomTax { get; set; }
        public ProductCategoryType CategoryType { get; set; }
        public TimeSpan? AvailableFrom { get; set; }
        public TimeSpan? AvailableTo { get; set; }
        /// <summary>
        /// Bit flags; SetSetting sets or clears single flags and leaves the other bits as they are.
        /// </summary>
        public ProductCategorySettings Settings { get; set; }
        public int SortOrder { get; set; }
        public string EcommerceHtmlHeader { get; set; }
        public string EcommerceMetaDescription { get; set; }
        public string EcommercePageTitle { get; set; }
		/// <summary>
		/// HasFlag returns true only when every bit of the argument is set in Settings, so a
		/// combined value needs all of its bits, and a zero argument always returns true.
		/// </summary>
		public bool HasSetting(ProductCategorySettings setting)
        {
            return Settings.HasFlag(setting);
        }
        public void SetSetting(ProductCategorySettings setting, bool value)
        {
            if (value)
            {
                Settings |= setting;
            }
            else
            {
                // Clearing goes through int to build the mask ~setting; e.g. Settings 0b0110 with
                // setting 0b0010 leaves 0b0100.
                Settings = (ProductCategorySettings)((int)Settings & ~(int)setting);
            }
        }
        public override string ToString()
        {
            return Name;
        }

        public ValidationResult Validate()
        {
            if (string.IsNullOrEmpty(Name))
                return ValidationResult.FailedResult("Please enter a name");

            return ValidationResult.PassedResult;
        }

        /// <summary>
        /// Null or empty gives an empty string. A value starting with http is returned as it is. A
        /// leading slash gets a fixed host prefixed. Anything else also passes through unchanged.
        /// </summary>
        public string GetPicturePath()
        {
            if (string.IsNullOrEmpty(Picture))
                return string.Empty;

            if (Picture.StartsWith("http"))
                return Picture;

            if (Picture.StartsWith("/"))
                return "https://pos.example" + Picture;

            return Picture;
        }

        /// <summary>
        /// Compares the machine's local time of day with the window, where both bounds are
        /// inclusive and a missing bound is open; e.g. for 11:00 to 15:00, 10:59 fails while 11:00
        /// and 15:00 pass, and when From is later than To no time passes both checks.
        /// </summary>
        public bool IsAvailable()
        {
            var time = DateTime.Now.TimeOfDay;
            if (AvailableFrom != null)
            {
                if (time < AvailableFrom.Value)
                    return false;
            }
            if (AvailableTo != null)
            {
                if (time > AvailableTo.Value)
                    return false;
            }
            return true;
        }
        
        /// <summary>
        /// NoCategory and NullCategory share the NoId id and the colour and differ only in name,
        /// while GiftCards uses the fixed id -2; these are single shared instances, so setting
        /// their properties changes them for every user.
        /// </summary>
        public static ProductCategory NoCategory { get; } = new ProductCategory(NoId) { Name = "Other", Color = 0x66CC };
        public static ProductCategory NullCategory { get; } = new ProductCategory(NoId) { Name = "", Color = 0x66CC };
        public static ProductCategory GiftCards { get; } = new ProductCategory(-2) { Name = "Gift Cards", Color = 0xE59427 };
    }
}
