/*
 * Hands out one shared event object per requested type, creating it with its parameterless
 * constructor on first request and returning the stored instance afterwards.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.ComponentModel.Composition;
using ObriRa.Common;
using ObriRa.Core;

namespace ObriRa.Service
{
    [Export(typeof(IEventAggregator))]
    public class EventAggregatorService:IEventAggregator
    {
      private  List<EventBase> events = new List<EventBase>();

      public EventAggregatorService()
      {
      }

        public T GetEvent<T>()
        {
            var evt = events.OfType<T>().FirstOrDefault();

            if (evt == null)
            {
                var newEvent = System.Activator.CreateInstance<T>();
                events.Add(newEvent as EventBase);
            }

            // Re-queries so the caller gets the instance held in the list.
            return events.OfType<T>().FirstOrDefault();
        }
    }
}
