/*
 * Lists the four cash drawer actions that the sales screen's phone button list pairs with labels
 * and callbacks.
 */
namespace ZenbeNia.Public.AppLogic.View.Sales
{
    public enum CashDrawerButton
    {
        OpenCashDrawer,
        CloseRegister,
        ViewSalesSummary,
        CashInOut
    }
}
