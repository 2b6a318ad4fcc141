/*
 * Indexes entities by Id; a repeated Id makes Enumerable.ToDictionary throw ArgumentException.
 */
using System.Collections.Generic;
using System.Linq;
using ZenbeNia.Public.Model;

namespace ZenbeNia.Public.Logic
{
	public static class EntityConversion
	{
		public static Dictionary<int, T> ToDictionary<T>(this List<T> list) where T : EntityBase
		{
			return list.ToDictionary(x => x.Id);
		}
	}
}
