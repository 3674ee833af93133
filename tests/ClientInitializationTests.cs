using System.Collections.Generic;
using GameAnalyticsSDK;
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
    public class ClientInitializationTests
    {
        /// <summary>
        /// Places settings with a GameAnalytics entry, whose prefab the GameAnalytics client
        /// copies, then runs one client through registration and initialization. It returns the
        /// service so that the agent can be inspected.
        /// </summary>
        private static AnalyticsService InitializeOne(AnalyticsMethod method, IAnalyticsConfig config)
        {
            TestGame.PlaceSettings(TestGame.GameAnalyticsEntry());
            var service = new AnalyticsService();
            service.ClientManager.RegisterClient(AnalyticsClientFactory.CreateClient(method, config));
            service.InitializeClients();
            return service;
        }

        [Fact]
        public void GameAnalytics_PlacesThePrefabCopyUnderTheAgent_AndAppliesTheConfigBeforeInitializing()
        {
            var customFields = new Dictionary<string, object> { ["store"] = "bazaar" };
            // The flag is static and may still be true from an earlier test. Clearing it lets the
            // final assert prove that this run called Initialize.
            GameAnalytics.Initialized = false;

            var service = InitializeOne(AnalyticsMethod.GameAnalytics, new GameAnalyticsConfig
            {
                CustomUserId = "player",
                BuildVersion = "1.4.0",
                CustomFields = customFields,
                EnableAdTracking = true,
                UseManualSessionHandling = false,
                EnabledEventSubmission = true
            });

            Assert.Equal(1, service.Agent.transform.childCount);
            Assert.Equal("GameAnalytics(Clone)", service.Agent.transform.GetChild(0).gameObject.name);
            Assert.Equal("player", GameAnalytics.CustomId);
            Assert.Equal("1.4.0", GameAnalytics.BuildAllPlatforms);
            // Same proves the client passes the dictionary itself, not a copy.
            Assert.Same(customFields, GameAnalytics.GlobalCustomEventFields);
            Assert.True(GameAnalytics.AdvertisingIdTrackingEnabled);
            // A false option is a value, not a missing one, so it is forwarded; only null is
            // skipped.
            Assert.False(GameAnalytics.ManualSessionHandlingEnabled);
            Assert.True(GameAnalytics.EventSubmissionEnabled);
            Assert.True(GameAnalytics.Initialized);
        }

        [Fact]
        public void GameAnalytics_LeavesTheSdkUntouchedForNullOptionsAndNullOrEmptyStrings()
        {
            var customFields = new Dictionary<string, object>();
            // Each SDK value is preset, then compared after a run whose config has an empty id, a
            // null build and every option unset.
            GameAnalytics.SetCustomId("earlier");
            GameAnalytics.SetBuildAllPlatforms("earlier");
            GameAnalytics.SetGlobalCustomEventFields(customFields);
            GameAnalytics.EnableAdvertisingIdTracking(false);
            GameAnalytics.SetEnabledManualSessionHandling(true);
            GameAnalytics.SetEnabledEventSubmission(false);

            InitializeOne(AnalyticsMethod.GameAnalytics, new GameAnalyticsConfig { CustomUserId = "", BuildVersion = null });

            // An empty CustomUserId is skipped by the GameAnalytics client, unlike Metrix, which
            // forwards empty strings.
            Assert.Equal("earlier", GameAnalytics.CustomId);
            Assert.Equal("earlier", GameAnalytics.BuildAllPlatforms);
            Assert.Same(customFields, GameAnalytics.GlobalCustomEventFields);
            Assert.False(GameAnalytics.AdvertisingIdTrackingEnabled);
            Assert.True(GameAnalytics.ManualSessionHandlingEnabled);
            Assert.False(GameAnalytics.EventSubmissionEnabled);
        }

        [Fact]
        public void Metrix_PushesTheUserDetailsIntoTheSdk()
        {
            var attributes = new Dictionary<string, object> { ["tier"] = "gold" };

            InitializeOne(AnalyticsMethod.Metrix, new MetrixConfig
            {
                UserId = "id",
                UserFirstName = "first",
                UserLastName = "last",
                UserPhoneNumber = "phone",
                UserHashedPhoneNumber = "hashed phone",
                UserEmail = "email",
                UserHashedEmail = "hashed email",
                UserCountry = "country",
                UserCity = "city",
                UserRegion = "region",
                UserLocality = "locality",
                UserGender = "gender",
                UserBirthdayUnixMilliseconds = 946684800000,
                UserAttributes = attributes
            });

            // The twelve strings are compared in the order of the SDK fields below, so each field
            // is checked against its own config value.
            Assert.Equal(
                new[] { "id", "first", "last", "phone", "hashed phone", "email", "hashed email", "country", "city", "region", "locality", "gender" },
                new[]
                {
                    Metrix.UserCustomId, Metrix.UserFirstName, Metrix.UserLastName, Metrix.UserPhoneNumber,
                    Metrix.UserHashedPhoneNumber, Metrix.UserEmail, Metrix.UserHashedEmail, Metrix.UserCountry,
                    Metrix.UserCity, Metrix.UserRegion, Metrix.UserLocality, Metrix.UserGender
                });
            // The milliseconds reach the SDK unchanged.
            Assert.Equal(946684800000, Metrix.UserBirthday);
            Assert.Same(attributes, Metrix.UserAttributes);
        }

        [Fact]
        public void Metrix_ForwardsEmptyStrings_SkipsNullFields_AndAlwaysSendsTheCustomId()
        {
            // These are preset so the run can show which fields are overwritten and which are
            // skipped.
            Metrix.SetUserCustomId("earlier");
            Metrix.SetUserFirstName("earlier");
            Metrix.SetUserLastName("earlier");

            InitializeOne(AnalyticsMethod.Metrix, new MetrixConfig { UserFirstName = "" });

            // The config sets no UserId, yet the custom id is still sent, and its null replaces
            // "earlier".
            Assert.Null(Metrix.UserCustomId);
            Assert.Equal("", Metrix.UserFirstName);
            // A null last name is skipped, so the earlier value stays.
            Assert.Equal("earlier", Metrix.UserLastName);
        }
    }
}
