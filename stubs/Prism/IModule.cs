// Stand-in for Prism's IModule (Prism is not served).
using Prism.Ioc;

namespace Prism.Modularity
{
    /// <summary>
    /// A module that registers its types and starts once the shell exists.
    /// </summary>
    public interface IModule
    {
        /// <summary>
        /// Registers the module's types.
        /// </summary>
        void RegisterTypes(IContainerRegistry containerRegistry);

        /// <summary>
        /// Starts the module.
        /// </summary>
        void OnInitialized(IContainerProvider containerProvider);
    }
}
