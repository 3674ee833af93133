/*
 * Project asset listing the enabled analytics methods and the per-method client settings, created
 * from the Mosaic/Analytics/Settings asset menu.
 */
using System.Linq;
using Mosaic.Analytics.Runtime.Core.Settings.Abstractions;
using UnityEngine;

namespace Mosaic.Analytics.Runtime.Core.Settings
{
    [CreateAssetMenu(menuName = "Mosaic/Analytics/Settings", fileName = "AnalyticsSettings")]
    public class AnalyticsSettings : ScriptableObject
    {
        public AnalyticsMethod[] AnalyticsMethods;
        public AnalyticsClientSettings[] AnalyticsClientSettings;

        public AnalyticsClientSettings GetClientSettings(AnalyticsMethod analyticsMethod)
        {
            // Returns the first entry for the method, or null when none matches; any later
            // duplicates are ignored.
            return AnalyticsClientSettings
                .FirstOrDefault(settings => settings.AnalyticsMethod == analyticsMethod);
        }
    }
}
