/*
 * Checks how events reach senders. SendEventToAll reaches every registered client, while
 * SendEventToClient reaches only the one named. Within a client's handler, a sender registered for
 * the event's exact type wins. Failing that, the handler scans for the first sender whose CanSend
 * accepts the event, passing over null senders, and drops the event if none does. A second sender
 * for the same event type is refused, and the first one stays.
 */
using Mosaic.Analytics.Runtime.Abstractions;
using Mosaic.Analytics.Runtime.Clients.GameAnalytics;
using Mosaic.Analytics.Runtime.Clients.Metrix;
using Mosaic.Analytics.Runtime.Core.Service;
using Xunit;

namespace Mosaic.Analytics.Runtime.Tests
{
    public class EventSendingTests
    {
        [Fact]
        public void SendEvent_ReachesEveryClient_OrOnlyTheOneAsked()
        {
            var service = new AnalyticsService();
            var gameAnalytics = new GameAnalyticsClient();
            var metrix = new MetrixClient();
            var gameAnalyticsSender = new RecordingSender();
            var metrixSender = new RecordingSender();
            service.ClientManager.RegisterClient(gameAnalytics);
            service.ClientManager.RegisterClient(metrix);
            gameAnalytics.EventHandler.RegisterEventSender<LevelCompleted>(gameAnalyticsSender);
            metrix.EventHandler.RegisterEventSender<LevelCompleted>(metrixSender);
            var toAll = new LevelCompleted();
            var toMetrix = new LevelCompleted();

            service.SendEventToAll(toAll);
            service.SendEventToClient<MetrixClient>(toMetrix);

            Assert.Equal(new IAnalyticEvent[] { toAll }, gameAnalyticsSender.Sent);
            // Metrix received both events, and GameAnalytics only the one sent to all.
            Assert.Equal(new IAnalyticEvent[] { toAll, toMetrix }, metrixSender.Sent);
        }

        [Fact]
        public void RegisterEventSender_RefusesASecondSenderForTheSameType_AndKeepsTheFirst()
        {
            var client = new MetrixClient();
            var first = new RecordingSender();
            var second = new RecordingSender();

            Assert.True(client.EventHandler.RegisterEventSender<LevelCompleted>(first));
            // The refusal leaves the first sender in place, so only it receives the next event.
            Assert.False(client.EventHandler.RegisterEventSender<LevelCompleted>(second));
            client.EventHandler.SendEvent(new LevelCompleted());

            Assert.Single(first.Sent);
            Assert.Empty(second.Sent);
        }

        [Fact]
        public void SendEvent_PrefersTheExactTypesSender_OverOneWhoseCanSendAccepts()
        {
            var client = new MetrixClient();
            // The test treats this sender as one whose CanSend accepts PurchaseMade, even though
            // it is registered for LevelCompleted.
            var acceptsPurchases = new RecordingSender(typeof(PurchaseMade));
            var forPurchases = new RecordingSender();
            client.EventHandler.RegisterEventSender<LevelCompleted>(acceptsPurchases);
            client.EventHandler.RegisterEventSender<PurchaseMade>(forPurchases);
            var level = new LevelCompleted();
            var purchase = new PurchaseMade();

            client.EventHandler.SendEvent(level);
            // The purchase goes to the sender registered for PurchaseMade, even though the
            // LevelCompleted sender would also accept it.
            client.EventHandler.SendEvent(purchase);

            Assert.Equal(new IAnalyticEvent[] { level }, acceptsPurchases.Sent);
            Assert.Equal(new IAnalyticEvent[] { purchase }, forPurchases.Sent);
        }

        [Fact]
        public void SendEvent_FallsBackToTheFirstSenderWhoseCanSendAccepts_PassingNullSenders_ElseDropsTheEvent()
        {
            var client = new MetrixClient();
            var acceptsNothing = new RecordingSender();
            var firstAccepting = new RecordingSender(typeof(AdWatched));
            var laterAccepting = new RecordingSender(typeof(AdWatched));
            var ad = new AdWatched();
            // A null sender may be registered; the exact-type lookup then finds nothing usable and
            // falls back to the scan.
            client.EventHandler.RegisterEventSender<AdWatched>(null);
            client.EventHandler.RegisterEventSender<LevelCompleted>(acceptsNothing);

            // At this point no sender accepts AdWatched, so this first event is dropped without
            // any exception.
            client.EventHandler.SendEvent(new AdWatched());
            client.EventHandler.RegisterEventSender<PurchaseMade>(firstAccepting);
            client.EventHandler.RegisterEventSender<SessionStarted>(laterAccepting);
            // The scan passes the null entry and the refusing sender and stops at firstAccepting,
            // the earlier registration of the two that accept. laterAccepting never sees the
            // event, so the test relies on the scan following registration order.
            client.EventHandler.SendEvent(ad);

            Assert.Empty(acceptsNothing.Sent);
            Assert.Equal(new IAnalyticEvent[] { ad }, firstAccepting.Sent);
            Assert.Empty(laterAccepting.Sent);
        }
    }
}
