using Prism.Ioc;
using Prism.Modularity;

namespace VELRANOR.Desktop.UI.Vol2
{
    /// <summary>
    /// The module of the Volume 2.
    /// </summary>
    public class ModuleUI2 : IModule
    {
        // The Volume 2 chapters are not part of this program, so there is nothing to register.
        public void RegisterTypes(IContainerRegistry containerRegistry)
        {
        }

        public void OnInitialized(IContainerProvider containerProvider)
        {
        }
    }
}
