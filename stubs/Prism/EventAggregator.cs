// Stand-in for Prism's EventAggregator (Prism is not served).
using System;
using System.Collections.Generic;

namespace Prism.Events
{
    /// <summary>
    /// Creates each event type once and hands out that instance.
    /// </summary>
    public class EventAggregator : IEventAggregator
    {
        private readonly Dictionary<Type, object> _events = new Dictionary<Type, object>();

        /// <summary>
        /// Gets the single instance of the event type, creating it on first use.
        /// </summary>
        public TEventType GetEvent<TEventType>() where TEventType : new()
        {
            if (!_events.TryGetValue(typeof(TEventType), out var instance))
            {
                instance = new TEventType();
                _events[typeof(TEventType)] = instance;
            }
            return (TEventType)instance;
        }
    }
}
