using Mosaic.Analytics.Runtime.Clients.GameAnalytics;
using Mosaic.Analytics.Runtime.Clients.Metrix;
using Mosaic.Analytics.Runtime.Core.Factory;
using Mosaic.Analytics.Runtime.Core.Settings.Abstractions;
using Xunit;

// The stand-ins for Unity and the SDKs keep static state, so tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Mosaic.Analytics.Runtime.Tests
{
    public class AnalyticsClientFactoryTests
    {
        [Fact]
        public void CreateClient_GivesTheMethodsClientHoldingTheConfig()
        {
            var gameAnalyticsConfig = new GameAnalyticsConfig();
            var metrixConfig = new MetrixConfig();

            var gameAnalyticsClient = AnalyticsClientFactory.CreateClient(AnalyticsMethod.GameAnalytics, gameAnalyticsConfig);
            var metrixClient = AnalyticsClientFactory.CreateClient(AnalyticsMethod.Metrix, metrixConfig);

            Assert.Same(gameAnalyticsConfig, Assert.IsType<GameAnalyticsClient>(gameAnalyticsClient).Config);
            Assert.Same(metrixConfig, Assert.IsType<MetrixClient>(metrixClient).Config);
        }
    }
}
