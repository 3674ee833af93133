/*
 * Per-client event routing: register a sender for an event type, test whether an event has a
 * sender, and send it.
 */
using Mosaic.Analytics.Runtime.Abstractions;

namespace Mosaic.Analytics.Runtime.Core.Clients.Abstractions
{
    public interface IAnalyticsClientEventHandler
    {
        bool RegisterEventSender<T>(IAnalyticEventSender sender) where T : IAnalyticEvent;
        void SendEvent(IAnalyticEvent evt);
        bool CanSend(IAnalyticEvent evt);
    }
}
