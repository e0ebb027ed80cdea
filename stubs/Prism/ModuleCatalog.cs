// Stand-in for Prism's ModuleCatalog (Prism is not served).
using System;
using System.Collections.Generic;

namespace Prism.Modularity
{
    /// <summary>
    /// Keeps the modules in the order they were added.
    /// </summary>
    public class ModuleCatalog : IModuleCatalog
    {
        /// <summary>
        /// Each module type with its initialization mode.
        /// </summary>
        public List<KeyValuePair<Type, InitializationMode>> Modules { get; } = new List<KeyValuePair<Type, InitializationMode>>();

        /// <summary>
        /// Adds a module type and when it starts.
        /// </summary>
        public IModuleCatalog AddModule(Type moduleType, InitializationMode mode)
        {
            Modules.Add(new KeyValuePair<Type, InitializationMode>(moduleType, mode));
            return this;
        }
    }
}
