using System;
using System.Collections.Generic;
using Mosaic.Analytics.Runtime.Abstractions;
using Mosaic.Analytics.Runtime.Core.Settings;
using Mosaic.Analytics.Runtime.Core.Settings.Abstractions;
using UnityEngine;

namespace Mosaic.Analytics.Runtime.Tests
{
    /// <summary>
    /// The game's side that the tests play: its events, a sender that records, and the settings
    /// asset placed where Resources finds it.
    /// </summary>
    internal static class TestGame
    {
        public const string SettingsPath = "Mosaic/Analytics/AnalyticsSettings";

        /// <summary>
        /// Destroys the settings that an earlier test left cached, so the next load reads this one.
        /// </summary>
        public static AnalyticsSettings PlaceSettings(params AnalyticsClientSettings[] entries)
        {
            var cached = AnalyticsSettingsHelper.LoadSettings();
            if (cached)
            {
                UnityEngine.Object.Destroy(cached);
            }

            var settings = ScriptableObject.CreateInstance<AnalyticsSettings>();
            settings.AnalyticsClientSettings = entries;
            Resources.Add(SettingsPath, settings);
            return settings;
        }

        public static AnalyticsClientSettings GameAnalyticsEntry()
        {
            return new AnalyticsClientSettings { AnalyticsMethod = AnalyticsMethod.GameAnalytics, Prefab = new GameObject("GameAnalytics") };
        }
    }

    internal class LevelCompleted : IAnalyticEvent
    {
    }

    internal class PurchaseMade : IAnalyticEvent
    {
    }

    internal class AdWatched : IAnalyticEvent
    {
    }

    internal class SessionStarted : IAnalyticEvent
    {
    }

    /// <summary>
    /// CanSend accepts only the one event type given, if any.
    /// </summary>
    internal class RecordingSender : IAnalyticEventSender
    {
        private readonly Type _accepted;

        public List<IAnalyticEvent> Sent { get; } = new();

        public RecordingSender(Type accepted = null)
        {
            _accepted = accepted;
        }

        public bool CanSend(IAnalyticEvent evt)
        {
            return evt.GetType() == _accepted;
        }

        public void Send(IAnalyticEvent evt)
        {
            Sent.Add(evt);
        }
    }
}
