namespace ZenbeNia.Public.Model
{
    /// <summary>
    /// A staff member of the business, as signed in on this register.
    /// </summary>
    public class Staff : EntityBase
    {
        public Staff(int id) : base(id)
        {
        }

        public string FullName { get; set; }
        public string UserName { get; set; }
        public string Picture { get; set; }
        public StaffPermission Permission { get; set; }
        public StaffCustomPermissions CustomPermissions { get; set; }

        public override string ToString()
        {
            return FullName;
        }

        /// <summary>
        /// The staff member's role; exactly one applies.
        /// </summary>
        public enum StaffPermission
        {
            Sales = 0,
            Cashier,
            CashDrawerAccessOnly,
            Supervisor,
            Manager,
            Reports,
            StockAdmin,
            Admin,
            Administrator,
            Owner
        }
    }
}
