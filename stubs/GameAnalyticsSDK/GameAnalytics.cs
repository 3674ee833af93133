// Stand-in for the GameAnalytics SDK's GameAnalytics class (not the SDK): it sends nothing, and
// keeps what it was given in properties that a game or a test can read back.
using System.Collections.Generic;

namespace GameAnalyticsSDK
{
    public static class GameAnalytics
    {
        public static string CustomId { get; private set; }
        public static string BuildAllPlatforms { get; private set; }
        public static bool? ManualSessionHandlingEnabled { get; private set; }
        public static bool? AdvertisingIdTrackingEnabled { get; private set; }
        public static bool? EventSubmissionEnabled { get; private set; }
        public static IDictionary<string, object> GlobalCustomEventFields { get; private set; }

        /// <summary>
        /// Settable so that a test can clear it before the run it checks.
        /// </summary>
        public static bool Initialized { get; set; }

        public static void SetCustomId(string customId)
        {
            CustomId = customId;
        }

        public static void SetBuildAllPlatforms(string build)
        {
            BuildAllPlatforms = build;
        }

        public static void SetEnabledManualSessionHandling(bool enabled)
        {
            ManualSessionHandlingEnabled = enabled;
        }

        public static void EnableAdvertisingIdTracking(bool enabled)
        {
            AdvertisingIdTrackingEnabled = enabled;
        }

        public static void SetEnabledEventSubmission(bool enabled)
        {
            EventSubmissionEnabled = enabled;
        }

        public static void SetGlobalCustomEventFields(IDictionary<string, object> customFields)
        {
            GlobalCustomEventFields = customFields;
        }

        public static void Initialize()
        {
            Initialized = true;
        }
    }
}
