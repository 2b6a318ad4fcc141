/*
 * Describes one raw input device by its name, type, handle and description, all fixed once the
 * internal constructor has run.
 */
using System;
using ZenbeNia.Windows.Hardware.BarcodeScanner.RawInputProcessor;

namespace ZenbeNia.RawInputProcessor
{
    public sealed class RawKeyboardDevice
    {
        public string Name { get; private set; }
        public RawDeviceType Type { get; private set; }
        public IntPtr Handle { get; private set; }
        public string Description { get; private set; }

        internal RawKeyboardDevice(string name, RawDeviceType type, IntPtr handle, string description)
        {
            Handle = handle;
            Type = type;
            Name = name;
            Description = description;
        }

        /// <summary>
        /// Builds a multi-line summary in which the handle is printed as hexadecimal from its
        /// 64-bit value, so a handle of 6699 prints as 1A2B.
        /// </summary>
        public override string ToString()
        {
            return $"Device\n Name: {Name}\n Type: {Type}\n Handle: {Handle.ToInt64():X}\n Name: {Description}\n";
        }
    }
}
