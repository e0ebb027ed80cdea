// Stand-in for Prism's module catalog extension methods (Prism is not served).
namespace Prism.Modularity
{
    /// <summary>
    /// Typed module registration on <see cref="IModuleCatalog"/>.
    /// </summary>
    public static class ModuleCatalogExtensions
    {
        /// <summary>
        /// Adds the module type <typeparamref name="T"/>.
        /// </summary>
        public static IModuleCatalog AddModule<T>(this IModuleCatalog catalog, InitializationMode mode) where T : IModule
        {
            return catalog.AddModule(typeof(T), mode);
        }
    }
}
