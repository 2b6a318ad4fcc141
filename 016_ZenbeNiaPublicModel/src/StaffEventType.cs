/*
 * Kinds of staff action recorded; Unknown is 0 and the rest count up by one.
 */
namespace ZenbeNia.Public.Model
{
    public enum StaffEventType
    {
        Unknown = 0,
        OpenCashDrawer,
        SignIn,
        SignOut,
        ChangePrice,
        AddStock,
        AddProduct,
        CancelSale,
        PayChargeAccount,
        Refund,
    }
}
