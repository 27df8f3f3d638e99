using System;
using System.Collections.Generic;

namespace ObriRa.Common
{
    /// <summary>
    /// Base of the events that the event aggregator keeps, one instance a type.
    /// </summary>
    public abstract class EventBase
    {
    }

    /// <summary>
    /// An event with a payload: Publish calls each subscriber in the order it subscribed.
    /// </summary>
    public class CompositePresentationEvent<TPayload> : EventBase
    {
        private readonly List<Action<TPayload>> subscribers = new List<Action<TPayload>>();

        public void Subscribe(Action<TPayload> action)
        {
            subscribers.Add(action);
        }

        public void Publish(TPayload payload)
        {
            foreach (Action<TPayload> action in subscribers.ToArray())
            {
                action(payload);
            }
        }
    }
}
