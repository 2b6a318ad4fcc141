/*
 * What a category groups (customers, memberships or register buttons), numbered 0 to 2.
 */
namespace ZenbeNia.Public.Model
{
    public enum CategoryType
    {
        CustomerCategoryType = 0, MembershipType = 1,
        POSButtonCategory = 2
    }
}
