// Stands in for the InputSimulator library (WindowsInput.InputSimulator, VirtualKeyCode): the
// on-screen keyboards send key presses and text to the focused control through user32 SendInput.
using System;
using System.Runtime.InteropServices;

namespace WindowsInput
{
    /// <summary>
    /// Only five keys are named here, unlike the library, which names the whole virtual-key set, so
    /// any other key needs a cast from its code.
    /// </summary>
    public enum VirtualKeyCode : ushort
    {
        BACK = 0x08,
        TAB = 0x09,
        RETURN = 0x0D,
        LEFT = 0x25,
        RIGHT = 0x27,
    }

    public static class InputSimulator
    {
        private const uint KeyboardInput = 1, KeyUp = 0x0002, Unicode = 0x0004;

        [StructLayout(LayoutKind.Sequential)]
        private struct KeybdInput
        {
            public ushort Vk;
            public ushort Scan;
            public uint Flags;
            public uint Time;
            public IntPtr ExtraInfo;
            // Pads the union to the size of its largest member (the mouse input).
            public uint Pad1, Pad2;
        }

        [StructLayout(LayoutKind.Sequential)]
        private struct KeyInput
        {
            public uint Type;
            public KeybdInput Ki;
        }

        [DllImport("user32.dll", SetLastError = true)]
        private static extern uint SendInput(uint count, KeyInput[] inputs, int size);

        private static KeyInput Key(ushort vk, ushort scan, uint flags) =>
            new KeyInput { Type = KeyboardInput, Ki = new KeybdInput { Vk = vk, Scan = scan, Flags = flags } };

        public static void SimulateKeyPress(VirtualKeyCode key) =>
            Send(Key((ushort)key, 0, 0), Key((ushort)key, 0, KeyUp));

        public static void SimulateTextEntry(string text)
        {
            if (string.IsNullOrEmpty(text))
                return;
            var inputs = new KeyInput[text.Length * 2];
            for (var i = 0; i < text.Length; i++)
            {
                inputs[i * 2] = Key(0, text[i], Unicode);
                inputs[i * 2 + 1] = Key(0, text[i], Unicode | KeyUp);
            }
            Send(inputs);
        }

        private static void Send(params KeyInput[] inputs) =>
            SendInput((uint)inputs.Length, inputs, Marshal.SizeOf<KeyInput>());
    }
}
