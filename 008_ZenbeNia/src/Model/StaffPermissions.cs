using Newtonsoft.Json;

namespace ZenbeNia
{
    /// <summary>
    /// What the signed-in staff member may do on this till. The XML API sends them as one JSON object in the
    /// profile's StaffPermissions property; a missing value leaves everything off.
    /// </summary>
    public class StaffPermissions
    {
        public StaffPermissions()
        {
        }

        public StaffPermissions(string json)
        {
            if (!string.IsNullOrWhiteSpace(json))
                JsonConvert.PopulateObject(json, this);
        }

        public bool AddProduct { get; set; }
        public bool BalanceCashBox { get; set; }
        public bool DisableAddCustomer { get; set; }
        public bool DisableNonAdminRegisterClosure { get; set; }
        public bool DisableSwitch { get; set; }
        public bool EditChargeAmount { get; set; }
        public bool EditProductCount { get; set; }
        public bool HideCashRegisterExptectedAmount { get; set; }
        public bool HideCostPrice { get; set; }
        public bool HideWholesalePrice { get; set; }
        public bool PrintOverviewOnSignOut { get; set; }
        public bool SwitchAfterPark { get; set; }
        public bool SwitchAfterSale { get; set; }
        public bool CloseRegisterProductReport { get; set; }
        public bool CloseRegisterCategoriesReport { get; set; }
        public bool CloseRegisterPaymentsReport { get; set; }
        public bool CloseRegisterTotalProductReport { get; set; }
        public bool CloseRegisterTotalCategoriesReport { get; set; }
        public bool CloseRegisterTotalPaymentsReport { get; set; }
    }
}
