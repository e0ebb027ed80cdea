using Prism.Events;
using Prism.Mvvm;
using Prism.Regions;
using VELRANOR.Desktop.Models.Core.Models;

namespace VELRANOR.Desktop.UI.Core.Components
{
    /// <summary>
    /// Base of the view models of views shown in MVI windows. Caption titles the window.
    /// </summary>
    public class BaseViewModel : BindableBase, INavigationAware
    {
        private string _caption;

        public BaseViewModel(IEventAggregator eventAggregator, SystemSettings systemSettings)
        {
        }

        /// <summary>
        /// The title of the MVI window that shows the view.
        /// </summary>
        public string Caption
        {
            get { return _caption; }
            set { SetProperty(ref _caption, value); }
        }

        public virtual bool IsNavigationTarget(NavigationContext navigationContext)
        {
            return true;
        }

        public virtual void OnNavigatedTo(NavigationContext navigationContext)
        {
        }

        public virtual void OnNavigatedFrom(NavigationContext navigationContext)
        {
        }

        /// <summary>
        /// Whether File > Print or Export may print or export the view.
        /// </summary>
        public virtual bool CanPrintData()
        {
            return true;
        }
    }
}
