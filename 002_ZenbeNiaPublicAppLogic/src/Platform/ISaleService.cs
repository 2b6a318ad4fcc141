/*
 * Contract for submitting a sale and for ensuring a sale has a recall id.
 */
using ZenbeNia.Public.Model;

namespace ZenbeNia.Public.AppLogic.Platform {
    public interface ISaleService {
        void Submit(Sale sale);
        void EnsureRecallId(Sale sale);
    }
}
