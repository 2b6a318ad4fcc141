using System;

namespace ZenbeNia.Hardware.Scales
{
    /// <summary>
    /// A scale weight reading; Stable tells whether the scale has settled on Value.
    /// </summary>
    public class SaleReading : EventArgs
    {
        public decimal Value { get; set; }
        public bool Stable { get; set; }
    }
}
