using System;
using System.Collections.Generic;
using System.Linq;
using Mosaic.Analytics.Runtime.Abstractions;
using Mosaic.Analytics.Runtime.Core.Clients.Abstractions;

namespace Mosaic.Analytics.Runtime.Clients.General
{
    /// <summary>
    /// This class is a default event handler implementation that allows
    /// registering default senders that can send any event (by checking their types)
    /// and custom senders that can send only the events of a specific type
    /// </summary>
    public class GeneralAnalyticsClientEventHandler : IAnalyticsClientEventHandler
    {
        /// <summary>
        /// Keyed by event type; one sender may also serve other event types through its own CanSend
        /// check.
        /// </summary>
        public Dictionary<Type, IAnalyticEventSender> SenderMap { get; } = new();

        public virtual void SendEvent(IAnalyticEvent evt)
        {
            if (CanSend(evt, out var sender))
            {
                sender.Send(evt);
            }
        }

        /// <summary>
        /// Returns false and keeps the existing sender if the event type is already registered.
        /// </summary>
        public virtual bool RegisterEventSender<T>(IAnalyticEventSender sender) where T : IAnalyticEvent
        {
            return SenderMap.TryAdd(typeof(T), sender);
        }

        public virtual bool CanSend(IAnalyticEvent evt)
        {
            return CanSend(evt, out var _);
        }

        /// <summary>
        /// Exact-type lookup comes first; the fallback scan asks each sender in dictionary order
        /// and takes the first that accepts.
        /// </summary>
        private bool CanSend(IAnalyticEvent evt, out IAnalyticEventSender sender)
        {
            // A null entry registered for the type falls through to the scan rather than counting
            // as a match; the scan passes over null entries.
            if (SenderMap.TryGetValue(evt.GetType(), out sender) && sender != null)
            {
                return true;
            }

            sender = SenderMap.Values.FirstOrDefault(x => x != null && x.CanSend(evt));
            return sender != null;
        }
    }
}
