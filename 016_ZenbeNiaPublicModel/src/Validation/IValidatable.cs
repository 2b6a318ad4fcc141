/*
 * Contract for objects that check themselves and report a ValidationResult.
 */
namespace ZenbeNia.Public.Model.Validation
{
    public interface IValidatable
    {
        ValidationResult Validate();
    }
}
