/*
 * Service-level dispatch: broadcast an event to every registered client, or send it to one client
 * chosen by type.
 */
using Mosaic.Analytics.Runtime.Abstractions;
using Mosaic.Analytics.Runtime.Core.Clients.Abstractions;

namespace Mosaic.Analytics.Runtime.Core.Service.Abstractions
{
    public interface IAnalyticsEventHandler
    {
        void SendEventToAll(IAnalyticEvent evt);
        void SendEventToClient<T>(IAnalyticEvent evt) where T : IAnalyticsClient;
    }
}
