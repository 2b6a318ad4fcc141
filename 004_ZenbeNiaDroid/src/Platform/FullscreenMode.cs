/*
 * Three display modes: normal, fullscreen, and fullscreen without the status bar.
 */
namespace ZenbeNia.Droid.Platform
{
    public enum FullScreenMode
    {
        Normal,
        FullScreen,
        FullScreenNoStatusBar
    }
}
