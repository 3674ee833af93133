/*
 * Checks that AnalyticsClientFactory maps each AnalyticsMethod to its client type and hands that
 * client the very config it was given. A config of the wrong type, or null, must raise
 * ArgumentException. A method that is in the enum but has no client gives null rather than an
 * exception, while a number outside the enum throws ArgumentOutOfRangeException. These three
 * outcomes are kept apart, so a caller can tell a bad config from an unsupported method.
 */
using System;
using Mosaic.Analytics.Runtime.Clients.GameAnalytics;
using Mosaic.Analytics.Runtime.Clients.Metrix;
using Mosaic.Analytics.Runtime.Core.Clients.Abstractions;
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

            // IsType both checks the client's type and returns it cast. Same then proves the
            // client holds the given config object, not a copy.
            Assert.Same(gameAnalyticsConfig, Assert.IsType<GameAnalyticsClient>(gameAnalyticsClient).Config);
            Assert.Same(metrixConfig, Assert.IsType<MetrixClient>(metrixClient).Config);
        }

        /// <summary>
        /// Each method is paired with the other method's config and with null; the factory treats
        /// all four as mismatches.
        /// </summary>
        public static TheoryData<AnalyticsMethod, IAnalyticsConfig> MismatchedConfigs => new()
        {
            { AnalyticsMethod.GameAnalytics, new MetrixConfig() },
            { AnalyticsMethod.GameAnalytics, null },
            { AnalyticsMethod.Metrix, new GameAnalyticsConfig() },
            { AnalyticsMethod.Metrix, null }
        };

        [Theory]
        [MemberData(nameof(MismatchedConfigs))]
        public void CreateClient_ThrowsForAConfigThatDoesNotMatchTheMethod(AnalyticsMethod method, IAnalyticsConfig config)
        {
            Assert.Throws<ArgumentException>(() => AnalyticsClientFactory.CreateClient(method, config));
        }

        [Theory]
        [InlineData(AnalyticsMethod.Adjust)]
        [InlineData(AnalyticsMethod.Statsig)]
        public void CreateClient_GivesNullForAMethodWithoutAClient(AnalyticsMethod method)
        {
            // A config of another client's type does not matter here: Adjust and Statsig give null
            // before any config check would throw.
            Assert.Null(AnalyticsClientFactory.CreateClient(method, new GameAnalyticsConfig()));
        }

        [Fact]
        public void CreateClient_ThrowsForAValueOutsideTheEnum()
        {
            // The cast gives a value that is not a named member of the enum.
            Assert.Throws<ArgumentOutOfRangeException>(() => AnalyticsClientFactory.CreateClient((AnalyticsMethod)15, new GameAnalyticsConfig()));
        }
    }
}
