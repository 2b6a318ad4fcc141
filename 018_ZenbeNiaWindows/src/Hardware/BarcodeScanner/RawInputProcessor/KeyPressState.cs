namespace ZenbeNia.Windows.Hardware.BarcodeScanner.RawInputProcessor;

/// <summary>
/// Up comes first, so its value is zero.
/// </summary>
public enum KeyPressState
{
    /// <summary>
    /// Key is in the "up" position
    /// </summary>
    Up,

    /// <summary>
    /// Key is in the "Down" position
    /// </summary>
    DOWN
}
