// Stand-in for Prism's container extension (Prism is not served): hands registration and resolution
// on to the Unity container.
using System;
using Prism.Ioc;
using Unity;

namespace Prism
{
    /// <summary>
    /// Registers and resolves types through a Unity container.
    /// </summary>
    public class ContainerExtension : IContainerRegistry, IContainerProvider
    {
        private readonly IUnityContainer _container;

        /// <summary>
        /// Wraps the given Unity container.
        /// </summary>
        public ContainerExtension(IUnityContainer container)
        {
            _container = container;
        }

        /// <summary>
        /// Registers one shared instance of <typeparamref name="T"/>, created on first use.
        /// </summary>
        public void RegisterSingleton<T>()
        {
            _container.RegisterSingleton<T>();
        }

        /// <summary>
        /// Registers an existing instance under the type <typeparamref name="T"/>.
        /// </summary>
        public void RegisterInstance<T>(T instance)
        {
            _container.RegisterInstance(instance);
        }

        /// <summary>
        /// Resolves the type, building concrete types that were not registered.
        /// </summary>
        public object Resolve(Type type)
        {
            return _container.Resolve(type);
        }
    }
}
