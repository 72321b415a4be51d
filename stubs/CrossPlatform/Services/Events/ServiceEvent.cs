// Stands in for the outside cross-platform library's events of the event service (not served).
using System;
using System.Collections.Generic;
using System.Threading;
using DYMO.CrossPlatform.Services.ServiceImplementations.EventService;

namespace DYMO.CrossPlatform.Services.Events
{
    public class ServiceEvent<TPayload>
    {
        private readonly List<KeyValuePair<Action<TPayload>, SynchronizationContext>> _subscribers = new List<KeyValuePair<Action<TPayload>, SynchronizationContext>>();

        // With the UI-thread option the handler runs on the thread (context) that subscribed.
        public void Subscribe(Action<TPayload> action, EDYMOEventType eventType)
        {
            SynchronizationContext context = eventType == EDYMOEventType.UIThread ? SynchronizationContext.Current : null;
            lock (_subscribers)
                _subscribers.Add(new KeyValuePair<Action<TPayload>, SynchronizationContext>(action, context));
        }

        public void Publish(TPayload payload)
        {
            KeyValuePair<Action<TPayload>, SynchronizationContext>[] subscribers;
            lock (_subscribers)
                subscribers = _subscribers.ToArray();
            foreach (KeyValuePair<Action<TPayload>, SynchronizationContext> subscriber in subscribers)
            {
                Action<TPayload> action = subscriber.Key;
                if (subscriber.Value == null || subscriber.Value == SynchronizationContext.Current)
                    action(payload);
                else
                    subscriber.Value.Post(state => action(payload), null);
            }
        }
    }
}
