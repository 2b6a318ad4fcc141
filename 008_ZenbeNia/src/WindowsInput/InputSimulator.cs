using System;
using System.Runtime.InteropServices;

namespace WindowsInput
{
    /// <summary>
    /// The input type.
    /// </summary>
    public enum InputType : uint
    {
        /// <summary>
        /// The event is a mouse event. Use the mi structure of the union.
        /// </summary>
        MOUSE = 0,

        /// <summary>
        /// The event is a keyboard event. Use the ki structure of the union.
        /// </summary>
        KEYBOARD = 1,

        /// <summary>
        /// The event is a hardware event. Use the hi structure of the union.
        /// </summary>
        HARDWARE = 2
    }

    /// <summary>
    /// Specifies various aspects of a keystroke. This member can be certain combinations of the following values.    
    /// </summary>    
    public enum KeyboardFlag : uint
    {
        /// <summary>
        /// If specified, the scan code was preceded by a prefix byte having the value 0xE0 (224).
        /// </summary>
        EXTENDEDKEY = 0x0001,

        /// <summary>
        /// If specified, the key is being released. If not specified, the key is being pressed.
        /// </summary>
        KEYUP = 0x0002,

        /// <summary>
        /// If specified, the system synthesizes a VK_PACKET keystroke. The wVk parameter must be zero. 
        /// This flag can only be combined with the KEYEVENTF_KEYUP flag.
        /// For more information, see the Remarks section.
        /// </summary>
        UNICODE = 0x0004,

        /// <summary>
        /// If specified, wScan identifies the key and wVk is ignored.
        /// </summary>
        SCANCODE = 0x0008
    }

    /// <summary>
    /// The mouse flags.
    /// </summary>
    public enum MouseFlag : uint
    {
        /// <summary>
        /// Movement occurred.
        /// </summary>
        MOVE = 0x0001,

        /// <summary>
        /// The left button is down.
        /// </summary>
        LEFTDOWN = 0x0002,

        /// <summary>
        /// The left button is up.
        /// </summary>
        LEFTUP = 0x0004,

        /// <summary>
        /// The right button is down.
        /// </summary>
        RIGHTDOWN = 0x0008,

        /// <summary>
        /// The right button is up.
        /// </summary>
        RIGHTUP = 0x0010,

        /// <summary>
        /// The middle button is down.
        /// </summary>
        MIDDLEDOWN = 0x0020,

        /// <summary>
        /// The middle button is up.
        /// </summary>
        MIDDLEUP = 0x0040,

        /// <summary>
        /// An X button was pressed.
        /// </summary>
        XDOWN = 0x0080,

        /// <summary>
        /// An X button was released.
        /// </summary>
        XUP = 0x0100,

        /// <summary>
        /// The wheel button is rolled.
        /// </summary>
        WHEEL = 0x0800,

        /// <summary>
        /// Maps coordinates to the entire desktop. Must be used with ABSOLUTE.
        /// </summary>
        VIRTUALDESK = 0x4000,

        /// <summary>
        /// The dx and dy members contain normalized absolute coordinates. If the flag is not set, dx and dy contain relative data (the change in position since the last reported position). 
        /// This flag can be set, or not set, regardless of what kind of mouse or other pointing device, if any, is connected to the system. For further information about relative mouse motion, see the following Remarks section.
        /// </summary>
        ABSOLUTE = 0x8000
    }

