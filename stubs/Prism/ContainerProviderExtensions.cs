// Stand-in for Prism's container extension methods (Prism is not served).
namespace Prism.Ioc
{
    /// <summary>
    /// Typed resolution on <see cref="IContainerProvider"/>.
    /// </summary>
    public static class ContainerProviderExtensions
    {
        /// <summary>
        /// Resolves an instance of <typeparamref name="T"/>.
        /// </summary>
        public static T Resolve<T>(this IContainerProvider provider)
        {
            return (T)provider.Resolve(typeof(T));
        }
    }
}
