/*
 * Units a validity period is counted in: days, months or years.
 */
namespace ZenbeNia.Public.Model
{
    public enum ValidityType
    {
        Days,
        Months,
        Years
    }
}
