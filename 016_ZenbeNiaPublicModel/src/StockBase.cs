using ZenbeNia.Public.Model.Time;

namespace ZenbeNia.Public.Model
{
    /// <summary>
    /// Base of the stock documents (orders), stamped with when they were created.
    /// </summary>
    public abstract class StockBase : EntityBase
    {
        protected StockBase(int id) : base(id)
        {
        }

        public UtcDateTime Created { get; set; }
    }
}
