namespace ZenbeNia.Public.Model
{
    /// <summary>
    /// The membership a sale line sells: its category and how long it is valid.
    /// </summary>
    public class CustomerMembershipDetails
    {
        public int MembershipCategoryid { get; set; }
        public int Validity { get; set; }
        public ValidityType ValidityType { get; set; }
    }
}
