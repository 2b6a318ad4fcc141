/*
 * Typed key-value storage: values are stored under string keys, read back as key-value pairs and
 * deleted by key.
 */
using System.Collections.Generic;

namespace ZenbeNia.Public.AppLogic.Platform {
    public interface IDataStorage {
        void Init<T>();

        void Store<T>(string key, T data);

        IEnumerable<System.Tuple<string, T>> ReadAll<T>();

        void Delete(string key);
    }
}
