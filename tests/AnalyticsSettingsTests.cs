/*
 * Checks that the settings helper gives back the very asset placed at the settings path,
 * synchronously and asynchronously. GetClientSettings gives the first entry for a method, or null
 * when there is none. The loaded asset stays cached, so a later asset placed at the same path is
 * only picked up once the cached one is destroyed.
 */
using System.Threading.Tasks;
using Mosaic.Analytics.Runtime.Core.Settings;
using Mosaic.Analytics.Runtime.Core.Settings.Abstractions;
using UnityEngine;
using Xunit;

namespace Mosaic.Analytics.Runtime.Tests
{
    public class AnalyticsSettingsTests
    {
        [Fact]
        public async Task LoadSettings_GivesThePlacedAsset_WhoseFirstEntryForAMethodIsFound()
        {
            var first = TestGame.GameAnalyticsEntry();
            var metrix = new AnalyticsClientSettings { AnalyticsMethod = AnalyticsMethod.Metrix };
            // Two GameAnalytics entries; the first one placed must win.
            var placed = TestGame.PlaceSettings(first, metrix, TestGame.GameAnalyticsEntry());

            var loaded = await AnalyticsSettingsHelper.LoadSettingsAsync();

            Assert.Same(placed, loaded);
            Assert.Same(placed, AnalyticsSettingsHelper.LoadSettings());
            Assert.Same(first, loaded.GetClientSettings(AnalyticsMethod.GameAnalytics));
            Assert.Same(metrix, loaded.GetClientSettings(AnalyticsMethod.Metrix));
            Assert.Null(loaded.GetClientSettings(AnalyticsMethod.Adjust));
        }

        [Fact]
        public void LoadSettings_KeepsTheCachedAssetUntilItIsDestroyed()
        {
            var placed = TestGame.PlaceSettings();
            AnalyticsSettingsHelper.LoadSettings();
            var replacement = ScriptableObject.CreateInstance<AnalyticsSettings>();
            Resources.Add(TestGame.SettingsPath, replacement);

            // The replacement sits at the path, but the cached asset is still returned.
            Assert.Same(placed, AnalyticsSettingsHelper.LoadSettings());
            // Destroying the cached asset makes the next load read the path again.
            Object.Destroy(placed);
            Assert.Same(replacement, AnalyticsSettingsHelper.LoadSettings());
        }
    }
}
