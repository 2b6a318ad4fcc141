/*
 * Direction of an order, with In at 0 and Out at 1.
 */
namespace ZenbeNia.Public.Model
{
    public enum OrderDirection
    {
        In = 0,
        Out = 1
    }
}
