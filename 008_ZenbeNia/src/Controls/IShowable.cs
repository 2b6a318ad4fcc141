/*
 * Declares a contract for objects that can be shown with no arguments.
 */
namespace ZenbeNia.Controls
{
    public interface IShowable
    {
        void Show();
    }
}
