// Stands in for the outside cross-platform library's event service (not served): one event object a type.
using System;
using System.Collections.Generic;

namespace DYMO.CrossPlatform.Services.ServiceImplementations.EventService
{
    public class EventService
    {
        private readonly Dictionary<Type, object> _events = new Dictionary<Type, object>();

        public TEvent GetEvent<TEvent>() where TEvent : new()
        {
            lock (_events)
            {
                object ev;
                if (!_events.TryGetValue(typeof(TEvent), out ev))
                    _events[typeof(TEvent)] = ev = new TEvent();
                return (TEvent)ev;
            }
        }
    }
}
