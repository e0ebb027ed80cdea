/*
 * View model for the tutorials view. It sets the caption and refuses printing, and leaves both
 * Prism navigation callbacks empty.
 */
using VELRANOR.Desktop.UI.Core.Components;
using Prism.Events;
using Prism.Regions;
using VELRANOR.Desktop.Models.Core.Models;
using System.Windows.Controls;

namespace VELRANOR.Desktop.Views.Help
{
    public class TutorialsMainViewModel : BaseViewModel, INavigationAware
    {
        public TutorialsMainViewModel(IEventAggregator ea, SystemSettings systemSettings)
            : base(ea, systemSettings)
        {

            Caption = "Click on the topic for help";
        }

        /// <summary>
        /// Always true, so Prism keeps reusing this same instance whenever the view is navigated to
        /// again.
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
        /// Returns false unconditionally, so the tutorials page is never offered as printable data.
        /// </summary>
        public override bool CanPrintData()
        {
            return false;
        }
    }   
}
