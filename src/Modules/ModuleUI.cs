using Prism.Ioc;
using Prism.Modularity;

namespace VELRANOR.Desktop.UI.Vol1
{
    /// <summary>
    /// The module of the Volume 1.
    /// </summary>
    public class ModuleUI : IModule
    {
        // The Volume 1 chapters are not part of this program, so there is nothing to register.
        public void RegisterTypes(IContainerRegistry containerRegistry)
        {
        }

        public void OnInitialized(IContainerProvider containerProvider)
        {
        }
    }
}
