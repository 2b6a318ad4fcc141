/*
 * Declares the delegate signatures and small enums the sales screen uses for its events and dialog
 * outcomes, plus a flag set of browser host UI options.
 */
using ZenbeNia.Controls.SalesList;
using System;

namespace ZenbeNia
{
    public delegate void SaleItemAddedHandler(SaleItem item);

    public delegate void RecalledHandler(object sender, Sale sale);

    public delegate void SalesButtonClickedHandler(ProductButtonLegacy button);

    public delegate void TableClickedHandler(object sender, Table table);

    /// <summary>
    /// Quantity and price are decimals, so fractional quantities pass through without rounding.
    /// </summary>
    public delegate void ProductAddedHandler(object sender, Product product, decimal quantity, decimal price);

    public delegate void SalesListItemDoubleClickedHander(SalesList sender, SalesListItem item);

    /// <summary>
    /// Two-valued results of a delete prompt and a confirmation prompt.
    /// </summary>
    public enum ShowDeleteResult
    {
        Delete,
        Keep
    }

    public enum ConfrimReuslt
    {
        Confirmed,
        Cancel
    }

    internal enum Direction
    {
        Up,
        Down,
        Left,
        Right
    }


    public delegate void CodeNotFoundHandler(SearchInput sender, string code);

    public delegate void CardReaderScannedHandler(string cardNumer);

    /// <summary>
    /// https://msdn.microsoft.com/en-us/library/aa770041
    /// </summary>
    [Flags]
    public enum HostUIFlags
    {
        /// <summary>
        /// Ignored
        /// </summary>
        DIALOG = 1,
        /// <summary>
        /// Every member is a distinct power of two, so options combine with bitwise OR. No member
        /// has the value 32768, so ENABLE_INPLACE_NAVIGATION follows ENABLE_FORMS_AUTOCOMPLETE with
        /// a gap.
        /// </summary>
        DISABLE_HELP_MENU = 2,
        NO3DBORDER = 4,
        SCROLL_NO = 8,

        /// <summary>
        /// Disable scripts if the Web Browser Control is inactive
        /// </summary>
        DISABLE_SCRIPT_INACTIVE = 16,
        OPENNEWWIN = 32,
        DISABLE_OFFSCREEN = 64,
        FLAT_SCROLLBAR = 128,
        DIV_BLOCKDEFAULT = 256,
        ACTIVATE_CLIENTHIT_ONLY = 512,
        OVERRIDEBEHAVIORFACTORY = 1024,
        CODEPAGELINKEDFONTS = 2048,
        URL_ENCODING_DISABLE_UTF8 = 4096,
        URL_ENCODING_ENABLE_UTF8 = 8192,
        ENABLE_FORMS_AUTOCOMPLETE = 16384,
        ENABLE_INPLACE_NAVIGATION = 65536,
        IME_ENABLE_RECONVERSION = 131072,
        /// <summary>
        /// THEME and NOTHEME are separate bits, as are the windowless and windowed select options,
        /// so the type itself allows both of a pair to be set.
        /// </summary>
        THEME = 262144,
        NOTHEME = 524288,
        NOPICS = 1048576,
        NO3DOUTERBORDER = 2097152,
        DISABLE_EDIT_NS_FIXUP = 4194304,
        LOCAL_MACHINE_ACCESS_CHECK = 8388608,
        DISABLE_UNTRUSTEDPROTOCOL = 16777216,
        HOST_NAVIGATES = 33554432,
        ENABLE_REDIRECT_NOTIFICATION = 67108864,
        USE_WINDOWLESS_SELECTCONTROL = 134217728,
        USE_WINDOWED_SELECTCONTROL = 268435456,
        ENABLE_ACTIVEX_INACTIVATE_MODE = 536870912,
        DPI_AWARE = 1073741824
    }
}
