/*
 * Carries one scale measurement, with stability and overweight or underweight flags, as event
 * data.
 */
using System;

namespace ZenbeNia.Hardware.Scales
{
    public class ScaleReading : EventArgs
    {
        public decimal Value { get; set; }
        public bool Stable { get; set; }
        public bool Overweight { get; set; }
        public bool Underweight { get; set; }
    }
}
