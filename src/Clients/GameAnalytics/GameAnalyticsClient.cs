/*
 * Bundles a GameAnalytics-backed client. It owns an initialization handler bound to itself and a
 * general type-keyed event handler. It also holds the config and the service that the client
 * manager assigns on registration.
 */
using Mosaic.Analytics.Runtime.Clients.General;
using Mosaic.Analytics.Runtime.Core.Clients.Abstractions;
using Mosaic.Analytics.Runtime.Core.Service.Abstractions;

namespace Mosaic.Analytics.Runtime.Clients.GameAnalytics
{
    public class GameAnalyticsClient : IAnalyticsClient
    {
        public IAnalyticsService Service { get; set; }
        public IAnalyticsClientInitializationHandler InitializationHandler { get; }
        public IAnalyticsClientEventHandler EventHandler { get; }

        /// <summary>
        /// Null when built with the parameterless constructor, in which case initialization skips
        /// every per-setting call.
        /// </summary>
        public GameAnalyticsConfig Config { get; private set; }

        public GameAnalyticsClient()
        {
            InitializationHandler = new GameAnalyticsInitializationHandler(this);
            EventHandler = new GeneralAnalyticsClientEventHandler();
        }

        /// <summary>
        /// Chains to the parameterless constructor first, so both handlers exist before the config
        /// is stored.
        /// </summary>
        public GameAnalyticsClient(GameAnalyticsConfig config) : this()
        {
            Config = config;
        }
    }
}
