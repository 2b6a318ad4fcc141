/*
 * Carries one raw keyboard input event: the device it came from, the key press state, the window
 * message number, the WPF Key and its virtual key code. Only Handled can be changed once the event
 * arguments exist.
 */
using System;
using System.Windows.Input;
using ZenbeNia.Windows.Hardware.BarcodeScanner.RawInputProcessor;

namespace ZenbeNia.RawInputProcessor
{
    public sealed class RawInputEventArgs : EventArgs
    {
        public RawKeyboardDevice Device { get; private set; }
        public KeyPressState KeyPressState { get; private set; }
        public uint Message { get; private set; }
        public Key Key { get; private set; }
        public int VirtualKey { get; private set; }

        public bool Handled { get; set; }

        internal RawInputEventArgs(RawKeyboardDevice device, KeyPressState keyPressState, uint message, Key key, int virtualKey)
        {
            Device = device;
            KeyPressState = keyPressState;
            Message = message;
            Key = key;
            VirtualKey = virtualKey;
        }
    }
}
