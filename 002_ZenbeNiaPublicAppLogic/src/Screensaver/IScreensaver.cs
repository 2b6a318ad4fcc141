/*
 * Screensaver with settable Enabled and Delay and a read-only Visible.
 */
namespace ZenbeNia.Public.AppLogic.Screensaver
{
    public interface IScreensaver: IInitializable
    {
        bool Enabled { get; set; }

        int Delay { get; set; }
        bool Visible { get; }
    }
}
