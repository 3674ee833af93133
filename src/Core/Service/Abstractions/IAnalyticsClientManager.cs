/*
 * Registry of analytics clients: register one per type, look clients up by assignable or exact
 * type, or list them all.
 */
using Mosaic.Analytics.Runtime.Core.Clients.Abstractions;

namespace Mosaic.Analytics.Runtime.Core.Service.Abstractions
{
    public interface IAnalyticsClientManager
    {
        bool RegisterClient(IAnalyticsClient client);
        T FindClientByType<T>() where T : IAnalyticsClient;
        IAnalyticsClient FindClientByExactType<T>() where T : IAnalyticsClient;
        IAnalyticsClient[] GetClients();
    }
}
