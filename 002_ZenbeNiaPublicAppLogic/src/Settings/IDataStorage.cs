/*
 * Stores, reads, deletes and clears values under string keys after Initialize takes a key. Read is
 * limited to reference types, while ReadAll returns key and value tuples.
 */
using System;
using System.Collections.Generic;

namespace ZenbeNia.Public.AppLogic.Settings
{
    public interface IDataStorage
    {
        void Initialize(string key);
        void Store<T>(string key, T data);
        IEnumerable<Tuple<string, T>> ReadAll<T>();
        T Read<T>(string key) where T : class;
        void Delete(string key);
        void Clear();
    }
}
