/*
 * Loads the analytics settings asset from Resources and caches it in a static field that both the
 * sync and async loaders share.
 */
using System.Threading.Tasks;
using UnityEngine;

namespace Mosaic.Analytics.Runtime.Core.Settings
{
    public static class AnalyticsSettingsHelper
    {
        private static AnalyticsSettings _settings;

        public static AnalyticsSettings LoadSettings()
        {
            // Unity's bool conversion treats a destroyed asset as false, so a stale reference is
            // reloaded.
            if (_settings)
            {
                return _settings;
            }

            // A missing asset stores null here, so the next call tries to load again.
            _settings = Resources.Load<AnalyticsSettings>("Mosaic/Analytics/AnalyticsSettings");
            return _settings;
        }

        public static async Task<AnalyticsSettings> LoadSettingsAsync()
        {
            if (_settings)
            {
                return _settings;
            }

            var request = Resources.LoadAsync<AnalyticsSettings>("Mosaic/Analytics/AnalyticsSettings");
            await request;
            // The cast yields null when no asset was found, which again leaves the cache empty.
            _settings = (AnalyticsSettings)request.asset;

            return _settings;
        }
    }
}
