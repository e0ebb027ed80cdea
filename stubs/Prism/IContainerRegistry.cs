// Stand-in for Prism's IContainerRegistry (Prism is not served).
namespace Prism.Ioc
{
    /// <summary>
    /// Registers types with the container.
    /// </summary>
    public interface IContainerRegistry
    {
        /// <summary>
        /// Registers one shared instance of <typeparamref name="T"/>.
        /// </summary>
        void RegisterSingleton<T>();
    }
}
