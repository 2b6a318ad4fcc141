/*
 * Display override choice; None is 0 and therefore the default.
 */
namespace ZenbeNia.Public.AppLogic.Platform
{
    public enum DisplayOverride
    {
        None,
        Tablet,
        Phone
    }
}
