namespace ZenbeNia.Windows.Hardware.BarcodeScanner.RawInputProcessor;

/// <summary>
/// The raw input capture mode enum.
/// </summary>
public enum RawInputCaptureMode
{
    /// <summary>
    /// Processes WM_INPUT messages only when the application is in the foreground.
    /// </summary>
    Foreground,

    /// <summary>
    /// Processes both WM_INPUT and WM_INPUT_DEVICE_CHANGE messages when the application is in the foreground or background.
    /// </summary>
    ForegroundAndBackground
}
