/*
 * Two small interfaces: one for controls reacting to Enter, one toggling number-only input.
 */
namespace ZenbeNia
{
    public interface IAcceptsEnter
    {
        void OnEnter();
    }
    public interface INumberOnly
    {
        bool NumberOnly { get; set; }
    }
}
