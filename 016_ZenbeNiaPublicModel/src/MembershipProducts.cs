/*
 * Links a product to a membership category with a price, optional tax and validity settings.
 * Unlike EntityBase, SetId overwrites Id with no checks, and the setter is public.
 */
namespace ZenbeNia.Public.Model
{
    public class MembershipProducts : IEntity
    {
        public MembershipProducts(int id)
        {
            Id = id;
        }
        public int Id { get; set; }

        public void SetId(int id)
        {
            Id = id;
        }

        public int AccountId { get; set; }

        public int ProductId { get; set; }

        public int MembershipCategoryId { get; set; }

        public string MembershipProductName { get; set; }

        public string MembershipCategoryName { get; set; }

        public decimal Price { get; set; }

        public decimal? Tax { get; set; }

        public ValidityType ValidityType { get; set; }

        public int Validity { get; set; }

        public bool EnableRevenue { get; set; }
    }
}
