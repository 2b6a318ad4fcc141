/*
 * Declares two-way conversion between T1 and T2, with one Convert overload for each direction.
 */
namespace ZenbeNia.Public.Logic
{
    public interface IConverter<T1, T2>
    {
        T2 Convert(T1 input);
        T1 Convert(T2 input);
    }
}
