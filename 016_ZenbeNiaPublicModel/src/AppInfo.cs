/*
 * Fixed text about the application, its vendor and its contact details, kept as compile-time
 * constants so any code reads them without an instance. Because they are const, their values are
 * copied into each assembly that uses them at build time, so changing one means rebuilding those
 * assemblies.
 */
namespace ZenbeNia.Public.Model
{
    public static class AppInfo
    {
        public const string ApplicationName = "Example POS";
        public const string CompanyType = "Corporation";
        public const string Domain = "pos-vendor.example";
        public const string CompanyName = "Example Software Ltd";
        public const string CompanyUrl = "https://pos-vendor.example";
        public const string FacebookUrl = "https://www.facebook.com/examplepos";
        public const string ContactTelephone = "+64800 000 000";
        public const string ContactType = "customer service";
        public const string ContactOption = "TollFree";
        public const string OwnerEmail = "owner@pos-vendor.example";
        public const string OwnerEmail2 = "owner2@pos-vendor.example";
        public const string AreaServed = "AU";
        public const string AvailableLanguage = "English";
        public const string SupportEmail = "support@pos-vendor.example";
    }
}
