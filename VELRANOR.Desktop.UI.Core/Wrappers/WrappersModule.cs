using Prism.Ioc;
using Prism.Modularity;

namespace VELRANOR.Desktop.Wrappers
{
    /// <summary>
    /// The wrappers' module. Its types are built by the container without registration.
    /// </summary>
    public class WrappersModule : IModule
    {
        public void RegisterTypes(IContainerRegistry containerRegistry)
        {
        }

        public void OnInitialized(IContainerProvider containerProvider)
        {
        }
    }
}
