/*
 * Kinds of cash taken out of the drawer, numbered 0 to 2.
 */
namespace ZenbeNia.Public.Model.CashDrawer
{
    public enum CashWidthDrawalType
    {
        Petty = 0,
        Eftpos = 1,
        BankDeposit = 2
    }
}
