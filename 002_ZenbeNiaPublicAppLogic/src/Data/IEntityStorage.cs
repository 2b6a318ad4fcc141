/*
 * Local entity storage: an Initialize step, the product store, and a generic add, update, delete
 * and int-id lookup contract limited to types derived from EntityBase.
 */
using System.Collections.Generic;
using ZenbeNia.Public.Model;

namespace ZenbeNia.Public.AppLogic.Data
{
	public interface IEntityStorage
	{
		void Initialize();

		IProductStore ProductStorage { get; }

	}

	public interface IEntityStore<T> where T : EntityBase
	{
		void Add(T entity);
		void Update(T entity);
		void Delete(T entity);
		T GetById(int id);
		IEnumerable<T> GetAll();
	}
}
