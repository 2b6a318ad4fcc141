/*
 * Generic envelope; Response stays null when the payload is absent.
 */
namespace ZenbeNia.Eftpos.Spice.Model;

public class SpiceResponse<T>
{
    public T? Response { get; set; }
}
