/*
 * Keeps registered clients keyed by their runtime type and hands the owning service to each one as
 * it is added.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Mosaic.Analytics.Runtime.Core.Clients.Abstractions;
using Mosaic.Analytics.Runtime.Core.Service.Abstractions;

namespace Mosaic.Analytics.Runtime.Core.Service
{
    public class AnalyticsClientManager : IAnalyticsClientManager
    {
        private readonly Dictionary<Type, IAnalyticsClient> _clients = new();
        private readonly IAnalyticsService _service;

        public AnalyticsClientManager(IAnalyticsService service)
        {
            _service = service;
        }

        public bool RegisterClient(IAnalyticsClient client)
        {
            // Keyed by concrete type, so a second client of the same class returns false and the
            // first is kept; Service is set only on the accepted client.
            if (!_clients.TryAdd(client.GetType(), client))
            {
                return false;
            }

            client.Service = _service;
            return true;
        }

        public IAnalyticsClient FindClientByExactType<T>() where T : IAnalyticsClient
        {
            // Exact key match, so asking for an interface or base type finds nothing and returns
            // null.
            return _clients.GetValueOrDefault(typeof(T));
        }

        public T FindClientByType<T>() where T : IAnalyticsClient
        {
            // Also matches subclasses and interfaces; when several match, the first in dictionary
            // enumeration order wins.
            return _clients.Values.OfType<T>().FirstOrDefault();
        }

        public IAnalyticsClient[] GetClients()
        {
            return _clients.Values.ToArray();
        }
    }
}
