/*
 * Settings enumerations. PermissionsFlags uses 0, 1 and 2, so its values can be combined bitwise.
 * The others number 0, 1 and on in declaration order, so reordering their members changes the
 * integer values.
 */
using ZenbeNia.Legacy.BusinessLogic.Printing;


namespace ZenbeNia.Legacy.BusinessLogic.Settings
{
    public enum PermissionsFlags
    {
        None = 0,
        IdRequired = 1,
        GiftCard = 2,
    }

    public enum KitchenPrintDialogSetting
    {
        Ask = 0,
        Always = 1
    }

    public enum PointRole
    {
        Master,
        Client,
    }

    public enum SaleDetailsPositions
    {
        Center,
        Left,
        Right,
        Hidden,
    }

    public enum ProductGridLayout
    {
        Fill,
        Scroll,
    }

    public enum ProductGridButtonStyle
    {
        Legacy,
        Modern,
    }

    public enum PrinterPrintMethod
    {
        Image,
        Raw,
    }
}
