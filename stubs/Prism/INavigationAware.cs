// Stand-in for Prism's INavigationAware (Prism is not served).
namespace Prism.Regions
{
    /// <summary>
    /// A view model told of navigation to and from its view.
    /// </summary>
    public interface INavigationAware
    {
        /// <summary>
        /// Whether this instance can serve the navigation request.
        /// </summary>
        bool IsNavigationTarget(NavigationContext navigationContext);

        /// <summary>
        /// Called after navigation to the view.
        /// </summary>
        void OnNavigatedTo(NavigationContext navigationContext);

        /// <summary>
        /// Called before navigation away from the view.
        /// </summary>
        void OnNavigatedFrom(NavigationContext navigationContext);
    }
}
