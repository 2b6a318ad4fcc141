/*
 * Hands out loggers: when IoC has an ILogger registered, it resolves one and initializes it with
 * the given type or name, and otherwise it returns a new LogPlaceholder.
 */
using System;

namespace ZenbeNia.Public.AppLogic.Logging
{
    public static class LogManager
    {
        public static ILogger Get<T>()
        {
            return !IoC.IsRegistered<ILogger>() ? new LogPlaceholder() :  IoC.Resolve<ILogger>().Init(typeof(T));
        }

        public static Lazy<ILogger> LazyGet<T>()
        {
            // Resolution waits until Value is first read.
            return new Lazy<ILogger>(Get<T>);
        }

        public static ILogger Get(Type type)
        {
            return !IoC.IsRegistered<ILogger>() ? new LogPlaceholder() : IoC.Resolve<ILogger>().Init(type);
        }
        
        public static ILogger Get(string type)
        {
            return !IoC.IsRegistered<ILogger>() ? new LogPlaceholder() : IoC.Resolve<ILogger>().Init(type);
        }
    }
}
