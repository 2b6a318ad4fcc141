/*
 * Carries a new sort position for one product category, given by id.
 */
namespace ZenbeNia.Public.Model
{
    public class ProductCategorySortOrderUpdate
    {
        public int ProductCategoryId { get; set; }
        public int SortOrder { get; set; }
    }
}
