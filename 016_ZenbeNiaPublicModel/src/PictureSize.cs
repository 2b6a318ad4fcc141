/*
 * Picture size choices, numbered 0 for Normal up to 7 for XXXLarge.
 */
namespace ZenbeNia.Public.Model
{
    public enum PictureSize
    {
        Normal = 0,
        SmallSquare = 1,
        Small = 2,
        Medium = 3,
        Large = 4,
        XLarge = 5,
        XXLarge = 6,
        XXXLarge = 7
    }
}
