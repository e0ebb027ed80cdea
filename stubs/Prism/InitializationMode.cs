// Stand-in for Prism's InitializationMode (Prism is not served).
namespace Prism.Modularity
{
    /// <summary>
    /// When a module starts.
    /// </summary>
    public enum InitializationMode
    {
        /// <summary>At start-up.</summary>
        WhenAvailable,

        /// <summary>Only when asked for.</summary>
        OnDemand
    }
}
