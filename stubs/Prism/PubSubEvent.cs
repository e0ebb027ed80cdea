// Stand-in for Prism's PubSubEvent<TPayload> (Prism is not served).
using System;
using System.Collections.Generic;

namespace Prism.Events
{
    /// <summary>
    /// An event with a payload, delivered to every subscriber on the publisher's thread.
    /// </summary>
    public class PubSubEvent<TPayload>
    {
        private readonly List<Action<TPayload>> _subscribers = new List<Action<TPayload>>();

        /// <summary>
        /// Adds a subscriber.
        /// </summary>
        public void Subscribe(Action<TPayload> action)
        {
            _subscribers.Add(action);
        }

        /// <summary>
        /// Calls every subscriber with the payload, in the order they subscribed.
        /// </summary>
        public void Publish(TPayload payload)
        {
            foreach (var subscriber in _subscribers.ToArray())
            {
                subscriber(payload);
            }
        }
    }
}
