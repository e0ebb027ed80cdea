// Stand-in for Prism's IRegionManager (Prism is not served).
using System;

namespace Prism.Regions
{
    /// <summary>
    /// Places views into named regions.
    /// </summary>
    public interface IRegionManager
    {
        /// <summary>
        /// Shows a view of the given type in the named region, now or once the region exists.
        /// </summary>
        IRegionManager RegisterViewWithRegion(string regionName, Type viewType);
    }
}
