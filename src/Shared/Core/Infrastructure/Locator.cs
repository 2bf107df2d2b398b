using System;
using System.Collections.Concurrent;
using System.Linq;

namespace Shared.Core.Infrastructure
{
    /// <summary>
    /// Service locator: maps a requested type to a singleton, a fixed instance or a new object per
    /// resolve. An unregistered concrete class is built through its public constructor with the
    /// widest parameter list, each parameter resolved in turn.
    /// </summary>
    public sealed class Locator
    {
        private readonly ConcurrentDictionary<Type, Func<object>> factories = new ConcurrentDictionary<Type, Func<object>>();

        public static Locator Instance { get; } = new Locator();

        public void RegisterSingleton<TService, TImplementation>() where TImplementation : TService
        {
            var instance = new Lazy<object>(() => this.Create(typeof(TImplementation)));
            this.factories[typeof(TService)] = () => instance.Value;
        }

        public void RegisterInstance<TService>(TService instance)
        {
            this.factories[typeof(TService)] = () => instance;
        }

        public void Register<TService, TImplementation>() where TImplementation : TService
        {
            this.factories[typeof(TService)] = () => this.Create(typeof(TImplementation));
        }

        /// <summary>
        /// Maps an open generic service type to an open generic implementation, a new object per
        /// resolve.
        /// </summary>
        public void RegisterGeneric(Type service, Type implementation)
        {
            this.factories[service] = () => implementation;
        }

        public T Resolve<T>()
        {
            return (T)this.Resolve(typeof(T));
        }

        public object Resolve(Type type)
        {
            if (this.factories.TryGetValue(type, out var factory))
            {
                return factory();
            }

            if (type.IsGenericType && this.factories.TryGetValue(type.GetGenericTypeDefinition(), out var generic))
            {
                return this.Create(((Type)generic()).MakeGenericType(type.GetGenericArguments()));
            }

            if (type.IsAbstract || type.IsInterface)
            {
                throw new InvalidOperationException("Nothing is registered for " + type.FullName);
            }

            return this.Create(type);
        }

        private object Create(Type type)
        {
            var constructor = type.GetConstructors().OrderByDescending(c => c.GetParameters().Length).First();
            var arguments = constructor.GetParameters().Select(p => this.Resolve(p.ParameterType)).ToArray();
            return constructor.Invoke(arguments);
        }
    }
}
