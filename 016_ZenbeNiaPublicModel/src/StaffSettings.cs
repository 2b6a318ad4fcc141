using System;

namespace ZenbeNia.Public.Model
{
    /// <summary>
    /// The bits run from 1 up to 268435456 with no gaps.
    /// </summary>
    [Flags]
    public enum StaffSettings
    {
        None = 0,
        AddProduct = 1,
        EditProductCount = 2,
        PrintOverviewOnSignOut = 4,
        EditChargeAmount = 8,
        OpenRegisterOnSignIn = 16,
        HideWholesalePrice = 32,
        HideCostPrice = 64,
        SwitchAfterSale = 128,
        HideCashRegisterExpectedAmount = 256,
        DisableNonAdminRegisterClosure = 512,
        SwitchAfterPark=1024,

        //This are to dislay/hide these details in the register closure of this staff, so the staff can concentrate on the essentials
        CloseRegisterProductReport = 2048,
        CloseRegisterCategoriesReport = 4096,
        CloseRegisterPaymentsReport = 8192,
        CloseRegisterTotalCategoriesReport = 16384,
        CloseRegisterTotalProductReport = 32768,
        CloseRegisterTotalPaymentsReport = 65536,

        HideQuickCode = 131072,

        /// <summary>
        /// QuickCodeLength4, 6 and 8 are separate bits, and nothing in the type keeps only one of
        /// them set.
        /// </summary>
        QuickCodeLength4=262144,
        QuickCodeLength6=524288,
        QuickCodeLength8=1048576,
        DisableAddCustomer=2097152,
        DisableSwitch = 4194304,
        SwitchRequiresAuth = 8388608,
        BalanceCashDrawer = 16777216,
        CashInOut = 33554432,
        DEFAULT_TO_LAST_SIGNED_USER = 67108864,
        EmployeesSignIn = 134217728,
        ImmediateSignOut = 268435456
    }
}
