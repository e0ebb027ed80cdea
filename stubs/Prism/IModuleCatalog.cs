// Stand-in for Prism's IModuleCatalog (Prism is not served).
using System;

namespace Prism.Modularity
{
    /// <summary>
    /// The list of modules the application loads.
    /// </summary>
    public interface IModuleCatalog
    {
        /// <summary>
        /// Adds a module type and when it starts.
        /// </summary>
        IModuleCatalog AddModule(Type moduleType, InitializationMode mode);
    }
}
