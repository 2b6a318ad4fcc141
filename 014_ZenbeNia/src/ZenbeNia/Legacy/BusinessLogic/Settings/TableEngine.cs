/*
 * Choice of table engine, stored as Cloud 0 or Master 1.
 */
namespace ZenbeNia.Legacy.BusinessLogic.Settings
{
    public enum TableEngine
    {
        Cloud = 0,
        Master = 1
    }
}
