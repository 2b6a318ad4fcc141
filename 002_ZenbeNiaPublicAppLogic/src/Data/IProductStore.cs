using ZenbeNia.Public.Model;

namespace ZenbeNia.Public.AppLogic.Data
{
	/// <summary>
	/// The typed store of products.
	/// </summary>
	public interface IProductStore : IEntityStore<Product>
	{
	}
}
