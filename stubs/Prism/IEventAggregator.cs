// Stand-in for Prism's IEventAggregator (Prism is not served).
namespace Prism.Events
{
    /// <summary>
    /// Hands out one instance of each event type.
    /// </summary>
    public interface IEventAggregator
    {
        /// <summary>
        /// Gets the single instance of the event type.
        /// </summary>
        TEventType GetEvent<TEventType>() where TEventType : new();
    }
}
