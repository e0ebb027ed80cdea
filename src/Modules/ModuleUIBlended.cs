using Prism.Ioc;
using Prism.Modularity;

namespace VELRANOR.Desktop.UI.Blended
{
    /// <summary>
    /// The module of the blended volume.
    /// </summary>
    public class ModuleUIBlended : IModule
    {
        // The blended volume chapters are not part of this program, so there is nothing to register.
        public void RegisterTypes(IContainerRegistry containerRegistry)
        {
        }

        public void OnInitialized(IContainerProvider containerProvider)
        {
        }
    }
}
