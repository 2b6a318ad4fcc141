/*
 * Online-order back-end calls: list orders by state, sorted by DateDesc unless another sort is
 * passed; change an order's state; set a product's wait time; and run a blocking Sync.
 */
using System.Threading.Tasks;
using ZenbeNia.Public.Model;
using ZenbeNia.Public.Model.Ecommerce;

namespace ZenbeNia.Public.AppLogic.Ecommerce
{
	public interface IEcommerceApiFunctions
	{
		Task<EcommerceOrdersResult> GetOrdersAsync(EcommerceOrderState state, EcommerceOrdersSort sort = EcommerceOrdersSort.DateDesc);
		EcommerceSyncResult2 Sync();
		Task UpdateStateAsync(EcommerceOrder model, EcommerceOrderState state);
		Task UpdateWaitTimeAsync(Product item, int waitTime);
	}
}
