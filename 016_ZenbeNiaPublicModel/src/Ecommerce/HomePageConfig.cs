/*
 * Home page settings: featured images and product ids, and recently added and on-sale sections
 * shown by default with eight items each. It also holds custom HTML plus a page title and meta
 * description.
 */
namespace ZenbeNia.Public.Model.Ecommerce
{
    public class HomePageConfig
    {
        public FeaturedItem[] FeatureItems { get; set; } = new FeaturedItem[] { };
        public int[] FeatureProducts { get; set; } = new int[] {};

        public bool ShowRecentlyAdded { get; set; } = true;
        public int ShowRecentlyAddedCount { get; set; } = 8;

        public bool ShowOnSale { get; set; } = true;
        public int ShowOnSaleCount { get; set; } = 8;

        public bool ShowFeaturedImages { get; set; } = true;
        public bool ShowFeaturedProducts { get; set; } = true;

        public string Html { get; set; }

        public string Title { get; set; }
        public string MetaDescription { get; set; }
    }
}
