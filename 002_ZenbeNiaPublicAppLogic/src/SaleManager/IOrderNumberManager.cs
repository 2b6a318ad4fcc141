/*
 * Order number handling with a synchronous AutoLoadOrderNumber and a Task-returning
 * AutoLoadOrderNumberAsync, each with its own should-auto-load flag, plus clear and force calls.
 */
using System.Threading.Tasks;
using ZenbeNia.Public.Model;

namespace ZenbeNia.Public.AppLogic.SaleManager
{
    public interface IOrderNumberManager
    {
        bool IsEnabled { get; }
        bool ShouldAutoLoadOrderNumber { get; }
        bool ShouldAutoLoadOrderNumberAsync { get; }
        bool OrderNumberVisible { get; }
        bool AlwaysPrintOrderNumber { get; }
        Task AutoLoadOrderNumberAsync();
        void AutoLoadOrderNumber();
        void ClearOrderNumber();
        Task ForceOrderNumberAsync();
    }
}
