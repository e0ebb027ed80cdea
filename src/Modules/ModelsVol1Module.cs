using Prism.Ioc;
using Prism.Modularity;

namespace VELRANOR.Desktop.Models
{
    /// <summary>
    /// The module of the Volume 1 models.
    /// </summary>
    public class ModelsVol1Module : IModule
    {
        // The Volume 1 models chapters are not part of this program, so there is nothing to register.
        public void RegisterTypes(IContainerRegistry containerRegistry)
        {
        }

        public void OnInitialized(IContainerProvider containerProvider)
        {
        }
    }
}