    /// <summary>
    /// The MOUSEINPUT structure contains information about a simulated mouse event.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    internal struct MOUSEINPUT
    {
        /// <summary>
        /// The absolute position of the mouse, or the amount of motion since the last mouse event was generated, depending on the value of the dwFlags member. 
        /// Absolute data is specified as the x coordinate of the mouse; relative data is specified as the number of pixels moved.
        /// </summary>
        public Int32 X;

        /// <summary>
        /// The absolute position of the mouse, or the amount of motion since the last mouse event was generated, depending on the value of the dwFlags member. 
        /// Absolute data is specified as the y coordinate of the mouse; relative data is specified as the number of pixels moved.
        /// </summary>
        public Int32 Y;

        /// <summary>
        /// If dwFlags contains MOUSEEVENTF_WHEEL, then mouseData specifies the amount of wheel movement. A positive value indicates that the wheel was rotated forward, away from the user; 
        /// a negative value indicates that the wheel was rotated backward, toward the user. One wheel click is defined as WHEEL_DELTA, which is 120. 
        /// If dwFlags contains MOUSEEVENTF_HWHEEL, then dwData specifies the amount of wheel movement. A positive value indicates that the wheel was rotated to the right; 
        /// a negative value indicates that the wheel was rotated to the left. One wheel click is defined as WHEEL_DELTA, which is 120. 
        /// If dwFlags does not contain MOUSEEVENTF_WHEEL, MOUSEEVENTF_XDOWN, or MOUSEEVENTF_XUP, then mouseData should be zero.
        /// If dwFlags contains MOUSEEVENTF_XDOWN or MOUSEEVENTF_XUP, 
        /// then mouseData identifies which X button was pressed or released.
        /// </summary>
        public UInt32 MouseData;

        /// <summary>
        /// A set of bit flags that specify various aspects of mouse motion and button clicks. 
        /// The bits in this member can be any reasonable combination of the following values.
        /// The bit flags that specify mouse button status are set to indicate changes in status, not ongoing conditions. 
        /// For example, if the left mouse button is pressed and held down, MOUSEEVENTF_LEFTDOWN is set when the left button is first pressed, 
        /// but not for subsequent motions. Similarly, MOUSEEVENTF_LEFTUP is set only when the button is first released.
        /// You cannot specify both the MOUSEEVENTF_WHEEL flag and either MOUSEEVENTF_XDOWN or MOUSEEVENTF_XUP flags 
        /// simultaneously in the dwFlags parameter, because they both require use of the mouseData field.
        /// </summary>
        public UInt32 Flags;

        /// <summary>
        /// The time stamp for the event, in milliseconds. If this parameter is 0, the system will provide its own time stamp.
        /// </summary>
        public UInt32 Time;

        /// <summary>
        /// An additional value associated with the mouse event. An application calls GetMessageExtraInfo to obtain this extra information.
        /// </summary>
        public IntPtr ExtraInfo;
    }

    /// <summary>
    /// The KEYBDINPUT structure contains information about a simulated keyboard event.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    internal struct KEYBDINPUT
    {
        /// <summary>
        /// A virtual-key code. The code must be a value in the range 1 to 254. If the dwFlags member specifies KEYEVENTF_UNICODE, 
        /// wVk must be 0.
        /// </summary>
        public ushort Vk;

        /// <summary>
        /// A hardware scan code for the key. If dwFlags specifies KEYEVENTF_UNICODE, 
        /// wScan specifies a Unicode character which is to be sent to the foreground application.
        /// </summary>
        public ushort Scan;

        /// <summary>
        /// Specifies various aspects of a keystroke. This member can be certain combinations of the following values.
        /// </summary>
        public uint Flags;

        /// <summary>
        /// The time stamp for the event, in milliseconds. If this parameter is zero, the system will provide its own time stamp.
        /// </summary>
        public uint Time;

        /// <summary>
        /// An additional value associated with the key stroke.
        /// </summary>
        public IntPtr ExtraInfo;
    }

    /// <summary>
    /// Field order and types mirror the native HARDWAREINPUT that SendInput reads, so they must not
    /// change. This struct shares offset 0 with the mouse and keyboard members in the union. The
    /// larger MOUSEINPUT sets the union's size.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    internal struct HARDWAREINPUT
    {
        /// <summary>
        /// The message generated by the input hardware.
        /// </summary>
        public uint Msg;

        /// <summary>
        /// Low word of the lParam for Msg.
        /// </summary>
        public ushort ParamL;

        /// <summary>
        /// High word of the lParam for Msg.
        /// </summary>
        public ushort ParamH;
    }

    /// <summary>
    /// The MOUSEKEYBDHARDWAREINPUT structure is a union of the three structures used by SendInput that represent synthetic 
    /// hardware, keyboard, and mouse events. One of these structures is allocated for each simulated event.
    /// </summary>
    [StructLayout(LayoutKind.Explicit)]
    internal struct MOUSEKEYBDHARDWAREINPUT
    {
        /// <summary>
        /// The Mi member is the standard mouse input data.
        /// </summary>
        [FieldOffset(0)]
        public MOUSEINPUT Mouse;

        /// <summary>
        /// The Key member is the standard key board event data.
        /// </summary>
        [FieldOffset(0)]
        public KEYBDINPUT Keyboard;

        /// <summary>
        /// The Hi member is the standard hardware event data.
        /// </summary>
        [FieldOffset(0)]
        public HARDWAREINPUT Hardware;
    }

    /// <summary>
    /// The INPUT structure is used by SendInput to store information for synthesizing input events such as keystrokes, mouse movement, and mouse clicks.
    /// </summary>
    /// <remarks>
    /// Declaration in Windows SDK: WinUser.h
    /// </remarks>
    [StructLayout(LayoutKind.Sequential)]
    internal struct INPUT
    {
        /// <summary>
        /// The input stream is a keyboard event if type is INPUT_KEYBOARD, a mouse event if type is INPUT_MOUSE, or a hardware event if type is INPUT_HARDWARE.
        /// </summary>
        public uint Type;

        /// <summary>
        /// Data for a MouseEvent, KeyboardEvent or HardwareEvent
        /// </summary>
        public MOUSEKEYBDHARDWAREINPUT Data;
    }
}
