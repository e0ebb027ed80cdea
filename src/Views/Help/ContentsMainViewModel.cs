/*
 * View model for the help contents view. It only sets the caption shown for the view and declines
 * printing; its Prism navigation callbacks do nothing.
 */
using VELRANOR.Desktop.UI.Core.Components;
using Prism.Events;
using Prism.Regions;
using VELRANOR.Desktop.Models.Core.Models;

namespace VELRANOR.Desktop.Views.Help
{
    public class ContentsMainViewModel : BaseViewModel, INavigationAware
    {
        public ContentsMainViewModel(IEventAggregator ea, SystemSettings systemSettings)
            : base(ea, systemSettings)
        {

            Caption = "Click on the topic for help";
        }

        /// <summary>
        /// Returning true lets Prism reuse this existing instance for every navigation request to
        /// the view.
        /// </summary>
        public override bool IsNavigationTarget(NavigationContext navigationContext)   
        {
            return true;
        }

        public override void OnNavigatedFrom(NavigationContext navigationContext)
        {
            
        }

        public override void OnNavigatedTo(NavigationContext navigationContext)
        { }

        /// <summary>
        /// Answers false on every call, so the help page never reports data to print.
        /// </summary>
        public override bool CanPrintData()
        {
            return false;
        }
    }
}
