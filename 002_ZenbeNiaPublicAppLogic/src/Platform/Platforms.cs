/*
 * Platform kinds; iOS is 0, so default(Platforms) is iOS, not None.
 */
namespace ZenbeNia.Public.AppLogic.Platform
{
    public enum Platforms
    {
        iOS,
        Windows,
        Android,
        None,
        Printing
    }
}
