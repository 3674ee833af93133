/*
 * Bundles a Metrix-backed client: an initialization handler bound to this client, a general
 * type-keyed event handler, the Metrix config, and the service set on registration.
 */
using Mosaic.Analytics.Runtime.Clients.General;
using Mosaic.Analytics.Runtime.Core.Clients.Abstractions;
using Mosaic.Analytics.Runtime.Core.Service.Abstractions;

namespace Mosaic.Analytics.Runtime.Clients.Metrix
{
    public class MetrixClient : IAnalyticsClient
    {
        public IAnalyticsService Service { get; set; }
        public IAnalyticsClientInitializationHandler InitializationHandler { get; }
        public IAnalyticsClientEventHandler EventHandler { get; }

        /// <summary>
        /// Get-only, so only the config constructor sets it; with the parameterless constructor it
        /// stays null and initialization does nothing.
        /// </summary>
        public MetrixConfig Config { get; }

        public MetrixClient()
        {
            InitializationHandler = new MetrixInitializationHandler(this);
            EventHandler = new GeneralAnalyticsClientEventHandler();
        }

        public MetrixClient(MetrixConfig config) : this()
        {
            Config = config;
        }
    }
}
