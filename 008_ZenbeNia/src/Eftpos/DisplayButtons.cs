using System;

namespace ZenbeNia.Eftpos
{
    /// <summary>
    /// Display Buttons
    /// </summary>
    [Flags]
    public enum DisplayButtons
    {
        /// <summary>
        /// None
        /// </summary>
        None = 0,

        /// <summary>
        /// Yes
        /// </summary>
        Yes = 1,

        /// <summary>
        /// No
        /// </summary>
        No = 2,

        /// <summary>
        /// Cancel
        /// </summary>
        Cancel = 4,

        /// <summary>
        /// Ok
        /// </summary>
        Ok = 8
    }
}
