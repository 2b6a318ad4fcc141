/*
 * A static container that maps a requested type to a registration and builds instances by
 * reflection. Resolve looks the type up under the shared lock. It then calls a factory, builds the
 * implementation, or returns the cached singleton. Create picks a constructor and resolves each of
 * its parameters through Resolve again, so dependencies chain recursively. All registrations live
 * in one dictionary guarded by Lock.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace ZenbeNia.Public.AppLogic
{
    /// <summary>
    /// The app's container. Register makes a new instance on each Resolve, RegisterSingleton one
    /// instance on first Resolve. Registering a type again replaces the earlier registration.
    /// Constructor parameters are resolved from the container; an instance that is
    /// IInitializable is initialized when it is made.
    /// </summary>
    public static class IoC
    {
        /// <summary>
        /// Holds either an implementation type to construct or a factory to call; Instance caches
        /// the object for a singleton.
        /// </summary>
        private class Registration
        {
            public Type Implementation;
            public Func<object> Factory;
            public bool Singleton;
            public object Instance;
        }

        private static readonly Dictionary<Type, Registration> Registrations = new Dictionary<Type, Registration>();
        private static readonly object Lock = new object();

        public static void Register<TInterface, TImplementation>() where TImplementation : TInterface
        {
            Add(typeof(TInterface), new Registration { Implementation = typeof(TImplementation) });
        }

        public static void Register<TInterface>(Func<TInterface> factory)
        {
            // Implementation is set to the interface itself, so ResolveImplementors tests a
            // factory registration by its interface type.
            Add(typeof(TInterface), new Registration { Implementation = typeof(TInterface), Factory = () => factory() });
        }

        public static void RegisterSingleton<TInterface, TImplementation>() where TImplementation : TInterface
        {
            Add(typeof(TInterface), new Registration { Implementation = typeof(TImplementation), Singleton = true });
        }

        private static void Add(Type type, Registration registration)
        {
            lock (Lock) Registrations[type] = registration;
        }

        public static bool IsRegistered<T>()
        {
            lock (Lock) return Registrations.ContainsKey(typeof(T));
        }

        public static T Resolve<T>()
        {
            return (T)Resolve(typeof(T));
        }

        /// <summary>
        /// Returns default (or the fallback's value) when T is not registered.
        /// </summary>
        public static T ResolveSafe<T>(Func<T> fallback = null)
        {
            // An unregistered concrete type yields the fallback or default here, even though
            // Resolve could construct it.
            return IsRegistered<T>() ? Resolve<T>() : fallback != null ? fallback() : default(T);
        }

        /// <summary>
        /// Every registered service whose implementation is a T, each instance once.
        /// </summary>
        public static IEnumerable<T> ResolveImplementors<T>()
        {
            List<Type> types;
            // Keys are copied under the lock and resolved afterwards, so constructors never run
            // while Lock is held.
            lock (Lock) types = Registrations.Where(r => typeof(T).IsAssignableFrom(r.Value.Implementation)).Select(r => r.Key).ToList();
            // Distinct collapses a singleton registered under two interfaces into one result.
            return types.Select(Resolve).OfType<T>().Distinct().ToList();
        }

        public static object Resolve(Type type)
        {
            Registration registration;
            lock (Lock) Registrations.TryGetValue(type, out registration);
            if (registration == null)
            {
                if (type.IsInterface || type.IsAbstract)
                    throw new InvalidOperationException($"IoC: nothing registered for {type.FullName}");
                // An unregistered concrete class is built directly, with its parameters resolved
                // from the container.
                return Create(type);
            }
            if (!registration.Singleton)
                return registration.Factory != null ? registration.Factory() : Create(registration.Implementation);
            // Locking the registration stops two threads from both creating the singleton, while
            // other types can still be resolved meanwhile.
            lock (registration)
            {
                return registration.Instance ?? (registration.Instance = Create(registration.Implementation));
            }
        }

        private static object Create(Type type)
        {
            // Public constructors come first, then those with the most parameters; First throws
            // when no instance constructor exists.
            var constructor = type.GetTypeInfo().DeclaredConstructors.Where(c => !c.IsStatic)
                .OrderByDescending(c => c.IsPublic).ThenByDescending(c => c.GetParameters().Length).First();
            var instance = constructor.Invoke(constructor.GetParameters().Select(p => Resolve(p.ParameterType)).ToArray());
            (instance as IInitializable)?.Initialize();
            return instance;
        }
    }
}
