/*
 * Checks the service's lifecycle. Construction makes a kept-alive agent, and registration hands
 * each client the service. Clients are unique per exact type, and lookups either match subclasses
 * or require the exact type. Dispose destroys the GameAnalytics prefab copy and the agent and
 * clears the Metrix custom id. The Dispose test first places settings with a GameAnalytics entry,
 * which initializing the GameAnalytics client reads.
 */
using ir.metrix.unity;
using Mosaic.Analytics.Runtime.Clients.GameAnalytics;
using Mosaic.Analytics.Runtime.Clients.Metrix;
using Mosaic.Analytics.Runtime.Core.Clients.Abstractions;
using Mosaic.Analytics.Runtime.Core.Factory;
using Mosaic.Analytics.Runtime.Core.Service;
using Mosaic.Analytics.Runtime.Core.Settings.Abstractions;
using Xunit;

namespace Mosaic.Analytics.Runtime.Tests
{
    public class AnalyticsServiceTests
    {
        /// <summary>
        /// A subclass that tells a lookup accepting subclasses from one that needs the exact type.
        /// </summary>
        private class SpecialMetrixClient : MetrixClient
        {
        }

        [Fact]
        public void NewService_KeepsItsAgent_AndRegisterClientHandsTheClientTheService()
        {
            var service = new AnalyticsService();
            var client = new MetrixClient();

            Assert.True(service.ClientManager.RegisterClient(client));

            Assert.Equal("Analytics Agent", service.Agent.name);
            Assert.True(service.Agent.keptAcrossSceneLoads);
            Assert.Same(service, client.Service);
            // After one registration, the service holds exactly this client.
            Assert.Equal(new IAnalyticsClient[] { client }, service.ClientManager.GetClients());
        }

        [Fact]
        public void RegisterClient_RefusesASecondClientOfTheSameType()
        {
            var service = new AnalyticsService();
            var first = new MetrixClient();
            var second = new MetrixClient();
            service.ClientManager.RegisterClient(first);

            // The refused client gets no service, and the first registration stays the one found.
            Assert.False(service.ClientManager.RegisterClient(second));

            Assert.Null(second.Service);
            Assert.Same(first, service.ClientManager.FindClientByExactType<MetrixClient>());
        }

        [Fact]
        public void FindClientByType_FindsASubclass_WhileFindClientByExactTypeDoesNot()
        {
            var service = new AnalyticsService();
            var client = new SpecialMetrixClient();
            service.ClientManager.RegisterClient(client);

            Assert.Same(client, service.ClientManager.FindClientByType<MetrixClient>());
            // The only registered client is a subclass, so an exact lookup for MetrixClient finds
            // nothing.
            Assert.Null(service.ClientManager.FindClientByExactType<MetrixClient>());
            Assert.Same(client, service.ClientManager.FindClientByExactType<SpecialMetrixClient>());
        }

        [Fact]
        public void Dispose_DestroysThePrefabCopyAndTheAgent_AndClearsMetrixCustomId()
        {
            TestGame.PlaceSettings(TestGame.GameAnalyticsEntry());
            var service = new AnalyticsService();
            service.ClientManager.RegisterClient(AnalyticsClientFactory.CreateClient(AnalyticsMethod.GameAnalytics, new GameAnalyticsConfig()));
            service.ClientManager.RegisterClient(AnalyticsClientFactory.CreateClient(AnalyticsMethod.Metrix, new MetrixConfig { UserId = "player" }));
            service.InitializeClients();
            // Child 0 is the GameAnalytics prefab copy; the reference is kept so it can be checked
            // after Dispose.
            var prefabCopy = service.Agent.transform.GetChild(0).gameObject;

            service.Dispose();

            // Destroyed on its own, not only with the agent: it has left the agent's children.
            Assert.False(prefabCopy);
            Assert.Null(prefabCopy.transform.parent);
            Assert.False(service.Agent);
            // UserId "player" reached the SDK at initialization, so null here shows Dispose
            // cleared it.
            Assert.Null(Metrix.UserCustomId);
        }
    }
}
