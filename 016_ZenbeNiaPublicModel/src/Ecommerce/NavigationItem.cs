/*
 * A menu entry whose link is built according to its IdType.
 */
namespace ZenbeNia.Public.Model.Ecommerce
{
    public class NavigationItem
    {
        public string Label { get; set; }
        public int? Id { get; set; }
        public string IdLabel { get; set; }
        public NavigationItemIdTypes IdType { get; set; }
        public string Url { get; set; }

        /// <summary>
        /// Page and Category items build a relative path from Id, Url items return Url as stored,
        /// and any other type gives an empty string. For example, Category with Id 12 gives
        /// /products/12, while a null Id gives just /products/.
        /// </summary>
        public string GenerateEcommerceUrl()
        {
            switch(IdType)
            {
                case NavigationItemIdTypes.Page:
                    return "/pages/" + Id.ToString();
                case NavigationItemIdTypes.Category:
                    return "/products/" + Id.ToString();
                case NavigationItemIdTypes.Url:
                    return Url;
                default:
                    return string.Empty;
            }
        }
    }
}
