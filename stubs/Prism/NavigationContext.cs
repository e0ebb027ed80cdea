// Stand-in for Prism's NavigationContext (Prism is not served).
namespace Prism.Regions
{
    /// <summary>
    /// The request handed to an <see cref="INavigationAware"/> view model.
    /// </summary>
    public class NavigationContext
    {
    }
}
