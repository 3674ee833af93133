/*
 * Routes service-level events to clients through the service's client manager. Delivery is left to
 * each client's own event handler.
 */
using Mosaic.Analytics.Runtime.Abstractions;
using Mosaic.Analytics.Runtime.Core.Clients.Abstractions;
using Mosaic.Analytics.Runtime.Core.Service.Abstractions;

namespace Mosaic.Analytics.Runtime.Core.Service
{
    public class AnalyticsEventHandler : IAnalyticsEventHandler
    {
        private readonly IAnalyticsService _service;

        public AnalyticsEventHandler(IAnalyticsService service)
        {
            _service = service;
        }

        public void SendEventToAll(IAnalyticEvent evt)
        {
            // Iterates a snapshot array, so registering a client during a send does not disturb
            // the loop.
            foreach (var client in _service.ClientManager.GetClients())
            {
                client.EventHandler.SendEvent(evt);
            }
        }

        public void SendEventToClient<T>(IAnalyticEvent evt) where T : IAnalyticsClient
        {
            var client = _service.ClientManager.FindClientByType<T>();
            // When no client matches, the event is dropped without any error.
            client?.EventHandler.SendEvent(evt);
        }
    }
}
