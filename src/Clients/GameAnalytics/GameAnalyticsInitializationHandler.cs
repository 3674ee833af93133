/*
 * Starts the GameAnalytics SDK. It looks up the GameAnalytics entry in the shared analytics
 * settings and spawns that prefab under the service's agent object. It then pushes each config
 * value that is set into the SDK and initializes the SDK. Dispose destroys the spawned object. The
 * client's Service must already be assigned, as registration does, before Initialize runs.
 */
using Mosaic.Analytics.Runtime.Core.Clients.Abstractions;
using Mosaic.Analytics.Runtime.Core.Settings;
using Mosaic.Analytics.Runtime.Core.Settings.Abstractions;
using Mosaic.Analytics.Runtime.Misc;
using PurrNet;
using UnityEngine;

namespace Mosaic.Analytics.Runtime.Clients.GameAnalytics
{
    public class GameAnalyticsInitializationHandler : IAnalyticsClientInitializationHandler
    {
        private GameObject _agent;
        private readonly GameAnalyticsClient _client;

        public GameAnalyticsInitializationHandler(GameAnalyticsClient client)
        {
            _client = client;
        }

        public void Initialize()
        {
            // Requires the settings asset to hold an entry for GameAnalytics; its prefab is
            // parented under the service agent, so it is destroyed along with that object.
            var settings = AnalyticsSettingsHelper.LoadSettings()
                .GetClientSettings(AnalyticsMethod.GameAnalytics);

            _agent = UnityProxy.Instantiate(settings.Prefab, _client.Service.Agent.transform);

            var gaConfig = _client.Config;
            if (gaConfig != null)
            {
                // Each setter runs only when its value is present: strings must be non-null and
                // non-empty, and nullable flags must have a value.
                gaConfig.CustomUserId.IfNotNull(GameAnalyticsSDK.GameAnalytics.SetCustomId);
                gaConfig.BuildVersion.IfNotNull(GameAnalyticsSDK.GameAnalytics.SetBuildAllPlatforms);
                gaConfig.UseManualSessionHandling.IfNotNull(GameAnalyticsSDK.GameAnalytics.SetEnabledManualSessionHandling);
                gaConfig.EnableAdTracking.IfNotNull(GameAnalyticsSDK.GameAnalytics.EnableAdvertisingIdTracking);
                gaConfig.EnabledEventSubmission.IfNotNull(GameAnalyticsSDK.GameAnalytics.SetEnabledEventSubmission);

                if (gaConfig.CustomFields != null)
                {
                    GameAnalyticsSDK.GameAnalytics.SetGlobalCustomEventFields(gaConfig.CustomFields);
                }
            }

            // Runs after the setters, whether or not a config was given.
            GameAnalyticsSDK.GameAnalytics.Initialize();
        }

        public void Dispose()
        {
            // _agent stays null if Initialize never ran, so Dispose then does nothing.
            if (_agent != null)
            {
                UnityProxy.Destroy(_agent);
            }
        }
    }
}
