// Stand-in for Prism's IContainerProvider (Prism is not served).
using System;

namespace Prism.Ioc
{
    /// <summary>
    /// Resolves types from the container.
    /// </summary>
    public interface IContainerProvider
    {
        /// <summary>
        /// Resolves an instance of the type.
        /// </summary>
        object Resolve(Type type);
    }
}
