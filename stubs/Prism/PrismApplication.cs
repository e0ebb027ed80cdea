// Stand-in for Prism.Ninject's PrismApplication (Prism is not served); the Unity container does the
// container's work.
using System.Windows;
using Prism.Events;
using Prism.Ioc;
using Prism.Modularity;
using Prism.Mvvm;
using Prism.Regions;
using Unity;

namespace Prism.Ninject
{
    /// <summary>
    /// Base of the application: builds the container, the module catalog and the shell at start-up.
    /// </summary>
    public abstract class PrismApplication : Application
    {
        /// <summary>
        /// The container that resolves views, view models and services.
        /// </summary>
        public IContainerProvider Container { get; private set; }

        /// <summary>
        /// Creates the main window.
        /// </summary>
        protected abstract Window CreateShell();

        /// <summary>
        /// Registers the application's types with the container.
        /// </summary>
        protected abstract void RegisterTypes(IContainerRegistry containerRegistry);

        /// <summary>
        /// Lets the view-model locator create view models through the container.
        /// </summary>
        protected virtual void ConfigureViewModelLocator()
        {
            ViewModelLocationProvider.SetDefaultViewModelFactory(type => Container.Resolve(type));
        }

        /// <summary>
        /// Adds the application's modules to the catalog.
        /// </summary>
        protected virtual void ConfigureModuleCatalog(IModuleCatalog moduleCatalog)
        {
        }

        /// <summary>
        /// Configures the locator and the container, creates the shell, starts the modules that are
        /// available at once and shows the shell.
        /// </summary>
        protected override void OnStartup(StartupEventArgs e)
        {
            base.OnStartup(e);
            ConfigureViewModelLocator();
            var container = new ContainerExtension(new UnityContainer());
            Container = container;
            container.RegisterInstance<IEventAggregator>(new EventAggregator());
            container.RegisterInstance<IRegionManager>(new RegionManager());
            RegisterTypes(container);
            var catalog = new ModuleCatalog();
            ConfigureModuleCatalog(catalog);
            var shell = CreateShell();
            foreach (var module in catalog.Modules)
            {
                if (module.Value == InitializationMode.WhenAvailable)
                {
                    var instance = (IModule)Container.Resolve(module.Key);
                    instance.RegisterTypes(container);
                    instance.OnInitialized(Container);
                }
            }
            MainWindow = shell;
            shell.Show();
        }
    }
}
