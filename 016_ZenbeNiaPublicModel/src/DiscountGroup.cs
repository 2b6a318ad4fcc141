/*
 * Pairs an Id with a Group number for Discount's ProductGroups and ProductCategoryGroups arrays.
 */
namespace ZenbeNia.Public.Model
{
    public class DiscountGroup
    {
        public DiscountGroup()
        {
        }

        public DiscountGroup(int id, int group)
        {
            this.Id = id;
            this.Group = group;
        }

		public int Id { get; set; }

		public int Group { get; set; }
    }
}
