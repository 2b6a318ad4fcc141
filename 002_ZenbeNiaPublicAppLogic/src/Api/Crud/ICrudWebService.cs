/*
 * Generic contract that pairs each create, update and read-by-id call with an awaitable twin.
 */
using System.Threading.Tasks;

namespace ZenbeNia.Public.AppLogic.Api.Crud
{
	public interface ICrudWebService<T>
	{
		void Create(T item);
		Task CreateAsync(T item);
		void Update(T item);
		Task UpdateAsync(T item);
		T Read(long id);
		Task<T> ReadAsync(long id);
	}
}
