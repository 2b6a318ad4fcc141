using System.ComponentModel;

namespace ZenbeNia.Eftpos.Jalrera
{
    /// <summary>
    /// Jalrera Print Settings
    /// </summary>
    public enum JalreraPrintSettings
    {
        /// <summary>
        /// Don't Print
        /// </summary>
        [Description("Don't Print")]
        DontPrint = 0,

        /// <summary>
        /// Always Print
        /// </summary>
        [Description("Always Print")]
        AlwaysPrint = 1,

        /// <summary>
        /// Manually Print
        /// </summary>
        [Description("Manually Print")]
        ManualPrint = 2,
    }
}
