using Prism.Ioc;
using Prism.Modularity;

namespace VELRANOR.Desktop.Models.Core
{
    /// <summary>
    /// The core models' module. Its types are built by the container without registration.
    /// </summary>
    public class ModelsCoreModule : IModule
    {
        public void RegisterTypes(IContainerRegistry containerRegistry)
        {
        }

        public void OnInitialized(IContainerProvider containerProvider)
        {
        }
    }
}
