/*
 * Names two product button styles, Light and Filled, for choosing appearance.
 */
namespace ZenbeNia.Windows.Platform
{
    public enum ProductButtonStyle
    {
        Light,

        Filled
    }

}
